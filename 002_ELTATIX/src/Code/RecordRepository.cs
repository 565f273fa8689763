/*
 * Stores filling records and builds the queries behind the record list, the chart data and the
 * daily, weekly, monthly and yearly totals. Each method opens its own connection with
 * DataBaseConfig, runs one query or one batch of queries, maps the rows with Dapper and disposes
 * the connection before returning. Insert works out the next per-day serial number and inserts the
 * record while holding a named server lock. Several methods wrap their Dapper call in Task.Run so
 * that it can be awaited.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELTATIX.Dto;
using ELTATIX.Model;

namespace ELTATIX.Code
{
    public class RecordRepository
    {
        public async Task<List<SourceChartDto>> GetChartSource(DateTime? startTime, DateTime? endTime)
        {
            string selectSql =
                "SELECT id,netweight,time,entrance,team,device from record where 1=1 ";
            // The time filter is added only when both bounds are given, and both bounds are
            // exclusive. With one bound or none, every record is returned.
            if (startTime != null && endTime != null)
            {
                selectSql += " and time>@StartTime and time<@EndTime ";
            }

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Query is synchronous, so Task.Run moves it to a pool thread. The connection is
                // disposed only after the awaited task finishes.
                return await Task.Run(() =>
                {
                    return conn.Query<SourceChartDto>(selectSql, new {StartTime = startTime, EndTime = endTime}).ToList();
                });
            }
        }

        /// <summary>
        /// 获取充装记录
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public async Task<List<RecordDto>> GetList(string keyWord,int device,int entrance,int team,  DateTime? startTime, DateTime? endTime)
        {
            // Net weight comes back divided by 1000. The LEFT JOINs keep records whose device,
            // team or entrance row is missing, and leave those name columns null.
            string selectSql =
                @"SELECT record.id,record.number,record.netweight/1000 AS netweight,record.device, device.name as devicename,record.team, team.name as teamname,record.entrance, entrance.name as entrancename,record.time FROM  record 
                                        LEFT JOIN device ON record.device = device.id
                                        LEFT JOIN team ON record.team = team.id
                                        LEFT JOIN entrance ON record.entrance = entrance.id
                                        WHERE 1=1 ";
            // The keyword matches anywhere in the record number, because it is wrapped in % on
            // both sides below. For example, a keyword of 00012 finds every number that contains
            // that text.
            if (!string.IsNullOrEmpty(keyWord))
            {
                selectSql += " and record.number like @KeyWord ";
            }

            if (startTime!=null&& endTime != null)
            {
                selectSql += " and record.time>@StartTime and record.time<@EndTime ";
            }

            // A value of 0 for device, entrance or team means that column is not filtered, so 0
            // cannot be used to select an id of 0.
            if (device !=0)
            {
                selectSql += " and record.device=@Device ";
            }
            if (entrance!=0)
            {
                selectSql += " and record.entrance=@Entrance ";
            }
            if (team!=0)
            {
                selectSql += " and record.team=@Team ";
            }

            // Newest records come first, by descending id.
            selectSql += "  order by record.id desc";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() =>
                {
                    return conn.Query<RecordDto>(selectSql,
                        new {KeyWord = "%" + keyWord + "%",StartTime = startTime,Device=device,Team=team,Entrance=entrance,EndTime = endTime}).ToList();
                });
            }
        }

        /// <summary>
        /// 删除充装记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql =
                "DELETE FROM record WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the number of deleted rows, which is 0 when no record has the id.
                return await Task.Run(() => { return conn.ExecuteAsync(deleteSql, new { Id=id}); });
            }
        }

        /// <summary>
        /// 添加充装记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public RecordModel Insert(RecordModel entity)
        {
            // The number is today's date as yyyyMMdd followed by today's highest number plus one,
            // left-padded to 5 digits. For example, the third record of a day ends in 00003, and a
            // deleted record's number is not given again. LPAD cuts longer numbers to five
            // characters, so this numbering holds for up to 99999 records a day.
            var selectSql =
                $@"SELECT CONCAT(DATE_FORMAT(NOW(), '%Y%m%d'),LPAD((IFNULL(MAX(CAST(RIGHT(number, 5) AS UNSIGNED)), 0) + 1), 5, 0))FROM record WHERE time>DATE(NOW())";

            var insertSql =
                "INSERT INTO record (number,time,grossweight,tareweight,netweight,device,entrance,team,recorddata,effectdata)VALUES(@Number,NOW(),@GrossWeight,@TareWeight,@NetWeight,@Device,@Entrance,@Team,@RecordData,@EffectData)";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Two inserts at once (one per device) take their numbers one after the other.
                conn.Execute("DO GET_LOCK(CONCAT(DATABASE(), '.record'), 10)");
                try
                {
                   // The number is computed on the same connection that holds the lock. It is
                   // written into the caller's entity before the insert, so the entity keeps it
                   // even if the insert affects no rows.
                   var number= conn.QueryFirst<string>(selectSql);
                    entity.Number = number;
                    if (conn.Execute(insertSql, entity) > 0)
                    {
                        // On success the caller's own object comes back with Number filled in. A
                        // null result means the insert reported no affected rows.
                        return entity;
                    }

                    return null;
                }
                finally
                {
                    // The finally block releases the lock even when the query or the insert
                    // throws, so a failed insert does not leave other inserts waiting on it.
                    conn.Execute("DO RELEASE_LOCK(CONCAT(DATABASE(), '.record'))");
                }
            }
        }
        

        /// <summary>
        /// 读取一条记录的称重曲线（RecordData、EffectData）；没有该记录时返回 null
        /// </summary>
        public RecordModel GetCurve(int id)
        {
            string selectSql = "SELECT id,recorddata,effectdata FROM record WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Only id, recorddata and effectdata are selected, so the other properties of the
                // returned model keep their default values.
                return conn.QueryFirstOrDefault<RecordModel>(selectSql, new { Id = id });
            }
        }

        public async Task<TotalDto> TotalStatistics()
        {
            TotalDto output = new TotalDto();
            // The four SELECT statements are joined into one batch, and QueryMultiple returns
            // their results in order. IFNULL makes each sum 0 when no record falls in its range.
            string selectSql =
                @"SELECT IFNULL(sum(r.netweight),0)AS dailyTotal FROM record AS r WHERE	r.time > CURDATE();";
            var nowCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            // The culture name must be exactly "zh-Hans"; other Chinese culture names fall to the
            // other branch. WEEKDAY is 0 for Monday, so this branch starts the week on Monday; %w is
            // 0 for Sunday, so the other starts it on Sunday. For example, on a Wednesday this
            // branch goes back 2 days, and the other goes back 3.
            if (nowCulture == "zh-Hans")
            {
                selectSql +=
                    @"SELECT IFNULL(sum(r.netweight),0)AS weeklyTotal FROM record AS r WHERE	r.time > DATE_FORMAT(SUBDATE(CURDATE(),WEEKDAY(CURDATE())), '%Y-%m-%d 00:00:00');";

            }
            else
            {
                selectSql +=
                    @"SELECT IFNULL(sum(r.netweight),0)AS weeklyTotal FROM record AS r WHERE	r.time > DATE_FORMAT(SUBDATE(CURDATE(),DATE_FORMAT(CURDATE(),'%w')), '%Y-%m-%d 00:00:00');";

            }
            // The month starts at midnight on its first day and the year at midnight on January 1.
            // Every lower bound here is exclusive, because each is checked with >.
            selectSql += @"SELECT IFNULL(sum(r.netweight),0)AS monthlyTotal FROM record AS r WHERE	r.time > DATE_FORMAT(CURDATE(), '%Y-%m-01 00:00:00'); ";
            selectSql += @"SELECT IFNULL(sum(r.netweight),0)AS annualTotal FROM record AS r WHERE	r.time > DATE_FORMAT(CURDATE(), '%Y-01-01 00:00:00'); ";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                using (var multi = await Task.Run(() => { return conn.QueryMultiple(selectSql); }))
                {
                    // The reads must follow the statement order: daily, weekly, monthly, then
                    // annual. Each sum is read as an int.
                    output.Daily =multi.ReadFirst<int>();
                    output.Weekly = multi.ReadFirst<int>();
                    output.Monthly = multi.ReadFirst<int>();
                    output.AnnualTotal = multi.ReadFirst<int>();
                }
            }
            return output;
        }


        public TotalDto TotalStatisticsAB()
        {
            TotalDto output = new TotalDto();
            // The first two statements split today's total by entrance, with entrance 1 going to
            // Daily and entrance 2 to DailyB. The weekly, monthly and annual sums that follow
            // cover all entrances.
            string selectSql =
                @"SELECT IFNULL(sum(r.netweight),0)AS dailyTotal FROM record AS r WHERE  entrance=1 AND	r.time > CURDATE();";
            selectSql +=
               @"SELECT IFNULL(sum(r.netweight),0)AS dailyTotal FROM record AS r WHERE entrance=2 AND	r.time > CURDATE();";

            // Unlike TotalStatistics, this week always starts on Monday, whatever the UI culture,
            // because WEEKDAY is 0 for Monday.
            selectSql +=
              @"SELECT IFNULL(sum(r.netweight),0)AS weeklyTotal FROM record AS r WHERE	r.time > DATE_FORMAT(SUBDATE(CURDATE(),WEEKDAY(CURDATE())), '%Y-%m-%d 00:00:00');";
           
            selectSql += @"SELECT IFNULL(sum(r.netweight),0)AS monthlyTotal FROM record AS r WHERE	r.time > DATE_FORMAT(CURDATE(), '%Y-%m-01 00:00:00'); ";
            selectSql += @"SELECT IFNULL(sum(r.netweight),0)AS annualTotal FROM record AS r WHERE	r.time > DATE_FORMAT(CURDATE(), '%Y-01-01 00:00:00'); ";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                using (var multi = conn.QueryMultiple(selectSql))
                {
                    // The five results are read in statement order, so moving a statement means
                    // moving its read to match.
                    output.Daily = multi.ReadFirst<int>();
                    output.DailyB = multi.ReadFirst<int>();
                    output.Weekly = multi.ReadFirst<int>();
                    output.Monthly = multi.ReadFirst<int>();
                    output.AnnualTotal = multi.ReadFirst<int>();
                }
            }

            return output;
        }

        public async Task<List<DailyStatisticDto>> DailyStatistics(int teamId,int deviceId)
        {
            // Returns one row per entrance with today's count and net-weight sum for the device,
            // plus the same two figures narrowed to the team. The LEFT JOIN keeps entrances that
            // have no records today. For those, record.entrance is NULL, so the correlated
            // subqueries match nothing and give 0 counts, and the IFNULL sums give 0.
            string selectSql =
                $@"SELECT 
	                                entrance.id,
	                                entrance.name,
                               (SELECT 
                                        COUNT(1)
                                    FROM
                                        record AS r
                                    WHERE
                                        r.time > CURDATE() 
                                            AND r.entrance = record.entrance
                                            AND r.device = @DeviceId) AS dailycount,
                               SUM( IFNULL( record.netweight, 0 ) ) AS dailytotal,
                               (SELECT 
                                        Count(1)
                                    FROM
                                        record AS r
                                    WHERE
                                        r.time > CURDATE() AND r.team = @TeamId
                                            AND r.entrance = record.entrance
                                            AND r.device = @DeviceId) AS teamcount,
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
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
              
                  // Task.Run unwraps the QueryAsync task, so the await yields the rows, which are
                  // then copied into a list. Totals here are raw net weight, while the per-team
                  // overload divides by 1000.
                  return (await Task.Run(() => { return conn.QueryAsync<DailyStatisticDto>(selectSql, new { TeamId = teamId,DeviceId=deviceId }); })).ToList();
            }
        }

        public async Task<List<DailyStatisticDto>> DailyStatistics(int deviceId)
        {
            // Returns one row per team with today's record count and net-weight sum for the
            // device. The count subquery is correlated on team.id, so a team with no records today
            // still gets a row with count 0 and total 0.
            string selectSql =
                $@"SELECT
	                                team.id,
	                                team.NAME,
	                                (
	                                SELECT
		                                COUNT( 1 ) 
	                                FROM
		                                record AS r 
	                                WHERE
		                                r.time > CURDATE() 
		                                AND r.team = team.id 
		                                AND r.device = @DeviceId 
	                                ) AS dailycount,
	                                SUM( IFNULL( record.netweight, 0 ) )/1000 AS dailytotal
                                FROM
	                                team
	                                LEFT JOIN record ON team.id = record.team 
	                                AND record.time > CURDATE() 
	                                AND device = @DeviceId 
                                GROUP BY
	                                team.id,
	                                team.NAME";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {

                return (await Task.Run(() => { return conn.QueryAsync<DailyStatisticDto>(selectSql, new {  DeviceId = deviceId }); })).ToList();
            }
        }
        public async Task<List<DailyStatisticDto>> DailyTotalStatistics(int teamId)
        {
            // Works like the entrance statistics above, but over all devices. COUNT(record.id)
            // counts only joined records, so an entrance with none today gets 0, and the team
            // figures come from subqueries correlated on the entrance.
            string selectSql =
                $@"SELECT 
	                                entrance.id,
	                                entrance.name,
                                    COUNT(record.id) AS dailycount,
	                                SUM( IFNULL( record.netweight, 0 ) ) AS dailytotal, 
                                    (
                                SELECT 
	                                count(1) 
                                FROM
	                                record AS r 
                                WHERE
	                                r.time > CURDATE() 
	                                AND r.team = @TeamId  
	                                AND r.entrance = record.entrance 
	                                ) AS teamcount,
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
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return (await Task.Run(() =>
                {
                    return conn.QueryAsync<DailyStatisticDto>(selectSql, new
                    {
                        TeamId = teamId
                    });
                })).ToList();
            }
        }

        public async Task<List<RealTimeBarDto>> GetDailyRealTimeData(int deviceId,int teamId)
        {
            // FORMAT returns text rounded to two decimals with thousands separators, so a net
            // weight of 1234567 comes back as "1,234.57". The rows cover today only, and there is
            // no ORDER BY.
            string selectSql =
                "SELECT time,FORMAT(netweight/1000,2) as weight  FROM record where device=@DeviceId and team=@TeamId and time>CURDATE()";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return (await Task.Run(() =>
                {
                    return conn.QueryAsync<RealTimeBarDto>(selectSql, new
                    {
                        DeviceId = deviceId,
                        TeamId = teamId
                    });
                })).ToList();
            }
        }
    }
}
