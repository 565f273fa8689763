using log4net;
using ELTATIX.Code;
using ELTATIX.Localization;
using ELTATIX.Utilities;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using HslCommunication;
using HslCommunication.Core.Net;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Siemens;
using ELTATIX.Dto;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetworkBase = HslCommunication.Core.Net.NetworkBase;
using System.Speech.Synthesis;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {
        void ReadValueDataAsync(int deviceId)
        {
            int weight = 0;
            string mac = string.Empty;
            string tips = string.Empty;
            var historyTime = frontTimes / interval;
            OperateResult<byte[]> result;
            // Single throws if no client, or more than one client, has this device id as its
            // ConnectionId.
            ModbusTcpNet busTcpClient = busTcpClients.Single(c => c.ConnectionId == deviceId.ToString());
            var isExist = true;
            deviceId = int.Parse(busTcpClient.ConnectionId);
            ValueDataModel viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null)
            {
                // A view model made here is added to viewDatas only at the end of the method,
                // after it has been filled.
                viewData = new ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                isExist = false;
            }
            // One byte of outputs holds the entrance flags. Bits 0 to 2 belong to station 1 and
            // bits 3 to 5 to station 2.
            var res1 = siemensS7Net.Read("Q0", 1);
            if (res1.IsSuccess)
            {
                var entrances = siemensS7Net.ByteTransform.TransBool(res1.Content, 0, 1);
                if (deviceId == 1)
                {
                    viewData.E1 = entrances[0];
                    viewData.E2 = entrances[1];
                    viewData.E3 = entrances[2];
                }
                else
                {
                    viewData.E1 = entrances[3];
                    viewData.E2 = entrances[4];
                    viewData.E3 = entrances[5];
                }
            }
            // The open signal is input I0.4 for station 1 and I0.6 for every other station.
            var res2 = siemensS7Net.ReadBool(deviceId == 1 ? "I0.4" : "I0.6");
            if (res2.IsSuccess)
            {
                viewData.OP = res2.Content;
            }
            viewData.DeviceName = devices.Single(c => c.Id == deviceId).Name;
            // Each device keeps one DataPickDto, which is created on its first poll and reused
            // afterwards.
            var dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
            if (dataPick == null)
            {
                dataPick = new DataPickDto()
                {
                    DeviceId = deviceId,
                    Weights = new List<WeightDto>()
                };
                dataPicks.Add(dataPick);
            }
            // Seven registers give 14 bytes. The status word is at byte 0, net weight at byte 4,
            // tare at byte 8 and rated weight at byte 12, each converted with reverseWord's byte
            // order.
            result = busTcpClient.Read("x=4;0000", 7);
            if (result.IsSuccess)
            {
                viewData.IsOnline = true;
                var YJData = result.Content.Skip(0).Take(2).ToArray();
                // The status word is turned into binary text, padded, then reversed so that index
                // 0 is bit 0. For example, 0x0012 gives "00010010", which reversed sets yj[1] and
                // yj[4], so BJ and LW are true. Values wider than 8 bits still keep bit 0 at index
                // 0 after the reverse.
                var yj = Convert.ToString(reverseWord.TransInt16(YJData, 0), 2).PadLeft(8, '0').ToCharArray().Select(c => c == '1').Reverse().ToArray();
                viewData.YJ = yj[0];
                viewData.BJ = yj[1];
                viewData.LW = yj[4];
                viewData.WD = yj[5];
                var NetWeightData = result.Content.Skip(4).Take(4).ToArray();
                viewData.NetWeight = reverseWord.TransInt32(NetWeightData, 0);
                var TareWeightData = result.Content.Skip(8).Take(4).ToArray();
                viewData.TareWeight = reverseWord.TransInt32(TareWeightData, 0);
                var RatedWeightData = result.Content.Skip(12).Take(2).ToArray();
                // The register holds the rated weight in tens, so 500 becomes 5000. The ushort
                // cast keeps the result in range only for register values up to 6553.
                viewData.RatedWeight = (ushort)(reverseWord.TransUInt16(RatedWeightData, 0) * 10);
                var weightData = WeightDatas.Single(c => c.DeviceId == deviceId);
                dataPick.Weights.Add(new WeightDto()
                {
                    Weight = viewData.NetWeight,
                    Time = DateTime.Now
                });
                // Only the newest 100 weight samples are kept. The oldest is dropped once the list
                // grows past that.
                if (dataPick.Weights.Count > 100)
                {
                    dataPick.Weights.RemoveAt(0);
                }
                if (viewData.E1 || viewData.E2 || viewData.E3)
                {
                    // If several entrance flags are set, E1 wins over E2, and E2 wins over E3.
                    var _entrance = viewData.E1 ? 1 : viewData.E2 ? 2 : 3;
                    // The entry sound plays only when the station changes from no entrance to an
                    // entrance. weightData.EntranceId remembers the first entrance until all flags
                    // clear.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() => playerIn.PlaySync());
                        weightData.EntranceId = _entrance;
                    }
                    // dataPick.EntranceId follows the current entrance and stays set after the
                    // flags clear, so the record and the speech below use the last active
                    // entrance.
                    dataPick.EntranceId = _entrance;
                    // OpenState holds the OP value from the previous poll, so Measure runs only on
                    // the poll where OP changes from false to true while an entrance is active.
                    if (viewData.OP && !weightData.OpenState)//打开
                    {
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    // The exit sound plays once, when leaving an entrance. EntranceId goes back to
                    // 0, so the next entry plays its sound again.
                    if (weightData.EntranceId != 0)
                    {
                        Task.Run(() => playerOut.PlaySync());
                        weightData.EntranceId = 0;
                    }
                    // A load is settled only once no entrance is active. Records gathered while
                    // the entrance was active are turned into one figure here.
                    if (weightData.Records.Any())
                    {
                        Measure(dataPick, weightData);
                        var first = weightData.Records.First();
                        var last = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        // The load is the first record minus the last one. When only one record
                        // exists, last is null and the whole first weight counts. For example,
                        // first 12500 and last 2500 give 10000, which is spoken as 10 tonnes.
                        weight = first.Weight - (last?.Weight ?? 0);
                        // Only negative results, or results above PutThresholdMin, are stored and
                        // announced. Smaller positive changes are dropped.
                        if (weight < 0 || weight > config.PutThresholdMin)
                        {
                            recordRepository.Insert(new RecordModel()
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
                            // Weight is in kilograms and is spoken in tonnes.
                            Task.Run(() => speech.SpeakAsync(string.Format(" {0}号料口加料{1}吨", dataPick.EntranceId, weight / 1000f)));
                            if (IsHandleCreated)
                            {
                                // Chart, table and server updates touch controls, so they are
                                // marshalled to the UI thread. They are skipped if the form has no
                                // handle yet.
                                Invoke(new EventHandler((c, e) =>
                                {
                                    if (deviceId == 1)
                                        series1.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    else if (deviceId == 2)
                                        series2.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    BindTable(currentTeam?.Id ?? 0);
                                    // The Modbus statistics are refreshed only when startModbus
                                    // parses as true. A value that cannot be parsed counts as off.
                                    if (bool.TryParse(startModbus, out bool _mServer) && _mServer)
                                    {
                                        Task.Run(() => RefreshModbusServerAsync());
                                    }
                                }));
                            }
                        }
                        // Records are cleared whether or not a row was inserted, so the next entry
                        // starts a fresh load.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // This must run after the entrance checks above, because those checks compare
                // against the previous OP value.
                weightData.OpenState = viewData.OP;
            }
            else if (viewData != null)
            {
                // When the read fails, only the online flag changes. The other fields keep their
                // last values, and they are still shown.
                viewData.IsOnline = false;
            }
            if (!isExist)
            {
                viewDatas.Add(viewData);
            }
            // Drawing happens on the UI thread, and only while polling is running and the form has
            // a handle.
            if(isThreadRun && IsHandleCreated)
            {
                Invoke(new EventHandler((c, e) =>
                {
                    InitView(deviceId);
                }));
            }
        }

        /// <summary>
        /// This redraws one station panel from its cached view model. Ids other than 1 and 2 draw
        /// nothing, and an id with no view model returns early.
        /// </summary>
        void InitView(int deviceId)
        {
            // The chart is bound before the first draw, so the axes used below exist.
            if (!isBindChart) BindChart();
            ValueDataModel viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null) return;
            if (deviceId == 1)
            {
                lbl_devcieName_1.Text = group_1.Text = viewData.DeviceName;
                decimal weight1 = viewData.NetWeight, weight2 = viewData.TareWeight;
                var axis1 = (chartControl1.Diagram as XYDiagram).AxisY;
                // The overload line sits at 105% of the rated weight, in tonnes. For example, a
                // rated weight of 5000 kg gives 5.25. The lines are rebuilt only when no existing
                // line has exactly that value, so they are not recreated on every poll.
                if (!axis1.ConstantLines.Any(c => c.Value == viewData.RatedWeight / 1000f * 1.05f))
                {
                    axis1.ConstantLines.Clear();
                    ConstantLine constantLine = new ConstantLine()
                    {
                        Color = System.Drawing.Color.Red,
                        AxisValue = viewData.RatedWeight / 1000f * 1.05f,
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    constantLine.LineStyle.DashStyle = DashStyle.Dash;
                    axis1.ConstantLines.Add(constantLine);
                }
                // Alarm colours follow a fixed priority: BJ first, then YJ, then normal.
                if (viewData.BJ)
                {
                    lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(234, 21, 122);
                }
                else if (viewData.YJ)
                {
                    lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(254, 184, 10);
                }
                else
                {
                    lbl_netWeight_1.ForeColor = System.Drawing.Color.FromArgb(127, 209, 59);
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
                // BJ replaces the warning indicator with the overload state. Otherwise the same
                // indicator shows YJ.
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
                // Station 1 publishes net, tare and rated weight starting at address 1100.
                busTcpServer?.Write("1100", new int[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });
                if (viewData.E1)
                {
                    // Entrance controls and the label are changed only when the active entrance
                    // changes, which avoids rewriting them on every poll.
                    if (!pic_entrance_1_1.Enabled)
                    {
                        pic_entrance_1_1.Enabled = true;
                        pic_entrance_1_2.Enabled = pic_entrance_1_3.Enabled = false;
                        // Entrance names come from the entrances list by id 1 to 3. Single throws
                        // if an id is missing.
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (!pic_entrance_1_2.Enabled)
                    {
                        pic_entrance_1_1.Enabled = pic_entrance_1_3.Enabled = false;
                        pic_entrance_1_2.Enabled = true;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else if (viewData.E3)
                {
                    if (!pic_entrance_1_3.Enabled)
                    {
                        pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = false;
                        pic_entrance_1_3.Enabled = true;
                        lbl_entrance_1.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 3).Name);
                    }
                }
                else
                {
                    // All three indicators are cleared once when no entrance is active.
                    if (pic_entrance_1_1.Enabled || pic_entrance_1_2.Enabled || pic_entrance_1_3.Enabled)
                    {
                        pic_entrance_1_1.Enabled = pic_entrance_1_2.Enabled = pic_entrance_1_3.Enabled = false;
                        lbl_entrance_1.Text = string.Empty;
                    }
                }
            }
            else if (deviceId == 2)
            {
                lbl_devcieName_2.Text = group_2.Text = viewData.DeviceName;
                decimal weight1 = viewData.NetWeight, weight2 = viewData.TareWeight;
                var axis2 = (chartControl2.Diagram as XYDiagram).AxisY;
                if (!axis2.ConstantLines.Any(c => c.Value == viewData.RatedWeight / 1000f * 1.05f))
                {
                    axis2.ConstantLines.Clear();
                    ConstantLine constantLine = new ConstantLine()
                    {
                        Color = System.Drawing.Color.Red,
                        AxisValue = viewData.RatedWeight / 1000f * 1.05f,
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    constantLine.LineStyle.DashStyle = DashStyle.Dash;
                    axis2.ConstantLines.Add(constantLine);
                }
                if (viewData.BJ)
                {
                    lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(234, 21, 122);
                }
                else if (viewData.YJ)
                {
                    lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(254, 184, 10);
                }
                else
                {
                    lbl_netWeight_2.ForeColor = System.Drawing.Color.FromArgb(127, 209, 59);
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
                // Station 2 publishes its figures starting at address 1200.
                busTcpServer?.Write("1200", new int[] { viewData.NetWeight, viewData.TareWeight,viewData.RatedWeight / 10 });
                if (viewData.E1)
                {
                    if (!pic_entrance_2_1.Enabled)
                    {
                        pic_entrance_2_1.Enabled = true;
                        pic_entrance_2_2.Enabled = pic_entrance_2_3.Enabled = false;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 1).Name);
                    }
                }
                else if (viewData.E2)
                {
                    if (!pic_entrance_2_2.Enabled)
                    {
                        pic_entrance_2_1.Enabled = pic_entrance_2_3.Enabled = false;
                        pic_entrance_2_2.Enabled = true;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 2).Name);
                    }
                }
                else if (viewData.E3)
                {
                    if (!pic_entrance_2_3.Enabled)
                    {
                        pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = false;
                        pic_entrance_2_3.Enabled = true;
                        lbl_entrance_2.Text = string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrances.Single(c => c.Id == 3).Name);
                    }
                }
                else
                {
                    if (pic_entrance_2_1.Enabled || pic_entrance_2_2.Enabled || pic_entrance_2_3.Enabled)
                    {
                        pic_entrance_2_1.Enabled = pic_entrance_2_2.Enabled = pic_entrance_2_3.Enabled = false;
                        lbl_entrance_2.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This publishes the totals from the repository to other systems. A null server skips the
        /// write.
        /// </summary>
        async Task RefreshModbusServerAsync()
        {
            var statistics = await recordRepository.TotalStatistics();
            // The daily, weekly, monthly and annual totals go to four consecutive values starting
            // at address 1000.
            busTcpServer?.Write("1000", new int[]{statistics.Daily,statistics.Weekly,statistics.Monthly,statistics.AnnualTotal});
        }
    }
}
