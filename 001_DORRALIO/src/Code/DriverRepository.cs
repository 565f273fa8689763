/*
 * Manages driver rows, each of which carries both a code and a name. Insert and Update reject a
 * driver whose name or code is already used by another row: they return -1 without writing, and
 * otherwise return the affected-row count. Get looks a driver up by code and yields null when none
 * matches.
 */
using DORRALIO.Model;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class DriverRepository
    {
        /// <summary>
        /// 添加一个司机
        /// </summary>
        /// <param name="entity">基础表中添加的司机对象</param>
        /// <returns></returns>
        public async Task<int> Insert(DriverModel entity)
        {
            // A clash in either field is enough; a new driver with a fresh name but an existing
            // code still returns -1.
            var selectSql = "Select count(1) from driver where name=@Name or code=@Code";
            var insertSql = "INSERT into driver (code,name,time) VALUES (@Code,@Name,NOW())";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            { 
                if (await conn.QueryFirstAsync<int>(selectSql , new {Name=entity.Name, Code=entity.Code}) > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 更新司机资料
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(DriverModel entity)
        {
            // The parentheses apply id<>@Id to both the name match and the code match, so a driver
            // re-saved with its own unchanged name and code is not counted as a clash.
            var selectSql = "Select count(1) from driver where (name=@Name or code=@Code) and id<>@Id";
            // Only code and name change; the time written at insert is kept.
            var updateSql = "Update driver set code=@Code,name=@Name where id=@Id";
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
        /// 根据id删除司机
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            var deleteSql = "Delete from driver  WHERE id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns 0 when no row has the id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }
        /// <summary>
        /// 获取司机列表
        /// </summary>
        /// <returns></returns>
        public async Task<List<DriverModel>> GetList()
        {
            var selectSql = "SELECT id,code, name, time from driver ORDER BY id ASC";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(()=> conn.Query<DriverModel>(selectSql).ToList());
            }
        }
        /// <summary>
        /// 获取指定的司机
        /// </summary>
        /// <returns></returns>
        public async Task<DriverModel> Get(int code)
        {
            var selectSql = "SELECT id,code,name,time FROM driver WHERE code=@Code";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // QueryFirstOrDefault returns null when no driver has this code, and if several
                // rows match, only the first returned row is used.
                return await Task.Run(() => conn.QueryFirstOrDefault<DriverModel>(selectSql,new { Code = code }));
            }
        }
    }
}
