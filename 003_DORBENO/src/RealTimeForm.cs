/*
 * Refreshes an operator view of two weighing stations from the readings in viewDatas and mirrors
 * weights and totals onto a Modbus TCP device through busTcpClient. InitView updates every control
 * per station: name, net weight coloured by gross load against rated capacity, online and alarm
 * lamps, entrance indicators, and an overload line on each chart, then writes that station's
 * weights. On its first call InitView runs BindChart, which fills today's bar series once and sets
 * isBindChart. RefreshModbusServer writes the period totals, and BindTable fills the per-shift and
 * daily total labels. Every repository call is waited on with Task.Run(...).Result, so the calling
 * thread blocks until the query returns.
 */
using Bindp.UiUitls;
using DORBENO.Code;
using DORBENO.Dto;
using DORBENO.Localization;
using DORBENO.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Control = System.Windows.Forms.Control;

namespace DORBENO
{
    public partial class RealTimeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 初始化视图
        /// </summary>
        private void InitView()
        {
            // Both stations must be present, with DeviceId 1 and 2; with any other count nothing
            // is refreshed, Modbus writes included.
            if (viewDatas.Count != 2) return;

            // The chart series are loaded only once, on the first refresh that has both readings.
            if (!isBindChart)
            {
                BindChart(); //绑定柱状图
            }

            // #1
            var device1 = viewDatas.FirstOrDefault(c => c.DeviceId == 1); //获取设备
            // The station name is shown both in the header label and as the group caption.
            lbl_devcieName_1.Text = group_1.Text = device1.DeviceName; //设备名称
            var weight = device1.NetWeight + device1.TareWeight; //重量
            var y = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY;
            // The overload line sits at 95% of rated weight in tonnes, e.g. rated 20000 gives 19.
            // It is rebuilt only when no line with that value already exists, so a changed rating
            // moves it and repeated refreshes do not stack copies.
            if (!y.ConstantLines.Any(c => c.Value == device1.RatedWeight / 1000F * 0.95F))
            {
                y.ConstantLines.Clear();
                var constantLine = new DevExpress.XtraCharts.ConstantLine
                {
                    Color = System.Drawing.Color.Red,
                    AxisValue = device1.RatedWeight / 1000F * 0.95F
                };
                constantLine.Name = LocalizationHelper.GetString(L, "overload");
                constantLine.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                y.ConstantLines.Add(constantLine);
            }
            // The colour uses gross weight (net plus tare) against rated weight. With rated 20000:
            // 18000 is green, 19500 is yellow (at least 95% but below rated), and 20000 or more is
            // red.
            if (weight < device1.RatedWeight * 0.95)
                lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(0x7F, 0xD1, 0x3B); //绿色
            else if (weight < device1.RatedWeight && weight >= device1.RatedWeight * 0.95)
                lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(0xFE, 0xB8, 0x0A); //黄色
            else
                lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(0xEA, 0x15, 0x7A); //红色
            // Only net weight is shown, in tonnes to two decimals, e.g. 12340 shows "12.34", even
            // though the colour above is chosen from gross weight.
            lbl_netWeight_1.Text = (device1.NetWeight / 1000F).ToString("0.00");
            // The text and lamp are both swapped, so a station that comes back online returns to
            // the normal state.
            if (device1.IsOnline)
            {
                lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "normal");
                pic_isOnline_1.Image = Properties.Resources.green;
            }
            else
            {
                lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "abnormal");
                pic_isOnline_1.Image = Properties.Resources.red;
            }
            // Each flag only switches its lamp between green and gray.
            pic_lw_1.Image = device1.LW ? Properties.Resources.green : Properties.Resources.gray;
            pic_wd_1.Image = device1.WD ? Properties.Resources.green : Properties.Resources.gray;
            // BJ takes precedence over YJ: when it is set the lamp is red and the label reads
            // overload; otherwise the label reverts to the warning text and the lamp is yellow or
            // gray by YJ.
            if (device1.BJ)
            {
                pic_yj_1.Image = Properties.Resources.red;
                lbl_yj_1.Text = LocalizationHelper.GetString(L, "overload"); //超载
            }
            else
            {
                pic_yj_1.Image = device1.YJ ? Properties.Resources.yellow : Properties.Resources.gray;
                lbl_yj_1.Text = LocalizationHelper.GetString(L, "warning");
            }
            // Entrance indicators are only lit while XCR is set. DCR1 is tested before DCR2, so
            // entrance 1 wins if both are set; with neither set, both icons are disabled and the
            // label is cleared.
            if (device1.XCR)
            {
                if (device1.DCR1)
                {
                    pic_entrance_1_1.Enabled = true;
                    // Single throws unless entrances holds exactly one entry with that Id.
                    lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    pic_entrance_1_2.Enabled = false;
                }
                else if (device1.DCR2)
                {
                    pic_entrance_1_2.Enabled = true;
                    lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    pic_entrance_1_1.Enabled = false;
                }
                else
                {
                    pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = false;
                    lbl_entrance_1.Text = string.Empty;
                }
            }
            else
            {
                pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = false;
                lbl_entrance_1.Text = string.Empty;
            }
            // Station 1 uses the 1100 block: net at 1100, tare at 1104, and rated weight divided
            // by 10 at 1108 so it fits a ushort, e.g. 20000 is written as 2000.
            busTcpClient.Write("1100", device1.NetWeight);//#1净重
            busTcpClient.Write("1104", device1.TareWeight);//#1皮重
            busTcpClient.Write("1108", (ushort)(device1.RatedWeight / 10));//#1额定载重

            // #2
            var device2 = viewDatas.FirstOrDefault(c => c.DeviceId == 2); //获取设备
            // Station 2 repeats every step above with its own controls and chart, and writes to
            // the 1200 block instead.
            lbl_devcieName_2.Text = group_2.Text = device2.DeviceName; //设备名称
            weight = device2.NetWeight + device2.TareWeight; //重量
            var y2 = ((DevExpress.XtraCharts.XYDiagram)chartControl2.Diagram).AxisY;
            if (!y2.ConstantLines.Any(c => c.Value == device2.RatedWeight / 1000F * 0.95F))
            {
                y2.ConstantLines.Clear();
                var constantLine = new DevExpress.XtraCharts.ConstantLine
                {
                    Color = System.Drawing.Color.Red,
                    AxisValue = device2.RatedWeight / 1000F * 0.95F
                };
                constantLine.Name = LocalizationHelper.GetString(L, "overload");
                constantLine.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
                y2.ConstantLines.Add(constantLine);
            }
            if (weight < device2.RatedWeight * 0.95)
                lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(0x7F, 0xD1, 0x3B); //绿色
            else if (weight < device2.RatedWeight && weight >= device2.RatedWeight * 0.95)
                lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(0xFE, 0xB8, 0x0A); //黄色
            else
                lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(0xEA, 0x15, 0x7A); //红色
            lbl_netWeight_2.Text = (device2.NetWeight / 1000F).ToString("0.00");
            if (device2.IsOnline)
            {
                lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "normal");
                pic_isOnline_2.Image = Properties.Resources.green;
            }
            else
            {
                lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "abnormal");
                pic_isOnline_2.Image = Properties.Resources.red;
            }
            pic_lw_2.Image = device2.LW ? Properties.Resources.green : Properties.Resources.gray;
            pic_wd_2.Image = device2.WD ? Properties.Resources.green : Properties.Resources.gray;
            if (device2.BJ)
            {
                pic_yj_2.Image = Properties.Resources.red;
                lbl_yj_2.Text = LocalizationHelper.GetString(L, "overload"); //超载
            }
            else
            {
                pic_yj_2.Image = device2.YJ ? Properties.Resources.yellow : Properties.Resources.gray;
                lbl_yj_2.Text = LocalizationHelper.GetString(L, "warning");
            }
            if (device2.XCR)
            {
                // The order of the Enabled assignments differs from station 1, but the resulting
                // state is the same.
                if (device2.DCR1)
                {
                    pic_entrance_2_1.Enabled = true;
                    pic_entrance_2_2.Enabled = false;
                    lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                }
                else if (device2.DCR2)
                {
                    pic_entrance_2_2.Enabled = true;
                    pic_entrance_2_1.Enabled = false;
                    lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                }
                else
                {
                    pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = false;
                    lbl_entrance_2.Text = string.Empty;
                }
            }
            else
            {
                pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = false;
                lbl_entrance_2.Text = string.Empty;
            }
            busTcpClient.Write("1200", device2.NetWeight);//#2净重
            busTcpClient.Write("1204", device2.TareWeight);//#2皮重
            busTcpClient.Write("1208", (ushort)(device2.RatedWeight / 10));//#2额定载重
        }

        /// <summary>
        /// 刷新modbus服务端数据
        /// </summary>
        private void RefreshModbusServer()
        {
            // Blocks until TotalStatistics returns; a failing query surfaces here as an
            // AggregateException from Result. The four totals go to 1000, 1004, 1008 and 1012.
            var c = Task.Run(() => recordRepository.TotalStatistics()).Result;
            busTcpClient.Write("1000", c.Daily);//日合计重量
            busTcpClient.Write("1004", c.Weekly);//周合计重量
            busTcpClient.Write("1008", c.Monthly);//月合计重量
            busTcpClient.Write("1012", c.AnnualTotal);//年合计重量
        }

        /// <summary>
        /// 绑定累计视图
        /// </summary>
        private void BindTable(int teamId)
        {
            // The first query covers station 1, the second station 2, and the third both stations
            // combined, all for the given teamId. Rows are read by position, so a non-empty result
            // is expected to hold at least two rows in entrance order. An empty result leaves that
            // block's labels showing their previous values.
            var data = Task.Run(() => recordRepository.DailyStatistics(teamId, 1)).Result;
            if (data.Any())
            {
                lbl_1_entrance_1_name.Text = data[0].Name;
                lbl_1_entrance_1_daily.Text = (data[0].DailyTotal / 1000F).ToString("0.00");
                lbl_1_entrance_1_team.Text = (data[0].TeamTotal / 1000F).ToString("0.00");
                lbl_1_entrance_2_name.Text = data[1].Name;
                lbl_1_entrance_2_daily.Text = (data[1].DailyTotal / 1000F).ToString("0.00");
                lbl_1_entrance_2_team.Text = (data[1].TeamTotal / 1000F).ToString("0.00");
                // The combined labels sum every row, while lbl_total_1 below adds only the first
                // two rows. For example, TeamTotal values of 4500 and 3200 give "7.70".
                lbl_1_entrance_all_daily.Text = (data.Sum(c => c.DailyTotal) / 1000F).ToString("0.00");
                lbl_1_entrance_all_team.Text = (data.Sum(c => c.TeamTotal) / 1000F).ToString("0.00");

                lbl_total_1.Text = ((data[0].TeamTotal + data[1].TeamTotal) / 1000F).ToString("0.00");
            }

            data = Task.Run(() => recordRepository.DailyStatistics(teamId, 2)).Result;
            if (data.Any())
            {
                lbl_2_entrance_1_name.Text = data[0].Name;
                lbl_2_entrance_1_daily.Text = (data[0].DailyTotal / 1000F).ToString("0.00");
                lbl_2_entrance_1_team.Text = (data[0].TeamTotal / 1000F).ToString("0.00");
                lbl_2_entrance_2_name.Text = data[1].Name;
                lbl_2_entrance_2_daily.Text = (data[1].DailyTotal / 1000F).ToString("0.00");
                lbl_2_entrance_2_team.Text = (data[1].TeamTotal / 1000F).ToString("0.00");
                lbl_2_entrance_all_daily.Text = (data.Sum(c => c.DailyTotal) / 1000F).ToString("0.00");
                lbl_2_entrance_all_team.Text = (data.Sum(c => c.TeamTotal) / 1000F).ToString("0.00");

                lbl_total_2.Text = ((data[0].TeamTotal + data[1].TeamTotal) / 1000F).ToString("0.00");
            }

            // The combined block fills only the name, daily and team labels, with no separate
            // total label.
            data = Task.Run(() => recordRepository.DailyTotalStatistics(teamId)).Result;
            if (data.Any())
            {
                lbl_all_entrance_1_name.Text = data[0].Name;
                lbl_all_entrance_1_daily.Text = (data[0].DailyTotal / 1000F).ToString("0.00");
                lbl_all_entrance_1_team.Text = (data[0].TeamTotal / 1000F).ToString("0.00");
                lbl_all_entrance_2_name.Text = data[1].Name;
                lbl_all_entrance_2_daily.Text = (data[1].DailyTotal / 1000F).ToString("0.00");
                lbl_all_entrance_2_team.Text = (data[1].TeamTotal / 1000F).ToString("0.00");
                lbl_all_entrance_all_daily.Text = (data.Sum(c => c.DailyTotal) / 1000F).ToString("0.00");
                lbl_all_entrance_all_team.Text = (data.Sum(c => c.TeamTotal) / 1000F).ToString("0.00");
            }
        }

        /// <summary>
        /// 绑定图表
        /// </summary>
        private void BindChart()
        {
            // The flag is set before any loading, so InitView never calls this method a second
            // time. The first series of each chart is kept in a field.
            isBindChart = true;
            series1 = chartControl1.Series[0];
            series2 = chartControl2.Series[0];

            var data = viewDatas.FirstOrDefault(c => c.DeviceId == 1);
            // History is loaded only for a station that has a current reading. Each point pairs
            // item.Time with the weight formatted to two decimals.
            if (data != null)
            {
                var data2 = Task.Run(() => recordRepository.GetDailyRealTimeData(1)).Result;
                foreach (var item in data2)
                {
                    series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint(item.Time, item.Weight.ToString("0.00")));
                }
            }

            data = viewDatas.FirstOrDefault(c => c.DeviceId == 2);
            if (data != null)
            {
                var data2 = Task.Run(() => recordRepository.GetDailyRealTimeData(2)).Result;
                foreach (var item in data2)
                {
                    series2.Points.Add(new DevExpress.XtraCharts.SeriesPoint(item.Time, item.Weight.ToString("0.00")));
                }
            }
        }

        private void RealTimeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // When the MDI parent closes, isThreadRun is cleared and the close proceeds. A user
            // close is cancelled so the form stays open, and any other close reason passes through
            // unchanged.
            if (e.CloseReason == System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                isThreadRun = false;
            }
            else if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void RealTimeForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // isThreadRun is cleared again here, so every close that completes leaves the flag
            // false.
            isThreadRun = false;
        }

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, never from a
            // finalizer; the base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
