/*
 * Reads and writes weighing records in the record table. GetList and GetChartSource build their
 * WHERE clause by appending fixed fragments for each filter that is set, while every value is
 * still sent as a parameter. GetList and GetTop pass the CaseNumber of rows whose Type is 1
 * through Tools.StrToToHexByte and decode the resulting bytes as UTF-8 before returning. Insert
 * assigns a sequential number per day under a named database lock, and Update rewrites only the
 * editable fields of one record by id.
 */
using DORRALIO.Dto;
using DORRALIO.Model;
using Dapper;
using ELTATIX.Code;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class RecordRepository
    {
        /// <summary>
        /// 按条件获取记录列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<RecordModel>> GetList(string keyWord,string device,DateTime? startTime, DateTime? endTime,string normType, string state)
        {
            // The 1=1 lets every optional condition below start with "and", whatever was appended
            // before it.
            var selectSql = "SELECT * from record where 1=1 ";
            
            if(!string.IsNullOrEmpty(keyWord))
            {
                // The same @KeyWord, wrapped in % at the query call, is matched as a substring
                // against seven text columns.
                selectSql += " and  (record.number like @KeyWord or casenumber like @KeyWord or censor like @KeyWord or client like @KeyWord or operator like @KeyWord or driver like @KeyWord or device like @KeyWord) ";
            }
            // The time window applies only when both ends are given, and both bounds are
            // exclusive; a single bound on its own is ignored.
            if (startTime.HasValue && endTime.HasValue)
            {
                selectSql += " and time>@StartTime and time<@EndTime ";
            }
            // Any other normType, including null, adds no filter; the same holds for state below.
            if (normType == "20英尺" || normType == "40英尺")
            {
                selectSql += " and normtype=@NormType ";
            }
            if (state == "合格" || state == "不合格")
            {
                selectSql += " and state=@State ";
            }
            if(!string.IsNullOrEmpty(device))            
            {
                selectSql += " and device=@Device ";
            }
            selectSql += "  order by id desc" ;
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                var record= await Task.Run(() => conn.Query<RecordModel>(selectSql, new { KeyWord = "%" + keyWord + "%", NormType = normType, StartTime = startTime,
                                                                   EndTime = endTime, State = state,Device= device} ).ToList());
                // Type 1 rows are decoded here; Insert always stores type 2, so rows it writes
                // come back unchanged.
                foreach (var item in record)
                {
                    if (item.Type == 1)
                        item.CaseNumber = System.Text.Encoding.UTF8.GetString(Tools.StrToToHexByte(item.CaseNumber));
                    
                }
                return record;
            }
        }
        /// <summary>
        /// 获取记录中的一些信息用作图表
        /// </summary>
        /// <returns></returns>
        public async Task<List<SourceChartDto>> GetChartSource(DateTime? startTime,DateTime? endTime,string device)
        {
            // Only these five columns are read and mapped onto SourceChartDto by name, with no
            // ORDER BY.
            var selectSql = "SELECT id,netweight,time,state,lamp from record where 1=1 ";
            if (startTime.HasValue && endTime.HasValue)
            {
                selectSql += " and time>@StartTime and time<@EndTime ";
            }
            if (!string.IsNullOrEmpty(device))
            {
                selectSql += " and device=@Device ";
            }
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.Query<SourceChartDto>(selectSql, new {  StartTime = startTime,
                                                                   EndTime = endTime,Device = device} ).ToList());
            }
        }
        /// <summary>
        /// 获取记录中最新的top条记录
        /// </summary>
        /// <returns></returns>
        public async Task<List<RecordModel>> GetTop(int top)
        {
            // Returns the newest top rows by id; a top of 0 yields an empty list.
            var selectSql = "SELECT * from record ORDER BY id DESC LIMIT 0,@Top";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                var record =  await Task.Run(() => conn.Query<RecordModel>(selectSql, new { Top = top }).ToList());

                foreach (var item in record)
                {
                    if (item.Type == 1)
                        item.CaseNumber = System.Text.Encoding.UTF8.GetString(Tools.StrToToHexByte(item.CaseNumber));
                   
                }
                return record;
            }
        }
        /// <summary>
        /// 删除记录中的某条记录
        /// </summary>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            var deleteSql = "DELETE FROM record WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.ExecuteAsync(deleteSql, new { Id = id }));
            }
        }
        /// <summary>
        /// 向数据表中插入一条新记录
        /// </summary>
        /// <returns></returns>
        public async Task<RecordModel> Insert(RecordModel entity)
        {
            // Builds yyyyMMdd plus a five-digit counter: the last five characters of today's
            // numbers are cast to integers, and the maximum plus one is left-padded with zeros. If
            // today's highest suffix is 00041, the new number ends in 00042; with no rows today,
            // IFNULL gives 0 and the suffix becomes 00001.
            var numberSql = "SELECT CONCAT(DATE_FORMAT(NOW(), '%Y%m%d'),LPAD((IFNULL(MAX(CAST(RIGHT(number, 5) AS UNSIGNED)), 0) + 1), 5, 0))FROM record WHERE time>DATE(NOW())";
            var insertSql = "INSERT INTO record (number,time,casenumber,driver,grossweight,tareweight,netweight,censor,client,operator,normtype,deviationX,deviationY,deviationweight,state,type,lamp,device)VALUES(@Number,NOW(),@CaseNumber,@Driver,@GrossWeight,@TareWeight,@NetWeight,@Censor,@Client,@Operator,@NormType,@DeviationX,@DeviationY,@DeviationWeight,@State,2,@Lamp,@Device)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Two inserts at once take their numbers one after the other.
                await Task.Run(() => conn.ExecuteAsync("DO GET_LOCK(CONCAT(DATABASE(), '.record'), 10)"));
                try
                {
                    // The number must be read and the row inserted while the lock is held,
                    // otherwise two calls could read the same maximum.
                    string num = await Task.Run(() => conn.QueryFirstAsync<string>(numberSql));
                    entity.Number = num;
                    if (await Task.Run(() => conn.ExecuteAsync(insertSql, entity)) > 0)
                    {
                        // The entity, now carrying its Number, is returned only when the insert
                        // reports a row; otherwise control falls through to null after the lock is
                        // released.
                        return entity;
                    }
                }
                finally
                {
                    // Releasing in finally means a failed query or insert does not leave the named
                    // lock held on this connection.
                    await Task.Run(() => conn.ExecuteAsync("DO RELEASE_LOCK(CONCAT(DATABASE(), '.record'))"));
                }
            }            
            return null;
        }
        /// <summary>
        /// 更新记录的编辑状态下的内容
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(RecordModel entity)
        {
            var updateSql = @"UPDATE record SET record.censor=@Censor,record.client=@Client,record.netweight=@NetWeight,record.tareweight=@TareWeight,record.normtype=@NormType,record.operator=@Operator ";
            //以id为索引更新
            updateSql += " where record.id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // All other columns, such as grossweight, casenumber, state and number, keep their
                // stored values; the result is the affected-row count, 0 for an unknown id.
                return await Task.Run(() => conn.ExecuteAsync(updateSql,new { Id = entity.Id ,Censor = entity.Censor ,Client = entity.Client ,NetWeight = entity.NetWeight ,TareWeight = entity.TareWeight,Operator = entity.Operator ,NormType = entity.NormType }));
            }
        }
    }
}
