/*
 * Drives the live weighing views end to end: each test seeds devices and inlets, starts the
 * instrument simulator with a scripted timeline, opens a view inside an MDI parent and pumps the
 * message loop until the record table or a label reaches the expected state. RunWeighing owns the
 * shared setup and teardown: a log4net memory appender that captures announcements, a message box
 * handler that answers OK, and the startModbus setting. It then hands the open view to a check
 * delegate. The checks read back the record table, label texts, the chart series, captured log
 * events and the Modbus registers the view publishes. The remaining tests call view members
 * directly or edit the team and config tables to cover the rules the views depend on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using HslCommunication.ModBus;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;
using static ELTATIX.Tests.Ui;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 实时界面：仪表模拟器放一次完整的称重（装载 12000 kg，到 1 号料口，开门，卸到 2000 kg，离开），
    /// 界面存一条 10000 kg 的记录、刷新标签/表格/曲线、播报并发布累计；以及它依赖的规则。
    /// </summary>
    public class LiveViewTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this UI thread setup runs again before
        /// each one.
        /// </summary>
        public LiveViewTests() => Ui.ContinueOnThisThread();

        /// <summary>一次称重；plc=true 时 PLC 给出 1 号车的料口（Q0.0）与开门（I0.4）</summary>
        private static List<string> Weighing(bool plc)
        {
            // The leading number orders each event in time, followed by a port and a field with
            // its value. Both devices get tare 500 and rated 2000 at 0. Device 1 then loads to net
            // 12000, reports ports 0x0001 at inlet 1 and 0x0005 once the door opens, drops to net
            // 2000, and clears ports at 3000. The one stored load is therefore 12000 - 2000 =
            // 10000 kg.
            var lines = new List<string>
            {
                "0 15321 tare 500", "0 15321 rated 2000", "0 15322 tare 500", "0 15322 rated 2000",
                "200 15321 net 12000", "400 15321 ports 0x0001", "1600 15321 ports 0x0005",
                "1800 15321 net 2000", "3000 15321 ports 0",
            };
            if (plc)
            {
                // The PLC lines follow the same timeline: q0 bit 0x01 from 400 for the inlet and
                // i0 bit 0x10 from 1600 for the door. Both reset to 0 at 3000.
                lines.AddRange(new[] { "0 plc q0 0", "0 plc i0 0", "400 plc q0 0x01", "1600 plc i0 0x10", "3000 plc q0 0", "3000 plc i0 0" });
            }
            return lines;
        }

        private static void Seed(int devices, int entrances)
        {
            // Starts from the reset database, where device 1 and entrance 1 already exist, so both
            // loops begin at id 2. Extra devices get port 15320 + id, so device 2 gets 15322,
            // matching the simulator lines.
            TestDb.Reset();
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // 本测试的仪表端口（与手动运行的模拟器 15021/15022 及其他测试错开）
                conn.Execute("UPDATE device SET port=15321 WHERE id=1");
                for (int id = 2; id <= devices; id++)
                    conn.Execute("INSERT INTO device (id, ip, name, port, time, code, tareweight) VALUES (@id, '127.0.0.1', @name, @port, NOW(), '0', 0)",
                        new { id, name = id + "#", port = 15320 + id });
                for (int id = 2; id <= entrances; id++)
                    conn.Execute("INSERT INTO entrance (id, name, time) VALUES (@id, @name, NOW())", new { id, name = id + "号料口" });
            }
        }

        /// <summary>
        /// Picks the team by name from the current hour: 08:00 up to but not including 20:00 gives
        /// the day shift, and any other hour the night shift. The expected team therefore follows
        /// the clock the test runs at.
        /// </summary>
        private static int ExpectedShift()
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
                return conn.QuerySingle<int>("SELECT id FROM team WHERE name=@name", new { name = DateTime.Now.Hour >= 8 && DateTime.Now.Hour < 20 ? "白班" : "夜班" });
        }

        /// <summary>
        /// Returns dynamic rows, so callers read device, entrance, team and netweight by name. Each
        /// call opens its own connection, which lets polling loops see inserts made by the view.
        /// </summary>
        private static dynamic Records()
        {
            using (var conn = DataBaseConfig.GetSqlConnection())
                return conn.Query("SELECT device, entrance, team, netweight FROM record").ToList();
        }

        /// <summary>从本机 Modbus 服务读 count 个 int（每个两个寄存器，低字在前）</summary>
        private static int[] ReadInts(string address, int count)
        {
            // A short-lived client with one-second timeouts makes a missing server fail fast. The
            // connection is closed before the result is checked.
            var client = new ModbusTcpNet("127.0.0.1", 502) { ConnectTimeOut = 1000, ReceiveTimeOut = 1000 };
            var result = client.Read(address, (ushort)(count * 2));
            client.ConnectClose();
            Assert.True(result.IsSuccess, result.Message);
            var b = result.Content;
            // Each int spans two big-endian 16-bit registers, low word first. For example, 10000
            // arrives as bytes 27 10 00 00, giving (0x27<<8|0x10) | 0<<16 = 10000.
            return Enumerable.Range(0, count).Select(i => (b[4 * i] << 8 | b[4 * i + 1]) | (b[4 * i + 2] << 8 | b[4 * i + 3]) << 16).ToArray();
        }

        /// <summary>
        /// 改一个 appSettings 值。Tools.UpdateAppConfig 在测试宿主里写的是影子目录里的 ELTATIX.exe.config，
        /// 而 Mono 只读一次配置，所以在 Mono 上直接改它已载入的配置；否则用程序自己的 UpdateAppConfig。
        /// </summary>
        private static void SetSetting(string key, string value)
        {
            // Either reflection step yields null when its private field is absent, which routes
            // the call to Tools.UpdateAppConfig.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            var loaded = system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(system) as Configuration;
            if (loaded != null)
                loaded.AppSettings.Settings[key].Value = value;
            else
                Tools.UpdateAppConfig(key, value);
            // Reading the value back through ConfigurationManager confirms that whichever path ran
            // changed the value the program reads.
            Assert.Equal(value, ConfigurationManager.AppSettings[key]);
        }

        /// <summary>在 MDI 主窗口里运行界面（与程序一样），结束时关闭主窗口</summary>
        private static void RunWeighing(Func<Form> create, bool plc, Action<Form, MemoryAppender> check)
        {
            // Announcements are logged on the loginfo logger, so a memory appender there captures
            // them for AssertSpoken. The finally block removes it again.
            var speech = new MemoryAppender();
            var hierarchy = (Hierarchy)log4net.LogManager.GetRepository();
            hierarchy.Configured = true;
            var logger = (Logger)log4net.LogManager.GetLogger("loginfo").Logger;
            logger.AddAppender(speech);
            // Any message box the view raises is answered OK at once, so nothing modal stalls the
            // pump loop.
            XtraMessageBox.Handler = (t, c, b) => DialogResult.OK;
            // This is switched on before the view is created, so the totals are published on the
            // local Modbus server that ReadInts queries. The finally block switches it off for the
            // other tests.
            SetSetting("startModbus", "true");
            var parent = new Form { IsMdiContainer = true };
            using (var sim = new DeviceSimulator.Simulator())
            {
                try
                {
                    sim.Start(Weighing(plc));
                    var view = create();
                    view.MdiParent = parent;
                    parent.Show();
                    view.Show();
                    // Waits up to 10 s for the first stored record, then pumps a further 800 ms.
                    // This lets the labels, chart, announcement and registers that update after
                    // the insert catch up.
                    Pump(() => Records().Count > 0, 10000);
                    Pump(() => false, 800);
                    check(view, speech);
                }
                finally
                {
                    // Closing the MDI parent also closes the child view, and this happens before
                    // the simulator is disposed.
                    parent.Close();
                    parent.Dispose();
                    logger.RemoveAppender(speech);
                    XtraMessageBox.Handler = null;
                    SetSetting("startModbus", "false");
                }
            }
        }

        /// <summary>
        /// Expects exactly one record: device 1 at inlet 1, the shift for the current hour, and net
        /// 10000 kg from the drop from 12000 to 2000.
        /// </summary>
        private static void AssertOneRecord()
        {
            var records = Records();
            Assert.Single(records);
            var r = records[0];
            Assert.Equal(1, (int)r.device);
            Assert.Equal(1, (int)r.entrance);
            Assert.Equal(ExpectedShift(), (int)r.team);
            Assert.Equal(10000, (int)r.netweight);
        }

        /// <summary>
        /// The announcement is in tonnes, so the 10000 kg load is spoken as 10 for inlet 1.
        /// </summary>
        private static void AssertSpoken(MemoryAppender speech) =>
            Assert.Contains(speech.GetEvents(), e => e.RenderedMessage.Contains("1号料口加料10吨"));

        [Fact]
        public void RealTimeForm_WeighingFromPlcInlets_StoresSpeaksChartsAndPublishes()
        {
            // There are three inlets, but the PLC reports only inlet 1 (q0 bit 0x01), so the
            // record must land on entrance 1.
            Seed(devices: 2, entrances: 3);
            RunWeighing(() => new RealTimeForm(), plc: true, (view, speech) =>
            {
                AssertOneRecord();
                // Labels show the bucket count and tonnes, so one 10000 kg load reads 1 bucket,
                // 10.00T, both in the team label for inlet 1 and in the daily label.
                Assert.Equal("1 斗, 10.00T", Field<SimpleLabelItem>(view, "lbl_1_entrance_1_team").Text);
                Assert.Equal("1 斗, 10.00T", Field<SimpleLabelItem>(view, "lbl_all_entrance_1_daily").Text);
                var point = Assert.Single(Field<Series>(view, "series1").Points);
                Assert.Equal(10.0, point.Values[0]);
                AssertSpoken(speech);
                // Each of the four ints from register 1000 is 10000, since the single load counts
                // toward every one of those totals.
                Assert.Equal(new[] { 10000, 10000, 10000, 10000 }, ReadInts("1000", 4));
                // 两台车的额定重量以同一单位发布（寄存器值 ×10 kg）
                Assert.Equal(20000, ReadInts("1100", 3)[2]);
                Assert.Equal(20000, ReadInts("1200", 3)[2]);
            });
        }

        [Fact]
        public void RealTimeTwoCarForm_WeighingAtInlet1_StoresSpeaksChartsAndPublishes()
        {
            // With no PLC lines, the inlet comes from the instrument's ports value alone.
            Seed(devices: 2, entrances: 2);
            RunWeighing(() => new RealTimeTwoCarForm(), plc: false, (view, speech) =>
            {
                AssertOneRecord();
                Assert.Equal("1 斗, 10.00T", Field<SimpleLabelItem>(view, "lbl_1_entrance_1_team").Text);
                var point = Assert.Single(Field<Series>(view, "series1").Points);
                Assert.Equal(10.0, point.Values[0]);
                AssertSpoken(speech);
                // 日（1 号料口）、日（2 号料口）、周、月、年
                Assert.Equal(new[] { 10000, 0, 10000, 10000, 10000 }, ReadInts("1000", 5));
            });
        }

        [Fact]
        public void RealTimeOneCarTwoEntanceForm_WeighingAtInlet1_StoresSpeaksChartsAndPublishes()
        {
            Seed(devices: 1, entrances: 2);
            RunWeighing(() => new RealTimeOneCarTwoEntanceForm(), plc: false, (view, speech) =>
            {
                AssertOneRecord();
                Assert.Equal("1 斗, 10.00T", Field<SimpleLabelItem>(view, "lbl_1_entrance_1_team").Text);
                // The running total label shows the same 10000 kg as 10.00T, without a bucket
                // count.
                Assert.Equal("10.00T", Field<LabelControl>(view, "lbl_total_1").Text);
                var point = Assert.Single(Field<Series>(view, "series1").Points);
                Assert.Equal(10.0, point.Values[0]);
                AssertSpoken(speech);
                Assert.Equal(new[] { 10000, 10000, 10000, 10000 }, ReadInts("1000", 4));
            });
        }

        /// <summary>打开单车两料口界面，交给 check，之后关闭</summary>
        private static void WithView(Action<RealTimeOneCarTwoEntanceForm> check)
        {
            // No simulator is started here. Device 1 keeps the port Seed gave it, so callers
            // either run their own simulator or rely on nothing answering.
            var parent = new Form { IsMdiContainer = true };
            try
            {
                var view = new RealTimeOneCarTwoEntanceForm { MdiParent = parent };
                parent.Show();
                view.Show();
                check(view);
            }
            finally
            {
                parent.Close();
                parent.Dispose();
            }
        }

        [Fact]
        public void Measure_AveragesTheWindowBeforeFrontTime_DroppingMinAndMax()
        {
            Seed(devices: 1, entrances: 2);
            WithView(view =>
            {
                // 每 50 ms 一个样本；最后 100 ms（frontTime）内的 2 个跳过，其前 6 个（effectCount）去掉最大最小后平均
                var t0 = DateTime.Now;
                // Samples come at 50 ms steps. The last two (7777, 7777) fall inside frontTime and
                // are skipped, and the six before them are 9000, 1000, 1010, 1020, 1030 and 500.
                // Dropping the max 9000 and the min 500 leaves 4060 / 4 = 1015. The leading 1s lie
                // outside the window.
                var weights = new[] { 1, 1, 1, 1, 9000, 1000, 1010, 1020, 1030, 500, 7777, 7777 }
                    .Select((w, i) => new WeightDto { Weight = w, Time = t0.AddMilliseconds(50 * i) }).ToList();
                var pick = new DataPickDto { DeviceId = 1, Weights = weights };
                var data = new WeightDataDto { DeviceId = 1, Records = new List<WeightDataItem>() };

                view.Measure(pick, data);

                Assert.Equal((1000 + 1010 + 1020 + 1030) / 4, Assert.Single(data.Records).Weight);
                Assert.Empty(pick.Weights);

                // 窗口不满 effectCount 个样本：不记，样本照样清空
                pick.Weights = weights.Take(5).ToList();
                // The five samples 1, 1, 1, 1, 9000 leave three after the frontTime skip, short of
                // six, so no second record is added.
                view.Measure(pick, data);
                Assert.Single(data.Records);
                Assert.Empty(pick.Weights);
            });
        }

        [Fact]
        public void Weighing_BelowThreshold_IsNotStored()
        {
            Seed(devices: 1, entrances: 2);
            // Raises the minimum put threshold to 15000, above the 10000 kg load, so this weighing
            // has to be discarded.
            using (var conn = DataBaseConfig.GetSqlConnection())
                conn.Execute("UPDATE config SET value='15000' WHERE `key`='PutThresholdMin'");
            using (var sim = new DeviceSimulator.Simulator())
            {
                sim.Start(Weighing(plc: false));
                WithView(view =>
                {
                    // 界面读到了这次称重（装载 12000 kg，卸到 2000 kg），离开后也没有存
                    Func<int?> net = () => Field<List<ValueDataModel>>(view, "viewDatas")?.FirstOrDefault()?.NetWeight;
                    // Waiting for both readings rules out missing instrument data as the cause of
                    // the empty table. The later 2000 ms pump covers the ports clear at 3000 that
                    // ends the weighing.
                    Until(() => net() == 12000);
                    Until(() => net() == 2000);
                    Pump(() => false, 2000);
                    Assert.Empty(Records());
                });
            }
        }

        [Fact]
        public void Shift_OvernightShiftCoveringNow_IsCurrentWithoutChangeWarning()
        {
            Seed(devices: 1, entrances: 2);
            // Start is one minute before now and end two minutes before, as HH:mm. With now at
            // 14:30 that gives 14:29 to 14:28, an overnight span that contains 14:30.
            var now = DateTime.Now;
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                // Clearing the seeded teams leaves the overnight team as the only candidate.
                conn.Execute("DELETE FROM team");
                // 结束时刻比开始早：跨夜班次，覆盖除最后两分钟外的一整天
                conn.Execute("INSERT INTO team (name, time, starttime, endtime) VALUES ('跨夜班', NOW(), @start, @end)",
                    new { start = now.AddMinutes(-1).ToString("HH:mm"), end = now.AddMinutes(-2).ToString("HH:mm") });
            }
            WithView(view =>
            {
                Assert.Equal("跨夜班", Field<LabelControl>(view, "lbl_team_1").Text);
                // The change-team warning stays hidden because the current team is still inside
                // its span.
                Assert.False(Field<Label>(view, "lbl_changeTeam1").Visible);
            });
        }

        [Fact]
        public void Shift_NoShiftCoveringNow_ShowsLeisureAndChartStillBinds()
        {
            Seed(devices: 2, entrances: 2);
            using (var conn = DataBaseConfig.GetSqlConnection())
                conn.Execute("DELETE FROM team");
            // Built inline rather than through WithView because this check needs the two-car form.
            var parent = new Form { IsMdiContainer = true };
            try
            {
                var view = new RealTimeTwoCarForm { MdiParent = parent };
                parent.Show();
                view.Show();
                // isBindChart is read by reflection and polled for up to 5 s. The assertion that
                // follows fails if binding never happened.
                Pump(() => Field<bool>(view, "isBindChart"), 5000);
                Assert.True(Field<bool>(view, "isBindChart"));
                // The expected text comes from the same localization source as the UI culture, so
                // the check holds in any language.
                var L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
                Assert.Equal(LocalizationHelper.GetString(L, "leisure"), Field<LabelControl>(view, "lbl_team_1").Text);
            }
            finally
            {
                parent.Close();
                parent.Dispose();
            }
        }

        [Fact]
        public void Device_Offline_ShowsAbnormal()
        {
            Seed(devices: 1, entrances: 2);
            WithView(view =>
            {
                var L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
                var abnormal = LocalizationHelper.GetString(L, "abnormal");
                // Device 1 points at port 15321 and no simulator runs in this test. Its connection
                // fails, and the online label should switch to the localized abnormal text within
                // 5 s.
                Pump(() => Field<LabelControl>(view, "lbl_isOnline_1").Text == abnormal, 5000);
                Assert.Equal(abnormal, Field<LabelControl>(view, "lbl_isOnline_1").Text);
            });
        }
    }
}
