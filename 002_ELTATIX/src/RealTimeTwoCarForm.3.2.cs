using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Hardware;
using ELTATIX.Hardware.Controller;
using ELTATIX.Hardware.ControllerAdapter;
using ELTATIX.Model;
using HslCommunication;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : DevExpress.XtraEditors.XtraForm
    {
        public void BindTable(int? teamId)
        {
            if (teamId == null)
            {
                // With no current team, 0 is passed as the team id.
                teamId = currentTeam?.Id ?? 0;
            }
            // Task.Run(...).Result blocks the UI thread until the query returns. If the query
            // throws, the exception comes back wrapped in AggregateException.
            var statics1 = Task.Run(() => recordRepository.DailyStatistics(teamId.Value, 1)).Result;

            #region 今日,本班发斗 1门
            if (statics1.Any())
            {
                // First throws when entrance Id 1 or 2 is missing from a non-empty result. Only a
                // fully empty result skips the labels.
                var item1 = statics1.First(c => c.Id == 1);
                lbl_1_entrance_1_name.Text = item1.Name;
                // Totals are divided by 1000 and shown as tonnes with two decimals, so 12345 shows
                // as 12.35T.
                lbl_1_entrance_1_daily.Text = $"{item1.DailyCount.ToString()} 斗, {(item1.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_1_entrance_1_team.Text = $"{item1.TeamCount.ToString()} 斗, {(item1.TeamTotal / 1000f).ToString("0.00")}T";

                var item2 = statics1.First(c => c.Id == 2);
                lbl_1_entrance_2_name.Text = item2.Name;
                lbl_1_entrance_2_daily.Text = $"{item2.DailyCount.ToString()} 斗, {(item2.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_1_entrance_2_team.Text = $"{item2.TeamCount.ToString()} 斗, {(item2.TeamTotal / 1000f).ToString("0.00")}T";

                lbl_1_entrance_all_daily.Text = $"{statics1.Sum(c => c.DailyCount).ToString()} 斗, {(statics1.Sum(c => c.DailyTotal) / 1000f).ToString("0.00")}T";
                lbl_1_entrance_all_team.Text = $"{statics1.Sum(c => c.TeamCount).ToString()} 斗, {(statics1.Sum(c => c.TeamTotal) / 1000f).ToString("0.00")}T";

                // This sum covers only entrances 1 and 2, while the "all" labels above add up
                // every returned row.
                lbl_total_1.Text = $"{((item1.TeamTotal + item2.TeamTotal) / 1000f).ToString("0.00")}T";
            }
            #endregion

            var statics2 = Task.Run(() => recordRepository.DailyStatistics(teamId.Value, 2)).Result;

            #region 今日,本班发斗 2门
            if (statics2.Any())
            {
                var item1 = statics2.First(c => c.Id == 1);
                lbl_2_entrance_1_name.Text = item1.Name;
                lbl_2_entrance_1_daily.Text = $"{item1.DailyCount.ToString()} 斗, {(item1.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_2_entrance_1_team.Text = $"{item1.TeamCount.ToString()} 斗, {(item1.TeamTotal / 1000f).ToString("0.00")}T";

                var item2 = statics2.First(c => c.Id == 2);
                lbl_2_entrance_2_name.Text = item2.Name;
                lbl_2_entrance_2_daily.Text = $"{item2.DailyCount.ToString()} 斗, {(item2.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_2_entrance_2_team.Text = $"{item2.TeamCount.ToString()} 斗, {(item2.TeamTotal / 1000f).ToString("0.00")}T";

                lbl_2_entrance_all_daily.Text = $"{statics2.Sum(c => c.DailyCount).ToString()} 斗, {(statics2.Sum(c => c.DailyTotal) / 1000f).ToString("0.00")}T";
                lbl_2_entrance_all_team.Text = $"{statics2.Sum(c => c.TeamCount).ToString()} 斗, {(statics2.Sum(c => c.TeamTotal) / 1000f).ToString("0.00")}T";

                lbl_total_2.Text = $"{((item1.TeamTotal + item2.TeamTotal) / 1000f).ToString("0.00")}T";
            }
            #endregion

            var statics3 = Task.Run(() => recordRepository.DailyTotalStatistics(teamId.Value)).Result;

            #region 今日,本班发斗 总计
            if (statics3.Any())
            {
                var item1 = statics3.First(c => c.Id == 1);
                lbl_all_entrance_1_name.Text = item1.Name;
                lbl_all_entrance_1_daily.Text = $"{item1.DailyCount.ToString()} 斗, {(item1.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_all_entrance_1_team.Text = $"{item1.TeamCount.ToString()} 斗, {(item1.TeamTotal / 1000f).ToString("0.00")}T";

                var item2 = statics3.First(c => c.Id == 2);
                lbl_all_entrance_2_name.Text = item2.Name;
                lbl_all_entrance_2_daily.Text = $"{item2.DailyCount.ToString()} 斗, {(item2.DailyTotal / 1000f).ToString("0.00")}T";
                lbl_all_entrance_2_team.Text = $"{item2.TeamCount.ToString()} 斗, {(item2.TeamTotal / 1000f).ToString("0.00")}T";

                lbl_all_entrance_all_daily.Text = $"{statics3.Sum(c => c.DailyCount).ToString()} 斗, {(statics3.Sum(c => c.DailyTotal) / 1000f).ToString("0.00")}T";
                lbl_all_entrance_all_team.Text = $"{statics3.Sum(c => c.TeamCount).ToString()} 斗, {(statics3.Sum(c => c.TeamTotal) / 1000f).ToString("0.00")}T";
            }
            #endregion

        }
        public void BindChart()
        {
            // Points are cleared first so that each rebind redraws today's data instead of
            // appending to it.
            series1.Points.Clear();
            series2.Points.Clear();

            // currentTeam is dereferenced here without the null fallback that BindTable uses.
            var items1 = Task.Run(() => recordRepository.GetDailyRealTimeData(1, currentTeam.Id)).Result;
            foreach (var item in items1)
            {
                series1.Points.Add(new SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }
            var items2 = Task.Run(() => recordRepository.GetDailyRealTimeData(2, currentTeam.Id)).Result;
            foreach (var item in items2)
            {
                series2.Points.Add(new SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }

            isBindChart = true;
        }

        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isThreadRun is cleared only when the parent MDI form closes. A user close is
            // cancelled, so the form stays open and keeps polling.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                isThreadRun = false;
            }
            else if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void RealTimeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            isThreadRun = false;
        }

        private void panelControl10_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts it a quarter of the way down the panel.
            lbl_devcieName_1.Location = new System.Drawing.Point(Convert.ToInt32(panelControl10.Width - lbl_devcieName_1.Width) / 2, Convert.ToInt32(panelControl10.Height - lbl_devcieName_1.Height) / 4);
        }

        private void panelControl12_Resize(object sender, EventArgs e)
        {
            lbl_devcieName_2.Location = new System.Drawing.Point(Convert.ToInt32(panelControl12.Width - lbl_devcieName_2.Width) / 2, Convert.ToInt32(panelControl12.Height - lbl_devcieName_2.Height) / 4);
        }

        /// <summary>
        /// Picks one load's weight from the sampled readings. Readings newer than frontTimes ms
        /// before the last sample are dropped, then the latest effectCount remaining are kept. The
        /// highest and lowest are cut and the rest averaged. Example: effectCount 5, weights
        /// 100,102,103,104,150 gives (102+103+104)/3 = 103. Samples are cleared even when too few
        /// qualify, so a short load records nothing.
        /// </summary>
        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            if (dataPick.Weights.Any())
            {
                var lastDataTime = dataPick.Weights.Last().Time;
                // Reverse works in place on the list, so Take below picks the newest qualifying
                // samples and the later Take(40) also reads newest first.
                dataPick.Weights.Reverse();
                // effectArray is deferred and is re-run by Count, OrderBy and the JSON call. This
                // stays consistent only because Weights is not changed until line 170.
                var effectArray = dataPick.Weights
                                        .Where(c => c.Time < lastDataTime.AddMilliseconds(-frontTimes))
                                        .Take(effectCount);

                // With fewer than effectCount samples the load is skipped. effectCount must be at
                // least 3, or Take(effectCount - 2) leaves nothing and Average throws on the empty
                // sequence.
                if (effectArray.Count() == effectCount)
                {
                    // The cast truncates toward zero, so an average of 103.7 is stored as 103.
                    var value = (int)effectArray
                                    .OrderBy(c => c.Weight)
                                    .Skip(1)
                                    .Take(effectCount - 2)
                                    .Average(c => c.Weight);
                    var effectStr = effectArray.ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    var recordStr = dataPick.Weights.Take(40).ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    weightData.Records.Add(new WeightDataItem()
                    {
                        Time = DateTime.Now,
                        EffectWeight = effectStr,
                        RecordWeight = recordStr,
                        Weight = value,
                    });
                }
                // A new list replaces the old one, so the next load starts from no samples.
                dataPick.Weights = new List<WeightDto>();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
