/*
 * Stores operator accounts with login name, pwd, real name, role and time, and serves them for
 * listing, editing and lookup. Insert and Update return -1 without writing when another row
 * already holds the same login name; otherwise they return the affected-row count. Get(name, pwd)
 * matches both columns directly in SQL, so a null result means no account has that exact name and
 * pwd. Get(id) returns null for an unknown id.
 */
using DORRALIO.Model;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class OperatorRepository
    {
        /// <summary>
        /// 添加一个操作员
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(OperatorModel entity)
        {
            var selectSql = "Select count(1) from operator where name=@Name";
            // The time column takes the server's NOW(), so the entity's Time is not used here.
            var insertSql = "INSERT INTO operator (name,pwd,truename,time,role) VALUES (@Name,@Pwd,@TrueName,NOW(),@Role)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                if (await conn.QueryFirstAsync<int>(selectSql, new {Name= entity.Name}) > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 更新一个操作员
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(OperatorModel entity)
        {
            // Excluding the row's own id lets an operator be saved again under its current name
            // without tripping the duplicate check.
            var selectSql = "Select count(1) from operator where name=@Name and id<>@Id";
            // Unlike Insert, time is overwritten with the entity's Time, so the loaded value must
            // be carried through or the stored time changes.
            var updateSql = "Update operator set name=@Name,truename=@TrueName,pwd=@Pwd,time=@Time,role=@Role where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                if (await conn.QueryFirstAsync<int>(selectSql, entity) > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(updateSql, entity);
            }
        }
        /// <summary>
        /// 根据Id删除一个操作员
        /// </summary>
        /// <param name="id">条件</param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            var deleteSql = "Delete from operator where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the number of deleted rows, or 0 for an unknown id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }
        /// <summary>
        /// 获取操作员列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<OperatorModel>> GetList()
        {
            // The pwd column is included in every listed row.
            var selectSql = "SELECT id, name,truename,pwd,time,role from operator ORDER BY id ASC";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(()=> conn.Query<OperatorModel>(selectSql).ToList());
            }
        }
        /// <summary>
        /// 获取一个操作员
        /// </summary>
        /// <param name="name">操作员名称</param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(string name,string pwd)
        {
            var selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE name=@name AND pwd=@pwd";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // pwd is compared in SQL against the stored column exactly as given; a null name
                // or pwd matches no row, because a comparison with NULL is never true.
                return await Task.Run(()=> conn.QueryFirstOrDefault<OperatorModel>(selectSql,new { name = name, pwd = pwd }));
            }
        }
        /// <summary>
        /// 获取一个操作员
        /// </summary>
        /// <param name="id">操作员Id</param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(int id)
        {
            var selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.QueryFirstOrDefault<OperatorModel>(selectSql, new { Id = id }));
            }
        }

    }
}
