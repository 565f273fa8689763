/*
 * 服务器设置：显示程序配置中的数据库连接（myconn），测试修改后的连接；确定时连接可用才写回程序的
 * exe.config 并返回 OK（MainForm 随后重启程序，DataBaseConfig 每个进程只读一次连接）。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class ServerSet : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        /// <summary>
        /// Localized strings for the UI culture in effect when the form is built; every caption and
        /// message is looked up here, so an open form does not pick up a later culture change.
        /// </summary>
        private List<NameValue> L;

        public ServerSet()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            Text = L.GetString("serverSet");
            lbl_conn.Text = L.GetString("connectionString");
            btn_test.Text = L.GetString("testConnection");
            btn_ok.Text = L.GetString("ok");
            btn_cancel.Text = L.GetString("cancel");
            // Shows the stored value of the myconn entry from the executable's config; if that
            // entry is missing, the indexer gives null and the constructor throws, so the entry
            // must exist.
            text_conn.Text = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["myconn"].ConnectionString;
        }

        /// <summary>
        /// 用输入的连接打开一次数据库；失败时提示原因并返回 false
        /// </summary>
        async Task<bool> TestConnection()
        {
            var conn = text_conn.Text.Trim();
            try
            {
                // 空串会让 GetSqlConnection 用回当前连接，所以先拒绝
                if (conn == "") throw new ArgumentException(L.GetString("connectionString"));
                // Opening runs on a pool thread so the dialog stays responsive. The connection is
                // disposed at once because only success or failure matters, and any exception
                // lands in the catch below.
                await Task.Run(() => DataBaseConfig.GetSqlConnection(conn).Dispose());
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(L.GetString("connectFailed") + ex.Message, L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private async void btn_test_Click(object sender, EventArgs e)
        {
            if (await TestConnection())
            {
                XtraMessageBox.Show(L.GetString("connectSucceeded"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private async void btn_ok_Click(object sender, EventArgs e)
        {
            // The connection is tested, then the action is logged, and only then is the file
            // written, so a failed test or a throwing log call leaves the config unchanged.
            if (!await TestConnection()) return;
            await new ActionsRepository().Insert(currentUser, L.GetString("serverSet"));
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings["myconn"].ConnectionString = text_conn.Text.Trim();
            // This writes back the same trimmed text that was tested. Modified saves only changed
            // sections, and RefreshSection makes later ConfigurationManager reads in this process
            // see the new value.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
            XtraMessageBox.Show(L.GetString("restartNotice"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
