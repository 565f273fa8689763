using Dapper;
using ELTATIX.Model;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELTATIX.Code
{
    public class EntranceRepository
    {
        /// <summary>
        /// Returns -1 when the name already exists, otherwise the number of affected rows.
        /// </summary>
        public async Task<int> Insert(EntranceModel entity)
        {
            string selectifExist = "Select count(1) from entrance where name=@Name";
            // The time is set by the database, so entity.Time is ignored.
            string insertSql = "INSERT into entrance (name,time) VALUES (@Name,NOW())";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                var exitSureNum =await conn.QueryFirstAsync<int>(selectifExist,new{Name=entity.Name});
                if (exitSureNum > 0) return -1;
                return await conn.ExecuteAsync(insertSql,entity);
            }
        }

        public async Task<int> Update(EntranceModel entity)
        {
            // Leaves out the row being renamed, so keeping its own name is allowed. Returns -1 on
            // a clash with another row.
            string selectifExist = "Select count(1) from entrance where name=@Name and id<>@Id";
            string insertSql = "Update entrance set name=@Name where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                int exitSureNum = await conn.QueryFirstAsync<int>(selectifExist, entity);//判断是否有重复的名字
                if (exitSureNum > 0) return -1;
                return await conn.ExecuteAsync(insertSql,entity);
            }
        }

        /// <summary>
        /// Returns 0 when no row has that id.
        /// </summary>
        public async Task<int> Delete(int id)
        {
           string sqlStr="Delete from entrance  WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await conn.ExecuteAsync(sqlStr,new {Id=id});
            }
        }
        /// <summary>
        /// Synchronous, unlike the other members, and ordered by id ascending.
        /// </summary>
        public List<EntranceModel> GetList()
        {
            string selectlSql = "SELECT id,name,time from entrance ORDER BY id ASC";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return conn.Query<EntranceModel>(selectlSql).AsList();
            }
        }
        /// <summary>
        /// Returns null when no row has that id.
        /// </summary>
        public async Task<EntranceModel> Get(int id) 
        {
            string selectSql = "SELECT id,name,time FROM entrance WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(()=> conn.QueryFirstOrDefault<EntranceModel>(selectSql,new {Id=id}));
            }
        }
    }
}
