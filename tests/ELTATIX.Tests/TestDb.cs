/*
 * Gives every test the same starting database: Reset sets the UI culture, empties the tables and
 * runs the seed script found from the repository root, and AddRecord inserts weighing records at a
 * chosen time. The assembly attribute turns off parallel runs, because all test classes share this
 * one database and the static message-box handler.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Dapper;
using ELTATIX.Code;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELTATIX.Tests
{
    /// <summary>
    /// 测试数据库：清空全部表并写入程序自带的初始数据（002_ELTATIX/sql/seed.sql）
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Found once; the tests must run from a directory below the one holding ELTATIX.slnx.
        /// </summary>
        public static readonly string RepoRoot = FindRoot();

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ELTATIX.slnx"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static void Reset(string culture = "zh-Hans")
        {
            var ui = new CultureInfo(culture);
            // Set for the current thread and as default for threads created later, so Ui.S and the
            // forms use the same language.
            Thread.CurrentThread.CurrentUICulture = ui;
            CultureInfo.DefaultThreadCurrentUICulture = ui;
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Emptied before the seed script runs so its rows and the ids tests insert do not
                // clash with earlier data.
                foreach (var table in new[] { "operator", "actions", "config", "device", "entrance", "team", "record" })
                    conn.Execute("TRUNCATE TABLE " + table);
                conn.Execute(File.ReadAllText(Path.Combine(RepoRoot, "002_ELTATIX", "sql", "seed.sql")));
            }
        }

        /// <summary>写入一条指定时间的称重记录（Insert 总用 NOW()）</summary>
        public static void AddRecord(DateTime time, int netWeight, int device = 1, int entrance = 1, int team = 1)
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // The time is a parameter, so a test can place records in any period it needs.
                conn.Execute("INSERT INTO record (number,time,netweight,device,entrance,team) VALUES ('x',@time,@netWeight,@device,@entrance,@team)",
                    new { time, netWeight, device, entrance, team });
            }
        }
    }
}
