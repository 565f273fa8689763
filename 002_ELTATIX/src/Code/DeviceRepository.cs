/*
 * Keeps the device list, with device names kept distinct by a count query that runs before each
 * insert or update. Each method opens its own connection through DataBaseConfig and disposes it
 * when done. Insert and Update return -1 instead of a row count when the name is already taken.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using ELTATIX.Model;

namespace ELTATIX.Code
{
    public class DeviceRepository
    {
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(DeviceModel entity)
        {
            var sql = "Select count(1) from device where name=@Name";

            var insertSql =
                    "INSERT INTO device (ip,name,port,time,code,tareweight)VALUES(@ip,@name,@port,NOW(),@Code,@TareWeight)";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // A result of -1 means some device already has this name. Otherwise the result is
                // the number of inserted rows, and the time column is set by the server's NOW().
                if (await conn.QueryFirstAsync<int>(sql, new { entity.Name }) > 0)
                {
                    return -1;
                }

                return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 得到设备集合
        /// </summary>
        /// <returns></returns>
        public List<DeviceModel> GetList()
        {
            string sql =
                "SELECT device.id,device.ip,device.name,device.port,device.time,device.code,device.tareweight FROM device order by id asc";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return conn.Query<DeviceModel>(sql).ToList();
            }
        }
        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql =
                "Delete from device where id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Task.Run unwraps the inner task, so the await yields the deleted row count,
                // which is 0 when no device has the id. The using block disposes the connection
                // only after that task completes.
                return await Task.Run(() => { return conn.ExecuteAsync(deleteSql, new { Id = id }); });
            }
        }

        /// <summary>
        /// 修改设备
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(DeviceModel entity)
        {
            var sql = "Select count(1) from device where name=@Name and id<>@Id";

            var updateSql = "UPDATE device SET device.ip=@Ip,device.name=@Name,device.port=@Port,device.code=@Code,device.tareweight=@TareWeight WHERE id=@Id ";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // The id<>@Id clause lets a device keep its own name, so -1 comes back only when a
                // different device already uses it. The time column is not touched by the update.
                if (await conn.QueryFirstAsync<int>(sql, entity) > 0)
                {
                    return -1;
                }

                return await conn.ExecuteAsync(updateSql, entity);
            }
        }
    }
}
