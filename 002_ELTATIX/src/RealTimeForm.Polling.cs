/*
 * Polls one scale and the shared PLC each time ReadValueDataAsync runs for a device id, merges
 * both readings into that device's cached view model, and hands a UI refresh to InitView through
 * Invoke. The PLC supplies the flags stored in E1–E3 and OP, and the scale's registers
 * supply status bits and weights. Per-device state in viewDatas, dataPicks and WeightDatas
 * survives between calls, so an inlet opening or closing is detected by comparing with the
 * previous call. When every inlet has closed and records exist, the added weight is stored, spoken
 * and charted, and RefreshModbusServerAsync pushes the period totals to the Modbus server.
 */
using DevExpress.XtraCharts;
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
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {
        #region Methods

        /// <summary>
        /// Read data of a device.
        /// </summary>
        /// <param name="deviceId">Device Id</param>
        private void ReadValueDataAsync(int deviceId)
        {
            int weight = 0;
            var objIsMatch = true;
            var t = frontTimes / interval * 20;
            // Single throws unless exactly one client has this id as its ConnectionId, so each
            // device needs exactly one registered connection.
            ModbusTcpNet busTcpClient = busTcpClients.Single(c => c.ConnectionId == deviceId.ToString());
            // 赋值
            deviceId = int.Parse(busTcpClient.ConnectionId);
            // 赋值
            // Both reader threads and InitView use viewDatas and dataPicks, so each search and add
            // holds the list's lock.
            ValueDataModel viewData;
            lock (viewDatas) viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            // A device seen for the first time gets a fresh model named from devices. objIsMatch
            // stays false, so the model is appended to viewDatas only at the end of the call,
            // after it has been filled.
            if (viewData == null)
            {
                viewData = new ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                objIsMatch = false;
            }
            // 读一个字节 转换成辊带 送料口
            OperateResult<byte[]> outputsResult = siemensS7Net.Read("Q0", 1);
            if (outputsResult.IsSuccess)
            {
                // 辊带
                bool[] rolls = siemensS7Net.ByteTransform.TransBool(outputsResult.Content, 0, 1);
                if (deviceId == 1)
                {
                    viewData.E1 = rolls[0];
                    viewData.E2 = rolls[1];
                    viewData.E3 = rolls[2];
                }
                else
                {
                    viewData.E1 = rolls[3];
                    viewData.E2 = rolls[4];
                    viewData.E3 = rolls[5];
                }
            }
            // 开门
            OperateResult<bool> opResult = siemensS7Net.ReadBool(deviceId == 1 ? "I0.4" : "I0.6");
            // 操作台
            if (opResult.IsSuccess)
            {
                viewData.OP = opResult.Content;
            }
            viewData.DeviceName = devices.Single(c => c.Id == deviceId).Name;
            DataPickDto dataPick;
            lock (dataPicks) dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
            // The sample buffer for the device is created on first use and kept in dataPicks
            // across calls.
            if (dataPick == null)
            {
                dataPick = new DataPickDto
                {
                    DeviceId = deviceId,
                    Weights = new List<WeightDto>()
                };
                lock (dataPicks) dataPicks.Add(dataPick);
            }
            // 开始读取
            var readResult = busTcpClient.Read("x=4;0000", 7);
            if (readResult.IsSuccess)
            {
                viewData.IsOnline = true;
                var stateH = readResult.Content.Skip(0).Take(2).ToArray();
                // The status word becomes a binary string padded to eight digits and reversed, so
                // index 0 is the lowest bit. Example: 17 gives 10001, padded to 00010001;
                // reversed, indices 0 and 4 are true, which sets YJ and LW.
                var state = Convert.ToString(reverseWord.TransInt16(stateH, 0), 2).PadLeft(8, '0')
                    .ToCharArray().Select(c => c == '1').Reverse()
                    .ToArray();
                viewData.YJ = state[0];
                viewData.BJ = state[1];
                viewData.LW = state[4];
                viewData.WD = state[5];
                var netWeightH = readResult.Content.Skip(4).Take(4).ToArray();
                viewData.NetWeight = reverseWord.TransInt32(netWeightH, 0);
                var tareWeightH = readResult.Content.Skip(8).Take(4).ToArray();
                viewData.TareWeight = reverseWord.TransInt32(tareWeightH, 0);
                var ratedWeightH = readResult.Content.Skip(12).Take(2).ToArray();
                // The rated register is multiplied by 10.
                viewData.RatedWeight = reverseWord.TransUInt16(ratedWeightH, 0) * 10;
                // Single requires exactly one WeightDatas entry per device. That entry carries the
                // open inlet, the previous OP state and the records from one call to the next.
                var weightData = WeightDatas.Single(c => c.DeviceId == deviceId);
                dataPick.Weights.Add(new WeightDto { Weight = viewData.NetWeight, Time = DateTime.Now });
                // Only the latest 100 samples are kept; adding the 101st drops the oldest.
                if (dataPick.Weights.Count > 100)
                {
                    dataPick.Weights.RemoveAt(0);
                }
                if (viewData.E1 || viewData.E2 || viewData.E3)
                {
                    // If more than one flag is set, E1 wins over E2 and E2 over E3.
                    var entranceId = viewData.E1 ? 1 : (viewData.E2 ? 2 : 3);
                    // EntranceId 0 means no inlet was open on the previous call, so the entry
                    // sound plays once on the transition rather than on every poll.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() => playerIn.PlaySync());
                        weightData.EntranceId = entranceId;
                    }
                    dataPick.EntranceId = entranceId;
                    // OpenState is saved at the end of each successful read, so comparing against
                    // it runs Measure only when OP changes from false to true while an inlet is
                    // open.
                    if (viewData.OP && !weightData.OpenState)
                    {
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    // The exit sound likewise plays only on the call where the open inlet closes.
                    if (weightData.EntranceId != 0)
                    {
                        Task.Run(() => playerOut.PlaySync());
                        weightData.EntranceId = 0;
                    }
                    if (weightData.Records.Any())
                    {
                        Measure(dataPick, weightData);

                        // The first and last records give the added weight, and with a single
                        // record nothing is subtracted. Example: a first weight of 5200 and a last
                        // of 1200 give 4000, spoken as 4 tonnes.
                        var first = weightData.Records.First();
                        var last = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        weight = first.Weight - (last?.Weight ?? 0);
                        // Negative results and results above PutThresholdMin are stored. With a
                        // threshold of 500, a difference of 300 is dropped while -100 is stored.
                        if (weight < 0 || weight > config.PutThresholdMin)
                        {
                            // Gross weight is rebuilt from the calculated weight and the current
                            // tare. The team is 0 when no shift is current.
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
                                EffectData = first.EffectWeight,
                            });
                            // 语音
                            Task.Run(() => speech.SpeakAsync($" {dataPick.EntranceId}号料口加料{(weight / 1000f)}吨"));
                            // Invoke throws before the window handle exists, hence the check.
                            // Invoke also blocks this thread until the chart and table are updated
                            // on the UI thread.
                            if (IsHandleCreated)
                            {
                                Invoke(new EventHandler((c, e) =>
                                {
                                    if (deviceId == 1)
                                    {
                                        series1.Points.Add(new SeriesPoint(DateTime.Now,
                                            (weight / 1000f).ToString("0.00")));
                                    }
                                    else
                                    if (deviceId == 2)
                                    {
                                        series2.Points.Add(new SeriesPoint(DateTime.Now,
                                            (weight / 1000f).ToString("0.00")));
                                    }
                                    BindTable(currentTeam?.Id ?? 0);
                                    // startModbus is parsed on every stored record, and only a
                                    // value that bool.TryParse reads as true pushes the totals.
                                    // The push runs off the UI thread.
                                    if (bool.TryParse(startModbus, out bool can) && can)
                                    {
                                        Task.Run(() => RefreshModbusServerAsync());
                                    }
                                }));
                            }
                        }
                        // Records are cleared whether or not the weight was stored, so the next
                        // batch starts empty.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // OpenState is saved only after a successful read, so the next call can detect OP
                // rising.
                weightData.OpenState = viewData.OP;
            }
            else
            {
                // On a failed read the device is marked offline, but its previous weights and
                // flags stay as they were.
                if (viewData != null)
                {
                    viewData.IsOnline = false;
                }
            }
            if (!objIsMatch) lock (viewDatas) viewDatas.Add(viewData);
            // The refresh runs only while isThreadRun is set. It is marshalled through Invoke
            // because InitView touches controls.
            if (isThreadRun)
            {
                if (IsHandleCreated)
                {
                    Invoke(new EventHandler((c, e) =>
                        {
                            InitView(deviceId);
                        }));
                }
            }
        }
        /// <summary>
        /// Copies one device's cached model onto its controls and republishes the readings. It runs
        /// through Invoke, which under Mono may still run it on a reader thread just after the
        /// handle is created. Ids other than 1 and 2 change nothing after the chart binding.
        /// </summary>
        private void InitView(int deviceId)
        {
            // BindChart runs on any refresh while isBindChart is false; under the lock a second
            // thread waits, then finds the flag set and skips it.
            lock (bindChartLock) if (!isBindChart)
            {
                BindChart();
            }
            ValueDataModel viewData;
            lock (viewDatas) viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            // A device that has never been read has no model yet, so nothing is drawn.
            if (viewData == null)
            {
                return;
            }
            if (deviceId == 1)
            {
                lbl_devcieName_1.Text = group_1.Text = viewData.DeviceName;

                var axis = ((XYDiagram)chartControl1.Diagram).AxisY;
                // The dashed limit sits at 105% of the rated weight in tonnes; a rating of 20000
                // puts it at 21. It is rebuilt only when that value changes, and the rebuild
                // clears every other constant line on the axis.
                if (!axis.ConstantLines.Any(c => c.Value == ((viewData.RatedWeight / 1000f) * 1.05f)))
                {
                    axis.ConstantLines.Clear();
                    var overload = new ConstantLine
                    {
                        Name = LocalizationHelper.GetString(L, "overload"),
                        Color = Color.Red,
                        AxisValue = (viewData.RatedWeight / 1000f) * 1.05f,
                    };
                    overload.LineStyle.DashStyle = DashStyle.Dash;
                    axis.ConstantLines.Add(overload);
                }
                // BJ takes priority over YJ for the label colour, and with neither set the label
                // gets the third colour.
                if (viewData.BJ)
                {
                    lbl_netWeight_1.ForeColor = Color.FromArgb(234, 21, 122);
                }
                else
                {
                    lbl_netWeight_1.ForeColor = viewData.YJ
                        ? Color.FromArgb(254, 184, 10)
                        : Color.FromArgb(127, 209, 59);
                }
                // Net weight is shown in tonnes with two decimals, so 12340 becomes 12.34.
                lbl_netWeight_1.Text = (viewData.NetWeight / 1000f).ToString("0.00");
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
                // Each indicator only switches between green and gray with its flag.
                pic_lw_1.Image = viewData.LW ? Resources.green : Resources.gray;
                pic_wd_1.Image = viewData.WD ? Resources.green : Resources.gray;
                if (viewData.BJ)
                {
                    pic_yj_1.Image = Resources.red;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "overload");
                }
                else
                {
                    // Without BJ, the label text is reset to the warning string and the picture
                    // follows YJ.
                    pic_yj_1.Image = viewData.YJ ? Resources.yellow : Resources.gray;
                    lbl_yj_1.Text = LocalizationHelper.GetString(L, "warning");
                }
                // Net, tare and rated weight are written at 1100 when a server exists.
                busTcpServer?.Write("1100", new[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });
                // Enabled doubles as the record of which inlet picture is lit, so pictures and
                // label are only rewritten when the open inlet changes. E1 wins over E2 and E2
                // over E3, as in ReadValueDataAsync.
                if (viewData.E1)
                {
                    if (!pic_entrance_1_1.Enabled)
                    {
                        pic_entrance_1_1.Enabled = true;
                        pic_entrance_1_2.Enabled = false;
                        pic_entrance_1_3.Enabled = false;
                        // Single requires exactly one entrance with this id, or the refresh
                        // throws.
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else
                if (viewData.E2)
                {
                    if (!pic_entrance_1_2.Enabled)
                    {
                        pic_entrance_1_1.Enabled = false;
                        pic_entrance_1_2.Enabled = true;
                        pic_entrance_1_3.Enabled = false;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else
                if (viewData.E3)
                {
                    if (!pic_entrance_1_3.Enabled)
                    {

                        pic_entrance_1_1.Enabled = false;
                        pic_entrance_1_2.Enabled = false;
                        pic_entrance_1_3.Enabled = true;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 3).Name);
                    }
                }
                else
                {
                    // With no inlet open, all pictures switch off and the label empties, again
                    // only if one was lit.
                    if (pic_entrance_1_1.Enabled
                        || pic_entrance_1_2.Enabled
                        || pic_entrance_1_3.Enabled)
                    {
                        pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = pic_entrance_1_3.Enabled
                            = false;
                        lbl_entrance_1.Text = string.Empty;
                    }
                }
            }
            else
            if (deviceId == 2)
            {
                // Uses the same layout as device 1, with the second chart and the _2 controls.
                lbl_devcieName_2.Text = group_2.Text = viewData.DeviceName;
                var axis = ((XYDiagram)chartControl2.Diagram).AxisY;
                if (!axis.ConstantLines.Any(c => c.Value == ((viewData.RatedWeight / 1000f) * 1.05f)))
                {
                    axis.ConstantLines.Clear();
                    var overload = new ConstantLine
                    {
                        Name = LocalizationHelper.GetString(L, "overload"),
                        Color = Color.Red,
                        AxisValue = (viewData.RatedWeight / 1000f) * 1.05f,
                    };
                    overload.LineStyle.DashStyle = DashStyle.Dash;
                    axis.ConstantLines.Add(overload);
                }
                if (viewData.BJ)
                {
                    lbl_netWeight_2.ForeColor = Color.FromArgb(234, 21, 122);
                }
                else
                {
                    lbl_netWeight_2.ForeColor = viewData.YJ
                        ? Color.FromArgb(254, 184, 10)
                        : Color.FromArgb(127, 209, 59);
                }
                lbl_netWeight_2.Text = (viewData.NetWeight / 1000f).ToString("0.00");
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
                pic_lw_2.Image = viewData.LW ? Resources.green : Resources.gray;
                pic_wd_2.Image = viewData.WD ? Resources.green : Resources.gray;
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
                // Device 2 writes at 1200, in the same units as device 1.
                busTcpServer?.Write("1200", new[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });
                if (viewData.E1)
                {
                    if (!pic_entrance_2_1.Enabled)
                    {
                        pic_entrance_2_1.Enabled = true;
                        pic_entrance_2_2.Enabled = false;
                        pic_entrance_2_3.Enabled = false;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else
                if (viewData.E2)
                {
                    if (!pic_entrance_2_2.Enabled)
                    {

                        pic_entrance_2_1.Enabled = false;
                        pic_entrance_2_2.Enabled = true;
                        pic_entrance_2_3.Enabled = false;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else
                if (viewData.E3)
                {
                    if (!pic_entrance_2_3.Enabled)
                    {

                        pic_entrance_2_1.Enabled = false;
                        pic_entrance_2_2.Enabled = false;
                        pic_entrance_2_3.Enabled = true;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 3).Name);
                    }
                }
                else
                {
                    if (pic_entrance_2_1.Enabled
                        || pic_entrance_2_2.Enabled
                        || pic_entrance_2_3.Enabled)
                    {
                        // This clears all three pictures in one chained assignment.
                        pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = pic_entrance_2_3.Enabled
                            = false;
                        lbl_entrance_2.Text = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Refresh modbus server
        /// </summary>
        private async Task RefreshModbusServerAsync()
        {
            // Daily, weekly, monthly and annual totals are written at 1000. Without a server the
            // totals are still fetched but not written.
            var total = await recordRepository.TotalStatistics();
            busTcpServer?.Write("1000", new[] { total.Daily, total.Weekly, total.Monthly, total.AnnualTotal });
        }

        #endregion
    }
}
