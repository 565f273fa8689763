/*
 * 修改密码：输入原密码和两次新密码；原密码错误或两次新密码不一致时拒绝。
 * 通过后按数据库中的完整记录更新，只换密码，其余字段（含时间）不变，并写操作日志。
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
    public partial class ChangePwd : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员
        /// </summary>
        public OperatorModel currentOperator;
        /// <summary>
        /// Holds the localized text for the current UI culture; every caption and message in this
        /// dialog is looked up in it by key.
        /// </summary>
        private List<NameValue> L;

        public ChangePwd()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            Text = L.GetString("changePwd");
            lbl_oldPwd.Text = L.GetString("oldPwd");
            lbl_newPwd.Text = L.GetString("newPwd");
            lbl_confirmPwd.Text = L.GetString("confirmPwd");
            btn_ok.Text = L.GetString("ok");
            btn_cancel.Text = L.GetString("cancel");
        }

        private async void btn_ok_Click(object sender, EventArgs e)
        {
            // Both input checks run before any database call; an empty new password is refused
            // even when the two fields agree, and the confirmation must match exactly, including
            // case and spaces.
            if (string.IsNullOrEmpty(text_newPwd.Text))
            {
                XtraMessageBox.Show(L.GetString("pwdEmpty"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (text_newPwd.Text != text_confirmPwd.Text)
            {
                XtraMessageBox.Show(L.GetString("pwdMismatch"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var operatorRepository = new OperatorRepository();
            // 原密码核对：按用户名和原密码取完整记录
            var model = await operatorRepository.Get(currentOperator.Name, text_oldPwd.Text);
            // A null result means no operator has this name with this old password, so nothing is
            // written and the dialog stays open.
            if (model == null)
            {
                XtraMessageBox.Show(L.GetString("wrongOldPwd"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            model.Pwd = text_newPwd.Text;
            await operatorRepository.Update(model);
            // currentOperator is a different object from the loaded model, so its Pwd is copied
            // over to keep the caller's operator in step; currentOperator must be set before OK is
            // clicked because its Name is read above.
            currentOperator.Pwd = model.Pwd;
            await new ActionsRepository().Insert(currentOperator, L.GetString("changePwd"));
            XtraMessageBox.Show(L.GetString("saveSucceeded"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The dialog closes with OK only after a successful save; every warning path returns
            // without setting it.
            DialogResult = DialogResult.OK;
        }
    }
}
