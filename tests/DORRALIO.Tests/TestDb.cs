/*
 * Gives the DORRALIO tests direct SQL access with Dapper's Execute over DataBaseConfig's
 * connection, opening and disposing one connection per call. The assembly attribute stops xUnit
 * from running tests in parallel, because every test class shares these tables.
 */
using Dapper;
using DORRALIO.Code;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORRALIO.Tests
{
    /// <summary>
    /// 测试数据库（myconn = dorralio_test，由 001_DORRALIO/sql/schema.sql 建表）
    /// </summary>
    public static class TestDb
    {
        /// <summary>清空测试要用的表</summary>
        public static void Reset(params string[] tables)
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                foreach (var table in tables)
                    conn.Execute("TRUNCATE TABLE " + table);
            }
        }

        /// <summary>直接执行一条 SQL（写入类库没有写入方法的行）</summary>
        public static void Execute(string sql, object param)
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                conn.Execute(sql, param);
            }
        }
    }
}
