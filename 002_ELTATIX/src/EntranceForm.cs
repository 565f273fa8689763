/*
 * 料口管理：列出料口，新增、修改、删除料口（名称）；名称重复时仓储返回 -1 并提示。
 * 每次改动写入操作日志，并让打开的实时界面重新读取料口。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class EntranceForm : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        /// <summary>
        /// Localized text table for the UI culture at construction time; captions and messages are
        /// looked up from it by key.
        /// </summary>
        private List<NameValue> L;
        private EntranceRepository entranceRepository;
        private ActionsRepository actionsRepository;

        /// <summary>
        /// Created before Load fires, so the Load handler and every button handler find the
        /// repositories and text table ready.
        /// </summary>
        public EntranceForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            entranceRepository = new EntranceRepository();
            actionsRepository = new ActionsRepository();
        }

        /// <summary>
        /// The name label and name column share one key so they always match; the list is bound
        /// after the captions are set.
        /// </summary>
        private void EntranceForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("entranceList");
            lbl_name.Text = col_name.Caption = L.GetString("name");
            col_time.Caption = L.GetString("time");
            btn_add.Text = L.GetString("add");
            btn_save.Text = L.GetString("save");
            btn_delete.Text = L.GetString("delete");
            BindGrid();
        }

        /// <summary>
        /// 读取料口列表
        /// </summary>
        void BindGrid()
        {
            // Each call swaps in a freshly read list, so the grid reflects every add, save and
            // delete.
            gridControl1.DataSource = entranceRepository.GetList();
        }

        /// <summary>
        /// 选中行的内容填入编辑框
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With no focused row, as on an empty list, the name box keeps its previous text.
            if (gridView1.GetFocusedRow() is EntranceModel model)
            {
                text_name.Text = model.Name;
            }
        }

        /// <summary>
        /// 由编辑框生成料口；名称为空时提示并返回 null
        /// </summary>
        EntranceModel ReadInput()
        {
            // A name of only spaces counts as empty; otherwise the name is the only field, and it
            // is stored trimmed.
            if (string.IsNullOrWhiteSpace(text_name.Text))
            {
                XtraMessageBox.Show(L.GetString("nameRequired"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return new EntranceModel
            {
                Name = text_name.Text.Trim()
            };
        }

        private async void btn_add_Click(object sender, EventArgs e)
        {
            var model = ReadInput();
            if (model == null) return;
            // On -1 no log is written and the grid is not rebound, so the typed name stays in the
            // box for correction.
            if (await entranceRepository.Insert(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logAddEntrance"), model.Name));
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            // The focused row supplies only the Id; the new name comes from the edit box.
            if (!(gridView1.GetFocusedRow() is EntranceModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var model = ReadInput();
            if (model == null) return;
            // ReadInput leaves Id unset, so this copy picks the entrance to update.
            model.Id = selected.Id;
            if (await entranceRepository.Update(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logEditEntrance"), model.Name));
        }

        private async void btn_delete_Click(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is EntranceModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only OK continues; Cancel or closing the box leaves the entrance in place.
            if (XtraMessageBox.Show(string.Format(L.GetString("confirmDelete"), selected.Name), L.GetString("notification"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The Delete result is not checked, and the log message uses the name taken from the
            // selected row before the grid is rebound.
            await entranceRepository.Delete(selected.Id);
            await Changed(string.Format(L.GetString("logDeleteEntrance"), selected.Name));
        }

        /// <summary>
        /// 改动之后：写操作日志，刷新列表，让打开的实时界面重新读取料口
        /// </summary>
        async Task Changed(string info)
        {
            await actionsRepository.Insert(currentUser, info);
            BindGrid();
            // Unlike the device form, no view filter is passed here, only the ChangeEntranceInfo
            // message; a false result tells the user to reopen the real-time view.
            if (!RealTimeViews.Reload(this, "ChangeEntranceInfo"))
            {
                XtraMessageBox.Show(L.GetString("reopenRealTime"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
