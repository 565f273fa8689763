/*
 * Builds a weight report for one period (day, week, month or year), held in startTime and endTime.
 * The range combo sets that period and the navigation buttons move it, but neither reloads the
 * grid; only Load and the search button call BindGridAsync. BindGridAsync loads every record in
 * the period and totals net weight per hour, day or month, split by team, device or entrance
 * according to both combo indexes. cb_types_SelectedIndexChanged points the single shared grid
 * column at the matching ReportDto property. Export and print reuse the bound grid, and print adds
 * a header built from range, type and the range label.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using ELTATIX.Properties;
using HslCommunication.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Localized string source for the current UI culture; every caption, unit suffix and
        /// report title on this form is looked up in it by key.
        /// </summary>
        private List<NameValue> L;
        private RecordRepository recordRepository;
        private DeviceRepository deviceRepository;
        public OperatorModel currentUser;
        private EntranceRepository entranceRepository;
        private TeamRepository teamRepository;
        private ActionsRepository actionsRepository;

        /// <summary>
        /// Inclusive bounds of the selected period, always written together; endTime is one second
        /// before the next period starts, so a single day runs from 0:00:00 to 23:59:59.
        /// </summary>
        DateTime startTime;
        DateTime endTime;
        /// <summary>
        /// Lookup lists filled once in the Load handler; BindGridAsync turns group ids into names
        /// through them, so items added after this form loaded are not seen by it.
        /// </summary>
        List<DeviceModel> devices;
        List<TeamModel> teams;
        List<EntranceModel> entrances;

        /// <summary>
        /// Current period, "Day", "Week", "Month" or "Year"; export and print choose the localized
        /// file name or title by it.
        /// </summary>
        string range;
        /// <summary>
        /// Localized name of the current split, printed after the statistic-type label in the page
        /// header.
        /// </summary>
        string type;
        public ReportForm()
        {
            InitializeComponent();
            // L must be loaded before type, which is looked up in it.
            L = LocalizationHelper.GetSource(System.Threading.Thread.CurrentThread.CurrentUICulture);
            range = "Day";
            type = LocalizationHelper.GetString(L, "team");
        }
        /// <summary>
        /// Creates the repositories, loads the three lookup lists, selects the first entry of each
        /// combo and binds once; async void because it is an event handler.
        /// </summary>
        private async void ReportForm_LoadAsync(object sender, EventArgs e)
        {
            recordRepository = new RecordRepository();
            deviceRepository = new DeviceRepository();
            devices = deviceRepository.GetList();

            actionsRepository = new ActionsRepository();
            entranceRepository = new EntranceRepository();
            entrances= entranceRepository.GetList();

            teamRepository = new TeamRepository();
            teams = teamRepository.GetList();

            // Moving each combo off its unset index fires its SelectedIndexChanged handler, so
            // startTime and endTime become today and col_custom binds to Team; this must happen
            // before BindGridAsync, or the query would run with default DateTime bounds.
            cb_range.SelectedIndex = 0;
            cb_types.SelectedIndex = 0;

            // The first view therefore shows today's totals per hour and team.
            await BindGridAsync();
        }

        /// <summary>
        /// Queries the records in startTime..endTime and groups them in memory by a time bucket
        /// plus one id, chosen by the two combo indexes; the result replaces the grid's data
        /// source.
        /// </summary>
        private async Task BindGridAsync()
        {
            List<ReportDto> data = new List<ReportDto>();
            // The loading panel stays visible while the awaited query below runs; the query passes
            // only the period bounds, with null and zeros for the other arguments.
            gridView1.LoadingPanelVisible = true;

            //查询出此期间范围内所有记录
            var lstRecord = await recordRepository.GetList(null, 0, 0, 0, startTime, endTime);
            // Outer switch picks the time bucket: 0 (day) groups by hour, 1 (week) and 2 (month)
            // by day of month, 3 (year) by month number.
            switch (cb_range.SelectedIndex)
            {
                case 0:
                    // Inner switch picks the split: 0 team, 1 device, 2 entrance. Only that
                    // property of ReportDto is filled and the other two stay null, which matches
                    // the FieldName set on col_custom.
                    switch (cb_types.SelectedIndex)
                    {
                        // Example: two records at 14:05 and 14:40 for team 3 weighing 1.234 and
                        // 2.5 fall in one group, giving Time "14" plus the hour word and NetWeight
                        // 3.73. An id that is missing from teams gives a null name and a blank
                        // cell. Groups keep the order in which their first record appears in
                        // lstRecord.
                        case 0:
                            //数据源为记录
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Hour, c.Team })//按小时分组
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Hour + LocalizationHelper.GetString(L, "hour"),
                                        Team = teams.FirstOrDefault(f => f.Id == c.Key.Team)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();

                            break;
                        // Same hourly grouping, keyed by device id.
                        case 1:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Hour, c.Device })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Hour + LocalizationHelper.GetString(L, "hour"),
                                        Device = devices.FirstOrDefault(f => f.Id == c.Key.Device)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                        // Same hourly grouping, keyed by entrance id.
                        case 2:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Hour, c.Entrance })//按小时分组
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Hour + LocalizationHelper.GetString(L, "hour"),
                                        Entrance = entrances.FirstOrDefault(f => f.Id == c.Key.Entrance)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                    }
                    break;
                // Week buckets use the day of the month; a seven-day window never repeats a day
                // number, so a week that crosses a month end still gives distinct rows such as 30,
                // 31, 1, 2.
                case 1:
                    switch (cb_types.SelectedIndex)
                    {
                        case 0:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Team })//按天分组
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Team = teams.FirstOrDefault(f => f.Id == c.Key.Team)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();

                            break;
                        case 1:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Device })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Device = devices.FirstOrDefault(f => f.Id == c.Key.Device)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                        case 2:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Entrance })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Entrance = entrances.FirstOrDefault(f => f.Id == c.Key.Entrance)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                    }
                    break;
                // Month buckets use the same per-day grouping as the week, giving up to 31 rows
                // per team, device or entrance.
                case 2:
                    switch (cb_types.SelectedIndex)
                    {
                        case 0:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Team })//按天分组
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Team = teams.FirstOrDefault(f => f.Id == c.Key.Team)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();

                            break;
                        case 1:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Device })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Device = devices.FirstOrDefault(f => f.Id == c.Key.Device)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                        case 2:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Day, c.Entrance })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Day + LocalizationHelper.GetString(L, "day"),
                                        Entrance = entrances.FirstOrDefault(f => f.Id == c.Key.Entrance)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                    }
                    break;
                // Year buckets use the month number 1 to 12; the year bounds of the query keep out
                // the same month of any other year.
                case 3:
                    switch (cb_types.SelectedIndex)
                    {
                        case 0:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Month, c.Team })//按月分组
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Month + LocalizationHelper.GetString(L, "month"),
                                        Team = teams.FirstOrDefault(f => f.Id == c.Key.Team)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                        case 1:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Month, c.Device })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Month + LocalizationHelper.GetString(L, "month"),
                                        Device = devices.FirstOrDefault(f => f.Id == c.Key.Device)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                        case 2:
                            data = lstRecord
                                    .GroupBy(c => new { c.Time.Month, c.Entrance })
                                    .Select(c => new ReportDto()
                                    {
                                        Time = c.Key.Month + LocalizationHelper.GetString(L, "month"),
                                        Entrance = entrances.FirstOrDefault(f => f.Id == c.Key.Entrance)?.Name,
                                        NetWeight = Math.Round(c.Sum(e => e.NetWeight), 2)
                                    }).ToList();
                            break;
                    }
                    break;
            }

            // Assigning a new list replaces all rows; the columns bind through FieldName, and the
            // footer summaries recompute from the new rows.
            gridControl1.DataSource = data;

            // Handle -1 leaves no row focused after rebinding, so the focused-row color from the
            // designer is not shown on the first row.
            gridView1.FocusedRowHandle = -1;
            gridView1.LoadingPanelVisible = false;
        }

        /// <summary>
        /// Restores the saved grid layout from a file named after the form's Text in the startup
        /// folder, but only if it exists; without it the designer layout is used. A different Text
        /// reads and writes a separate file.
        /// </summary>
        private void gridControl1_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + this.Text + ".xml"))
            {
                gridView1.RestoreLayoutFromXml(System.Windows.Forms.Application.StartupPath + "\\" + this.Text + ".xml");
            }
        }

        private void gridView1_Layout(object sender, EventArgs e)
        {
            // Overwrites the layout file every time the view raises Layout, which
            // gridControl1_Load reads back the next time the grid loads.
            gridView1.SaveLayoutToXml(System.Windows.Forms.Application.StartupPath + "\\" + this.Text + ".xml");

        }

        /// <summary>
        /// Resets the period to the one containing now for the chosen range, renames the three
        /// navigation buttons and rewrites lbl_range; the grid stays as it was until the next
        /// search.
        /// </summary>
        private void cb_range_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit cb = sender as ComboBoxEdit;
            switch (cb.SelectedIndex)
            {
                case 0:
                    range = "Day";
                    btn_pre.Text = LocalizationHelper.GetString(L, "prevDay");
                    btn_next.Text = LocalizationHelper.GetString(L, "nextDay");
                    btn_cur.Text = LocalizationHelper.GetString(L, "today");
                    //当前时间
                    startTime = DateTime.Today;
                    // Day: today 0:00 through 23:59:59.
                    endTime = startTime.AddDays(1).AddSeconds(-1);

                    lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " 24:00";
                    break;
                case 1:
                    range = "Week";
                    btn_pre.Text = LocalizationHelper.GetString(L, "prevWeek");
                    btn_next.Text = LocalizationHelper.GetString(L, "nextWeek");
                    btn_cur.Text = LocalizationHelper.GetString(L, "thisWeek");
                    //获取本周的一号
                    startTime = Tools.GetTimeStartByType("Week", DateTime.Now).Value.Date;
                    // Week: starts at the date part of the value Tools returns for "Week" and ends
                    // six days later at 23:59:59.
                    endTime = startTime.AddDays(7).AddSeconds(-1);

                    lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                    break;
                case 2:
                    range = "Month";
                    btn_pre.Text = LocalizationHelper.GetString(L, "prevMonth");
                    btn_next.Text = LocalizationHelper.GetString(L, "nextMonth");
                    btn_cur.Text = LocalizationHelper.GetString(L, "thisMonth");
                    startTime = Tools.GetTimeStartByType("Month", DateTime.Now).Value.Date;
                    // Month: the first of the next month minus one second is the last second of
                    // this month, so 28 to 31 days are covered without counting them.
                    endTime = startTime.AddMonths(1).AddSeconds(-1);

                    lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                    break;
                case 3:
                    range = "Year";
                    btn_pre.Text = LocalizationHelper.GetString(L, "prevYear");
                    btn_next.Text = LocalizationHelper.GetString(L, "nextYear");
                    btn_cur.Text = LocalizationHelper.GetString(L, "thisYear");
                    startTime = Tools.GetTimeStartByType("Year", DateTime.Now).Value.Date;
                    // Year: the first day of the next year minus one second ends the range on the
                    // last second of this year.
                    endTime = startTime.AddYears(1).AddSeconds(-1);

                    lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                    break;
            }
        }

        /// <summary>
        /// Shared by the previous, current and next buttons and told apart by control Name; a
        /// button whose Name matches no case changes nothing. Previous and next step from the
        /// current startTime, not from today, and endTime is always recomputed from the new start.
        /// </summary>
        private void btn_range_Click(object sender, EventArgs e)
        {
            SimpleButton btn = sender as SimpleButton;
            switch (btn.Name)
            {
                case "btn_pre"://当前时间往前移一段时间
                    switch (cb_range.SelectedIndex)
                    {
                        case 0:
                            // Previous: move the start back one unit of the selected range and
                            // rebuild the end one unit after it.
                            startTime = startTime.AddDays(-1);
                            endTime = startTime.AddDays(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " 24:00";
                            break;
                        case 1:
                            startTime = startTime.AddDays(-7);
                            endTime = startTime.AddDays(7).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 2:
                            // Because the month start stays on day 1, AddMonths keeps it there,
                            // and the end recomputed from it spans the whole earlier month, for
                            // example 30 days after leaving a 31-day month.
                            startTime = startTime.AddMonths(-1);
                            endTime = startTime.AddMonths(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 3:
                            startTime = startTime.AddYears(-1);
                            endTime = startTime.AddYears(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                    }
                    break;
                case "btn_next"://当前时间往后移一段时间
                    switch (cb_range.SelectedIndex)
                    {
                        case 0:
                            // Next: the mirror of previous, moving the start forward one unit.
                            startTime = startTime.AddDays(1);
                            endTime = startTime.AddDays(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " 24:00";
                            break;
                        case 1:
                            startTime = startTime.AddDays(7);
                            endTime = startTime.AddDays(7).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 2:
                            startTime = startTime.AddMonths(1);
                            endTime = startTime.AddMonths(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 3:
                            startTime = startTime.AddYears(1);
                            endTime = startTime.AddYears(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                    }
                    break;
                // Current: the same reset as the range combo handler, without renaming the
                // buttons.
                case "btn_cur":
                    switch (cb_range.SelectedIndex)
                    {
                        case 0:
                            startTime = DateTime.Today;
                            endTime = startTime.AddDays(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " 24:00";
                            break;
                        case 1:
                            startTime = Tools.GetTimeStartByType("Week", DateTime.Now).Value.Date;
                            endTime = startTime.AddDays(7).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 2:
                            startTime = Tools.GetTimeStartByType("Month", DateTime.Now).Value.Date;
                            endTime = startTime.AddMonths(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                        case 3:
                            startTime = Tools.GetTimeStartByType("Year", DateTime.Now).Value.Date;
                            endTime = startTime.AddYears(1).AddSeconds(-1);
                            lbl_range.Text = startTime.ToString("yyyy-MM-dd") + " 0:00 " + LocalizationHelper.GetString(L, "to") + " " + endTime.ToString("yyyy-MM-dd") + " 24:00";
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the period and split currently selected.
        /// </summary>
        private async void btn_search_ClickAsync(object sender, EventArgs e)
        {
            await BindGridAsync();
        }

        /// <summary>
        /// Repoints the one variable column at the ReportDto property that BindGridAsync fills for
        /// this split, and uses the combo's visible text as its header.
        /// </summary>
        private void cb_types_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_types.SelectedIndex)
            {
                case 0:
                    type = LocalizationHelper.GetString(L, "team");
                    col_custom.FieldName = "Team";
                    col_custom.Caption = cb_types.Text;
                    break;
                case 1:
                    type = LocalizationHelper.GetString(L, "device");
                    col_custom.FieldName = "Device";
                    col_custom.Caption = cb_types.Text;
                    break;

                case 2:
                    type = LocalizationHelper.GetString(L, "entrance");
                    col_custom.FieldName = "Entrance";
                    col_custom.Caption = cb_types.Text;
                    break;
            }
        }

        /// <summary>
        /// Offers .xls and .xlsx in the dialog and writes the grid's current contents to the path
        /// the user picks, as XLSX when it ends in ".xlsx" and as XLS otherwise.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog()
            {
                //设置文件类型   
                Title = "Export Excel",
                Filter = "Excel 97-2003(*.xls)|*.xls|Excel(*.xlsx)|*.xlsx",
            };
            // Suggests the localized report name of the current period.
            switch (range)
            {
                case "Day":
                    saveFileDialog1.FileName = LocalizationHelper.GetString(L, "dailyReport");
                    break;
                case "Week":
                    saveFileDialog1.FileName = LocalizationHelper.GetString(L, "weeklyReport");
                    break;
                case "Month":
                    saveFileDialog1.FileName = LocalizationHelper.GetString(L, "monthlyReport");
                    break;
                case "Year":
                    saveFileDialog1.FileName = LocalizationHelper.GetString(L, "annualReport");
                    break;
            }

            // Nothing is written unless the dialog returns OK; any exception during export is
            // caught and its message is shown in an error box.
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if (string.Equals(System.IO.Path.GetExtension(saveFileDialog1.FileName), ".xlsx", StringComparison.OrdinalIgnoreCase))
                        this.gridControl1.ExportToXlsx(saveFileDialog1.FileName);
                    else
                        this.gridControl1.ExportToXls(saveFileDialog1.FileName);
                    DevExpress.XtraEditors.XtraMessageBox.Show(LocalizationHelper.GetString(L, "ExportSucceeded"), LocalizationHelper.GetString(L, "notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(LocalizationHelper.GetString(L, "WeighingFailed") + " Info：" + ex.Message, LocalizationHelper.GetString(L, "notification"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid as it is shown, in landscape on A4, through a new printing system.
            PrintableComponentLink pcLink = new PrintableComponentLink(new PrintingSystem())
            {
                Component = gridControl1,
                Landscape = true,
                PaperKind = PaperKind.A4
            };
            // The header handler must be attached before CreateDocument, since the marginal header
            // area is built while the document is created; ShowPreview then opens the preview
            // window.
            pcLink.CreateMarginalHeaderArea += new CreateAreaEventHandler(Link_CreateMarginalHeaderArea);
            pcLink.CreateDocument();
            pcLink.ShowPreview();
        }

        /// <summary>
        /// 表头属性设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Link_CreateMarginalHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // The title is the localized report name of the current period.
            string title = "";
            switch (range)
            {
                case "Day":
                    title = LocalizationHelper.GetString(L, "dailyReport");
                    break;
                case "Week":
                    title = LocalizationHelper.GetString(L, "weeklyReport");
                    break;
                case "Month":
                    title = LocalizationHelper.GetString(L, "monthlyReport");
                    break;
                case "Year":
                    title = LocalizationHelper.GetString(L, "annualReport");
                    break;
            }

            // PageInfo.None draws only the given text, with no page number; the title is centered
            // in bold 16 point.
            PageInfoBrick p = e.Graph.DrawPageInfo(PageInfo.None, title, Color.Black,
                new RectangleF(0, 0, 100, 30), BorderSide.None);
            p.LineAlignment = BrickAlignment.Center;
            p.Alignment = BrickAlignment.Center;
            p.AutoWidth = true;
            p.Font = new Font("Tahoma", 16, FontStyle.Bold);

            // The date range is right-aligned and taken from lbl_range when printing, so it shows
            // the label text even if the buttons have changed it since the last search.
            PageInfoBrick p1 = e.Graph.DrawPageInfo(PageInfo.None, LocalizationHelper.GetString(L, "dateRange") + lbl_range.Text, Color.Black,
            new RectangleF(0, 10, 100, 20), BorderSide.None);
            p1.LineAlignment = BrickAlignment.Far;
            p1.Alignment = BrickAlignment.Far;
            p1.AutoWidth = true;
            p1.Font = new Font("Tahoma", 9, FontStyle.Regular);

            // The statistic type is left-aligned at the top, after its localized label.
            PageInfoBrick p2 = e.Graph.DrawPageInfo(PageInfo.None, LocalizationHelper.GetString(L, "statisticType") + type, Color.Black,
             new RectangleF(0, 0, 100, 20), BorderSide.None);
            p2.LineAlignment = BrickAlignment.Near;
            p2.Alignment = BrickAlignment.Near;
            p2.AutoWidth = true;
            p2.Font = new Font("Tahoma", 9, FontStyle.Regular);
        }
    }
}
