/*
 * Drives the device, inlet, shift and threshold settings forms through their own controls and
 * checks three effects of each change: the database rows, the operation log and the data held by
 * an open real-time form. The base class resets the database and installs a message-box handler
 * before the constructor here adds a second inlet and loads the admin operator. Most tests build
 * an MDI host with a live view through Host, open the settings form as a sibling child, set editor
 * values, click buttons, and wait with Until for the grid, the collected messages or the live
 * view's private fields to reach the expected state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using Xunit;
using static ELTATIX.Tests.Ui;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 设置界面：设备、料口、班次、系统设置（通过窗体操作；改动写入数据库、操作日志，并由打开的实时界面重新读取）
    /// </summary>
    public class SettingsFormTests : FormTests
    {
        /// <summary>
        /// Passed as currentUser to every form; the device test expects every log entry to name
        /// "admin" with role "管理员".
        /// </summary>
        private readonly OperatorModel admin;

        /// <summary>
        /// Runs after the FormTests constructor, so the database has just been reset and seeded
        /// when the inlet with id 2 is inserted.
        /// </summary>
        public SettingsFormTests()
        {
            // 实时界面 RealTimeOneCarTwoEntanceForm 要 1 台设备和 2 个料口
            using (var conn = DataBaseConfig.GetSqlConnection())
                conn.Execute("INSERT INTO entrance (id, name, time) VALUES (2, '2号料口', NOW())");
            // 界面同步上下文已设好：在线程池上等，免得续体排到被阻塞的界面线程
            admin = Task.Run(() => new OperatorRepository().Get("admin", "admin")).Result;
        }

        /// <summary>主窗体替身（MDI 容器）和其中打开的实时界面</summary>
        private Form Host(out RealTimeOneCarTwoEntanceForm view)
        {
            var host = Show(new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1200, 800) });
            // An out parameter cannot be used inside a lambda, so the view is also kept in the
            // local live for the wait below.
            var live = view = Show(new RealTimeOneCarTwoEntanceForm { currentUser = admin, MdiParent = host });
            // Waits until the live view has loaded its single device; the returned host lets
            // settings forms open as its MDI children.
            Until(() => Field<List<ValueDataModel>>(live, "viewDatas")?.Count == 1);
            return host;
        }

        /// <summary>
        /// Info texts of the operation log in the order the repository returns them; the assertions
        /// expect the newest entry first.
        /// </summary>
        private static List<string> Log() => new ActionsRepository().GetList(null, null, null).Result.Select(a => a.Info).ToList();

        [Fact]
        public void DeviceForm_EditsAddsAndDeletesDevices_AndTheLiveViewReloadsThem()
        {
            var host = Host(out var view);
            var form = Show(new DeviceForm { currentUser = admin, MdiParent = host });
            var grid = Field<GridView>(form, "gridView1");
            Until(() => grid.RowCount == 1);

            // Focusing row 0 loads the seeded device into the editors, which the next assertion
            // checks by name.
            grid.FocusedRowHandle = 0;
            Assert.Equal("1#", Field<TextEdit>(form, "text_name").Text);
            Field<TextEdit>(form, "text_name").Text = "A#";
            Field<SpinEdit>(form, "spin_port").Value = 15023;
            Field<SpinEdit>(form, "spin_tare").Value = 480;
            Click(form, "btn_save");
            Until(() => Field<List<ValueDataModel>>(view, "viewDatas")[0].DeviceName == "A#");
            var saved = new DeviceRepository().GetList().Single();
            Assert.Equal(new object[] { "A#", "01", "127.0.0.1", 15023, 480 }, new object[] { saved.Name, saved.Code, saved.Ip, saved.Port, saved.TareWeight });

            // 实时界面只认启动时的设备：新加的设备写入数据库，并提示重新打开实时界面
            Field<TextEdit>(form, "text_name").Text = "B#";
            Click(form, "btn_add");
            // Adding copies the current editor values under the name "B#" into a second row and
            // raises one message.
            Until(() => grid.RowCount == 2 && messages.Count == 1);
            Assert.Equal(S("reopenRealTime"), messages[0]);

            grid.FocusedRowHandle = 1;
            Click(form, "btn_delete");
            // Deleting row 1 adds two messages: messages[1] is the delete prompt, answered OK by
            // the handler, and messages[2] is the second reopen notice.
            Until(() => grid.RowCount == 1 && messages.Count == 3);
            Assert.Equal(S("reopenRealTime"), messages[2]);
            // Three entries, newest first, one per change made above.
            Assert.Equal(new[] { "删除设备：B#", "新增设备：B#", "修改设备：A#" }, Log());
            Assert.All(new ActionsRepository().GetList(null, null, null).Result, a => Assert.Equal(new[] { "admin", "管理员" }, new[] { a.Operator, a.RoleName }));
        }

        [Fact]
        public void DeviceForm_DeletingADeviceTheLiveViewPolls_KeepsItPollingAndAsksToReopenIt()
        {
            // Gives the two devices distinct ports so the simulator can serve each one.
            using (var conn = DataBaseConfig.GetSqlConnection())
            {
                conn.Execute("UPDATE device SET port=15321 WHERE id=1");
                conn.Execute("INSERT INTO device (id, ip, name, port, time, code, tareweight) VALUES (2, '127.0.0.1', '2#', 15322, NOW(), '02', 0)");
            }
            using (var sim = new DeviceSimulator.Simulator())
            {
                // 2 号仪表的净重每 0.5 s 在 1000 与 3000 之间切换
                sim.Start(new[] { "0 15321 net 500", "0 15322 net 1000", "500 15322 net 3000", "1000 loop" });
                var host = Show(new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1200, 800) });
                var view = Show(new RealTimeTwoCarForm { currentUser = admin, MdiParent = host });
                // Device 2's net weight as the live view holds it; null until the view has loaded
                // that row.
                Func<int?> net2 = () => Field<List<ValueDataModel>>(view, "viewDatas")?.FirstOrDefault(c => c.DeviceId == 2)?.NetWeight;
                // Reaching 3000 shows the view is polling device 2 before the delete.
                Until(() => net2() == 3000);
                var form = Show(new DeviceForm { currentUser = admin, MdiParent = host });
                var grid = Field<GridView>(form, "gridView1");
                Until(() => grid.RowCount == 2);
                grid.FocusedRowHandle = 1;
                Click(form, "btn_delete");
                // Two messages from one delete: the confirmation prompt, then the reopen notice.
                Until(() => grid.RowCount == 1 && messages.Count == 2);
                Assert.Equal(S("reopenRealTime"), messages[1]);
                // 界面照旧读 2 号仪表，直到重新打开
                Until(() => net2() == 1000);
                Until(() => net2() == 3000);
            }
        }

        [Fact]
        public void DeviceForm_RefusesATakenName_AndWritesNothing()
        {
            // No host or live view here: only the form's own name check is exercised.
            var form = Show(new DeviceForm { currentUser = admin });
            Until(() => Field<GridView>(form, "gridView1").RowCount == 1);
            // "1#" is already the seeded device's name, so the add must be refused, leaving one
            // row and an empty log.
            Field<TextEdit>(form, "text_name").Text = "1#";
            Click(form, "btn_add");
            Until(() => messages.Count == 1);
            Assert.Equal(S("nameTaken"), messages[0]);
            Assert.Single(new DeviceRepository().GetList());
            Assert.Empty(Log());
        }

        [Fact]
        public void EntranceForm_EditsAddsAndDeletesInlets_AndTheLiveViewReloadsThem()
        {
            var host = Host(out var view);
            var form = Show(new EntranceForm { currentUser = admin, MdiParent = host });
            var grid = Field<GridView>(form, "gridView1");
            // The seeded inlet plus the one the constructor inserted.
            Until(() => grid.RowCount == 2);

            grid.FocusedRowHandle = 1;
            Field<TextEdit>(form, "text_name").Text = "南料口";
            Click(form, "btn_save");
            // The rename reaches the live view through its label for inlet 2.
            Until(() => Field<DevExpress.XtraLayout.SimpleLabelItem>(view, "lbl_1_entrance_2_name").Text == "南料口");

            Field<TextEdit>(form, "text_name").Text = "3号料口";
            Click(form, "btn_add");
            // Add and delete are each observed through the view's entrances list growing to 3 and
            // shrinking back to 2.
            Until(() => Field<List<EntranceModel>>(view, "entrances").Count == 3);
            grid.FocusedRowHandle = 2;
            Click(form, "btn_delete");
            Until(() => Field<List<EntranceModel>>(view, "entrances").Count == 2);
            Assert.Equal(new[] { "1号料口", "南料口" }, new EntranceRepository().GetList().Select(c => c.Name));
            Assert.Equal(new[] { "删除料口：3号料口", "新增料口：3号料口", "修改料口：南料口" }, Log());
            // The delete confirmation, formatted with the inlet name, is the only message, so save
            // and add show no message box here.
            Assert.Equal(new[] { string.Format(S("confirmDelete"), "3号料口") }, messages);
        }

        [Fact]
        public void EntranceForm_RefusesAnEmptyName()
        {
            var form = Show(new EntranceForm { currentUser = admin });
            Until(() => Field<GridView>(form, "gridView1").RowCount == 2);
            // A single space counts as no name: the add is refused with nameRequired and both rows
            // stay.
            Field<TextEdit>(form, "text_name").Text = " ";
            Click(form, "btn_add");
            Until(() => messages.Count == 1);
            Assert.Equal(S("nameRequired"), messages[0]);
            Assert.Equal(2, new EntranceRepository().GetList().Count);
            Assert.Empty(Log());
        }

        [Fact]
        public void TeamForm_EditsAddsAndDeletesShifts_AndTheLiveViewReloadsThem()
        {
            var host = Host(out var view);
            var form = Show(new TeamForm { currentUser = admin, MdiParent = host });
            var grid = Field<GridView>(form, "gridView1");
            Until(() => grid.RowCount == 2);

            // 夜班改为 20:00 至次日 06:00（结束早于开始）
            grid.FocusedRowHandle = 1;
            // Row 1 is the shift starting at 20:00; only its end time is changed.
            Assert.Equal(20, Field<TimeEdit>(form, "time_start").Time.Hour);
            Field<TimeEdit>(form, "time_end").Time = DateTime.Today.AddHours(6);
            Click(form, "btn_save");
            // Times are held as "HH:mm" text, so 6 hours after midnight shows as "06:00" in the
            // view's teams list.
            Until(() => Field<List<TeamModel>>(view, "teams").Any(t => t.EndTime == "06:00"));
            var night = new TeamRepository().GetList()[1];
            Assert.Equal(new[] { "夜班", "20:00", "06:00" }, new[] { night.Name, night.StartTime, night.EndTime });

            Field<TextEdit>(form, "text_name").Text = "中班";
            // 12 and 13.5 hours after midnight become start "12:00" and end "13:30" for the new
            // shift, as the next wait checks.
            Field<TimeEdit>(form, "time_start").Time = DateTime.Today.AddHours(12);
            Field<TimeEdit>(form, "time_end").Time = DateTime.Today.AddHours(13.5);
            Click(form, "btn_add");
            Until(() => Field<List<TeamModel>>(view, "teams").Any(t => t.Name == "中班" && t.StartTime == "12:00" && t.EndTime == "13:30"));
            grid.FocusedRowHandle = 2;
            Click(form, "btn_delete");
            Until(() => Field<List<TeamModel>>(view, "teams").Count == 2);
            Assert.Equal(new[] { "删除班次：中班", "新增班次：中班", "修改班次：夜班" }, Log());
            Assert.Equal(new[] { string.Format(S("confirmDelete"), "中班") }, messages);
        }

        [Fact]
        public void SystemSetForm_SavesTheThresholds_AndTheLiveViewReloadsThem()
        {
            // Only the live view is needed; the returned host is not used further.
            Host(out var view);
            // MainForm 以无 Owner 的对话框打开它
            var form = Show(new SystemSetForm { currentUser = admin });
            // The seeded lower threshold is 0.
            Assert.Equal(0, Field<SpinEdit>(form, "spin_min").Value);
            Field<SpinEdit>(form, "spin_min").Value = 50;
            Field<SpinEdit>(form, "spin_max").Value = 3000;
            Click(form, "btn_save");
            // Saving ends the dialog with OK; by then the config row holds 50 and 3000 and the
            // live view has reloaded the new lower threshold.
            Until(() => form.DialogResult == DialogResult.OK);
            var config = new ConfigRepository().Get();
            Assert.Equal(new[] { 50, 3000 }, new[] { config.PutThresholdMin, config.PutThresholdMax });
            Assert.Equal(50, Field<ConfigDto>(view, "config").PutThresholdMin);
            // One success message and one log line naming both limits.
            Assert.Equal(new[] { S("saveSucceeded") }, messages);
            Assert.Equal(new[] { "修改阈值：下限 50，上限 3000" }, Log());
        }
    }
}
