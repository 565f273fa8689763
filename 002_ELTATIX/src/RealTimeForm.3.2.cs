using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Model;
using HslCommunication;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {
        public void BindTable(int? teamId)
        {
            // Without a team argument, the current team is used, or 0 if there is none.
            teamId = teamId ?? currentTeam?.Id ?? 0;

            // Blocks the calling thread until the query finishes.
            var threeHopperList = Task.Run(() => recordRepository.DailyStatistics(teamId.Value, 1)).Result;
            if (threeHopperList.Any())
            {
                // First throws if the result lacks any of Ids 1, 2 or 3, so a non-empty result
                // must contain all three.
                var tempItem1 = threeHopperList.First(c => c.Id == 1);
                lbl_1_entrance_1_name.Text = tempItem1.Name;
                // A total of 12345 shows as "12.35T".
                lbl_1_entrance_1_daily.Text = tempItem1.DailyCount.ToString() + " 斗, " + (tempItem1.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_1_team.Text = tempItem1.TeamCount.ToString() + " 斗, " + (tempItem1.TeamTotal / 1000f).ToString("0.00") + "T";

                var tempItem2 = threeHopperList.First(c => c.Id == 2);
                lbl_1_entrance_2_name.Text = tempItem2.Name;
                lbl_1_entrance_2_daily.Text = tempItem2.DailyCount.ToString() + " 斗, " + (tempItem2.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_2_team.Text = tempItem2.TeamCount.ToString() + " 斗, " + (tempItem2.TeamTotal / 1000f).ToString("0.00") + "T";

                var tempItem3 = threeHopperList.First(c => c.Id == 3);
                lbl_1_entrance_3_name.Text = tempItem3.Name;
                lbl_1_entrance_3_daily.Text = tempItem3.DailyCount.ToString() + " 斗, " + (tempItem3.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_3_team.Text = tempItem3.TeamCount.ToString() + " 斗, " + (tempItem3.TeamTotal / 1000f).ToString("0.00") + "T";

                lbl_1_entrance_all_daily.Text = threeHopperList.Sum(c => c.DailyCount).ToString() + " 斗, " + (threeHopperList.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_all_team.Text = threeHopperList.Sum(c => c.TeamCount).ToString() + " 斗, " + (threeHopperList.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";

                // Only Ids 1 to 3 are summed here, while the line above sums every row returned.
                lbl_total_1.Text = ((tempItem1.TeamTotal + tempItem2.TeamTotal + tempItem3.TeamTotal) / 1000f).ToString("0.00") + "T";

            }



            var bulkList = Task.Run(() => recordRepository.DailyStatistics(teamId.Value, 2)).Result;
            if (bulkList.Any())
            {
                var tempItem1 = bulkList.First(c => c.Id == 1);
                lbl_2_entrance_1_name.Text = tempItem1.Name;
                lbl_2_entrance_1_daily.Text = tempItem1.DailyCount.ToString() + " 斗, " + (tempItem1.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_2_entrance_1_team.Text = tempItem1.TeamCount.ToString() + " 斗, " + (tempItem1.TeamTotal / 1000f).ToString("0.00") + "T";

                var tempItem2 = bulkList.First(c => c.Id == 2);
                lbl_2_entrance_2_name.Text = tempItem2.Name;
                lbl_2_entrance_2_daily.Text = tempItem2.DailyCount.ToString() + " 斗, " + (tempItem2.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_2_entrance_2_team.Text = tempItem2.TeamCount.ToString() + " 斗, " + (tempItem2.TeamTotal / 1000f).ToString("0.00") + "T";

                var tempItem3 = bulkList.First(c => c.Id == 3);
                lbl_2_entrance_3_name.Text = tempItem3.Name;
                lbl_2_entrance_3_daily.Text = tempItem3.DailyCount.ToString() + " 斗, " + (tempItem3.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_2_entrance_3_team.Text = tempItem3.TeamCount.ToString() + " 斗, " + (tempItem3.TeamTotal / 1000f).ToString("0.00") + "T";

                lbl_2_entrance_all_daily.Text = bulkList.Sum(c => c.DailyCount).ToString() + " 斗, " + (bulkList.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                lbl_2_entrance_all_team.Text = bulkList.Sum(c => c.TeamCount).ToString() + " 斗, " + (bulkList.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";

                lbl_total_2.Text = ((tempItem1.TeamTotal + tempItem2.TeamTotal + tempItem3.TeamTotal) / 1000f).ToString("0.00") + "T";
            }

            var allList = Task.Run(() => recordRepository.DailyTotalStatistics(teamId.Value)).Result;
            if (allList.Any())
            {
                var tempItem1 = allList.First(c => c.Id == 1);
                lbl_all_entrance_1_name.Text = tempItem1.Name;
                lbl_all_entrance_1_daily.Text = tempItem1.DailyCount.ToString() + " 斗, " + (tempItem1.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_1_team.Text = tempItem1.TeamCount.ToString() + " 斗, " + (tempItem1.TeamTotal / 1000f).ToString("0.00") + "T";

                var tempItem2 = allList.First(c => c.Id == 2);
                lbl_all_entrance_2_name.Text = tempItem2.Name;
                lbl_all_entrance_2_daily.Text = tempItem2.DailyCount.ToString() + " 斗, " + (tempItem2.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_2_team.Text = tempItem2.TeamCount.ToString() + " 斗, " + (tempItem2.TeamTotal / 1000f).ToString("0.00") + "T";


                var tempItem3 = allList.First(c => c.Id == 3);
                lbl_all_entrance_3_name.Text = tempItem3.Name;
                lbl_all_entrance_3_daily.Text = tempItem3.DailyCount.ToString() + " 斗, " + (tempItem3.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_3_team.Text = tempItem3.TeamCount.ToString() + " 斗, " + (tempItem3.TeamTotal / 1000f).ToString("0.00") + "T";


                lbl_all_entrance_all_daily.Text = allList.Sum(c => c.DailyCount).ToString() + " 斗, " + (allList.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_all_team.Text = allList.Sum(c => c.TeamCount).ToString() + " 斗, " + (allList.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";
            }
        }
        public void BindChart()
        {
            series1.Points.Clear();
            series2.Points.Clear();
            // Unlike BindTable, there is no fallback, so currentTeam must be set before this is
            // called.
            var point1 = Task.Run(() => recordRepository.GetDailyRealTimeData(1, currentTeam.Id)).Result;
            foreach (var item in point1)
            {
                // The value is added as a text with two decimals, not as a number.
                series1.Points.Add(new SeriesPoint(item.Time, new object[] { item.Weight.ToString("0.00") }));
            }
            var point2 = Task.Run(() => recordRepository.GetDailyRealTimeData(2, currentTeam.Id)).Result;
            foreach (var item in point2)
            {
                series2.Points.Add(new SeriesPoint(item.Time, new object[] { item.Weight.ToString("0.00") }));
            }
            // Set only after both series are filled.
            isBindChart = true;
        }
        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the MDI parent closes, the worker loop is told to stop and the close goes
            // ahead.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                isThreadRun = false;
                return;
            }
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close is cancelled, so the form stays open.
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
            lbl_devcieName_1.Location = new Point(Convert.ToInt32(panelControl10.Width - lbl_devcieName_1.Width) / 2,
                Convert.ToInt32(panelControl10.Height - lbl_devcieName_1.Height) / 4);
        }

        private void panelControl12_Resize(object sender, EventArgs e)
        {
            lbl_devcieName_2.Location = new Point(Convert.ToInt32(panelControl12.Width - lbl_devcieName_2.Width) / 2,
                Convert.ToInt32(panelControl12.Height - lbl_devcieName_2.Height) / 4);
        }

        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            if (dataPick.Weights.Any())
            {
                DateTime lastDataTime = dataPick.Weights.Last().Time;
                DateTime firstDataTime = dataPick.Weights.First().Time;
                dataPick.Weights.Reverse();
                //获取所有可用数据
                var result = dataPick.Weights.Where(c => c.Time < lastDataTime
                .AddMilliseconds(-frontTimes)).Take(effectCount);
                // Only a full window is averaged. A short window records nothing, but the buffer
                // is still cleared below, so those samples are dropped.
                if (result.Count() == effectCount)
                {
                    //排序
                    var sortList = result.OrderBy(c => c.Weight);
                    //去掉首尾获取个数
                    var effectdWeights = sortList.Skip(1).Take(effectCount - 2);
                    //计算平均值
                    int result2 = (int)effectdWeights.Average(c => c.Weight);
                    // result is a deferred query, so it is evaluated again here over the same
                    // reversed list and serializes the same window that was averaged.
                    string effectWeight = HslCommunication.HslExtension.ToJsonString(result, Formatting.Indented);
                    // Keeps up to the 40 newest raw samples, including those inside the excluded
                    // tail.
                    string recordWeight = HslCommunication.HslExtension.ToJsonString(dataPick.Weights.Take(40), Formatting.Indented);
                    //添加数据
                    weightData.Records.Add(new WeightDataItem()
                    {
                        Time = DateTime.Now,
                        EffectWeight = effectWeight,
                        RecordWeight = recordWeight,
                        Weight = result2,
                    });
                }
                // Each call starts from an empty buffer, whether or not a record was added.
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
