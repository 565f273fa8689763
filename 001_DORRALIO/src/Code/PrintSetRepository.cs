/*
 * Reads and edits the printset rows that map record fields to template cells. GetList is
 * synchronous, which is the form the Printer constructor uses. Get, Update and SetState run
 * through Task.Run and return null or the affected row count.
 */
using DORRALIO.Model;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    /// <summary>
    /// 打印设置相关数据库操作
    /// </summary>
    public class PrintSetRepository
    {
        /// <summary>
        /// 获取打印设置
        /// </summary>
        /// <returns></returns>
        public List<PrintSetModel> GetList()
        {
            const string selectSql = @"SELECT id,fieldname,cellcoord,inuse,displayname  from printset ORDER BY id ASC";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns every row, enabled or not; the caller filters on InUse.
                return conn.Query<PrintSetModel>(selectSql).ToList();
            }

        }

        /// <summary>
        /// 打印设置详细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<PrintSetModel> Get(int id)
        {
            const string selectSql = @"SELECT id,fieldname,cellcoord,inuse,displayname FROM printset WHERE id=@id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Null when no row has this id.
                return await Task.Run(() => conn.QueryFirstOrDefault<PrintSetModel>(selectSql, new { id }));
            }
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(PrintSetModel entity)
        {
            // Overwrites all four columns from the entity, so any field the model leaves null is
            // written as NULL.
            const string updateSql = @"UPDATE printset SET printset.fieldname=@FieldName, printset.displayname=@DisplayName,printset.cellcoord=@CellCoord,printset.inuse=@InUse where printset.id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.ExecuteAsync(updateSql, entity));
            }
        }

        /// <summary>
        /// 修改打印设置启用状态
        /// </summary>
        /// <param name="isUse"></param>
        /// <returns></returns>
        public async Task<int> SetState(int id, bool isUse)
        {
            // Changes only inuse. Disabling a row makes Printer skip that field while its cell
            // mapping stays stored.
            const string updateSql = @"UPDATE printset SET printset.inuse=@InUse where printset.id=@Id";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(() => conn.ExecuteAsync(updateSql, new { InUse = isUse, Id = id }));
            }
        }
    }
}
