/*
 * Runs ELTATIX's repositories against a real MariaDB test database: devices, inlets, shifts,
 * operators, the action log, thresholds, records and their totals, plus the localization lookup.
 * Each test starts with TestDb.Reset(), after which the tests expect seeded rows: device 1#, inlet
 * 1号料口, two shifts including 白班, operator admin and a put threshold minimum of 0. Records are
 * mostly written with TestDb.AddRecord and read back through RecordRepository, and the expected
 * totals are worked out from today's date, so weeks and months that start near today still come
 * out right.
 */
using System;
using System.Globalization;
using System.Linq;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using Xunit;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 数据层：各仓储类对真实 MariaDB 的读写与统计
    /// </summary>
    public class DataLayerTests
    {
        public DataLayerTests() => TestDb.Reset();

        [Fact]
        public void Devices_AddEditDelete_AndRefuseATakenName()
        {
            var repo = new DeviceRepository();
            // Insert gives a positive value on success and -1 when the name is taken, whatever the
            // other fields hold.
            Assert.True(repo.Insert(new DeviceModel { Name = "2#", Code = "02", Ip = "127.0.0.1", Port = 15022, TareWeight = 300 }).Result > 0);
            Assert.Equal(-1, repo.Insert(new DeviceModel { Name = "2#", Ip = "127.0.0.1", Port = 1 }).Result);
            var added = repo.GetList().Single(d => d.Name == "2#");
            Assert.Equal(15022, added.Port);

            added.Name = "1#";
            // Renaming to the seeded 1# is refused; the rename to 3# with tare 400 then goes
            // through.
            Assert.Equal(-1, repo.Update(added).Result);
            added.Name = "3#";
            added.TareWeight = 400;
            repo.Update(added).Wait();
            Assert.Equal(400, repo.GetList().Single(d => d.Id == added.Id).TareWeight);

            repo.Delete(added.Id).Wait();
            Assert.Equal(new[] { "1#" }, repo.GetList().Select(d => d.Name));
        }

        [Fact]
        public void InletsAndShifts_AddEditDelete_AndRefuseATakenName()
        {
            var inlets = new EntranceRepository();
            Assert.True(inlets.Insert(new EntranceModel { Name = "2号料口" }).Result > 0);
            // 1号料口 is seeded, so a second inlet of that name is refused.
            Assert.Equal(-1, inlets.Insert(new EntranceModel { Name = "1号料口" }).Result);
            var inlet = inlets.GetList().Last();
            inlet.Name = "1号料口";
            Assert.Equal(-1, inlets.Update(inlet).Result);
            inlets.Delete(inlet.Id).Wait();
            Assert.Null(inlets.Get(inlet.Id).Result);

            var teams = new TeamRepository();
            // 白班 is seeded, so this insert is refused even with its own times.
            Assert.Equal(-1, teams.Insert(new TeamModel { Name = "白班", StartTime = "06:00", EndTime = "14:00" }).Result);
            Assert.True(teams.Insert(new TeamModel { Name = "中班", StartTime = "14:00", EndTime = "22:00" }).Result > 0);
            var team = teams.GetList().Single(t => t.Name == "中班");
            team.EndTime = "23:00";
            teams.Update(team).Wait();
            Assert.Equal("23:00", teams.Get(team.Id).Result.EndTime);
            teams.Delete(team.Id).Wait();
            // Only the two seeded shifts remain after deleting 中班.
            Assert.Equal(2, teams.GetList().Count);
        }

        [Fact]
        public void Operators_LoginByNameAndPassword_RoleNameInTheLanguage()
        {
            var repo = new OperatorRepository();
            Assert.True(repo.Insert(new OperatorModel { Name = "zhang", Pwd = "Pw1", TrueName = "张三", Role = 1, Time = DateTime.Now }).Result > 0);
            Assert.Equal(-1, repo.Insert(new OperatorModel { Name = "zhang", Pwd = "x", Role = 1 }).Result);

            Assert.Equal("张三", repo.Get("zhang", "Pw1").Result.TrueName);
            // Login is case-sensitive on the password, Pw1 against pw1, and an unknown name also
            // gives null.
            Assert.Null(repo.Get("zhang", "pw1").Result);
            Assert.Null(repo.Get("nobody", "Pw1").Result);

            // GetList takes a culture name and fills RoleName in that language: role 1 is User in
            // en and 普通用户 in zh-Hans, and the seeded admin is Admin.
            var list = repo.GetList("en").Result;
            Assert.Equal("Admin", list.Single(o => o.Name == "admin").RoleName);
            Assert.Equal("User", list.Single(o => o.Name == "zhang").RoleName);
            Assert.Equal("普通用户", repo.GetList("zh-Hans").Result.Single(o => o.Name == "zhang").RoleName);
        }

        [Fact]
        public void ActionLog_FiltersByKeywordAndTime_NewestFirst_AndRecoverEmptiesIt()
        {
            var repo = new ActionsRepository();
            var now = DateTime.Now;
            // Three actions at three days ago, an hour ago and now; GetList returns them newest
            // first.
            repo.Insert(new ActionsModel { Operator = "admin", Time = now.AddDays(-3), Info = "登录", RoleName = "管理员" }).Wait();
            repo.Insert(new ActionsModel { Operator = "zhang", Time = now.AddHours(-1), Info = "添加设备 2#", RoleName = "普通用户" }).Wait();
            repo.Insert(new ActionsModel { Operator = "admin", Time = now, Info = "删除设备 2#", RoleName = "管理员" }).Wait();

            Assert.Equal(new[] { "删除设备 2#", "添加设备 2#", "登录" }, repo.GetList(null, null, null).Result.Select(a => a.Info));
            Assert.Equal(2, repo.GetList("设备", null, null).Result.Count);
            // The keyword matches the info text and also the operator name.
            Assert.Equal(new[] { "添加设备 2#" }, repo.GetList("zhang", null, null).Result.Select(a => a.Info));
            Assert.Equal(2, repo.GetList(null, now.AddDays(-1), now.AddMinutes(1)).Result.Count);
            // A start without an end does not filter, so all three come back, including the
            // three-day-old one that the range just above leaves out.
            Assert.Equal(3, repo.GetList(null, now.AddDays(-1), null).Result.Count);

            // Recover is expected to return 1 and leave both the action log and the record table
            // empty.
            TestDb.AddRecord(now, 1000);
            Assert.Equal(1, repo.Recover().Result);
            Assert.Empty(repo.GetList(null, null, null).Result);
            // Zero for device, inlet and shift, with null keyword and times, means no filter, as
            // the three-row list below shows.
            Assert.Empty(new RecordRepository().GetList(null, 0, 0, 0, null, null).Result);
        }

        [Fact]
        public void Thresholds_ReadAndSaved()
        {
            var repo = new ConfigRepository();
            // The seeded minimum is 0; UpdateThresholdAsync reports 2, one for its minimum and one
            // for its maximum.
            Assert.Equal(0, repo.Get().PutThresholdMin);
            Assert.Equal(2, repo.UpdateThresholdAsync(new ConfigDto { PutThresholdMin = 50, PutThresholdMax = 9000 }).Result);
            var config = repo.Get();
            Assert.Equal(50, config.PutThresholdMin);
            Assert.Equal(9000, config.PutThresholdMax);
        }

        [Fact]
        public void Insert_NumbersTheDaysRecords_AndTheListFiltersThem()
        {
            var repo = new RecordRepository();
            // The record two days back is listed but does not affect today's numbering, which
            // starts at 00001.
            TestDb.AddRecord(DateTime.Today.AddDays(-2), 500, device: 1, entrance: 1, team: 2);
            var first = repo.Insert(new RecordModel { Device = 1, Entrance = 1, Team = 1, NetWeight = 12000, TareWeight = 500, GrossWeight = 12500 });
            var second = repo.Insert(new RecordModel { Device = 2, Entrance = 2, Team = 2, NetWeight = 8000 });
            var day = DateTime.Today.ToString("yyyyMMdd");
            Assert.Equal(day + "00001", first.Number);
            Assert.Equal(day + "00002", second.Number);

            var all = repo.GetList(null, 0, 0, 0, null, null).Result;
            Assert.Equal(3, all.Count);
            var row = all.Single(r => r.Number == first.Number);
            // Net weight is listed in thousands, 12000 as 12, and device, inlet and shift 1 appear
            // by their seeded names.
            Assert.Equal(12f, row.NetWeight);
            Assert.Equal("1#", row.DeviceName);
            Assert.Equal("1号料口", row.EntranceName);
            Assert.Equal("白班", row.TeamName);

            Assert.Equal(new[] { second.Number }, repo.GetList(day + "00002", 0, 0, 0, null, null).Result.Select(r => r.Number));
            Assert.Single(repo.GetList(null, 2, 0, 0, null, null).Result);
            Assert.Single(repo.GetList(null, 0, 2, 0, null, null).Result);
            // Shift 2 matches the second record and the two-day-old one.
            Assert.Equal(2, repo.GetList(null, 0, 0, 2, null, null).Result.Count);
            Assert.Equal(2, repo.GetList(null, 0, 0, 0, DateTime.Today, DateTime.Today.AddDays(1)).Result.Count);

            // 删掉今天的第一条后，新记录不重用第二条的编号
            repo.Delete(row.Id).Wait();
            // With 00001 gone only 00002 is left, and the next record gets 00003.
            Assert.Equal(day + "00003", repo.Insert(new RecordModel { Device = 1, Entrance = 1, Team = 1 }).Number);
        }

        [Fact]
        public void Totals_ForDayWeekMonthYear_AndPerInlet()
        {
            var now = DateTime.Now;
            // Worked totals: today 1000 at inlet 1 plus 2000 at inlet 2 make 3000; Monday 00:30
            // adds 40 to the week; Monday minus 30 minutes falls in the previous week; the 70000 a
            // minute before New Year belongs to last year and stays out of the year total.
            TestDb.AddRecord(now, 1000, entrance: 1);
            TestDb.AddRecord(now, 2000, entrance: 2);
            // Days since Monday: Sunday (0) gives 6, Wednesday (3) gives 2.
            var monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            TestDb.AddRecord(monday.AddMinutes(30), 40, entrance: 1);
            TestDb.AddRecord(monday.AddMinutes(-30), 300, entrance: 1);
            TestDb.AddRecord(new DateTime(now.Year, 1, 1).AddMinutes(-1), 70000, entrance: 1);

            var repo = new RecordRepository();
            // 本周：今天的 3000 与周一 00:30 的 40（周一 00:00 之前的 300 不算）
            var week = 3040;
            bool sameMonth(DateTime t) => t.Year == now.Year && t.Month == now.Month;
            // The 40 and the 300 join the month or year only when their times fall in it; when the
            // week's Monday is the first of the month, the 300 belongs to the month before.
            int month = 3000 + (sameMonth(monday.AddMinutes(30)) ? 40 : 0) + (sameMonth(monday.AddMinutes(-30)) ? 300 : 0);
            int year = 3000 + (monday.AddMinutes(30).Year == now.Year ? 40 : 0) + (monday.AddMinutes(-30).Year == now.Year ? 300 : 0);

            var totals = repo.TotalStatistics().Result;
            // On a Monday the 00:30 record is today too, making 3040.
            Assert.Equal(DateTime.Today == monday ? 3040 : 3000, totals.Daily);
            Assert.Equal(week, totals.Weekly);
            Assert.Equal(month, totals.Monthly);
            Assert.Equal(year, totals.AnnualTotal);

            // TotalStatisticsAB splits the day by inlet, Daily for inlet 1 and DailyB for inlet 2,
            // while Weekly covers both.
            var ab = repo.TotalStatisticsAB();
            Assert.Equal(DateTime.Today == monday ? 1040 : 1000, ab.Daily);
            Assert.Equal(2000, ab.DailyB);
            Assert.Equal(week, ab.Weekly);
        }

        [Fact]
        public void WeekStartsOnMondayInChinese_AndOnSundayOtherwise()
        {
            // On a Sunday the Monday-start week began six days ago, not tomorrow.
            var monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // The most recent Sunday, which is today on a Sunday.
            var sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
            TestDb.AddRecord(monday.AddMinutes(1), 10);
            TestDb.AddRecord(sunday.AddMinutes(1), 100);
            var repo = new RecordRepository();

            // From Monday the 10 always counts and the 100 only when today is Sunday; on a
            // Wednesday, for example, that Sunday lies a day before Monday, so only 10 counts.
            int expectedMonday = 10 + (sunday >= monday ? 100 : 0);
            Assert.Equal(expectedMonday, repo.TotalStatistics().Result.Weekly);
            Assert.Equal(expectedMonday, repo.TotalStatisticsAB().Weekly);

            TestDb.Reset("en");
            TestDb.AddRecord(monday.AddMinutes(1), 10);
            TestDb.AddRecord(sunday.AddMinutes(1), 100);
            // After TestDb.Reset("en") the week is expected to start on Sunday: the 100 always
            // counts and the 10 on every day but Sunday, when that Monday lies six days earlier.
            Assert.Equal(100 + (monday >= sunday ? 10 : 0), repo.TotalStatistics().Result.Weekly);
        }

        [Fact]
        public void DailyAndShiftStatistics_PerInlet_ForOneDeviceAndAll()
        {
            // A second inlet makes the per-inlet lists two rows long.
            new EntranceRepository().Insert(new EntranceModel { Name = "2号料口" }).Wait();
            var now = DateTime.Now;
            TestDb.AddRecord(now, 1000, device: 1, entrance: 1, team: 1);
            TestDb.AddRecord(now, 2000, device: 1, entrance: 1, team: 2);
            TestDb.AddRecord(now, 4000, device: 2, entrance: 2, team: 1);
            TestDb.AddRecord(now.AddDays(-1), 8000, device: 1, entrance: 1, team: 1);
            var repo = new RecordRepository();

            // DailyStatistics(1, 1) gives one row per inlet for device 1: inlet 1 has 2 records
            // and 3000 today, its team figures keep only the 1000 of shift 1, and yesterday's 8000
            // is left out.
            var device1 = repo.DailyStatistics(1, 1).Result;
            Assert.Equal(2, device1.Count);
            Assert.Equal((2, 3000, 1, 1000), (device1[0].DailyCount, device1[0].DailyTotal, device1[0].TeamCount, device1[0].TeamTotal));
            // Inlet 2 still gets a row, all zeros, since device 1 has nothing there.
            Assert.Equal((0, 0, 0, 0), (device1[1].DailyCount, device1[1].DailyTotal, device1[1].TeamCount, device1[1].TeamTotal));

            // 1# 按班次：白班、夜班今天各 1 条
            Assert.Equal(new[] { 1, 1 }, repo.DailyStatistics(1).Result.Select(r => r.DailyCount));

            // Across devices, inlet 2 shows device 2's 4000, which is also in shift 1.
            var all = repo.DailyTotalStatistics(1).Result;
            Assert.Equal((2, 3000, 1, 1000), (all[0].DailyCount, all[0].DailyTotal, all[0].TeamCount, all[0].TeamTotal));
            Assert.Equal((1, 4000, 1, 4000), (all[1].DailyCount, all[1].DailyTotal, all[1].TeamCount, all[1].TeamTotal));
        }

        [Fact]
        public void ChartSource_AndTodaysPointsOfADeviceAndShift()
        {
            var now = DateTime.Now;
            TestDb.AddRecord(now, 1234, device: 1, team: 1);
            TestDb.AddRecord(now, 5000, device: 1, team: 2);
            TestDb.AddRecord(now.AddDays(-10), 7000, device: 1, team: 1);
            var repo = new RecordRepository();

            // Only today's shift-1 point of device 1 is returned, 1234 shown in thousands as about
            // 1.23.
            var points = repo.GetDailyRealTimeData(1, 1).Result;
            Assert.Equal(1.23f, Assert.Single(points).Weight, 2);

            // Null times give every record, the ten-day-old one too; the range keeps today's two.
            Assert.Equal(3, repo.GetChartSource(null, null).Result.Count);
            var range = repo.GetChartSource(now.AddDays(-1), now.AddMinutes(1)).Result;
            Assert.Equal(new[] { 1234, 5000 }, range.Select(r => r.NetWeight).OrderBy(w => w));
        }

        [Fact]
        public void Localization_LooksUpTextsOfTheCulture()
        {
            var en = LocalizationHelper.GetSource(new CultureInfo("en"));
            var zh = LocalizationHelper.GetSource(new CultureInfo("zh-Hans"));
            Assert.Equal("Idle", en.GetString("leisure"));
            // Keys are looked up ignoring case, and a missing key comes back as the key itself.
            Assert.Equal("空闲", zh.GetString("LEISURE"));
            Assert.Equal("进入1号料口", string.Format(zh.GetString("enterEntrance"), "1号料口"));
            Assert.Equal("noSuchKey", zh.GetString("noSuchKey"));
            // A culture without texts throws.
            Assert.Throws<Exception>(() => LocalizationHelper.GetSource(new CultureInfo("de-DE")));

            // 星期日是 7（星期一起算）也是 0（DayOfWeek），两种语言都认
            Assert.Equal("星期日", Tools.GetWeek(0));
            // After TestDb.Reset("en") the same 7 yields the English name.
            TestDb.Reset("en");
            Assert.Equal("Sunday", Tools.GetWeek(7));
        }
    }
}
