/*
 * 登录：输入用户名和密码；有空项或用户名密码不符时提示并留在本窗体。
 * 成功后写操作日志，Operator 为登录的操作员，DialogResult 为 OK。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class LoginForm : XtraForm
    {
        /// <summary>
        /// 登录成功的操作员
        /// </summary>
        public OperatorModel Operator;
        private List<NameValue> L;

        public LoginForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            BackgroundImage = Tools.GetLoginBackground();
            Text = L.GetString("loginTitle");
            lbl_name.Text = L.GetString("loginName");
            lbl_pwd.Text = L.GetString("loginPwd");
            btn_login.Text = L.GetString("loginOk");
            btn_cancel.Text = L.GetString("loginCancel");
        }

        /// <summary>
        /// Empty input is rejected before any repository call. A null result from
        /// OperatorRepository.Get means the name and password did not match. Each await resumes on
        /// the UI thread, so the form's controls can be touched afterwards.
        /// </summary>
        private async void btn_login_Click(object sender, EventArgs e)
        {
            // Only empty strings are rejected here, so a name made of spaces goes on to the
            // repository lookup; OperatorForm.ReadInput is stricter about names.
            if (string.IsNullOrEmpty(text_name.Text) || string.IsNullOrEmpty(text_pwd.Text))
            {
                XtraMessageBox.Show(L.GetString("loginEmpty"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var model = await new OperatorRepository().Get(text_name.Text, text_pwd.Text);
            if (model == null)
            {
                XtraMessageBox.Show(L.GetString("loginFailed"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 角色名按界面语言显示
            model.Language = Thread.CurrentThread.CurrentUICulture.Name;
            // The log is written before Operator and DialogResult are set, so the dialog closes
            // only after this insert finishes.
            await new ActionsRepository().Insert(model, L.GetString("loginLog"));
            Operator = model;
            // Setting DialogResult on a modal form closes it, and Program.Main then reads
            // Operator, so Operator must be assigned first.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 输入框获得焦点时打开屏幕键盘（autoSoftKeybord 为 true 且有屏幕键盘程序时）
        /// </summary>
        private void text_Enter(object sender, EventArgs e)
        {
            // This handler is shared by the input boxes; sender is whichever box got focus.
            SoftKeyboard.ActiveSoftKeyboard(sender);
        }
    }
}
