using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using HslCommunication.ModBus;
using DevExpress.XtraCharts;
using ELTATIX.Model;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Code;
using System.Speech.Synthesis;
using System.Media;
using System.Drawing;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : DevExpress.XtraEditors.XtraForm
    {
        #region 采集
        /// <summary>
        /// 读取设备数据
        /// </summary>
        /// <param name="deviceId"></param>
        private void ReadValueDataAsync(int deviceId)
        {
            int weight = 0;
            // Single throws unless exactly one client has this id as its connection string.
            var client = busTcpClients.Single(c => c.ConnectionId == deviceId.ToString());
            bool exists = true;
            deviceId = int.Parse(client.ConnectionId);
            var viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null)
            {
                viewData = new ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                exists = false;
            }
            viewData.DeviceName = devices.Single(c => c.Id == deviceId).Name;
            var dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
            if (dataPick == null)
            {
                dataPick = new DataPickDto { DeviceId = deviceId, Weights = new List<WeightDto>() };
                dataPicks.Add(dataPick);
            }
            // Seven registers give the 14 bytes split below: state 0-1, entrance 2-3, net 4-7,
            // tare 8-11 and rated 12-13.
            var result = client.Read("x=4;0000", 7);
            if (result.IsSuccess)
            {
                viewData.IsOnline = true;
                //状态位
                var stateBytes = result.Content.Skip(0).Take(2).ToArray();
                // Bit 0 of the word ends up at index 0 after the reverse. PadLeft keeps indexes 0
                // to 7 valid when few bits are set; index 5 would be out of range without it.
                bool[] states = Convert.ToString(reverseWord.TransInt16(stateBytes, 0), 2).PadLeft(8, '0')
                    .ToCharArray().Select(c => c == '1').Reverse().ToArray();
                viewData.YJ = states[0];
                viewData.BJ = states[1];
                viewData.LW = states[4];
                viewData.WD = states[5];
                //落料口
                var entranceBytes = result.Content.Skip(2).Take(2).ToArray();
                // The same bit order is used as for the state word: index 0 is E1, index 1 is E2
                // and index 2 is OP.
                bool[] entranceStates = Convert.ToString(reverseWord.TransInt16(entranceBytes, 0), 2).PadLeft(8, '0')
                    .Select(c => c == '1').Reverse().ToArray();
                viewData.E1 = entranceStates[0];
                viewData.E2 = entranceStates[1];
                viewData.OP = entranceStates[2];
                var netBytes = result.Content.Skip(4).Take(4).ToArray();
                viewData.NetWeight = reverseWord.TransInt32(netBytes, 0);
                var tareBytes = result.Content.Skip(8).Take(4).ToArray();
                viewData.TareWeight = reverseWord.TransInt32(tareBytes, 0);
                var ratedBytes = result.Content.Skip(12).Take(2).ToArray();
                // The raw rated value is multiplied by 10 and kept in a ushort, so any product
                // above 65535 wraps around.
                viewData.RatedWeight = (ushort)(reverseWord.TransUInt16(ratedBytes, 0) * 10);

                var weightData = WeightDatas.Single(c => c.DeviceId == deviceId);
                dataPick.Weights.Add(new WeightDto { Weight = viewData.NetWeight, Time = DateTime.Now });
                // The trend buffer keeps the latest 100 samples. The oldest is removed once a new
                // one takes the count past 100.
                if (dataPick.Weights.Count > 100)
                {
                    dataPick.Weights.RemoveAt(0);
                }
                if (viewData.E1 || viewData.E2)
                {
                    // When both E1 and E2 are set, entrance 1 wins.
                    int entranceId = viewData.E1 ? 1 : 2;
                    // The entry sound plays once per visit. EntranceId stays set until the vehicle
                    // leaves, so it does not repeat while the vehicle stays.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() => playerIn.PlaySync());
                        weightData.EntranceId = entranceId;
                    }
                    dataPick.EntranceId = entranceId;
                    // OpenState still holds the previous poll's OP value here, so Measure runs
                    // only on the poll where the port turns open, not on every poll while it stays
                    // open.
                    if (viewData.OP && !weightData.OpenState)
                    {
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    // The exit sound plays only if an entry was seen, and clearing the id lets the
                    // next arrival sound again.
                    if (weightData.EntranceId != 0)
                    {
                        Task.Run(() => playerOut.PlaySync());
                        weightData.EntranceId = 0;
                    }
                    // This branch runs when neither entrance is active. It makes one more Measure
                    // call before the load is worked out.
                    if (weightData.Records.Any())
                    {
                        Measure(dataPick, weightData);
                        var first = weightData.Records.First();
                        var last = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        // Load is the first recorded weight minus the last one; with a single
                        // record it is the first weight itself. Example: first 12000, last 3000
                        // gives 9000, spoken as 9 and charted as "9.00".
                        weight = first.Weight - (last?.Weight ?? 0);
                        // Only loads above the configured threshold are stored. Negative results
                        // are stored too, so a drop in weight is also recorded.
                        if (weight < 0 || weight > config.PutThresholdMin)
                        {
                            recordRepository.Insert(new RecordModel
                            {
                                Device = deviceId,
                                Entrance = dataPick.EntranceId,
                                GrossWeight = weight + viewData.TareWeight,
                                TareWeight = viewData.TareWeight,
                                NetWeight = weight,
                                Time = DateTime.Now,
                                Team = currentTeam?.Id ?? 0,
                                RecordData = first.RecordWeight,
                                EffectData = first.EffectWeight
                            });
                            // Weights are handled as kilograms and announced as tons by dividing
                            // by 1000.
                            Task.Run(() => speech.SpeakAsync(string.Format(" {0}号料口加料{1}吨", dataPick.EntranceId, weight / 1000f)));
                            if (IsHandleCreated)
                            {
                                // Chart and table updates must run on the UI thread. They are
                                // skipped until the form's handle exists.
                                Invoke(new MethodInvoker(delegate
                                {
                                    if (deviceId == 1)
                                    {
                                        series1.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    }
                                    else if (deviceId == 2)
                                    {
                                        series2.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    }
                                    BindTable(currentTeam?.Id ?? 0);
                                    bool start;
                                    // Totals are republished only when the startModbus setting
                                    // parses as true. Any unparsable value leaves publishing off.
                                    if (bool.TryParse(startModbus, out start) && start)
                                    {
                                        Task.Run(() => RefreshModbusServerAsync());
                                    }
                                }));
                            }
                        }
                        // Records are reset only after a vehicle has left, so the next load starts
                        // from an empty list whether or not it was stored.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // This must run after the entrance checks above, because they compare against the
                // previous OP value.
                weightData.OpenState = viewData.OP;
            }
            else
            {
                viewData.IsOnline = false;
            }
            // A view entry is added only after a read attempt, so a device that is offline is
            // still listed with IsOnline false.
            if (!exists)
            {
                viewDatas.Add(viewData);
            }
            // The view is refreshed after every poll, whether or not the read succeeded, while
            // polling is running.
            if (isThreadRun && IsHandleCreated)
            {
                Invoke(new MethodInvoker(delegate
                {
                    InitView(deviceId);
                }));
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// This draws one device's panel and pushes its live values to the Modbus server. Only
        /// device ids 1 and 2 are drawn.
        /// </summary>
        private void InitView(int deviceId)
        {
            if (!isBindChart)
            {
                BindChart();
            }
            var viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null)
            {
                return;
            }
            if (deviceId == 1)
            {
                lbl_devcieName_1.Text = group_1.Text = viewData.DeviceName;
                var axisY = ((XYDiagram)chartControl1.Diagram).AxisY;
                // The overload line sits at 105% of rated. For example, a rating of 5000 puts it
                // at 5.25. It is rebuilt only when the rating changes.
                if (!axisY.ConstantLines.Any(c => c.Value == viewData.RatedWeight / 1000f * 1.05f))
                {
                    axisY.ConstantLines.Clear();
                    ConstantLine constline = new ConstantLine
                    {
                        Color = Color.Red,
                        AxisValue = viewData.RatedWeight / 1000f * 1.05f,
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    constline.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    axisY.ConstantLines.Add(constline);
                }

                // Alarm colour takes precedence over warning colour, which takes precedence over
                // normal.
                if (viewData.BJ)
                {
                    lbl_netWeight_1.ForeColor = Color.FromArgb(0xEA, 0x15, 0x7A);
                }
                else
                {
                    lbl_netWeight_1.ForeColor = viewData.YJ
                        ? Color.FromArgb(0xFE, 0xB8, 0x0A)
                        : Color.FromArgb(0x7F, 0xD1, 0x3B);
                }
                lbl_netWeight_1.Text = (viewData.NetWeight / 1000f).ToString("0.00");

                if (viewData.IsOnline)
                {
                    lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "normal");
                    pic_isOnline_1.Image = Properties.Resources.green;
                }
                else
                {
                    lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "abnormal");
                    pic_isOnline_1.Image = Properties.Resources.red;
                }
                pic_lw_1.Image = viewData.LW ? Properties.Resources.green : Properties.Resources.gray;

                pic_wd_1.Image = viewData.WD ? Properties.Resources.green : Properties.Resources.gray;

                if (viewData.BJ)
                {
                    pic_yj_1.Image = Properties.Resources.red;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "overload");
                }
                else
                {
                    pic_yj_1.Image = viewData.YJ ? Properties.Resources.yellow : Properties.Resources.gray;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "warning");
                }

                // Net, tare and rated are written from address 1100 for device 1. Device 2 uses
                // 1200.
                busTcpServer?.Write("1100", new int[]{
                    viewData.NetWeight,
                    viewData.TareWeight,
                    viewData.RatedWeight
                });
                //落料口
                if (viewData.E1)
                {
                    // The pictures are changed only when the entrance changes, which avoids
                    // redrawing them on every poll.
                    if (!pic_entrance_1_1.Enabled)
                    {
                        pic_entrance_1_1.Enabled = true;
                        pic_entrance_1_2.Enabled = false;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (!pic_entrance_1_2.Enabled)
                    {
                        pic_entrance_1_1.Enabled = false;
                        pic_entrance_1_2.Enabled = true;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else
                {
                    if (pic_entrance_1_1.Enabled || pic_entrance_1_2.Enabled)
                    {
                        pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = false;
                        lbl_entrance_1.Text = string.Empty;
                    }
                }


            }
            else if (deviceId == 2)
            {
                lbl_devcieName_2.Text = group_2.Text = viewData.DeviceName;
                var axisY = ((XYDiagram)chartControl2.Diagram).AxisY;
                if (!axisY.ConstantLines.Any(c => c.Value == viewData.RatedWeight / 1000f * 1.05f))
                {
                    axisY.ConstantLines.Clear();
                    ConstantLine constline = new ConstantLine
                    {
                        Color = Color.Red,
                        AxisValue = viewData.RatedWeight / 1000f * 1.05f,
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    constline.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    axisY.ConstantLines.Add(constline);
                }

                if (viewData.BJ)
                {
                    lbl_netWeight_2.ForeColor = Color.FromArgb(0xEA, 0x15, 0x7A);
                }
                else
                {
                    lbl_netWeight_2.ForeColor = viewData.YJ
                        ? Color.FromArgb(0xFE, 0xB8, 0x0A)
                        : Color.FromArgb(0x7F, 0xD1, 0x3B);
                }
                lbl_netWeight_2.Text = (viewData.NetWeight / 1000f).ToString("0.00");

                if (viewData.IsOnline)
                {
                    lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "normal");
                    pic_isOnline_2.Image = Properties.Resources.green;
                }
                else
                {
                    lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "abnormal");
                    pic_isOnline_2.Image = Properties.Resources.red;
                }
                pic_lw_2.Image = viewData.LW ? Properties.Resources.green : Properties.Resources.gray;

                pic_wd_2.Image = viewData.WD ? Properties.Resources.green : Properties.Resources.gray;

                if (viewData.BJ)
                {
                    pic_yj_2.Image = Properties.Resources.red;
                    lbl_yj_2.Text = LocalizationHelper.GetString(L, "overload");
                }
                else
                {
                    pic_yj_2.Image = viewData.YJ ? Properties.Resources.yellow : Properties.Resources.gray;
                    lbl_yj_2.Text = LocalizationHelper.GetString(L, "warning");
                }

                busTcpServer?.Write("1200", new int[]{
                    viewData.NetWeight,
                    viewData.TareWeight,
                    viewData.RatedWeight
                });
                //落料口
                if (viewData.E1)
                {
                    if (!pic_entrance_2_1.Enabled)
                    {
                        pic_entrance_2_1.Enabled = true;
                        pic_entrance_2_2.Enabled = false;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (!pic_entrance_2_2.Enabled)
                    {
                        pic_entrance_2_1.Enabled = false;
                        pic_entrance_2_2.Enabled = true;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else
                {
                    if (pic_entrance_2_1.Enabled || pic_entrance_2_2.Enabled)
                    {
                        pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = false;
                        lbl_entrance_2.Text = string.Empty;
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// This writes daily, daily B, weekly, monthly and annual totals starting at address 1000,
        /// in that order.
        /// </summary>
        private async Task RefreshModbusServerAsync()
        {
            var total = recordRepository.TotalStatisticsAB();
            busTcpServer?.Write("1000", new int[] { total.Daily, total.DailyB,
                total.Weekly, total.Monthly, total.AnnualTotal });
        }
    }
}
