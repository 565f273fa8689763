/*
 * 图表分析：本周、本月、本季度或本年每天（周、月）或每月（季、年）称重净重合计的柱状图（吨）。
 * 区间由 Tools.GetTimeStartByType/GetTimeEndByType 算出，数据来自 RecordRepository.GetChartSource。
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ELTATIX
{
    public partial class ChartForm : XtraForm
    {
        private List<NameValue> L;
        private RecordRepository recordRepository;

        /// <summary>
        /// 下拉框各项对应的 Tools 时间区间类型
        /// </summary>
        private static readonly string[] TimeTypes = { "Week", "Month", "Season", "Year" };

        public ChartForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            recordRepository = new RecordRepository();
        }

        private void ChartForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("chartAnalysis");
            lbl_type.Text = L.GetString("statisticType");
            chartControl1.Series[0].Name = L.GetString("netWeightT");
            // The item order must match TimeTypes, because BindChart uses SelectedIndex directly
            // as an index into that array.
            cb_type.Properties.Items.AddRange(new object[] { L.GetString("thisWeek"), L.GetString("thisMonth"), L.GetString("thisSeason"), L.GetString("thisYear") });
            // Moving the index from -1 to 0 raises SelectedIndexChanged, which draws the week
            // chart; that event is the only way Load calls BindChart.
            cb_type.SelectedIndex = 0;
        }

        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindChart();
        }

        /// <summary>
        /// 按所选区间重画图表
        /// </summary>
        async void BindChart()
        {
            string type = TimeTypes[cb_type.SelectedIndex];
            DateTime now = DateTime.Now;
            // Value assumes Tools returns a range for every TimeTypes entry; Date drops the time
            // so the loop below compares whole days.
            DateTime start = Tools.GetTimeStartByType(type, now).Value.Date;
            DateTime end = Tools.GetTimeEndByType(type, now).Value.Date;
            lbl_range.Text = start.ToString("yyyy-MM-dd") + " " + L.GetString("to") + " " + end.ToString("yyyy-MM-dd");
            // 仓储的时间界限不含端点，所以从起始日前一秒查到结束日次日零点
            var list = await recordRepository.GetChartSource(start.AddSeconds(-1), end.AddDays(1));
            // Week and Month get one bar per day, and Season and Year step by month.
            bool byDay = type == "Week" || type == "Month";
            var series = chartControl1.Series[0];
            // The points are cleared first so that switching type replaces the bars instead of
            // adding to them.
            series.Points.Clear();
            for (DateTime day = start; day <= end; day = byDay ? day.AddDays(1) : day.AddMonths(1))
            {
                // Records are matched by calendar day, or by year and month, so a day or month
                // with no records still gets a bar of 0; NetWeight is summed as int.
                int total = list.Where(c => byDay ? c.Time.Date == day : c.Time.Year == day.Year && c.Time.Month == day.Month).Sum(c => c.NetWeight);
                string label = type == "Week" ? Tools.GetWeek(day.DayOfWeek) : byDay ? Tools.GetDay(day.ToString("MM-dd")) : Tools.GetMonth(day.Month);
                // Dividing by 1000d gives tonnes without integer division: a total of 12300
                // becomes 12.3.
                series.Points.Add(new SeriesPoint(label, total / 1000d));
            }
        }
    }
}
