/*
 * Opens MySQL connections using the "myconn" connection string from the executable's configuration
 * file, unless the caller passes a non-empty string of its own.
 */
using System.Configuration;
using System.Data;

using MySql.Data.MySqlClient;

namespace ELTATIX.Code
{
   public class DataBaseConfig
   {
        private static readonly string DefaultSqlConnectionString =
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["myconn"].ToString();

        /// <summary>
        /// Create and Open Connection
        /// </summary>
        /// <param name="sqlConnectionString"></param>
        /// <returns></returns>
        public static IDbConnection GetSqlConnection(string sqlConnectionString = null)
        {
            if (string.IsNullOrEmpty(sqlConnectionString))
            {
                sqlConnectionString = DefaultSqlConnectionString;
            }

            var conn = new MySqlConnection(sqlConnectionString);
            // The connection comes back already open, and the caller owns it and must dispose it,
            // as every repository here does with a using block.
            conn.Open();
            return conn;
        }
    }
}
