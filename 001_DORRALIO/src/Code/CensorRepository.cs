/*
 * Stores inspectors in the censor table, opening a fresh connection for each call and disposing it
 * once the awaited query ends. Insert and Update first count rows with the same name. If one
 * exists they return -1 without writing; otherwise they return the affected row count. GetList
 * orders by id, Get returns null for an unknown id, and Delete returns 0 when nothing matched.
 */
using DORRALIO.Model;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class CensorRepository
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(CensorModel entity)
        {
            string selectSql = @"Select count(1) from censor where name=@Name";
            // The time column is filled by the database clock through NOW(), so entity.Time is not
            // stored on insert.
            string insertSql = @"INSERT into censor (name,time) VALUES (@name,NOW())";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var nameCount = await conn.QueryFirstAsync<int>(selectSql, new { Name = entity.Name });
                if (nameCount > 0)
                {
                    return -1;
                }
                else
                {
                    // Awaiting inside the using block keeps the connection open until the insert
                    // has finished.
                    return await Task.Run(() => conn.ExecuteAsync(insertSql, entity));
                }
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(CensorModel entity)
        {
            // Excluding the row's own id lets an inspector be saved under its unchanged name
            // without tripping the duplicate check.
            const string selectSql = @"Select count(1) from censor where name=@Name and id<>@Id";
            // Only the name is written; the stored time keeps its insert value.
            const string updateSql = @"UPDATE censor SET name=@Name WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var nameCount = await conn.QueryFirstAsync<int>(selectSql, entity);
                if (nameCount > 0)
                {
                    return -1;
                }
                else
                {
                    return await Task.Run(() => conn.ExecuteAsync(updateSql, entity));
                }
            }
        }
        /// <summary>
        /// 查询检查员列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<CensorModel>> GetList()
        {
            const string selectSql = @"SELECT id,name,time from censor ORDER BY id ASC";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Query is synchronous, so Task.Run moves the read off the calling thread. The
                // list is built before the connection is disposed.
                return await Task.Run(() => conn.Query<CensorModel>(selectSql).ToList());
            }
        }
        /// <summary>
        /// 按id查询检查员
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<CensorModel> Get(int id)
        {
            const string selectSql = @"SELECT id,name,time FROM censor WHERE id=@id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.QueryFirstOrDefault<CensorModel>(selectSql, new { id }));
            }
        }
        /// <summary>
        /// 按id移除检查员
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            const string deleteSql = @"DELETE FROM censor WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.ExecuteAsync(deleteSql, new { Id = id }));
            }
        }
    }
}
