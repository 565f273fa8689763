/*
 * Keeps work teams, each with a name and start and end times, and keeps team names distinct with a
 * count query before each insert or update. Each method opens and disposes its own connection.
 * Insert and Update return -1 when the name is taken, and otherwise the affected row count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELTATIX.Model;

namespace ELTATIX.Code
{
    public class TeamRepository
    {

       
        public async Task<int> Insert(TeamModel entity)
        {
            var sql = "Select count(1) from team where name=@Name";

            var insertSql = "INSERT into team (name,time,starttime,endtime) VALUES (@Name,NOW(),@StartTime,@EndTime)";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Only @Name appears in the check, so the start and end times passed with it play
                // no part. Two teams may share hours but not a name.
                if (await conn.QueryFirstAsync<int>(sql, new { entity.Name,entity.StartTime,entity.EndTime }) > 0)
                {
                    return -1;
                }

                return await conn.ExecuteAsync(insertSql, entity);
            }
        }

        public async Task<int> Update(TeamModel entity)
        {
            var sql = "Select count(1) from team where name=@Name and id<>@Id";

            var updateSql = "Update team set name=@Name,starttime=@StartTime,endtime=@EndTime where id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Excluding the team's own id lets an update keep its current name.
                if (await conn.QueryFirstAsync<int>(sql, entity) > 0)
                {
                    return -1;
                }

                return await conn.ExecuteAsync(updateSql, entity);
            }
        }

        /// <summary>
        /// 删除班组
        /// </summary>
        /// <param name="id">班组id</param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            var deleteSql =
                "Delete from team  WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the number of deleted rows, which is 0 when no team has the id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }

        public List<TeamModel> GetList()
        {
            var sql = "SELECT id,name,time,starttime,endtime from team ORDER BY id ASC";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return conn.Query<TeamModel>(sql).ToList();
            }
        }
       
        public async Task<TeamModel> Get(int id)
        {
            string selectSql =
                "SELECT id,name,time,starttime,endtime FROM team WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // QueryFirstOrDefault yields the default value when no team has the id, so the
                // caller must handle a missing team.
                return await Task.Run(() => { return conn.QueryFirstOrDefault<TeamModel>(selectSql, new { Id = id }); });
            }
        }



    }
}
