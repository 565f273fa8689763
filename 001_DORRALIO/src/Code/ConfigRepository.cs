/*
 * Reads and writes application settings stored as key/value rows in the config table, where each
 * key equals a ConfigDto property name. The three update methods each open their own connection
 * and run the same parameterized UPDATE once per key, returning the summed affected-row counts.
 * They never insert, so a key with no row stays unset and adds 0. Get and GetAsync load all rows
 * in one query and fill a new ConfigDto by reflection, converting each stored string according to
 * the property's type.
 */
using DORRALIO.Dto;
using DORRALIO.Model;
using Dapper;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace DORRALIO.Code
{
    public class ConfigRepository
    {
        /// <summary>
        /// 更新皮重设置
        /// </summary>
        /// <returns></returns>
        public async Task<int> UpdateFeetSetAsync(ConfigDto entity)
        {
            // Accumulates what each UPDATE reports; when both the FeetWeight20 and FeetWeight40
            // rows report one row the result is 2, and 0 means neither key matched.
            int num = 0;
            var updateSql = "UPDATE config set config.value=@Value where config.key=@Key ";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // The two statements run separately with no transaction, so if the second throws,
                // the first value stays written.
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.FeetWeight20, Key = "FeetWeight20" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.FeetWeight40, Key = "FeetWeight40" });
                return num;
            }
        }
        /// <summary>
        /// 更新"打印设置"
        /// </summary>
        /// <returns></returns>
        public async Task<int> UpdatePrintSetAsync(ConfigDto entity)
        {
            int num = 0;
            var updateSql = "UPDATE config set config.value=@Value where config.key=@Key ";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
               
                // Dapper sends enum values such as PaperKind and Orientation as their underlying
                // integers, which is the form Get reads back with int.Parse; a full save of the
                // six keys reports up to 6.
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.PaperKind, Key = "PaperKind" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.Orientation, Key = "Orientation" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.Top, Key = "Top" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.Left, Key = "Left" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.Right, Key = "Right" });
                num = num + await conn.ExecuteAsync(updateSql, new { Value = entity.Bottom, Key = "Bottom" });
                return num;
            }
        }
        /// <summary>
        /// 更新箱号的"磅房设置配置"
        /// </summary>
        /// <returns></returns>
        public async Task<int> UpdateCaseNumberSetAsync(ConfigDto entity)
        {           
            var updateSql = "UPDATE config set config.value=@Value where config.key=@Key ";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {              
                // Only the DriverSetCaseNumber key is touched, and the result is 0 when that key
                // has no row.
                return await conn.ExecuteAsync(updateSql, new { Value = entity.DriverSetCaseNumber, Key = "DriverSetCaseNumber" });
            }
        }
        /// <summary>
        /// 从数据库中获取配置详情
        /// </summary>
        /// <returns></returns>
        public ConfigDto Get()
        {
            ConfigDto config = new ConfigDto();
            var selectSql = "select config.key,config.value from  config";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {        
                // All rows are loaded once and then searched in memory for each property, instead
                // of querying once per key.
                var dbConfig = conn.Query<ConfigModel>(selectSql).ToList();
                // Only public instance properties are visited; a property whose type name matches
                // no case below keeps its default value.
                PropertyInfo[] properties = config.GetType().GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    switch (property.PropertyType.Name)
                    {
                        case "Int32":
                            // FirstOrDefault yields null when no row has this property's name, and
                            // reading .Value then throws NullReferenceException; a non-numeric
                            // value makes int.Parse throw FormatException.
                            property.SetValue(config, int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "Single":
                            property.SetValue(config, float.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "PaperKind":
                            // The enum is stored as its integer; for example, a stored "9" is cast
                            // to the PaperKind member whose underlying value is 9.
                            property.SetValue(config, (System.Drawing.Printing.PaperKind)int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "PageOrientation":
                            property.SetValue(config, (DevExpress.Spreadsheet.PageOrientation)int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "Boolean":
                            // Only the exact string "1" gives true; "0", "true" or any other text
                            // gives false.
                            property.SetValue(config, dbConfig.FirstOrDefault(c => c.Key == property.Name).Value == "1");
                            break;
                    }
                }
            }
            return config;
        }
        /// <summary>
        /// 从数据库中获取配置详情
        /// </summary>
        /// <returns></returns>
        public async Task<ConfigDto> GetAsync()
        {
            ConfigDto config = new ConfigDto();
            var selectSql = "select config.key,config.value from  config";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {           
                // Uses the same mapping as Get, but the synchronous query runs on a thread-pool
                // thread, and the connection is disposed only after that await completes.
                var dbConfig =await Task.Run(()=> conn.Query<ConfigModel>(selectSql).ToList());
                PropertyInfo[] properties = config.GetType().GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    switch(property.PropertyType.Name)
                    {
                        case "Int32":
                            property.SetValue(config, int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "Single":
                            property.SetValue(config, float.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "PaperKind":
                            property.SetValue(config, (System.Drawing.Printing.PaperKind)int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "PageOrientation":
                            property.SetValue(config, (DevExpress.Spreadsheet.PageOrientation)int.Parse(dbConfig.FirstOrDefault(c => c.Key == property.Name).Value));
                            break;
                        case "Boolean":
                            property.SetValue(config, dbConfig.FirstOrDefault(c => c.Key == property.Name).Value == "1");
                            break;
                    }
                                     
                }
            }
            return config;
        }

    }
}
