/*
 * 操作日志：按关键字（内容或操作员）和日期范围查询操作日志，最新的在前。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ELTATIX.Actions
{
    public partial class ActionsLog : XtraForm
    {
        /// <summary>
        /// Holds the localized text for the UI culture current at construction time; every caption
        /// on this form is looked up in it by key.
        /// </summary>
        private List<NameValue> L;
        private ActionsRepository actionsRepository;

        public ActionsLog()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            actionsRepository = new ActionsRepository();
        }

        private void ActionsLog_Load(object sender, EventArgs e)
        {
            Text = L.GetString("actionsLog");
            lbl_key.Text = L.GetString("keyword");
            lbl_date.Text = L.GetString("dateRange");
            lbl_to.Text = L.GetString("to");
            btn_search.Text = L.GetString("search");
            col_time.Caption = L.GetString("time");
            col_operator.Caption = L.GetString("operatorName");
            col_roleName.Caption = L.GetString("role");
            col_info.Caption = L.GetString("info");
            // 默认查今天
            date_start.EditValue = DateTime.Today;
            // Both pickers start at today, and BindGrid widens that to one second before today's
            // midnight up to tomorrow's midnight.
            date_end.EditValue = DateTime.Today;
            // Load runs once, so the grid shows today's entries without the search button being
            // pressed.
            BindGrid();
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            BindGrid();
        }

        /// <summary>
        /// 查询：仓储的时间界限不含端点，所以从起始日前一秒查到结束日次日零点
        /// </summary>
        async void BindGrid()
        {
            gridView1.LoadingPanelVisible = true;
            // Example: start day D and end day E become D-1 23:59:59 and E+1 00:00, so with
            // exclusive bounds every entry from D 00:00 to the end of E is included; Date drops
            // any time the pickers hold.
            gridControl1.DataSource = await actionsRepository.GetList(
                text_key.Text.Trim(),
                ((DateTime)date_start.EditValue).Date.AddSeconds(-1),
                ((DateTime)date_end.EditValue).Date.AddDays(1));
            gridView1.LoadingPanelVisible = false;
        }
    }
}
