/*
 * Stores customers in the client table, opening and disposing one connection per call. Insert and
 * Update first count rows with the same name. If any exist they return -1 without writing;
 * otherwise they return the affected row count. The write methods await Dapper's async calls
 * directly, while the two reads wrap synchronous queries in Task.Run.
 */
using DORRALIO.Model;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class ClientRepository
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(ClientModel entity)
        {
            const string selectSql = @"Select count(1) from client where name=@Name";
            // The time column comes from NOW() on the database side, so any Time set on the entity
            // is not stored.
            const string insertSql = @"INSERT into client (name,time) VALUES (@name,NOW())";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // The count and the insert run one after the other on the same open connection.
                var nameCount = await conn.QueryFirstAsync<int>(selectSql, new { Name = entity.Name });
                if (nameCount > 0)
                {
                    return -1;
                }
                else
                {
                    return await conn.ExecuteAsync(insertSql, entity);
                }
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(ClientModel entity)
        {
            // The id<>@Id condition skips the row being edited, so saving a client under its
            // current name is not treated as a duplicate.
            const string selectSql = @"Select count(1) from client where name=@Name and id<>@Id";
            // Only the name is written; the creation time stays as inserted.
            const string updateSql = @"UPDATE client SET name=@Name WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var nameCount = await conn.QueryFirstAsync<int>(selectSql, entity);
                if (nameCount > 0)
                {
                    return -1;
                }
                else
                {
                    return await conn.ExecuteAsync(updateSql, entity);
                }
            }
        }
        /// <summary>
        /// 按id移除客户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            const string deleteSql = @"Delete from client  WHERE id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // A result of 0 means no client had this id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }

        /// <summary>
        /// 查询客户列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<ClientModel>> GetList()
        {
            const string selectSql = @"SELECT id, name, time FROM client ORDER BY id ASC";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // ToList materialises the rows inside the using block, before the connection
                // closes.
                return await Task.Run(() => conn.Query<ClientModel>(selectSql).ToList());
            }
        }

        /// <summary>
        /// 按id查询客户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ClientModel> Get(int id)
        {
            const string selectSql = @"SELECT id,name,time FROM client WHERE id=@id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns null when the id is unknown, so callers must check the result before
                // reading Name.
                return await Task.Run(() => conn.QueryFirstOrDefault<ClientModel>(selectSql, new { id }));
            }
        }

    }
}
