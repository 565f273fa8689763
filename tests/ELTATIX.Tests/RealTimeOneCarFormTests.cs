/*
 * Checks the single-device, single-inlet live form with one scripted weighing, then with no device
 * configured, then under English captions. Each test gets a freshly reset database and an MDI
 * parent from the constructor, and Dispose closes the parent and clears the handler. Any message
 * box throws with its own text, so an unexpected prompt fails the test. Private controls and
 * fields are reached by reflection through Field.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using ELTATIX.Code;
using Xunit;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 实时监控（一台设备、一个料口）：仪表替身播放一次称重
    /// </summary>
    public class RealTimeOneCarFormTests : IDisposable
    {
        private readonly Form main = new Form { IsMdiContainer = true };

        public RealTimeOneCarFormTests()
        {
            TestDb.Reset();
            Ui.ContinueOnThisThread();
            XtraMessageBox.Handler = (text, caption, buttons) => throw new Exception(text);
            main.Show();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
            XtraMessageBox.Handler = null;
        }

        private RealTimeOneCarForm Open()
        {
            var form = new RealTimeOneCarForm { MdiParent = main };
            form.Show();
            // One DoEvents pass handles messages queued by Show before the tests read the form's
            // fields.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A misspelt field name makes GetField return null, so the test fails with a null
        /// reference at this point.
        /// </summary>
        private static object Field(object form, string name) => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static int RecordCount()
        {
            using (var conn = DataBaseConfig.GetSqlConnection()) return conn.ExecuteScalar<int>("SELECT COUNT(1) FROM record");
        }

        [Fact]
        public void OneWeighingGivesOneRecord()
        {
            // 仪表在自己的端口上，不与别处运行的仪表替身（15021）冲突
            using (var conn = DataBaseConfig.GetSqlConnection()) conn.Execute("UPDATE device SET port=15121");
            using (var sim = new DeviceSimulator.Simulator())
            {
                // 满载 12000 kg 到料口，开门，卸到 2000 kg，离开：一斗 10000 kg
                sim.Start(new[]
                {
                    "0 15121 net 12000", "0 15121 tare 500", "0 15121 rated 2000",
                    "500 15121 ports 1", "2000 15121 ports 5",
                    "2100 15121 net 8000", "2200 15121 net 4000", "2300 15121 net 2000",
                    "3800 15121 ports 0",
                });
                var form = Open();
                var daily = (LabelControl)Field(form, "lbl_entrance_daily");
                // Polls the daily label for up to 15 s without asserting. A timeout therefore
                // surfaces in the record count check that follows.
                var end = DateTime.Now.AddSeconds(15);
                while (!daily.Text.StartsWith("1 斗") && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
                Assert.Equal(1, RecordCount());
                using (var conn = DataBaseConfig.GetSqlConnection())
                {
                    // While the door is open, net falls in steps 12000, 8000, 4000, 2000. The
                    // stored net is 12000 - 2000 = 10000 with tare 500, and the effect data holds
                    // the final 2000 reading.
                    var rec = conn.QuerySingle("SELECT device, entrance, netweight, tareweight, effectdata FROM record");
                    Assert.Equal(1, (int)rec.device);
                    Assert.Equal(1, (int)rec.entrance);
                    Assert.Equal(10000, (int)rec.netweight);
                    Assert.Equal(500, (int)rec.tareweight);
                    Assert.Contains("2000", (string)rec.effectdata);
                }
                Assert.Equal("1号料口", ((LabelControl)Field(form, "lbl_entrance_name")).Text);
                Assert.Equal("1 斗, 10.00T", daily.Text);
            }
        }

        [Fact]
        public void NoDeviceNoPolling()
        {
            // With no device rows, the form creates neither a Modbus client nor a polling thread,
            // and shows the no-device text instead.
            using (var conn = DataBaseConfig.GetSqlConnection()) conn.Execute("DELETE FROM device");
            var form = Open();
            Assert.Null(Field(form, "busTcpClient"));
            Assert.Null(Field(form, "clientThread"));
            Assert.Equal("没有设备", ((LabelControl)Field(form, "lbl_devcieName")).Text);
        }

        [Fact]
        public void EnglishCaptionsUnderEn()
        {
            // Resetting with en makes the form open with English captions.
            TestDb.Reset("en");
            var form = Open();
            Assert.Equal("Live view", form.Text);
            Assert.Equal("Net weight", ((LabelControl)Field(form, "labelControl4")).Text);
        }
    }
}
