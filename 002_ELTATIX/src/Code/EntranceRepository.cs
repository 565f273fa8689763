/*
 * Stores entry numbers in the entrance table with Dapper, opening a fresh connection from
 * DataBaseConfig for each call. Insert and Update refuse a name that is already taken and return
 * -1 instead of a row count, so callers must tell -1 apart from 0 and 1.
 */
using Dapper;
using ELTATIX.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ELTATIX.Code
{
    /// <summary>
    /// 入场号Repo
    /// </summary>
    public class EntranceRepository
    {
        /// <summary>
        /// 新增入场号
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(EntranceModel entity)
        {
            // Counts rows with the same name; any match makes Insert return -1 without writing.
            string existSql = "Select count(1) from entrance where name=@Name";
            // The time comes from the database's NOW(), so entity.Time is ignored.
            string insertSql = "INSERT into entrance (name,time) VALUES (@Name,NOW())";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var count = await conn.QueryFirstAsync<int>(existSql, new { entity.Name });

                if (count > 0)
                {
                    return -1;
                }

                // Returns the affected row count, normally 1.
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }

        /// <summary>
        /// 修改入场号
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(EntranceModel entity)
        {
            // Excludes the row being edited, so saving a row under its own unchanged name is
            // allowed, while taking another row's name returns -1.
            string existSql = "Select count(1) from entrance where name=@Name and id<>@Id";

            // Only the name changes; the creation time stays as it was.
            string updateSql = "Update entrance set name=@Name where id=@Id";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var count = await conn.QueryFirstAsync<int>(existSql, entity);

                if (count > 0)
                {
                    return -1;
                }

                return await conn.ExecuteAsync(updateSql, entity);
            }
        }

        /// <summary>
        /// 根据Id删除入场号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql = "Delete from entrance  WHERE id=@Id";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // An id with no row deletes nothing and returns 0.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }

        /// <summary>
        /// 获取入场号列表
        /// </summary>
        /// <returns></returns>
        public List<EntranceModel> GetList()
        {
            // Runs synchronously, unlike the other methods here, so a call on the UI thread blocks
            // until the query finishes.
            string sql = "SELECT id,name,time from entrance ORDER BY id ASC";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return conn.Query<EntranceModel>(sql).ToList();
            }
        }

        /// <summary>
        /// 根据Id查询单个入场号
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<EntranceModel> Get(int id)
        {
            string selectSql = $"SELECT id,name,time FROM entrance WHERE id=@Id";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // The synchronous query runs on a pool thread; a missing id returns null.
                return await Task.Run(()=> conn.QueryFirstOrDefault<EntranceModel>(selectSql, new { Id = id }));
            }
        }
    }
}
