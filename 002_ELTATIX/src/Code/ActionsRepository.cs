/*
 * Writes operator actions to the actions table and reads them back filtered and newest first, each
 * call on its own connection from DataBaseConfig. It can also empty both the actions and record
 * tables.
 */
using Dapper;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ELTATIX.Code
{
    public class ActionsRepository
    {
        public async Task<int> Insert(ActionsModel entity)
        {
            string insertSql = "INSERT INTO actions (operator,time,info,rolename)VALUES(@Operator,@Time,@Info,@RoleName)";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }

        /// <summary>
        /// 写一条操作日志：操作员及其角色名、当前时间、所做的事
        /// </summary>
        public Task<int> Insert(OperatorModel user, string info) =>
            Insert(new ActionsModel { Operator = user?.Name, RoleName = user?.RoleName, Time = DateTime.Now, Info = info });

        public async Task<List<ActionsModel>> GetList(string keyWord, DateTime? startTime, DateTime? endTime)
        {
            // The 1=1 lets each optional filter start with "and".
            string selectSql = "SELECT * FROM actions where 1=1 ";
            if (!string.IsNullOrEmpty(keyWord))
            {
                selectSql += " and  (actions.info like @KeyWord or operator like @KeyWord ) ";
            }
            // The time filter applies only when both bounds are given, and both bounds are
            // exclusive, so a row exactly at StartTime is left out.
            if (startTime.HasValue && endTime.HasValue)
            {
                selectSql += " and time>@StartTime and time<@EndTime ";
            }
            selectSql += "  order by id desc";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // The keyword is wrapped in % for a contains match against both info and operator.
                return (await conn.QueryAsync<ActionsModel>(selectSql, new { KeyWord = "%" + keyWord + "%", StartTime = startTime, EndTime = endTime })).ToList();
            }
        }

        public async Task<int> Recover()
        {
            var sql = "TRUNCATE TABLE actions;TRUNCATE TABLE record;";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                try
                {
                    // Both tables are truncated in one batch; any failure returns 0 instead of
                    // throwing, and success returns 1.
                    await Task.Run(() => conn.Execute(sql));

                    return 1;
                }
                catch
                {
                    return 0;
                }
            }
        }

    }
}
