using Dapper;
using ELTATIX.Model;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ELTATIX.Code
{
    public class ActionsRepository
    {
        public async Task<int> Insert(ActionsModel entity)
        {
            // Id is left out so the database assigns it.
            string sqlStr = "INSERT INTO actions (operator,time,info,rolename)VALUES(@Operator,@Time,@Info,@RoleName)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await conn.ExecuteAsync(sqlStr,entity);
            }
        }

        public async Task<List<ActionsModel>> GetList(string keyWord,DateTime? startTime,DateTime? endTime)
        {
            // "1=1" lets each optional filter be appended starting with "and".
            string sqlStr = @"SELECT * FROM actions where 1=1 "; 
            if(!string.IsNullOrEmpty(keyWord))
            {
                // The keyword is wrapped in % so it matches anywhere in info or operator.
                sqlStr+=" and  (actions.info like @KeyWord or operator like @KeyWord ) ";
            }
            // The time filter applies only when both bounds are given. Both bounds are exclusive.
            if(startTime!=null&&endTime!=null)
            {
                sqlStr+=" and time>@StartTime and time<@EndTime ";
            }
             sqlStr+="  order by id desc";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return(await conn.QueryAsync<ActionsModel>(sqlStr,new{KeyWord="%"+keyWord+"%",StartTime=startTime,EndTime=endTime})).AsList();
            }
        }

        public async Task<int> Recover()
        {
            // Empties the actions and record tables. Returns 1 on success and 0 on any error.
            string sql="TRUNCATE TABLE actions;TRUNCATE TABLE record;";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
               try{
                    await Task.Run(()=> conn.Execute(sql));
                    return 1;
               }catch
               {return 0;}
            }
        }
    }
}
