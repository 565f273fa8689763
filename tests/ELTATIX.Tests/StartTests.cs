/*
 * Runs the application's start-up path and main window in-process, checking login, sign-out back
 * to login, role-dependent navigation, one instance per navigation screen, closing to the tray and
 * the login form's refusals. Modal loops such as Program.Main or ShowDialog block the test, so
 * Drive installs a timer whose ticks act on the open forms step by step while the loop runs;
 * non-modal checks use Pump instead. Each test resets the database first, and the constructor
 * routes await continuations to the test thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using ELTATIX.Model;
using Xunit;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 程序的起点：登录、主窗体、导航、注销、关闭到托盘
    /// </summary>
    public class StartTests
    {
        public StartTests() => Ui.ContinueOnThisThread();

        /// <summary>处理消息直到条件成立（最多 20 秒）</summary>
        private static bool Pump(Func<bool> done)
        {
            // Unlike Ui.Pump this loop does not sleep between passes, and it returns the final
            // check rather than asserting it.
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) Application.DoEvents();
            return done();
        }

        private static void Login(Form login, string name, string pwd)
        {
            login.Controls["text_name"].Text = name;
            login.Controls["text_pwd"].Text = pwd;
            ((Button)login.Controls["btn_login"]).PerformClick();
        }

        /// <summary>控件树里名为 name 的 ToolStrip 项（底部栏）</summary>
        private static ToolStripItem BarItem(Control root, string name)
        {
            // Depth-first search; a ToolStrip's Items are looked up by key, which yields null when
            // absent, and the search does not descend into a strip's child controls.
            foreach (Control c in root.Controls)
            {
                var item = c is ToolStrip strip ? strip.Items[name] : BarItem(c, name);
                if (item != null) return item;
            }
            return null;
        }

        /// <summary>
        /// 模态窗体运行时由计时器依次执行各步；每步返回 true 才进入下一步
        /// </summary>
        private static Timer Drive(params Func<bool>[] steps)
        {
            int step = 0;
            // A WinForms timer ticks on the thread running the message loop, so the steps run
            // inside the modal loop started after Drive returns.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A step returning false is retried on the next tick, 200 ms later; with four
                // steps, step runs from 0 to 4 and the timer stops on reaching 4.
                if (step < steps.Length && steps[step]()) step++;
                if (step == steps.Length) timer.Stop();
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// First visible form of type T, or null, so a step can wait for a form to appear.
        /// </summary>
        private static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

        [Fact]
        public void Start_LoginOpensMainWindowForTheOperator_SignOutReturnsToLogin()
        {
            TestDb.Reset();
            MainForm main = null;
            string caption = null;
            int logins = 0;
            // Steps: log in as admin once the login form shows, read the operator caption from the
            // main window's bottom bar, sign out, then cancel the second login form, which ends
            // Main.
            var timer = Drive(
                () => { var l = Open<LoginForm>(); if (l == null) return false; logins++; Login(l, "admin", "admin"); return true; },
                () => { main = Open<MainForm>(); if (main == null) return false; caption = BarItem(main, "bar_operator").Text; return true; },
                () => { ((ToolStripButton)BarItem(main, "btn_singout")).PerformClick(); return true; },
                () => { var l = Open<LoginForm>(); if (l == null) return false; logins++; ((Button)l.Controls["btn_cancel"]).PerformClick(); return true; });
            // Calls the non-public static Program.Main through reflection; it returns only after
            // the last step cancels the login.
            typeof(LoginForm).Assembly.GetType("ELTATIX.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
            Assert.Equal("admin", main.Operator.Name);
            Assert.EndsWith("admin", caption);
            Assert.True(main.IsDisposed);
            // Both login forms appeared but only the first logged in, so exactly one "登录系统" entry
            // is expected.
            Assert.Equal(2, logins);
            using (var conn = Code.DataBaseConfig.GetSqlConnection())
                Assert.Equal(1, conn.ExecuteScalar<int>("SELECT COUNT(*) FROM actions WHERE operator = 'admin' AND info = '登录系统'"));
        }

        [Fact]
        public void Role1_HidesOperatorsAndActionLog()
        {
            TestDb.Reset();
            // With role 1 the test expects the record item present and the operator and action-log
            // items absent.
            using (var main = new MainForm { Operator = new OperatorModel { Name = "user", Role = 1 } })
            {
                main.Show();
                var nav = main.Controls["navBarControl1"];
                Assert.NotNull(nav.Controls["nbi_main_record"]);
                Assert.Null(nav.Controls["nbi_user_list"]);
                Assert.Null(nav.Controls["nbi_actions"]);
                main.DialogResult = DialogResult.Retry;
            }
        }

        [Fact]
        public void NavItems_OpenTheirScreenOnce_SecondClickActivatesIt()
        {
            TestDb.Reset();
            // Every message box is answered OK so a screen that shows one does not block the loop.
            XtraMessageBox.Handler = (text, caption, buttons) => DialogResult.OK;
            // Maps each navigation control to the Name of the MDI child it must open.
            var screens = new Dictionary<string, string>
            {
                ["nbi_main_realtime"] = "RealTimeOneCarForm", ["nbi_main_record"] = "RecordForm", ["nbi_device"] = "DeviceForm",
                ["nbi_entrance"] = "EntranceForm", ["nbi_chart"] = "ChartForm", ["nbi_report"] = "ReportForm",
                ["nbi_user_list"] = "OperatorForm", ["nbi_entrance_list"] = "TeamForm", ["nbi_actions"] = "ActionsLog",
            };
            try
            {
                using (var main = new MainForm { Operator = new OperatorModel { Name = "admin", Role = 0 } })
                {
                    main.Show();
                    var nav = main.Controls["navBarControl1"];
                    // Round 2 clicks every item again; Assert.Single then checks the click
                    // activated the existing child instead of adding another.
                    foreach (var round in new[] { 1, 2 })
                        foreach (var item in screens)
                        {
                            ((Button)nav.Controls[item.Key]).PerformClick();
                            // The item key is the failure message, so a timeout names the item.
                            Assert.True(Pump(() => main.ActiveMdiChild?.Name == item.Value), item.Key);
                            Assert.Single(main.MdiChildren, c => c.Name == item.Value);
                        }
                    main.DialogResult = DialogResult.Retry;
                }
            }
            finally
            {
                // Cleared because the handler is static and shared by all test classes.
                XtraMessageBox.Handler = null;
            }
        }

        [Fact]
        public void TitleBarClose_GoesToTheTray_LiveViewKeepsRunning()
        {
            TestDb.Reset();
            // Not in a using block: ShowDialog below needs the form, and it is disposed explicitly
            // afterwards.
            var main = new MainForm { Operator = new OperatorModel { Name = "admin", Role = 0 } };
            var tray = (NotifyIcon)typeof(MainForm).GetField("notifyIcon1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            Form live = null;
            // 最小化在没有窗口管理器的 X 上不生效，所以不查 WindowState
            bool inTray = false;
            // Steps: wait for the MDI child the main window opens by itself, call Close, on the
            // next tick record whether the window went to the tray with that child's reading
            // thread still running, then end the dialog with Retry.
            var timer = Drive(
                () => { live = main.ActiveMdiChild; if (live == null) return false; main.Close(); return true; },
                () => { inTray = tray.Visible && !main.ShowInTaskbar && !main.IsDisposed
                    && (bool)live.GetType().GetField("isThreadRun", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(live); return true; },
                () => { main.DialogResult = DialogResult.Retry; return true; });
            // Blocks until the last step sets DialogResult, so Retry is the expected result.
            var result = main.ShowDialog();
            timer.Dispose();
            main.Dispose();
            Assert.True(inTray);
            Assert.Equal(DialogResult.Retry, result);
        }

        [Fact]
        public void Login_EmptyOrWrongPair_IsRefusedWithAMessage()
        {
            TestDb.Reset();
            var messages = new List<string>();
            XtraMessageBox.Handler = (text, caption, buttons) => { messages.Add(text); return DialogResult.OK; };
            try
            {
                using (var login = new LoginForm())
                {
                    login.Show();
                    // An empty password and a wrong one each produce one message; the form stays
                    // open with DialogResult None and no Operator.
                    Login(login, "admin", "");
                    Assert.True(Pump(() => messages.Count == 1));
                    Login(login, "admin", "wrong");
                    Assert.True(Pump(() => messages.Count == 2));
                    Assert.Equal(new[] { "请输入用户名和密码", "用户名或密码错误" }, messages);
                    Assert.Equal(DialogResult.None, login.DialogResult);
                    Assert.Null(login.Operator);
                }
            }
            finally
            {
                XtraMessageBox.Handler = null;
            }
        }
    }
}
