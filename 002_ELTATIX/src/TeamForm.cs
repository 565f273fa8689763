/*
 * 班次管理：列出班次，新增、修改、删除班次（名称、开始和结束时间 HH:mm，结束早于开始即跨夜班）；名称重复时仓储返回 -1 并提示。
 * 每次改动写入操作日志，并让打开的实时界面重新读取班次。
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
    public partial class TeamForm : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        private List<NameValue> L;
        private TeamRepository teamRepository;
        private ActionsRepository actionsRepository;

        public TeamForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            teamRepository = new TeamRepository();
            actionsRepository = new ActionsRepository();
        }

        private void TeamForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("teamList");
            lbl_name.Text = col_name.Caption = L.GetString("name");
            lbl_start.Text = col_start.Caption = L.GetString("startTime");
            lbl_end.Text = col_end.Caption = L.GetString("endTime");
            col_time.Caption = L.GetString("time");
            btn_add.Text = L.GetString("add");
            btn_save.Text = L.GetString("save");
            btn_delete.Text = L.GetString("delete");
            BindGrid();
        }

        /// <summary>
        /// 读取班次列表
        /// </summary>
        void BindGrid()
        {
            // Replaces the data source with a fresh list from the repository; it runs on load and
            // after every add, edit or delete, so the grid shows the stored state.
            gridControl1.DataSource = teamRepository.GetList();
        }

        /// <summary>
        /// 选中行的内容填入编辑框
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Rows that are not a TeamModel, including no focused row (null), leave the edit boxes
            // as they were.
            if (gridView1.GetFocusedRow() is TeamModel model)
            {
                text_name.Text = model.Name;
                // The stored "HH:mm" text is parsed as a time of day and added to today's date,
                // e.g. "22:30" becomes today at 22:30, because the TimeEdit needs a DateTime.
                time_start.Time = DateTime.Today + TimeSpan.Parse(model.StartTime);
                time_end.Time = DateTime.Today + TimeSpan.Parse(model.EndTime);
            }
        }

        /// <summary>
        /// 由编辑框生成班次；名称为空时提示并返回 null
        /// </summary>
        TeamModel ReadInput()
        {
            // Whitespace-only names are rejected here; the designer caps the box at 50 characters.
            if (string.IsNullOrWhiteSpace(text_name.Text))
            {
                XtraMessageBox.Show(L.GetString("nameRequired"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // The name is trimmed and times are cut to 24-hour "HH:mm", dropping seconds, e.g.
            // 08:05:40 becomes "08:05". An end earlier than the start is kept as is, as in 22:00
            // to 06:00 for a night shift.
            return new TeamModel
            {
                Name = text_name.Text.Trim(),
                StartTime = time_start.Time.ToString("HH:mm"),
                EndTime = time_end.Time.ToString("HH:mm")
            };
        }

        private async void btn_add_Click(object sender, EventArgs e)
        {
            var model = ReadInput();
            if (model == null) return;
            // Only -1 counts as a duplicate name; any other return is treated as success and
            // logged.
            if (await teamRepository.Insert(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logAddTeam"), model.Name));
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is TeamModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var model = ReadInput();
            if (model == null) return;
            // The Id of the focused row decides which team is updated, so the name itself may
            // change, subject to the same duplicate check.
            model.Id = selected.Id;
            if (await teamRepository.Update(model) == -1)
            {
                XtraMessageBox.Show(L.GetString("nameTaken"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            await Changed(string.Format(L.GetString("logEditTeam"), model.Name));
        }

        private async void btn_delete_Click(object sender, EventArgs e)
        {
            if (!(gridView1.GetFocusedRow() is TeamModel selected))
            {
                XtraMessageBox.Show(L.GetString("selectRow"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Anything but OK, including closing the box, cancels the delete.
            if (XtraMessageBox.Show(string.Format(L.GetString("confirmDelete"), selected.Name), L.GetString("notification"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The name for the log comes from the row object captured before the list is rebound.
            await teamRepository.Delete(selected.Id);
            await Changed(string.Format(L.GetString("logDeleteTeam"), selected.Name));
        }

        /// <summary>
        /// 改动之后：写操作日志，刷新列表，让打开的实时界面重新读取班次
        /// </summary>
        async Task Changed(string info)
        {
            // This is the shared tail of add, edit and delete: log first, then rebind, then call
            // RealTimeViews.Reload with "ChangeTeamInfo". A false result only adds the hint to
            // reopen the real-time view, because the change itself is already stored.
            await actionsRepository.Insert(currentUser, info);
            BindGrid();
            if (!RealTimeViews.Reload(this, "ChangeTeamInfo"))
            {
                XtraMessageBox.Show(L.GetString("reopenRealTime"), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
