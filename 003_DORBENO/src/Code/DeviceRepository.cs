/*
 * Reads and writes rows of the device table through Dapper, opening a new connection from
 * DataBaseConfig for each call and disposing it when the call ends. Insert and Update first count
 * rows with the same name and return -1 instead of writing when the name is taken, so callers can
 * tell a duplicate from a row count. GetList returns every device ordered by ascending id, and
 * Delete removes one device by id.
 */
using Dapper;
using DORBENO.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace DORBENO.Code
{
    /// <summary>
    /// 设备仓储类
    /// </summary>
    public class DeviceRepository
    {
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(DeviceModel entity)
        {
            string existSql = "Select count(1) from device where name=@Name";

            // The database stamps the time column with NOW(), so any time set on the entity is
            // ignored on insert.
            string insertSql = @"INSERT INTO device (ip,name,port,time,code,tareweight)VALUES(@ip,@name,@port,NOW(),@Code,@TareWeight)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                int count = await conn.QueryFirstAsync<int>(existSql, new { Name = entity.Name });
                // Any existing row with this name blocks the insert; otherwise the result is the
                // affected row count, normally 1.
                if(count>0)
                {
                    return -1;
                }
                else
                    return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 查询所有设备信息
        /// </summary>
        /// <returns></returns>
        public List<DeviceModel> GetList()
        {
            string selectSql = @"SELECT device.id,device.ip,device.name,device.port,device.time,device.code,device.tareweight FROM device order by id asc";

            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return conn.Query<DeviceModel>(selectSql).ToList();
            }
        }
        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql = "Delete from device where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the affected row count, which is 0 when no device has this id.
                return await Task.Run(()=>conn.ExecuteAsync(deleteSql, new { Id = id }));
            }
        }

        public async Task<int> Update(DeviceModel entity)
        {
            // Leaving out the row's own id lets a device keep its current name while its other
            // fields change.
            string existSql = "Select count(1) from device where name=@Name and id<>@Id";
            // Time is not in the SET list, so the stamp written on insert stays unchanged.
            string updateSql = @"UPDATE device SET device.ip=@Ip,device.name=@Name,device.port=@Port,device.code=@Code,device.tareweight=@TareWeight WHERE id=@Id ";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                int count =await conn.QueryFirstAsync<int>(existSql, entity);
                if (count > 0)
                {
                    return -1;
                }
                else
                    return await conn.ExecuteAsync(updateSql, entity);
            }
        }
    }
}
