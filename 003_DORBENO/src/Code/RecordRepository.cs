/*
 * Queries and writes weighing records in the record table, joining device, team and entrance for
 * names and totals. Read methods build SQL from optional filters, run it on a new DataBaseConfig
 * connection and return DTO lists; a filter of 0 or an unset time leaves that condition out.
 * Insert gives each new record a per-day number under a named MySQL lock, so computing the number
 * and inserting the row act as one step. The statistics methods sum netweight for today, this
 * week, month and year, or per entrance for a team and device.
 */
using Dapper;
using DORBENO.Dto;
using DORBENO.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DORBENO.Code
{
    public class RecordRepository
    {
        /// <summary>
        /// 查询出所有记录，按时间升序
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public async Task<List<SourceChartDto>> GetChartSource(DateTime? startTime, DateTime? endTime)
        {
            // The constant 1=1 lets each optional condition be appended the same way, with a
            // leading and.
            string selectSql = "SELECT id,netweight,time,entrance,team,device from record where 1=1 ";
            // The window applies only when both ends are given, and both ends are exclusive; a
            // single bound is ignored and every record is returned.
            if (startTime.HasValue && endTime.HasValue)
            {
                selectSql += " and time>@StartTime and time<@EndTime ";
            }
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.Query<SourceChartDto>(selectSql, new { StartTime = startTime, EndTime = endTime }).ToList());
            }
        }
        /// <summary>
        /// 获取记录列表
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="device"></param>
        /// <param name="entrance"></param>
        /// <param name="team"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public async Task<List<RecordDto>> GetList(string keyWord, int device, int entrance, int team, DateTime? startTime, DateTime? endTime)
        {
            // Net weight is divided by 1000 in SQL before it reaches RecordDto. The left joins
            // keep records whose device, team or entrance id has no matching row, and those
            // records get a null name.
            string selectSql = @"SELECT record.id,record.number,record.netweight/1000 AS netweight,record.device, device.name as devicename,record.team, team.name as teamname,record.entrance, entrance.name as entrancename,record.time FROM  record 
                                        LEFT JOIN device ON record.device = device.id
                                        LEFT JOIN team ON record.team = team.id
                                        LEFT JOIN entrance ON record.entrance = entrance.id
                                        WHERE 1=1 ";
            if (!string.IsNullOrEmpty(keyWord))
            {
                // The keyword matches anywhere in the record number, because the parameter below
                // is wrapped in % on both sides.
                selectSql += " and record.number like @KeyWord ";
            }
            if (startTime.HasValue && endTime.HasValue)
            {
                selectSql += " and record.time>@StartTime and record.time<@EndTime ";
            }
            // A value of zero for device, entrance or team means that column is not filtered.
            if (device != 0)
            {
                selectSql += " and record.device=@Device ";
            }
            if (entrance != 0)
            {
                selectSql += " and record.entrance=@Entrance ";
            }
            if (team != 0)
            {
                selectSql += " and record.team=@Team ";
            }
            selectSql += $"  order by record.id desc";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Every parameter is always supplied, including those whose condition was not
                // appended, and the SQL simply does not reference those.
                var list = await Task.Run(() => { return conn.Query<RecordDto>(selectSql, new { KeyWord = "%" + keyWord + "%", StartTime = startTime, Device = device, Entrance = entrance, Team = team, EndTime = endTime }).ToList(); });
                return list;
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql = @"DELETE FROM record WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(()=>conn.ExecuteAsync(deleteSql, new { Id = id }));
            }
        }
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public RecordModel Insert(RecordModel entity)
        {
            // Builds today's number from the date as yyyyMMdd and a five-digit, zero-padded
            // counter that is one more than the highest last-five-digit value among today's
            // records. With no records yet today the counter is 00001; if today's highest number
            // ends in 00041, the new one ends in 00042.
            string selectSql = @"SELECT CONCAT(DATE_FORMAT(NOW(), '%Y%m%d'),LPAD((IFNULL(MAX(CAST(RIGHT(number, 5) AS UNSIGNED)), 0) + 1), 5, 0))FROM record WHERE time>DATE(NOW())";

            string insertSql = @"INSERT INTO record (number,time,grossweight,tareweight,netweight,device,entrance,team)VALUES(@Number,NOW(),@GrossWeight,@TareWeight,@NetWeight,@Device,@Entrance,@Team)";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Two inserts at once take their numbers one after the other.
                conn.Execute("DO GET_LOCK(CONCAT(DATABASE(), '.record'), 10)");
                try
                {
                    // The number is read and then inserted while the lock is held, so a second
                    // caller cannot compute the same number between these two steps.
                    string number = conn.QueryFirst<string>(selectSql);
                    entity.Number = number;
                    int result = conn.Execute(insertSql, entity);
                    if (result > 0)
                    {
                        // The entity comes back with its generated Number filled in; the database
                        // stamps time with NOW(), and that value is not copied back.
                        return entity;
                    }
                }
                finally
                {
                    // Releasing in finally frees the lock even when the query or insert throws, so
                    // later inserts do not have to wait out the 10-second timeout.
                    conn.Execute("DO RELEASE_LOCK(CONCAT(DATABASE(), '.record'))");
                }
            }
            // Null is returned only when the insert affected no rows; exceptions propagate once
            // the lock is released.
            return null;
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <returns></returns>
        public async Task<TotalDto> TotalStatistics()
        {
            TotalDto output = new TotalDto();
            // Four statements are joined into one batch and read back below in the same order.
            // IFNULL makes a period with no records give 0 instead of null.
            string selectSql = "SELECT IFNULL(sum(r.netweight),0)AS dailyTotal FROM record AS r WHERE\tr.time > CURDATE();";

            // The week start follows the UI culture. zh-Hans uses WEEKDAY, where Monday is 0, so
            // its week starts on Monday; other cultures use %w, where Sunday is 0. On a Wednesday
            // the first gives the preceding Monday and the second the preceding Sunday.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
                selectSql += "SELECT IFNULL(sum(r.netweight),0)AS weeklyTotal FROM record AS r WHERE\tr.time > DATE_FORMAT(SUBDATE(CURDATE(),WEEKDAY(CURDATE())), '%Y-%m-%d 00:00:00');";
            else
                selectSql += "SELECT IFNULL(sum(r.netweight),0)AS weeklyTotal FROM record AS r WHERE\tr.time > DATE_FORMAT(SUBDATE(CURDATE(),DATE_FORMAT(CURDATE(),'%w')), '%Y-%m-%d 00:00:00');";

            selectSql += "SELECT IFNULL(sum(r.netweight),0)AS monthlyTotal FROM record AS r WHERE\tr.time > DATE_FORMAT(CURDATE(), '%Y-%m-01 00:00:00'); ";

            selectSql += "SELECT IFNULL(sum(r.netweight),0)AS annualTotal FROM record AS r WHERE\tr.time > DATE_FORMAT(CURDATE(), '%Y-01-01 00:00:00'); ";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                using (var multi = await Task.Run(()=>conn.QueryMultiple(selectSql)))
                {
                    // These reads must stay in the order the statements were appended (daily,
                    // weekly, monthly, annual); reordering either side swaps the totals.
                    output.Daily = multi.ReadFirst<int>();

                    output.Weekly = multi.ReadFirst<int>();

                    output.Monthly = multi.ReadFirst<int>();

                    output.AnnualTotal = multi.ReadFirst<int>();
                }
            }
            return output;
        }
        /// <summary>
        /// 每日统计
        /// </summary>
        /// <param name="teamId"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public async Task<List<DailyStatisticDto>> DailyStatistics(int teamId, int deviceId)
        {
            // Starts from entrance and left-joins today's records for the device, so every
            // entrance appears and gets a dailytotal of 0 when it has none. teamtotal is a
            // correlated subquery that narrows the same day and device to one team per entrance;
            // for an entrance with no records, record.entrance is null and the subquery sums to 0.
            string selectSql = @"SELECT 
	                                entrance.id,
	                                entrance.name,
	                                SUM( IFNULL( record.netweight, 0 ) ) AS dailytotal,
	                                (
                                SELECT 
	                                IFNULL( sum( r.netweight ), 0 ) 
                                FROM
	                                record AS r 
                                WHERE
	                                r.time > CURDATE() 
	                                AND r.team = @TeamId  
	                                AND r.entrance = record.entrance 
                                    AND r.device=@DeviceId 
	                                ) AS teamtotal 
                                FROM
	                                entrance 
	                                LEFT JOIN record ON entrance.id = record.entrance 
	                                AND record.time >  CURDATE() 
                                    AND device = @DeviceId 
                                GROUP BY
	                                entrance.id,
	                                entrance.name";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                var result= await Task.Run(()=>conn.QueryAsync<DailyStatisticDto>(selectSql, new {TeamId = teamId,DeviceId = deviceId }));
                return result.ToList();
            }
        }
        /// <summary>
        /// Same shape as DailyStatistics but with no device filter, so dailytotal covers all
        /// devices and teamtotal covers all of the team's records per entrance today.
        /// </summary>
        public async Task<List<DailyStatisticDto>> DailyTotalStatistics( int teamId)
        {
            string selectSql = @"SELECT 
	                                entrance.id,
	                                entrance.name,
	                                SUM( IFNULL( record.netweight, 0 ) ) AS dailytotal,
	                                (
                                SELECT 
	                                IFNULL( sum( r.netweight ), 0 ) 
                                FROM
	                                record AS r 
                                WHERE
	                                r.time > CURDATE() 
	                                AND r.team = @TeamId  
	                                AND r.entrance = record.entrance 
	                                ) AS teamtotal 
                                FROM
	                                entrance 
	                                LEFT JOIN record ON entrance.id = record.entrance 
	                                AND record.time >  CURDATE() 
                                GROUP BY
	                                entrance.id,
	                                entrance.name";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                var result = await Task.Run(() => conn.QueryAsync<DailyStatisticDto>(selectSql, new { TeamId = teamId}));
                return result.ToList();
            }
        }
        /// <summary>
        /// 获取当天的数据
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public async Task<List<RealTimeBarDto>> GetDailyRealTimeData(int deviceId)
        {
            // Returns only today's records for the device. FORMAT turns net weight divided by 1000
            // into a string with two decimals and thousands separators: 1234567 becomes 1,234.57.
            string selectSql = @"SELECT time,FORMAT(netweight/1000,2) as weight  FROM record where device=@DeviceId and time>CURDATE()";
            using(IDbConnection conn=DataBaseConfig.GetSqlConnection())
            {
                var result= await Task.Run(()=>conn.QueryAsync<RealTimeBarDto>(selectSql,new { DeviceId = deviceId}));
                return result.ToList();
            }
        }
    }
}
