/*
 * Drives the ELTATIX administration forms as a user would: each test shows a form, sets its
 * editors and clicks its buttons by field name, then checks the grid, the messages shown and the
 * database. Each Until call names the state a step should lead to before the asserts that follow,
 * and repository calls made by the test itself go through Db. The tests rely on a seeded operator
 * admin with password admin, true name 管理员 and role 0.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dapper;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ELTATIX.Code;
using ELTATIX.Localization;
using ELTATIX.Model;
using Xunit;
using static ELTATIX.Tests.Ui;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 管理界面：操作员、修改密码、操作日志、服务器设置、图表（通过窗体操作）
    /// </summary>
    public class AdminFormTests : FormTests
    {
        /// <summary>仓储调用放到线程池上等，免得续体排到被阻塞的界面线程</summary>
        private static T Db<T>(Func<Task<T>> call) => Task.Run(call).Result;

        /// <summary>
        /// Logging in as the seeded admin gives the currentUser whose name the forms record in the
        /// action log.
        /// </summary>
        private static OperatorModel Admin() => Db(() => new OperatorRepository().Get("admin", "admin"));

        [Fact]
        public void OperatorForm_AddsEditsAndDeletesOperators_AndLogsThem()
        {
            // After TestDb.Reset("en") the grid is expected to show role names in English,
            // starting with Admin for the seeded operator.
            TestDb.Reset("en");
            var form = Show(new OperatorForm { currentUser = Admin() });
            var grid = Field<GridView>(form, "gridView1");
            Until(() => grid.RowCount == 1);
            Assert.Equal("Admin", ((OperatorModel)grid.GetRow(0)).RoleName);

            Field<TextEdit>(form, "text_name").Text = "bob";
            Field<TextEdit>(form, "text_trueName").Text = "Bob";
            Field<TextEdit>(form, "text_pwd").Text = "b1";
            // Role index 0 yields the role name User, while index 1 below saves role 0, the role
            // of the seeded admin.
            Field<ComboBoxEdit>(form, "cb_role").SelectedIndex = 0;
            Click(form, "btn_add");
            Until(() => grid.RowCount == 2);
            Assert.Equal("User", ((OperatorModel)grid.GetRow(1)).RoleName);

            // Focusing row 1 loads bob into the editors, so the save below edits bob.
            grid.FocusedRowHandle = 1;
            Assert.Equal("bob", Field<TextEdit>(form, "text_name").Text);
            Field<TextEdit>(form, "text_trueName").Text = "Robert";
            Field<ComboBoxEdit>(form, "cb_role").SelectedIndex = 1;
            Click(form, "btn_save");
            // Saving keeps bob's password: login with b1 still finds him, now with the new true
            // name and role 0.
            Until(() => Db(() => new OperatorRepository().Get("bob", "b1"))?.TrueName == "Robert");
            Assert.Equal(0, Db(() => new OperatorRepository().Get("bob", "b1")).Role);

            // Waiting for the refreshed grid first makes sure row 1 is still bob when it is
            // focused for deletion.
            Until(() => grid.RowCount == 2 && ((OperatorModel)grid.GetRow(1)).TrueName == "Robert");
            grid.FocusedRowHandle = 1;
            Click(form, "btn_delete");
            Until(() => grid.RowCount == 1);
            var log = Db(() => new ActionsRepository().GetList(null, null, null));
            // The action log comes newest first, with English texts, and every entry carries the
            // admin operator.
            Assert.Equal(new[] { "Deleted operator: bob", "Edited operator: bob", "Added operator: bob" }, log.Select(a => a.Info));
            Assert.All(log, a => Assert.Equal("admin", a.Operator));
        }

        [Fact]
        public void OperatorForm_RefusesATakenName()
        {
            var form = Show(new OperatorForm { currentUser = Admin() });
            Until(() => Field<GridView>(form, "gridView1").RowCount == 1);
            // admin is already taken, so Add must show the nameExists text and log nothing.
            Field<TextEdit>(form, "text_name").Text = "admin";
            Field<TextEdit>(form, "text_pwd").Text = "x";
            Click(form, "btn_add");
            Until(() => messages.Count == 1);
            Assert.Equal(S("nameExists"), messages[0]);
            Assert.Empty(Db(() => new ActionsRepository().GetList(null, null, null)));
        }

        [Fact]
        public void ChangePwd_ChangesOnlyThePassword()
        {
            var admin = Admin();
            var form = Show(new ChangePwd { currentOperator = admin });
            Field<TextEdit>(form, "text_oldPwd").Text = "admin";
            Field<TextEdit>(form, "text_newPwd").Text = "n3w";
            Field<TextEdit>(form, "text_confirmPwd").Text = "n3w";
            Click(form, "btn_ok");
            Until(() => form.DialogResult == DialogResult.OK);
            var saved = Db(() => new OperatorRepository().Get("admin", "n3w"));
            // Only the password changes: creation time, true name and role stay as seeded.
            Assert.Equal(admin.Time, saved.Time);
            Assert.Equal("管理员", saved.TrueName);
            Assert.Equal(0, saved.Role);
            // The form also updates the Pwd of the model it was given.
            Assert.Equal("n3w", admin.Pwd);
            Assert.Single(Db(() => new ActionsRepository().GetList(S("changePwd"), null, null)));
        }

        [Theory]
        [InlineData("wrong", "n3w", "n3w", "wrongOldPwd")]
        [InlineData("admin", "n3w", "n3x", "pwdMismatch")]
        public void ChangePwd_RefusesAWrongOldPasswordOrAMismatch(string oldPwd, string newPwd, string confirm, string message)
        {
            // A wrong old password or a confirmation that differs from the new one each show their
            // message, keep the form open with DialogResult None and leave admin/admin working.
            var form = Show(new ChangePwd { currentOperator = Admin() });
            Field<TextEdit>(form, "text_oldPwd").Text = oldPwd;
            Field<TextEdit>(form, "text_newPwd").Text = newPwd;
            Field<TextEdit>(form, "text_confirmPwd").Text = confirm;
            Click(form, "btn_ok");
            Until(() => messages.Count == 1);
            Assert.Equal(S(message), messages[0]);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.NotNull(Db(() => new OperatorRepository().Get("admin", "admin")));
        }

        [Fact]
        public void ActionsLog_FiltersByKeywordAndDates_NewestFirst()
        {
            var actions = new ActionsRepository();
            // Three actions: one at midnight three days back, two now.
            Db(() => actions.Insert(new ActionsModel { Operator = "admin", Time = DateTime.Today.AddDays(-3), Info = "alpha old" }));
            Db(() => actions.Insert(new ActionsModel { Operator = "admin", Time = DateTime.Now, Info = "alpha new" }));
            Db(() => actions.Insert(new ActionsModel { Operator = "admin", Time = DateTime.Now, Info = "beta" }));
            var form = Show(new Actions.ActionsLog());
            var grid = Field<GridView>(form, "gridView1");
            // The form's first load is expected to show only today's two entries.
            Until(() => grid.RowCount == 2);

            Field<TextEdit>(form, "text_key").Text = "alpha";
            // Keyword alpha with a start date equal to the old entry's midnight keeps both alpha
            // entries, so the start bound is inclusive, and drops beta; the newest comes first.
            Field<DateEdit>(form, "date_start").EditValue = DateTime.Today.AddDays(-3);
            Click(form, "btn_search");
            Until(() => grid.RowCount == 2 && ((ActionsModel)grid.GetRow(0)).Info == "alpha new");
            Assert.Equal("alpha old", ((ActionsModel)grid.GetRow(1)).Info);
        }

        [Theory]
        [InlineData(";Connection Timeout=7", true)]
        [InlineData(";port=1", false)]
        public void ServerSet_SavesAWorkingConnection_AndRefusesABadOne(string change, bool saved)
        {
            // Reads myconn straight from the exe config; the finally block writes it back whatever
            // happens.
            var original = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["myconn"].ConnectionString;
            try
            {
                var form = Show(new ServerSet { currentUser = Admin() });
                var text = Field<TextEdit>(form, "text_conn");
                Assert.Equal(original, text.Text);
                // Appending a timeout keeps the connection working, so the form saves and closes
                // with OK; port=1 is expected to fail to connect, leaving DialogResult None, a
                // connectFailed message and the config unchanged.
                text.Text = original + change;
                Click(form, "btn_ok");
                Until(() => messages.Count == 1);
                Assert.Equal(saved ? DialogResult.OK : DialogResult.None, form.DialogResult);
                if (!saved) Assert.StartsWith(S("connectFailed"), messages[0]);
                var now = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["myconn"].ConnectionString;
                Assert.Equal(saved ? original + change : original, now);
            }
            finally
            {
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.ConnectionStrings.ConnectionStrings["myconn"].ConnectionString = original;
                config.Save(ConfigurationSaveMode.Modified);
                // RefreshSection drops the cached section so later reads through
                // ConfigurationManager see the restored string.
                ConfigurationManager.RefreshSection("connectionStrings");
            }
        }

        [Fact]
        public void ChartForm_TotalsNetWeightPerDayOfTheWeek_AndPerMonthOfTheYear()
        {
            // Start of the current week at midnight, which is also where the chart's first point,
            // Monday, begins.
            var monday = Tools.GetTimeStartByType("Week", DateTime.Now).Value.Date;
            // Worked week: the two 1500 records on Monday make 3, the 2000 record in the week's
            // last second makes 2 on Sunday, and the 9999 record one second before Monday is left
            // out; the chart shows weights in thousands.
            TestDb.AddRecord(monday, 1500);
            TestDb.AddRecord(monday.AddHours(12), 1500);
            TestDb.AddRecord(monday.AddDays(7).AddSeconds(-1), 2000);
            TestDb.AddRecord(monday.AddSeconds(-1), 9999);
            var form = Show(new ChartForm());
            var series = Field<DevExpress.XtraCharts.ChartControl>(form, "chartControl1").Series[0];
            Until(() => series.Points.Count == 7);
            Assert.Equal(Tools.GetWeek(DayOfWeek.Monday), series.Points[0].Argument);
            Assert.Equal(Tools.GetWeek(DayOfWeek.Sunday), series.Points[6].Argument);
            Assert.Equal(new[] { 3d, 0, 0, 0, 0, 0, 2 }, series.Points.Select(p => p.Values[0]));

            // Index 3 switches the chart to the months of the year, twelve points from January.
            Field<ComboBoxEdit>(form, "cb_type").SelectedIndex = 3;
            Until(() => series.Points.Count == 12);
            Assert.Equal(Tools.GetMonth(1), series.Points[0].Argument);
            // Near New Year some of these times fall in another year, so only weights of the
            // current year count, divided by 1000 and compared to three decimals.
            var year = new[] { monday, monday.AddHours(12), monday.AddDays(7).AddSeconds(-1), monday.AddSeconds(-1) }
                .Zip(new[] { 1500, 1500, 2000, 9999 }, (t, w) => t.Year == DateTime.Now.Year ? w : 0).Sum();
            Assert.Equal(year / 1000d, series.Points.Sum(p => p.Values[0]), 3);
        }
    }
}
