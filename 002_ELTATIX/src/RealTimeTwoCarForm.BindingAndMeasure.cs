/*
 * Fills a live view for two devices, each with two entrances, with per-device, per-entrance and
 * combined bucket counts and tonnage for the day and the shift, and charts the day's weights for
 * each device. BindTable and BindChart run their repository queries on the thread pool but block on
 * Result, so labels and series are set on the calling thread. Measure turns a batch of scale
 * readings into one weight record and then empties the batch. The closing handlers keep the form
 * open against a user close and clear isThreadRun when the MDI parent or the form itself closes.
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Model;
using HslCommunication;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each block expects statistics rows with Id 1 and 2; First throws
        /// InvalidOperationException if either is absent, while an empty list leaves that block's
        /// labels unchanged. Totals are divided by 1000 as floats and shown with two decimals, so a
        /// total of 2500 appears as "2.50T".
        /// </summary>
        public void BindTable(int? teamId)
        {
            if (!teamId.HasValue)
            {
                // A null teamId falls back to the current team, or to 0 when no team is set.
                teamId = currentTeam?.Id ?? 0;
            }
            //设备1总计
            List<DailyStatisticDto> list1 = Task.Run(() => recordRepository.DailyStatistics((int)teamId,1)).Result;
            if (list1.Any())
            {
                // The device-1 group's labels all read from list1, which is fetched with
                // device argument 1.
                var data = list1.First(c => c.Id == 1);

                lbl_1_entrance_1_name.Text = data.Name;
                lbl_1_entrance_1_daily.Text = data.DailyCount.ToString() + " 斗, " + ((float)data.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_1_entrance_1_team.Text = data.TeamCount.ToString() + " 斗, " + ((float)data.TeamTotal / 1000).ToString("0.00") + "T";

                var data1 = list1.First(c => c.Id == 2);
                lbl_1_entrance_2_name.Text = data1.Name;
                lbl_1_entrance_2_daily.Text = data1.DailyCount.ToString() + " 斗, " + ((float)data1.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_1_entrance_2_team.Text = data1.TeamCount.ToString() + " 斗, " + ((float)data1.TeamTotal / 1000).ToString("0.00") + "T";
                // These totals add every row in the list, not only the rows with Id 1 and 2.
                lbl_1_entrance_all_daily.Text = list1.Sum(c => c.DailyCount).ToString() + " 斗, " + ((float)list1.Sum(c => c.DailyTotal) / 1000).ToString("0.00") + "T";
                lbl_1_entrance_all_team.Text = list1.Sum(c => c.TeamCount).ToString() + " 斗, " + ((float)list1.Sum(c => c.TeamTotal) / 1000).ToString("0.00") + "T";
                // This sum uses only the two entrance rows' shift totals, so it can differ from
                // lbl_1_entrance_all_team when the list has other rows.
                lbl_total_1.Text = (((float)data.TeamTotal + data1.TeamTotal) / 1000).ToString("0.00") + "T";
            }
            //设备2总计
            List<DailyStatisticDto> list2 = Task.Run(() => recordRepository.DailyStatistics((int)teamId,2)).Result;
            if (list2.Any())
            {
                var data = list2.First(c => c.Id == 1);
                lbl_2_entrance_1_name.Text = data.Name;
                lbl_2_entrance_1_daily.Text = data.DailyCount.ToString() + " 斗, " + ((float)data.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_2_entrance_1_team.Text = data.TeamCount.ToString() + " 斗, " + ((float)data.TeamTotal / 1000).ToString("0.00") + "T";

                var data1 = list2.First(c => c.Id == 2);
                lbl_2_entrance_2_name.Text = data1.Name;
                lbl_2_entrance_2_daily.Text = data1.DailyCount.ToString() + " 斗, " + ((float)data1.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_2_entrance_2_team.Text = data1.TeamCount.ToString() + " 斗, " + ((float)data1.TeamTotal / 1000).ToString("0.00") + "T";
                lbl_2_entrance_all_daily.Text = list2.Sum(c => c.DailyCount).ToString() + " 斗, " + ((float)list2.Sum(c => c.DailyTotal) / 1000).ToString("0.00") + "T";
                lbl_2_entrance_all_team.Text = list2.Sum(c => c.TeamCount).ToString() + " 斗, " + ((float)list2.Sum(c => c.TeamTotal) / 1000).ToString("0.00") + "T";
                lbl_total_2.Text = (((float)data.TeamTotal + data1.TeamTotal) / 1000).ToString("0.00") + "T";
            }
            //全部总计
            List<DailyStatisticDto> list3 = Task.Run(() => recordRepository.DailyTotalStatistics((int)teamId)).Result;
            if (list3.Any())
            {
                var data = list3.First(c => c.Id == 1);

                lbl_all_entrance_1_name.Text = data.Name;
                lbl_all_entrance_1_daily.Text = data.DailyCount.ToString() + " 斗, " + ((float)data.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_all_entrance_1_team.Text = data.TeamCount.ToString() + " 斗, " + ((float)data.TeamTotal / 1000).ToString("0.00") + "T";

                var data1 = list3.First(c => c.Id == 2);
                lbl_all_entrance_2_name.Text = data1.Name;
                lbl_all_entrance_2_daily.Text = data1.DailyCount.ToString() + " 斗, " + ((float)data1.DailyTotal / 1000).ToString("0.00") + "T";
                lbl_all_entrance_2_team.Text = data1.TeamCount.ToString() + " 斗, " + ((float)data1.TeamTotal / 1000).ToString("0.00") + "T";
                lbl_all_entrance_all_daily.Text = list3.Sum(c => c.DailyCount).ToString() + " 斗, " + ((float)list3.Sum(c => c.DailyTotal) / 1000).ToString("0.00") + "T";
                lbl_all_entrance_all_team.Text = list3.Sum(c => c.TeamCount).ToString() + " 斗, " + ((float)list3.Sum(c => c.TeamTotal) / 1000).ToString("0.00") + "T";
            }
        }

        /// <summary>
        /// Both series are cleared first so that rebinding replaces the points instead of appending
        /// to them.
        /// </summary>
        public void BindChart()
        {
            series1.Points.Clear();
            series2.Points.Clear();



            var list = Task.Run(() => recordRepository.GetDailyRealTimeData(1, currentTeam?.Id ?? 0)).Result;
            foreach (var item in list)
            {
                // The weight is passed as a string formatted to two decimals, not as a number.
                series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }

            var list2 = Task.Run(() => recordRepository.GetDailyRealTimeData(2, currentTeam?.Id ?? 0)).Result;
            foreach (var item in list2)
            {
                series2.Points.Add(new DevExpress.XtraCharts.SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }
            // Set only after both series have been filled.
            isBindChart = true;
        }

        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an MDI parent close clears isThreadRun here; every other close reason, apart
            // from a user close, passes through untouched.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                isThreadRun = false;
            }
            else if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling a user close keeps the form alive, so the window cannot be closed
                // directly.
                e.Cancel = true;
            }
        }

        private void RealTimeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Modbus server is closed too, so a later live view can listen on its port again.
            isThreadRun = false;
            busTcpServer?.ServerClose();
        }

        private void panelControl10_Resize(object sender, EventArgs e)
        {
            // Centers the label horizontally and sets its top at one quarter of the free vertical
            // space.
            lbl_devcieName_1.Location = new Point((panelControl10.Width - lbl_devcieName_1.Width) / 2, (panelControl10.Height - lbl_devcieName_1.Height) / 4);
        }

        private void panelControl12_Resize(object sender, EventArgs e)
        {
            lbl_devcieName_2.Location = new Point((panelControl12.Width - lbl_devcieName_2.Width) / 2, (panelControl12.Height - lbl_devcieName_2.Height) / 4);
        }

        /// <summary>
        /// List.Reverse works in place, so the readings are newest first before filtering. Only
        /// readings older than the last reading by more than frontTimes milliseconds are used, and
        /// the newest effectCount of those are taken. The batch is cleared even when too few
        /// readings qualify, so a short batch yields no record.
        /// </summary>
        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            if (dataPick.Weights.Any())
            {
                var lastDataTime = dataPick.Weights.Last().Time;

                dataPick.Weights.Reverse();
                var effectData = dataPick.Weights.Where(c => c.Time < lastDataTime.AddMilliseconds(-frontTimes)).Take(effectCount);
                if (effectData.Count() == effectCount)
                {
                    // Sorting, skipping one and taking effectCount-2 drops the lowest and the
                    // highest reading. With effectCount 5 and weights 10, 12, 11, 50, 9, the kept
                    // values are 10, 11, 12, giving 11. The int cast truncates the average, and
                    // Average throws on an empty sequence, so effectCount must be at least 3.
                    int mean = (int)effectData.OrderBy(c=>c.Weight).Skip(1).Take(effectCount-2).Average(c => c.Weight);
                    var effectJson = effectData.ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    // After the reverse, these are the newest 40 readings of the batch.
                    var recordJson = dataPick.Weights.Take(40).ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    weightData.Records.Add(new WeightDataItem()
                    {
                        Time = DateTime.Now,
                        EffectWeight = effectJson,
                        RecordWeight = recordJson,
                        Weight = mean
                    });
                }
                dataPick.Weights = new List<WeightDto>();
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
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
