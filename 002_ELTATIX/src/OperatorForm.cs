/*
 * 操作员管理：列出操作员（角色名随界面语言），新增、修改、删除操作员；用户名重复时仓储返回 -1 并提示。
 * 每次改动写入操作日志。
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
    public partial class OperatorForm : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        private List<NameValue> L;
        /// <summary>
        /// One instance of each repository is created per form and reused for every add, save,
        /// delete and reload.
        /// </summary>
        private OperatorRepository operatorRepository;
        private ActionsRepository actionsRepository;

        public OperatorForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            operatorRepository = new OperatorRepository();
            actionsRepository = new ActionsRepository();
        }

        /// <summary>
        /// Captions are filled here instead of in the constructor; the combo items are added once
        /// per form instance.
        /// </summary>
        private void OperatorForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("operatorList");
            lbl_name.Text = L.GetString("userName");
            lbl_trueName.Text = L.GetString("trueName");
            lbl_pwd.Text = L.GetString("password");
            lbl_role.Text = L.GetString("role");
            btn_add.Text = L.GetString("add");
            btn_save.Text = L.GetString("save");
            btn_delete.Text = L.GetString("delete");
            col_name.Caption = L.GetString("userName");
            col_trueName.Caption = L.GetString("trueName");
            col_role.Caption = L.GetString("role");
            col_time.Caption = L.GetString("time");
            // 下标 0 = 普通用户（role 1），1 = 管理员（role 0）
            cb_role.Properties.Items.AddRange(new object[] { L.GetString("roleUser"), L.GetString("roleAdmin") });
            // Index 0 is the ordinary-user entry, so a new operator defaults to role 1.
            cb_role.SelectedIndex = 0;
            // BindGrid is async void and not awaited, so Load returns before the list arrives.
            BindGrid();
        }

        /// <summary>
        /// 按当前界面语言读取操作员列表
        /// </summary>
        async void BindGrid()
        {
            // Replacing DataSource can move the focused row, which raises FocusedRowChanged and
            // refills the edit boxes from the new row.
            gridControl1.DataSource = await operatorRepository.GetList(Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// 选中行的内容填入编辑框
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // When the grid is empty, GetFocusedRow gives no OperatorModel, and the edit boxes
            // keep their last values.
            if (gridView1.GetFocusedRow() is OperatorModel model)
            {
                text_name.Text = model.Name;
                text_trueName.Text = model.TrueName;
                // The stored password is copied into the box, so Save without retyping writes the
                // same password back.
                text_pwd.Text = model.Pwd;
                // Role 1 maps to index 0, and any other role maps to index 1. For example, Role 0
                // gives 1 and Role 2 also gives 1.
                cb_role.SelectedIndex = model.Role == 1 ? 0 : 1;
            }
        }

        /// <summary>
        /// 由编辑框生成操作员；用户名或密码为空时提示并返回 null
        /// </summary>
        OperatorModel ReadInput()
        {
            // The name must contain a non-blank character, but the password only needs to be
            // non-empty. So "  " is rejected as a name, yet accepted as a password and stored
            // untrimmed.
            if (string.IsNullOrWhiteSpace(text_name.Text) || string.IsNullOrEmpty(text_pwd.Text))
            {
                XtraMessageBox.Show(L.GetString("operatorRequired"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // Id is left at its default here: Add keeps it, and Save copies it from the selected
            // row. Role reverses the combo mapping, so index 0 gives 1, and every other index,
            // including -1, gives 0.
            return new OperatorModel
            {
                Name = text_name.Text.Trim(),
                TrueName = text_trueName.Text.Trim(),
                Pwd = text_pwd.Text,
                Role = cb_role.SelectedIndex == 0 ? 1 : 0,
                Time = DateTime.Now
            };
        }

        private async void btn_add_Click(object sender, EventArgs e)
        {
            var model = ReadInput();
            if (model == null) return;
            // Only -1 is treated as failure, and any other return value counts as success. The log
            // and the reload happen only after a successful insert.
            if (await operatorRepository.Insert(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameExists"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await WriteLog(string.Format(L.GetString("logAddOperator"), model.Name));
            BindGrid();
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            // Save needs a focused row, because that row supplies the Id of the record to
            // overwrite.
            if (!(gridView1.GetFocusedRow() is OperatorModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The whole record is rebuilt from the boxes, so the password, role and Time are all
            // replaced, and Time is reset to now.
            var model = ReadInput();
            if (model == null) return;
            model.Id = selected.Id;
            if (await operatorRepository.Update(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameExists"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await WriteLog(string.Format(L.GetString("logEditOperator"), model.Name));
            BindGrid();
        }

        private async void btn_delete_Click(object sender, EventArgs e)
        {
            // selected is captured before any await, so the confirm text and the log both use this
            // row's Name even after the grid reloads.
            if (!(gridView1.GetFocusedRow() is OperatorModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show(string.Format(L.GetString("confirmDelete"), selected.Name), L.GetString("notification"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // Delete's result is not checked, so the log entry and the reload follow regardless.
            await operatorRepository.Delete(selected.Id);
            await WriteLog(string.Format(L.GetString("logDeleteOperator"), selected.Name));
            BindGrid();
        }

        /// <summary>
        /// 写一条操作日志
        /// </summary>
        async System.Threading.Tasks.Task WriteLog(string info)
        {
            // currentUser is passed unchanged, so the caller must set it before any change is
            // made.
            await actionsRepository.Insert(currentUser, info);
        }
    }
}
