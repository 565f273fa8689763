/*
 * Maintains the device table by listing, adding, editing and deleting rows, and each call opens
 * and disposes its own connection. Insert and Update first count rows that have the same name.
 * When one exists they return -1 instead of writing, so a name clash can be told apart from the
 * affected-row count that ExecuteAsync returns.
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
    public class DeviceRepository
    {
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity"></param>
        public async Task<int> Insert(DeviceModel entity)
        {
            var selectSql = "Select count(1) from device where name=@Name";
            // The time column is filled by the server's NOW(), not from the entity, and a name
            // already present stops the method before this runs.
            var insertSql = "INSERT INTO device (ip,name,port,time,code)VALUES(@ip,@name,@port,NOW(),@Code)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                if (await conn.QueryFirstAsync<int>(selectSql, new {Name=entity.Name}) > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 获取所有设备
        /// </summary>
        /// <returns></returns>
        public async Task<List<DeviceModel>> GetList()
        {
            // Sorted by id ascending, so the lowest id comes first.
            var selectSql = "SELECT device.id,device.ip,device.name,device.port,device.time,device.code FROM device order by id asc";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.Query<DeviceModel>(selectSql).ToList());
            }
        }
        /// <summary>
        /// 根据id删除设备
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            var deleteSql = "Delete from device where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the number of deleted rows, or 0 when no device has that id.
                return await Task.Run(() => conn.ExecuteAsync(deleteSql, new { Id = id }));
            }
        }
        /// <summary>
        /// 更新一个设备
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(DeviceModel entity)
        {
            // Excluding the row's own id lets a device keep its current name while other fields
            // change; the whole entity supplies both @Name and @Id.
            var selectSql = "Select count(1) from device where name=@Name and id<>@Id";
            var updateSql = "UPDATE device SET device.ip=@Ip,device.name=@Name,device.port=@Port,device.code=@Code WHERE id=@Id " ;
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                if (await conn.QueryFirstAsync<int>(selectSql, entity) > 0)
                {
                    return -1;
                }
                return await conn.ExecuteAsync(updateSql, entity);
            }
        }

    }
}
