/*
 * Fills a weighing dashboard's labels and two chart series from a record repository, keeps device
 * name labels placed inside their panels, and turns a window of sensor readings into one recorded
 * load weight. BindTable and BindChart run each repository query through Task.Run, block on its
 * Result, and then write the rows onto the controls. BindChart sets isBindChart when both series
 * are filled. The closing handlers clear isThreadRun. Measure reads the Weights list of the
 * DataPickDto it is given, adds at most one item to weightData.Records, and then replaces that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using ELTATIX.Code;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ELTATIX.Dto;
using ELTATIX.Model;
using HslCommunication;
using Newtonsoft.Json;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {

        public void BindTable(int? teamId)
        {
            // A null teamId falls back to the current team's Id, or to 0 when there is no current
            // team.
            if (teamId == null)
                teamId = this.currentTeam?.Id ?? 0;

            // Reading Result blocks the calling thread until the query ends, and a failing query
            // surfaces as an AggregateException. The rows fill the lbl_1 labels.
            var dailyData1 = Task.Run(() => this.recordRepository.DailyStatistics(teamId.Value, 1)).Result;

            // The block runs only when rows came back. It then needs rows with Id 1, 2 and 3, or
            // First throws InvalidOperationException.
            if (dailyData1.Any())
            {
                DailyStatisticDto li1 = dailyData1.First(c => c.Id == 1);
                this.lbl_1_entrance_1_name.Text = li1.Name;
                // The count and the weight are joined with " 斗, ". The weight is divided by 1000
                // and shown with two decimals, so a DailyTotal of 12340 shows as "12.34T".
                this.lbl_1_entrance_1_daily.Text = li1.DailyCount.ToString() + " 斗, " + (li1.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_1_entrance_1_team.Text = li1.TeamCount.ToString() + " 斗, " + (li1.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li2 = dailyData1.First(c => c.Id == 2);
                this.lbl_1_entrance_2_name.Text = li2.Name;
                this.lbl_1_entrance_2_daily.Text = li2.DailyCount.ToString() + " 斗, " + (li2.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_1_entrance_2_team.Text = li2.TeamCount.ToString() + " 斗, " + (li2.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li3 = dailyData1.First(c => c.Id == 3);
                this.lbl_1_entrance_3_name.Text = li3.Name;
                this.lbl_1_entrance_3_daily.Text = li3.DailyCount.ToString() + " 斗, " + (li3.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_1_entrance_3_team.Text = li3.TeamCount.ToString() + " 斗, " + (li3.TeamTotal / 1000f).ToString("0.00") + "T";

                // These sums cover every returned row, not only Ids 1 to 3. If more rows come
                // back, these labels can exceed the three entrance labels added together.
                this.lbl_1_entrance_all_daily.Text = dailyData1.Sum(c => c.DailyCount).ToString() + " 斗, " + (dailyData1.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                this.lbl_1_entrance_all_team.Text = dailyData1.Sum(c => c.TeamCount).ToString() + " 斗, " + (dailyData1.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";

                // Unlike the line above, this total adds only the three entrances' shift totals.
                this.lbl_total_1.Text = ((li1.TeamTotal + li2.TeamTotal + li3.TeamTotal) / 1000f).ToString("0.00") + "T";

            }

            // The same steps with argument 2 fill the lbl_2 labels.
            var dailyData2 = Task.Run(() => this.recordRepository.DailyStatistics(teamId.Value, 2)).Result;
            if (dailyData2.Any())
            {
                DailyStatisticDto li1 = dailyData2.First(c => c.Id == 1);
                this.lbl_2_entrance_1_name.Text = li1.Name;
                this.lbl_2_entrance_1_daily.Text = li1.DailyCount.ToString() + " 斗, " + (li1.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_2_entrance_1_team.Text = li1.TeamCount.ToString() + " 斗, " + (li1.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li2 = dailyData2.First(c => c.Id == 2);
                this.lbl_2_entrance_2_name.Text = li2.Name;
                this.lbl_2_entrance_2_daily.Text = li2.DailyCount.ToString() + " 斗, " + (li2.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_2_entrance_2_team.Text = li2.TeamCount.ToString() + " 斗, " + (li2.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li3 = dailyData2.First(c => c.Id == 3);
                this.lbl_2_entrance_3_name.Text = li3.Name;
                this.lbl_2_entrance_3_daily.Text = li3.DailyCount.ToString() + " 斗, " + (li3.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_2_entrance_3_team.Text = li3.TeamCount.ToString() + " 斗, " + (li3.TeamTotal / 1000f).ToString("0.00") + "T";

                this.lbl_2_entrance_all_daily.Text = dailyData2.Sum(c => c.DailyCount).ToString() + " 斗, " + (dailyData2.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                this.lbl_2_entrance_all_team.Text = dailyData2.Sum(c => c.TeamCount).ToString() + " 斗, " + (dailyData2.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";

                this.lbl_total_2.Text = ((li1.TeamTotal + li2.TeamTotal + li3.TeamTotal) / 1000f).ToString("0.00") + "T";
            }

            // This query takes only the team, and its rows fill the lbl_all labels. No combined
            // lbl_total label is set from it.
            var dailyDataAll = Task.Run(() => this.recordRepository.DailyTotalStatistics(teamId.Value)).Result;
            if (dailyDataAll.Any())
            {
                DailyStatisticDto li1 = dailyDataAll.First(c => c.Id == 1);
                this.lbl_all_entrance_1_name.Text = li1.Name;
                this.lbl_all_entrance_1_daily.Text = li1.DailyCount.ToString() + " 斗, " + (li1.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_all_entrance_1_team.Text = li1.TeamCount.ToString() + " 斗, " + (li1.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li2 = dailyDataAll.First(c => c.Id == 2);
                this.lbl_all_entrance_2_name.Text = li2.Name;
                this.lbl_all_entrance_2_daily.Text = li2.DailyCount.ToString() + " 斗, " + (li2.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_all_entrance_2_team.Text = li2.TeamCount.ToString() + " 斗, " + (li2.TeamTotal / 1000f).ToString("0.00") + "T";

                DailyStatisticDto li3 = dailyDataAll.First(c => c.Id == 3);
                this.lbl_all_entrance_3_name.Text = li3.Name;
                this.lbl_all_entrance_3_daily.Text = li3.DailyCount.ToString() + " 斗, " + (li3.DailyTotal / 1000f).ToString("0.00") + "T";
                this.lbl_all_entrance_3_team.Text = li3.TeamCount.ToString() + " 斗, " + (li3.TeamTotal / 1000f).ToString("0.00") + "T";

                this.lbl_all_entrance_all_daily.Text = dailyDataAll.Sum(c => c.DailyCount).ToString() + " 斗, " + (dailyDataAll.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                this.lbl_all_entrance_all_team.Text = dailyDataAll.Sum(c => c.TeamCount).ToString() + " 斗, " + (dailyDataAll.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";
            }

        }

        public void BindChart()
        {
            // Clearing first makes each call replace the chart rather than append to it.
            this.series1.Points.Clear();
            this.series2.Points.Clear();

            // With no shift running the points of shift 0 are loaded, as BindTable does.
            var datas = Task.Run(() => this.recordRepository.GetDailyRealTimeData(1, this.currentTeam?.Id ?? 0)).Result;

            foreach (var data in datas)
            {
                this.series1.Points.Add(new SeriesPoint(data.Time, data.Weight.ToString("0.00")));
            }

            var datas2 = Task.Run(() => this.recordRepository.GetDailyRealTimeData(2, this.currentTeam?.Id ?? 0)).Result;

            foreach (var data in datas2)
            {
                this.series2.Points.Add(new SeriesPoint(data.Time, data.Weight.ToString("0.00")));
            }

            // The flag is set only after both series are filled. An exception in either query
            // leaves it unchanged.
            this.isBindChart = true;
        }

        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing because the MDI parent closes stops the loop flag.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                this.isThreadRun = false;
            }
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A close by the user is cancelled, so the form stays open and isThreadRun stays
                // set.
                e.Cancel = true;
            }
        }

        private void RealTimeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs for any close that was not cancelled. The Modbus server is closed too, so a
            // later live view can listen on its port again.
            this.isThreadRun = false;
            this.busTcpServer?.ServerClose();
        }

        private void panelControl10_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts it a quarter of the spare height down. With
            // a 400x200 panel and a 100x40 label, it lands at (150, 40). A label larger than the
            // panel gets negative coordinates.
            this.lbl_devcieName_1.Location = new Point((this.panelControl10.Width - this.lbl_devcieName_1.Width) / 2, (this.panelControl10.Height - this.lbl_devcieName_1.Height) / 4);
        }

        private void panelControl12_Resize(object sender, EventArgs e)
        {
            this.lbl_devcieName_2.Location = new Point((this.panelControl12.Width - this.lbl_devcieName_2.Width) / 2, (this.panelControl12.Height - this.lbl_devcieName_2.Height) / 4);
        }

        /// <param name="dataPick"></param>
        /// <param name="weightData"></param>
        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            // An empty Weights list leaves both arguments untouched.
            if (dataPick.Weights.Any())
            {
                //取最后一个记录的时间计算
                //结束时间
                DateTime lastDataTime = dataPick.Weights.Last().Time;

                //源数据排在最后的数据时间最早
                dataPick.Weights.Reverse();

                // The query is lazy and is evaluated again by Count, OrderBy and ToJsonString. It
                // keeps readings more than frontTimes milliseconds older than lastDataTime, taking
                // the first effectCount of them in reversed order.
                IEnumerable<WeightDto> effect = dataPick.Weights.Where(c => c.Time < (lastDataTime.AddMilliseconds(-frontTimes))).Take(effectCount);

                // With fewer matches than effectCount, no record is added, yet the readings are
                // still discarded below.
                if (effect.Count() == effectCount)
                {
                    // A trimmed mean drops the lowest and the highest reading, averages the rest
                    // and truncates to int. For 10, 12, 13, 14 and 40, it averages 12, 13 and 14
                    // to give 13. If effectCount is below 3, Average gets an empty sequence and
                    // throws.
                    var mean = (int)effect.OrderBy(c => c.Weight).Skip(1).Take(effectCount - 2).Average(c => c.Weight);

                    var effectJson = effect.ToJsonString(Formatting.Indented);
                    // Up to 40 readings of the reversed list are stored as the raw record beside
                    // the window that was used.
                    var allWeightJson = dataPick.Weights.Take(40).ToJsonString(Formatting.Indented);

                    weightData.Records.Add(new WeightDataItem()
                    {
                        Time = DateTime.Now,
                        EffectWeight = effectJson,
                        RecordWeight = allWeightJson,
                        Weight = mean
                    });
                }
                // The list is replaced whether or not a record was added, so each call starts from
                // an empty set of readings.
                dataPick.Weights = new List<WeightDto>();       
            }
        }
    }
}
