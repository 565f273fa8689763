/*
 * Polls one weighing vehicle per call over Modbus TCP and decodes its status word, feed-port word
 * and weights into a per-device view model. The poll also keeps a rolling weight history in
 * dataPicks, and through WeightDatas it tracks which feed port the vehicle is at and whether that
 * port is open. When the vehicle leaves a port, the records gathered during the visit become one
 * load, which is saved, spoken and charted. All UI work goes through Invoke: InitView repaints the
 * controls of device 1 or 2 and mirrors the readings to the Modbus server, and
 * RefreshModbusServerAsync republishes the totals after each load.
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using ELTATIX.Properties;
using HslCommunication;
using HslCommunication.ModBus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : XtraForm
    {
        /// <summary>
        /// 读取一台设备的实时数据
        /// </summary>
        /// <param name="deviceId"></param>
        private void ReadValueDataAsync(int deviceId)
        {
            var weight = 0;
            // Single throws unless exactly one client has this ConnectionId, so every polled
            // device must own exactly one client.
            var times = this.frontTimes / interval * 20;

            //开始轮询
            var client = busTcpClients.Single(c => c.ConnectionId == deviceId.ToString());
            // isAdded records whether the view model already existed; a new one is appended to
            // viewDatas only at the end, after its fields are filled from this read.
            var isAdded = true;
            deviceId = int.Parse(client.ConnectionId);

            // Both reader threads and InitView use viewDatas and dataPicks, so each search and add
            // holds the list's lock.
            ValueDataModel item;
            lock (viewDatas) item = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (item == null)
            {
                item = new ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                isAdded = false;
            }
            // The name is copied on every poll, so renaming a device in devices shows up without
            // recreating the view model.
            item.DeviceName = devices.Single(c => c.Id == deviceId).Name;

            // dataPick is created and stored on the first poll of a device and reused afterwards,
            // so its weight history and port id persist across calls.
            DataPickDto dataPick;
            lock (dataPicks) dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
            if (dataPick == null)
            {
                dataPick = new DataPickDto { DeviceId = deviceId, Weights = new List<WeightDto>() };
                lock (dataPicks) dataPicks.Add(dataPick);
            }

            // Reads seven 16-bit registers, 14 bytes in all, which the slices below use in full:
            // two status words, a 32-bit net weight, a 32-bit tare weight and a 16-bit rated
            // weight.
            var result = client.Read("x=4;0000", 7);
            if (result.IsSuccess)
            {
                item.IsOnline = true;

                //状态位
                var statusBytes = result.Content.Skip(0).Take(2).ToArray();
                // The word becomes a binary string padded to at least 8 characters and reversed,
                // so index 0 is the least significant bit; for example, 17 gives "00010001", so
                // bits 0 and 4 are true. The padding keeps indices 0 to 5 valid.
                var statusBits = Convert.ToString(reverseWord.TransInt16(statusBytes, 0), 2)
                    .PadLeft(8, '0').ToCharArray().Select(c => c == '1').Reverse().ToArray();
                item.YJ = statusBits[0];
                item.BJ = statusBits[1];
                item.LW = statusBits[4];
                item.WD = statusBits[5];

                //料口状态位
                var entranceBytes = result.Content.Skip(2).Take(2).ToArray();
                // The feed-port word is decoded the same way, least significant bit first, so bits
                // 0, 1 and 2 map to E1, E2 and OP.
                var entranceBits = Convert.ToString(reverseWord.TransInt16(entranceBytes, 0), 2)
                    .PadLeft(8, '0').Select(c => c == '1').Reverse().ToArray();
                item.E1 = entranceBits[0];
                item.E2 = entranceBits[1];
                item.OP = entranceBits[2];

                //重量
                var netBytes = result.Content.Skip(4).Take(4).ToArray();
                item.NetWeight = reverseWord.TransInt32(netBytes, 0);
                var tareBytes = result.Content.Skip(8).Take(4).ToArray();
                item.TareWeight = reverseWord.TransInt32(tareBytes, 0);
                var ratedBytes = result.Content.Skip(12).Take(2).ToArray();
                // The raw rated value is scaled by ten, so a raw 2000 becomes 20000 in the same
                // units as the net weight.
                item.RatedWeight = reverseWord.TransUInt16(ratedBytes, 0) * 10;

                // Single throws unless WeightDatas holds exactly one entry for this device; that
                // entry carries the port and open-state memory between polls.
                var weightData = WeightDatas.Single(c => c.DeviceId == deviceId);
                dataPick.Weights.Add(new WeightDto { Weight = item.NetWeight, Time = DateTime.Now });
                // Each sample is added first and the oldest is then dropped, so the history never
                // holds more than 100 samples.
                if (dataPick.Weights.Count > 100)
                {
                    dataPick.Weights.RemoveAt(0);
                }

                if (item.E1 || item.E2)
                {
                    // E1 wins when both port bits are set.
                    var entranceId = item.E1 ? 1 : 2;
                    // EntranceId 0 means the vehicle was at no port on the last successful poll,
                    // so the entry sound plays only once per arrival. It runs on a separate task
                    // so PlaySync does not stall the poll.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() => playerIn.PlaySync());
                        weightData.EntranceId = entranceId;
                    }
                    dataPick.EntranceId = entranceId;
                    // Measure runs only on a rising edge of OP, that is, when the port is open now
                    // but OpenState from the previous poll is still false. It therefore runs once
                    // per opening, not on every poll.
                    if (item.OP && !weightData.OpenState)
                    {
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    // Leaving a port plays the exit sound once and clears EntranceId, so the next
                    // arrival triggers the entry sound again.
                    if (weightData.EntranceId != 0)
                    {
                        Task.Run(() => playerOut.PlaySync());
                        weightData.EntranceId = 0;
                    }
                    // A load is finalised only if records were gathered during the visit, and
                    // Measure runs once more first. The load is the first record's weight minus
                    // the last one's; with a single record the whole first weight counts. For
                    // example, 12000 minus 2000 gives 10000.
                    if (weightData.Records.Any())
                    {
                        Measure(dataPick, weightData);
                        var firstRecord = weightData.Records.First();
                        var lastRecord = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        weight = firstRecord.Weight - (lastRecord?.Weight ?? 0);
                        // The load is stored when it is negative or above config.PutThresholdMin;
                        // smaller positive loads are dropped.
                        if (weight < 0 || weight > config.PutThresholdMin)
                        {
                            // The gross weight is rebuilt from the computed load plus the tare
                            // read in this same poll.
                            recordRepository.Insert(new RecordModel
                            {
                                Device = deviceId,
                                Entrance = dataPick.EntranceId,
                                GrossWeight = weight + item.TareWeight,
                                TareWeight = item.TareWeight,
                                NetWeight = weight,
                                Time = DateTime.Now,
                                Team = currentTeam?.Id ?? 0,
                                RecordData = firstRecord.RecordWeight,
                                EffectData = firstRecord.EffectWeight
                            });
                            // The spoken amount is divided by 1000, so a load of 10000 is
                            // announced as 10.
                            Task.Run(() => speech.SpeakAsync(string.Format(" {0}号料口加料{1}吨", dataPick.EntranceId, weight / 1000f)));
                            // Invoke moves the chart and table updates onto the UI thread and
                            // blocks the poll until they finish. It is skipped when the form has
                            // no window handle, because Invoke cannot run without one.
                            if (this.IsHandleCreated)
                            {
                                this.Invoke(new EventHandler((c, e) =>
                                {
                                    // Only device ids 1 and 2 have a chart series; the table is
                                    // rebuilt for any device.
                                    if (deviceId == 1)
                                    {
                                        series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    }
                                    else if (deviceId == 2)
                                    {
                                        series2.Points.Add(new DevExpress.XtraCharts.SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    }
                                    BindTable(currentTeam?.Id ?? 0);
                                    // startModbus is a string setting, and the server totals are
                                    // refreshed only when it parses as true.
                                    if (bool.TryParse(startModbus, out bool isStart) && isStart)
                                    {
                                        Task.Run(() => RefreshModbusServerAsync());
                                    }
                                }));
                            }
                        }
                        // The records are cleared whether or not the load was saved, so each visit
                        // to a port starts from an empty list.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // OpenState is updated only after a successful read, so a failed poll cannot
                // produce a false rising edge on OP.
                weightData.OpenState = item.OP;
            }
            else
            {
                // On a failed read only the online flag changes; all other fields keep their last
                // decoded values.
                item.IsOnline = false;
            }

            if (!isAdded) { lock (viewDatas) viewDatas.Add(item); }
            // The view is repainted on every poll, online or not, but only while isThreadRun is
            // set and the form has a handle.
            if (isThreadRun && this.IsHandleCreated)
            {
                this.Invoke(new EventHandler((c, e) => InitView(deviceId)));
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="deviceId"></param>
        private void InitView(int deviceId)
        {
            // The charts are bound lazily on the first repaint, guarded by isBindChart. Invoke may
            // run this on both reader threads at start, so a second thread waits on the lock.
            lock (bindChartLock) if (!isBindChart) { BindChart(); }
            ValueDataModel viewData;
            lock (viewDatas) viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null) { return; }
            // Device ids other than 1 and 2 have no controls, so nothing is drawn for them.
            if (deviceId == 1)
            {
                lbl_devcieName_1.Text = group_1.Text = viewData.DeviceName;

                #region[刷新图表]
                //负载线
                var yAxis = ((DevExpress.XtraCharts.XYDiagram)chartControl1.Diagram).AxisY;
                // The overload line sits at 105% of the rated weight, in tonnes; for example,
                // 20000 gives 21.0. It is rebuilt only when no existing line matches that exact
                // value, which avoids clearing the axis on every poll.
                if (!yAxis.ConstantLines.Any(c => c.Value ==
                    (viewData.RatedWeight / 1000f * 1.05f)))
                {
                    yAxis.ConstantLines.Clear();
                    var line = new DevExpress.XtraCharts.ConstantLine()
                    {
                        Color = System.Drawing.Color.Red,
                        AxisValue = (viewData.RatedWeight / 1000f * 1.05f),
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    line.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    yAxis.ConstantLines.Add(line);
                }

                #endregion

                #region[刷新界面，根据值来刷新]
                //刷新实时重量
                lbl_netWeight_1.ForeColor = viewData.BJ ? System.Drawing.Color.FromArgb(234, 21, 122) :
                           (viewData.YJ ? System.Drawing.Color.FromArgb(254, 184, 10) : System.Drawing.Color.FromArgb(127, 209, 59));
                // The weight is shown in tonnes to two decimals, so 12345 shows as "12.35". The
                // colour above gives BJ priority over YJ.
                lbl_netWeight_1.Text = (viewData.NetWeight / 1000f).ToString("0.00");


                //刷新连接状态
                if (viewData.IsOnline)
                {
                    lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "normal");
                    pic_isOnline_1.Image = Resources.green;
                }
                else
                {
                    lbl_isOnline_1.Text = LocalizationHelper.GetString(L, "abnormal");
                    pic_isOnline_1.Image = Resources.red;
                }
                //刷新雷位状态
                pic_lw_1.Image = viewData.LW ? Resources.green : Resources.gray;
                pic_wd_1.Image = viewData.WD ? Resources.green : Resources.gray;
                //刷新报警信号
                if (viewData.BJ)
                {
                    pic_yj_1.Image = Resources.red;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "overload");
                }
                else
                {
                    pic_yj_1.Image = viewData.YJ ? Resources.yellow : Resources.gray;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "warning");
                }

                #region [刷新modbus数据]

                // The net, tare and rated weights are written as three ints starting at address
                // 1100; the null-conditional call skips the write when no server exists.
                this.busTcpServer?.Write("1100", new int[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });

                #endregion

                //刷新料口状态
                if (viewData.E1)
                {
                    if (pic_entrance_1_1.Enabled == false)
                    {
                        pic_entrance_1_1.Enabled = true;
                        pic_entrance_1_2.Enabled = false;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (pic_entrance_1_2.Enabled == false)
                    {
                        pic_entrance_1_1.Enabled = false;
                        pic_entrance_1_2.Enabled = true;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else
                {
                    // With neither port set, both pictures are disabled and the label is cleared,
                    // but only if one was still enabled.
                    if (pic_entrance_1_1.Enabled || pic_entrance_1_2.Enabled)
                    {
                        pic_entrance_1_2.Enabled = pic_entrance_1_1.Enabled = false;
                        lbl_entrance_1.Text = string.Empty;
                    }
                }

                #endregion
            }
            else if (deviceId == 2)
            {
                lbl_devcieName_2.Text = group_2.Text = viewData.DeviceName;

                #region[刷新图表]
                //负载线
                var yAxis = ((DevExpress.XtraCharts.XYDiagram)chartControl2.Diagram).AxisY;
                // The chart line for device 2 follows the same 105% rule on chartControl2.
                if (!yAxis.ConstantLines.Any(c => c.Value ==
                    (viewData.RatedWeight / 1000f * 1.05f)))
                {
                    yAxis.ConstantLines.Clear();
                    var line = new DevExpress.XtraCharts.ConstantLine()
                    {
                        Color = System.Drawing.Color.Red,
                        AxisValue = (viewData.RatedWeight / 1000f * 1.05f),
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    line.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    yAxis.ConstantLines.Add(line);
                }

                #endregion

                #region[刷新界面，根据值来刷新]
                //刷新实时重量
                lbl_netWeight_2.ForeColor = viewData.BJ ? System.Drawing.Color.FromArgb(234, 21, 122) :
                           (viewData.YJ ? System.Drawing.Color.FromArgb(254, 184, 10) : System.Drawing.Color.FromArgb(127, 209, 59));
                lbl_netWeight_2.Text = (viewData.NetWeight / 1000f).ToString("0.00");


                //刷新连接状态
                if (viewData.IsOnline)
                {
                    lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "normal");
                    pic_isOnline_2.Image = Resources.green;
                }
                else
                {
                    lbl_isOnline_2.Text = LocalizationHelper.GetString(L, "abnormal");
                    pic_isOnline_2.Image = Resources.red;
                }
                //刷新雷位状态
                pic_lw_2.Image = viewData.LW ? Resources.green : Resources.gray;
                pic_wd_2.Image = viewData.WD ? Resources.green : Resources.gray;
                //刷新报警信号
                if (viewData.BJ)
                {
                    pic_yj_2.Image = Resources.red;
                    lbl_yj_2.Text = LocalizationHelper.GetString(L, "overload");
                }
                else
                {
                    pic_yj_2.Image = viewData.YJ ? Resources.yellow : Resources.gray;
                    lbl_yj_2.Text = LocalizationHelper.GetString(L, "warning");
                }

                #region [刷新modbus数据]

                // Device 2 publishes the same three values starting at address 1200 instead of
                // 1100.
                this.busTcpServer?.Write("1200", new int[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });

                #endregion

                //刷新料口状态
                if (viewData.E1)
                {
                    if (pic_entrance_2_1.Enabled == false)
                    {
                        pic_entrance_2_1.Enabled = true;
                        pic_entrance_2_2.Enabled = false;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (pic_entrance_2_2.Enabled == false)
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
                        pic_entrance_2_2.Enabled = pic_entrance_2_1.Enabled = false;
                        lbl_entrance_2.Text = string.Empty;
                    }
                }

                #endregion
            }
        }
        /// <summary>
        /// 刷新modbus服务端数据
        /// </summary>
        /// <returns></returns>
        private async Task RefreshModbusServerAsync()
        {
            // Contains no await, so it runs synchronously on the task started after a saved load.
            // It reads the totals and writes five ints starting at address 1000, in this fixed
            // order: Daily, DailyB, Weekly, Monthly and AnnualTotal.
            var total = recordRepository.TotalStatisticsAB();
            this.busTcpServer?.Write("1000", new int[] { total.Daily, total.DailyB, total.Weekly, total.Monthly,total.AnnualTotal});
        }
    }
}
