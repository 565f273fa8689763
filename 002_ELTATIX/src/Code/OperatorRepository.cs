/*
 * Stores and reads operator accounts in the operator table through Dapper. Each method opens its
 * own connection from DataBaseConfig.GetSqlConnection and disposes it when the method finishes.
 * Insert and Update first count rows that already use the same name; if one exists they return -1
 * and write nothing, otherwise they return the affected row count. Reads map columns onto
 * OperatorModel by name, and the login lookup must match name and pwd together, returning null
 * when no row matches.
 */
using Dapper;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace ELTATIX.Code
{
    public class OperatorRepository
    {
        /// <summary>
        /// 新增操作员，用户名已存在时返回-1
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(OperatorModel entity)
        {
            string selectSql = "Select count(1) from operator where name=@Name";
            // time is filled by the database's NOW() here, so any Time value on entity is ignored
            // on insert.
            string insertSql = "INSERT INTO operator (name,pwd,truename,time,role) VALUES (@Name,@Pwd,@TrueName,NOW(),@Role)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Only the name is bound for this check; a count of 1 or more means the name is
                // taken.
                int count = await conn.QueryFirstAsync<int>(selectSql, new { Name = entity.Name });
                if (count > 0)
                {
                    return -1;
                }
                // Dapper binds @Name, @Pwd, @TrueName and @Role from entity's properties; the
                // result is the affected row count, 1 for a new row.
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 修改操作员，用户名与其他操作员重复时返回-1
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(OperatorModel entity)
        {
            // Excluding the operator's own id lets an update keep its current name while still
            // rejecting a name used by any other row.
            string selectSql = "Select count(1) from operator where name=@Name and id<>@Id";
            // Unlike Insert, time is written from entity.Time, so the caller must supply it.
            string updateSql = "Update operator set name=@Name,truename=@TrueName,pwd=@Pwd,time=@Time,role=@Role where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                int count = await conn.QueryFirstAsync<int>(selectSql, entity);
                if (count > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(updateSql, entity);
            }
        }
        /// <summary>
        /// 根据id删除操作员
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql = "Delete from operator where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns 0 when no operator has that id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }

        /// <summary>
        /// 获取所有操作员
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public async Task<List<OperatorModel>> GetList(string language)
        {
            // The language argument is selected as a constant column, so Dapper sets each model's
            // language property to it; rows come back in ascending id order.
            string selectSql = "SELECT id, name,truename,pwd,time,role,@Language as language from operator ORDER BY id ASC";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // The synchronous query runs on a thread-pool thread; awaiting it inside the using
                // block keeps the connection open until the list is built.
                return await Task.Run(() =>
                {
                    return conn.Query<OperatorModel>(selectSql, new { Language = language }).ToList();
                });
            }
        }
        /// <summary>
        /// 根据用户名和密码获取用户
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(string name, string pwd)
        {
            string selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE name=@name AND pwd=@pwd";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() =>
                {
                    // A null result means no row has both the given name and pwd.
                    return conn.QueryFirstOrDefault<OperatorModel>(selectSql, new { name = name, pwd = pwd });
                });
            }
        }
        /// <summary>
        /// 根据用户id获取用户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(int id)
        {
            string selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() =>
                {
                    // Returns null when the id does not exist.
                    return conn.QueryFirstOrDefault<OperatorModel>(selectSql, new { Id = id });
                });
            }
        }
    }
}
