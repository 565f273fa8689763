/*
 * Reads and writes a key/value config table in which each key is the name of a ConfigDto property.
 * Get fills the DTO's Int32, Single and Boolean properties from the rows with matching keys, and
 * UpdateThresholdAsync writes the two put-threshold values back under the same property-name keys.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Dapper;
using ELTATIX.Dto;
using ELTATIX.Model;

namespace ELTATIX.Code
{
    public class ConfigRepository
    {
        /// <summary>
        /// 更新注水线阈值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> UpdateThresholdAsync(ConfigDto entity)
        {
            string updateSql =
                "UPDATE config set config.value=@Value where config.key=@Key ";

            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var result = 0;
                // The keys come from nameof, so they stay equal to the property names that Get
                // matches on. The two updates run as separate statements, and the result is the
                // sum of their reported row counts.
                result +=await conn.ExecuteAsync(updateSql, new {Value = entity.PutThresholdMin, Key = nameof(entity.PutThresholdMin)});
                result += await conn.ExecuteAsync(updateSql, new { Value = entity.PutThresholdMax, Key = nameof(entity.PutThresholdMax) });
                return result;
            }
        }

        public ConfigDto Get()
        {
            var configDto = new ConfigDto();
            var selectSql =
                "select config.key,config.value from  config";
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                var data = conn.Query<ConfigModel>(selectSql).ToList();
                PropertyInfo[] properties= configDto.GetType().GetProperties();
                foreach (var item in properties)
                {
                    switch (item.PropertyType.Name)
                    {
                            // Each property of these three types needs a row whose key equals its
                            // name, and its text is parsed into the property's type. Properties of
                            // other types keep their defaults.
                            case "Int32":item.SetValue(configDto, int.Parse(data.FirstOrDefault(c=>c.Key==item.Name).Value));
                            break;
                            case "Single": item.SetValue(configDto, float.Parse(data.FirstOrDefault(c => c.Key == item.Name).Value));
                            break;
                            // Only the stored text "1" gives true; any other value, such as "0" or
                            // "true", gives false.
                            case "Boolean":item.SetValue(configDto, data.FirstOrDefault(c => c.Key == item.Name).Value=="1"?true:false); break;
                    }
                    
                }
                return configDto;
            }
        }
    }
}
