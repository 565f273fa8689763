/*
 * Hands out opened MySQL connections, using the "myconn" connection string from the executable's
 * configuration file by default. The caller owns each returned connection and must dispose it, as
 * the repositories do with using.
 */
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Data;

namespace DORRALIO.Code
{
    /// <summary>
    /// 数据库链接
    /// </summary>
    public class DataBaseConfig
    {
        /// <summary>
        /// 链接字符串
        /// </summary>
        private static readonly string DefaultSqlConnectionString = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["myconn"].ToString();//链接数据库

        /// <summary>
        /// 数据库链接
        /// </summary>
        /// <param name="sqlConnectionString"></param>
        /// <returns></returns>
        public static IDbConnection GetSqlConnection(string sqlConnectionString = null)
        {
            // A null or empty argument falls back to the default; any other string is used as
            // given.
            if (string.IsNullOrEmpty(sqlConnectionString))
            {
                sqlConnectionString = DefaultSqlConnectionString;
            }
            var conn = new MySqlConnection(sqlConnectionString);
            conn.Open();
            return conn;
        }
    }
}
