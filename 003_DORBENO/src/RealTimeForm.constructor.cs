/*
 * Polls each weighing instrument over Modbus TCP every 300 ms on a background thread and decodes
 * its status bits and weights into per-device view data. While a lane's load and entrance signals
 * are on and the weight is above the upper threshold, it buffers weight samples for that device.
 * When loading ends, it averages the buffer into one record for the current shift and refreshes
 * the chart, table and local Modbus server on the UI thread. A second background thread
 * re-evaluates the shift every minute. The Change* methods reload devices, entrances, shifts or
 * configuration after they are edited elsewhere.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBENO
{
    /// <summary>
    /// 实时监控窗体
    /// </summary>
    public partial class RealTimeForm : XtraForm
    {

        #region  构造方法

        public RealTimeForm()
        {
            //服务初始化
            InitializeComponent();
            // Localized strings are loaded before InitTeam, which reads the "changeTeam" and
            // "leisure" entries from L.
            L = DORBENO.Localization.LocalizationHelper.GetSource(System.Threading.Thread.CurrentThread.CurrentUICulture);
            //设备信息
            deviceRepository = new Code.DeviceRepository();
            // devices and dataPicks must exist before ConnectModbusTcp starts the read thread,
            // which enumerates both from its first poll.
            devices = deviceRepository.GetList();
            dataPicks = new List<Dto.DataPickDto>();
            //系统配置信息
            configRepository = new Code.ConfigRepository();
            //记录表服务
            recordRepository = new Code.RecordRepository();
            //班次表服务
            teamRepository = new Code.TeamRepository();
            //车道出入口服务
            entranceRepository = new Code.EntranceRepository();
            // teams must be loaded before InitTeam runs below. entrances is only reloaded later,
            // through ChangeEntranceInfo.
            entrances = entranceRepository.GetList();
            teams = teamRepository.GetList();
            //大小端转换初始化
            reverseWord = new Code.ReverseWordTrans(HslCommunication.Core.DataFormat.CDAB) { IsStringReverse = true };
            //取到系统配置
            config = configRepository.Get();
            // InitTeam sets currentTeam before the read thread starts, so the first saved record
            // already carries the correct shift id. It also binds the table when a shift is
            // active; the BindTable call below binds again with the same id.
            InitTeam();
            //连接modbus
            ConnectModbusTcp();
            //连接左右值modbus服务端
            ConnectModbusServer();
            //绑定表格
            BindTable(currentTeam?.Id ?? 0);
            //刷新值modbus服务端
            RefreshModbusServer();
        }
        #region modbusTcp连接+读取数据

        /// <summary>
        /// 连接Modbus服务器
        /// </summary>
        private void ConnectModbusTcp()
        {
            // There is one client per device, all on station 1. ConnectionId holds the device id
            // as text: the read loop parses it back to a number, and ChangeDeviceInfo looks
            // clients up by it.
            busTcpClients = new List<HslCommunication.ModBus.ModbusTcpNet>();
            foreach (var device in devices)
            {
                var busTcpClient = new HslCommunication.ModBus.ModbusTcpNet(device.Ip, device.Port, 1)
                {
                    ConnectTimeOut = 1000,
                    ReceiveTimeOut = 1000,
                    ConnectionId = device.Id.ToString(),
                };
                // The connect result is not checked. A device that is unreachable here is found by
                // the read loop, which marks it offline whenever a read fails.
                busTcpClient.ConnectServer();
                busTcpClients.Add(busTcpClient);
            }

            // The first call starts both worker threads. config, teams and dataPicks are already
            // loaded at this point in the constructor.
            MainThreadRun();
        }
        public void ChangeDeviceInfo()
        {
            // Single requires exactly one view entry and one client per reloaded device id. The
            // device set must therefore match the one from startup: an id added since then throws,
            // because no client or view entry exists for it.
            devices = deviceRepository.GetList();
            foreach (var device in devices)
            {
                viewDatas.Single(c => c.DeviceId == device.Id).DeviceName = device.Name;
                var busTcpClient = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                // The connection is closed before the address and port change, so the reconnect
                // uses the new endpoint.
                busTcpClient.ConnectClose();
                busTcpClient.Port = device.Port;
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.ConnectServer();
            }
        }
        public void ChangeEntranceInfo()
        {
            entrances = entranceRepository.GetList();
            // Entrances with Id 1 and Id 2 must each exist exactly once, or Single throws. Each
            // name is copied to the three label sets for lane 1, lane 2 and the combined totals.
            lbl_1_entrance_1_name.Text = lbl_2_entrance_1_name.Text = lbl_all_entrance_1_name.Text = entrances.Single(c => c.Id == 1).Name;
            lbl_1_entrance_2_name.Text = lbl_2_entrance_2_name.Text = lbl_all_entrance_2_name.Text = entrances.Single(c => c.Id == 2).Name;
        }
        public void ChangeTeamInfo()
        {
            teams = teamRepository.GetList();
            // A reload can change shift times, so InitTeam recomputes the active shift and rebinds
            // the table if it differs.
            InitTeam();
        }
        public void ChangeConfigInfo()
        {
            config = configRepository.Get();
        }
        #endregion

        /// <summary>
        /// 连接左右值modbus服务端
        /// </summary>
        public void ConnectModbusServer()
        {
            // The client connects to a Modbus server on the local machine at port 502 and is kept
            // in the busTcpClient field, which is separate from the per-device list.
            busTcpClient = new HslCommunication.ModBus.ModbusTcpNet("127.0.0.1", 502, 1)
            {
                ConnectTimeOut = 1000,
                ReceiveTimeOut = 1000,
            };
            busTcpClient.ConnectServer();
        }
        #endregion

        #region 方法
        private bool isThreadRun = false;
        /// <summary>
        /// Both threads run while isThreadRun is true. They are background threads, so they do not
        /// keep the process alive after the form closes.
        /// </summary>
        private System.Threading.Thread mainThread = null;
        private System.Threading.Thread teamThread = null;
        public DORBENO.Model.OperatorModel currentUser;
        /// <summary>
        /// 启动主线程
        /// </summary>
        private void MainThreadRun()
        {
            // The method works as a toggle. A second call only clears isThreadRun, and both loops
            // then exit after their current sleep.
            if (!isThreadRun)
            {
                isThreadRun = true;
                mainThread = new System.Threading.Thread(ThreadReadServer)
                {
                    IsBackground = true
                };
                mainThread.Start();
                teamThread = new System.Threading.Thread(ThreadTeamChange)
                {
                    IsBackground = true
                };
                teamThread.Start();
            }
            else
            {
                isThreadRun = false;
            }
        }
        /// <summary>
        /// 每分钟判断班次并更换
        /// </summary>
        private void ThreadTeamChange()
        {
            // Every call is marshalled to the UI thread with Invoke because InitTeam writes to
            // labels; the constructor has already set the shift before the handle exists.
            if (this.IsHandleCreated)
            {
                this.Invoke(new EventHandler(delegate { InitTeam(); }));
            }
            while (isThreadRun)
            {
                System.Threading.Thread.Sleep(60000);
                // Invoke needs a window handle. Until the handle exists, the tick is skipped.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        InitTeam();
                    }));
                }
            }
        }
        private void InitTeam()
        {
            var now = DateTime.Now;
            // Each StartTime and EndTime is placed on today's date, and the comparisons are
            // strict. For a shift from "08:00" to "16:00", exactly 08:00:00 does not match. A
            // window whose end time is earlier than its start time crosses midnight, so it matches
            // after its start or before its end: "22:00" to "06:00" matches 23:00 and 02:00. When
            // no shift matches, tempTeam is null.
            var tempTeam = teams.FirstOrDefault(c =>
            {
                var start = DateTime.Parse($"{now.ToShortDateString()} {c.StartTime}");
                var end = DateTime.Parse($"{now.ToShortDateString()} {c.EndTime}");
                return end < start ? now > start || now < end : now > start && now < end;
            });
            if (tempTeam != null)
            {
                var timeSpan = DateTime.Parse($"{now.ToShortDateString()} {tempTeam.EndTime}") - now;
                // A negative span means the end falls tomorrow, so a day is added.
                if (timeSpan < TimeSpan.Zero)
                {
                    timeSpan = timeSpan.Add(TimeSpan.FromDays(1));
                }
                // The warning shows once the shift has under 10 minutes left. Example: EndTime
                // 16:00 and now 15:52:30 gives 7.5 minutes, so the label shows (int)7.5 = 7.
                if (timeSpan.TotalMinutes < 10)
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = true;
                    lbl_changeTeam1.Text = lbl_changeTeam2.Text = string.Format(DORBENO.Localization.LocalizationHelper.GetString(L, "changeTeam"), (int)timeSpan.TotalMinutes);
                }
                else
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                }
                lbl_team_1.Text = lbl_team_2.Text = tempTeam.Name;
            }
            else
            {
                lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                lbl_team_1.Text = lbl_team_2.Text = DORBENO.Localization.LocalizationHelper.GetString(L, "leisure");
            }
            // The teams are compared by reference, and null stands for "no shift". A switch into
            // or out of a shift therefore rebinds the table for the new id, or for 0 when there is
            // none.
            if (currentTeam != tempTeam)
            {
                BindTable(tempTeam?.Id ?? 0);
                currentTeam = tempTeam;
            }
        }
        /// <summary>
        /// 循环读取服务器
        /// </summary>
        private void ThreadReadServer()
        {
            // viewDatas is created lazily here, before the first poll. ReadValueDataAsync appends
            // one entry per device on that device's first pass.
            if (viewDatas == null)
            {
                viewDatas = new List<Model.ValueDataModel>();
            }

            while (isThreadRun)
            {
                System.Threading.Thread.Sleep(interval);
                ReadValueDataAsync();
            }
        }
        private const int interval = 300;
        /// <summary>
        /// This runs synchronously on the read thread. weight is shared by all devices in one poll;
        /// it is captured by the Invoke delegate, and Invoke blocks until the UI thread has used
        /// it.
        /// </summary>
        private void ReadValueDataAsync()
        {
            var weight = 0;
            foreach (var busTcpClient in busTcpClients)
            {
                // isAdded false marks a newly created view entry. The entry is added to viewDatas
                // only at the end of the iteration, after it has been filled in.
                var isAdded = true;
                var deviceId = int.Parse(busTcpClient.ConnectionId);
                var viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
                if (viewData == null)
                {
                    viewData = new Model.ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                    isAdded = false;
                }
                viewData.DeviceName = devices.Single(c => c.Id == deviceId).Name;
                var dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
                if (dataPick == null)
                {
                    dataPick = new Dto.DataPickDto() { DeviceId = deviceId, Weights = new List<Dto.WeightDto>() };
                    dataPicks.Add(dataPick);
                }
                // "x=4;" selects Modbus function code 4, which reads input registers starting at
                // address 0. The 7 registers give 14 bytes: a status word at bytes 0–1, a command
                // word at 2–3, net weight at 4–7, tare at 8–11 and rated weight at 12–13. The
                // bytes are decoded with CDAB word order.
                var readResult = busTcpClient.Read("x=4;0000", 7);
                if (readResult.IsSuccess)
                {
                    viewData.IsOnline = true;
                    //判断仪表状态
                    var statusBytes = readResult.Content.Skip(0).Take(2).ToArray();
                    // The word is turned into binary text, padded to at least 8 digits and
                    // reversed, so index 0 is the least significant bit. Example: 33 gives
                    // "100001", padded to "00100001", so bits 0 and 5 are set and YJ and WD become
                    // true.
                    var statusBits = Convert.ToString(reverseWord.TransInt16(statusBytes, 0), 2).PadLeft(8, '0').ToCharArray().Select(c => c == '1').Reverse().ToArray();
                    viewData.YJ = statusBits[0];
                    viewData.BJ = statusBits[1];
                    viewData.LW = statusBits[4];
                    viewData.WD = statusBits[5];
                    //判断指令状态
                    var commandBytes = readResult.Content.Skip(2).Take(2).ToArray();
                    // The command word is decoded the same way: bit 0 is XCR, and bits 1 and 2 are
                    // DCR1 and DCR2, the two entrances.
                    var commandBits = Convert.ToString(reverseWord.TransInt16(commandBytes, 0), 2).PadLeft(8, '0').Select(c => c == '1').Reverse().ToArray();
                    viewData.XCR = commandBits[0];
                    viewData.DCR1 = commandBits[1];
                    viewData.DCR2 = commandBits[2];
                    //读净重
                    var netBytes = readResult.Content.Skip(4).Take(4).ToArray();
                    viewData.NetWeight = reverseWord.TransInt32(netBytes, 0);
                    //读皮重
                    var tareBytes = readResult.Content.Skip(8).Take(4).ToArray();
                    viewData.TareWeight = reverseWord.TransInt32(tareBytes, 0);
                    //读额定重量

                    var ratedBytes = readResult.Content.Skip(12).Take(2).ToArray();
                    // The raw value is multiplied by 10 without a cast, so it does not wrap.
                    // Example: raw 5000 gives 50000 and raw 7000 gives 70000.
                    viewData.RatedWeight = reverseWord.TransUInt16(ratedBytes, 0) * 10;
                    //写装车值
                    if (viewData.NetWeight > config.PutThresholdMax && viewData.XCR && (viewData.DCR1 || viewData.DCR2))
                    {
                        // DCR1 takes priority, so the entrance is 1 whenever DCR1 is set and 2
                        // only when DCR2 alone is set. The entrance is rewritten on every
                        // collected sample.
                        dataPick.EntranceId = viewData.DCR1 ? 1 : 2;
                        dataPick.Weights.Add(new Dto.WeightDto() { Weight = viewData.NetWeight, IsSteady = viewData.WD });
                        // The buffer is capped so a long load cannot grow it without limit. At
                        // 1001 samples, the oldest 100 are dropped, leaving 901.
                        if (dataPick.Weights.Count > 1000)
                        {
                            dataPick.Weights.RemoveRange(0, 100);
                        }
                    }
                    // A buffer holding samples is not cleared here: it falls through to the
                    // branch below, which saves the load that ended in this poll.
                    else if (!dataPick.Weights.Any() && viewData.NetWeight <= config.PutThresholdMin && (!viewData.XCR || (!viewData.DCR1 && !viewData.DCR2)))
                    {
                        dataPick.Weights.Clear();
                    }
                    else
                    {
                        // A load ends when samples exist and either the weight is below the lower
                        // threshold, XCR is off, or the flag of the entrance recorded for this
                        // load has dropped.
                        if (dataPick.Weights.Any() && ((viewData.NetWeight < config.PutThresholdMin || !viewData.XCR) || (dataPick.EntranceId == 1 ? !viewData.DCR1 : !viewData.DCR2)))
                        {
                            // Samples taken while the steady bit (WD) was set are preferred. Their
                            // plain mean becomes the net weight.
                            if (dataPick.Weights.Any(c => c.IsSteady))
                            {
                                weight = (int)dataPick.Weights.Where(c => c.IsSteady).Average(c => c.Weight);
                            }
                            else
                            {
                                if (dataPick.Weights.Count > 3)
                                {
                                    // With no steady samples, the values are sorted and the lowest
                                    // and highest thirds (rounded down) are discarded. Example: 10
                                    // samples skip 3 and take 10 − 6 = 4. With 4 samples, 1 is
                                    // skipped and 2 are taken.
                                    weight = (int)dataPick.Weights.OrderBy(c => c.Weight).Skip(dataPick.Weights.Count / 3).Take(dataPick.Weights.Count - (dataPick.Weights.Count / 3) * 2).Average(c => c.Weight);
                                }
                                else
                                {
                                    weight = (int)dataPick.Weights.Average(c => c.Weight);
                                }
                            }
                            // Gross weight is the averaged net weight plus the tare read in this
                            // poll. Team is 0 when no shift is active.
                            recordRepository.Insert(new Model.RecordModel()
                            {
                                Device = deviceId,
                                Entrance = dataPick.EntranceId,
                                GrossWeight = weight + viewData.TareWeight,
                                TareWeight = viewData.TareWeight,
                                NetWeight = weight,
                                Time = DateTime.Now,
                                Team = currentTeam?.Id ?? 0
                            });
                            // A fresh list replaces the buffer, so the next load starts empty
                            // under the same DataPickDto.
                            dataPick.Weights = new List<Dto.WeightDto>();
                            if (this.IsHandleCreated)
                            {
                                this.Invoke(new EventHandler(delegate
                                {
                                    if (deviceId == 1)
                                    {
                                        // The point is plotted in tonnes with two decimals.
                                        // Example: 25340 gives "25.34". Only device ids 1 and 2
                                        // have a series.
                                        series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint(DateTime.Now, (weight / 1000F).ToString("0.00")));
                                    }
                                    else if (deviceId == 2)
                                    {
                                        series2.Points.Add(new DevExpress.XtraCharts.SeriesPoint(DateTime.Now, (weight / 1000F).ToString("0.00")));
                                    }
                                    // The table is rebound and the local Modbus server refreshed
                                    // right after the insert, so the new record is included.
                                    BindTable(currentTeam?.Id ?? 0);
                                    RefreshModbusServer();
                                }));
                            }
                        }
                    }
                }
                else
                {
                    // A failed read only marks the device offline. The sample buffer is kept, so a
                    // load can resume collecting after a brief dropout.
                    viewData.IsOnline = false;
                }
                if (!isAdded) viewDatas.Add(viewData);
            }
            // After every poll the whole view is redrawn once on the UI thread, unless the loop
            // has been stopped meanwhile.
            if (isThreadRun)
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new EventHandler(delegate
                    {
                        InitView();
                    }));
                }
            }
        }

        /// <summary>
        /// The repositories load devices, configuration, records, shifts and entrances. They are
        /// created once in the constructor and reused for every reload.
        /// </summary>
        private Code.DeviceRepository deviceRepository;
        private Code.ReverseWordTrans reverseWord;
        private Code.ConfigRepository configRepository;
        private Code.RecordRepository recordRepository;
        private Code.TeamRepository teamRepository;
        private Code.EntranceRepository entranceRepository;
        /// <summary>
        /// devices is replaced by ChangeDeviceInfo, while the read thread looks up names in it on
        /// every poll.
        /// </summary>
        private List<Model.DeviceModel> devices;
        private List<Model.TeamModel> teams;
        private List<Model.EntranceModel> entrances;
        /// <summary>
        /// This holds one entry per device with the latest decoded status and weights. Only the
        /// read thread adds entries; UI code reads them through InitView.
        /// </summary>
        private List<Model.ValueDataModel> viewDatas;
        /// <summary>
        /// There is one sample buffer per device id, and it holds the entrance chosen for the
        /// current load.
        /// </summary>
        private List<Dto.DataPickDto> dataPicks;
        /// <summary>
        /// series1 receives points from device 1 and series2 from device 2, each in tonnes.
        /// </summary>
        private DevExpress.XtraCharts.Series series1;
        private DevExpress.XtraCharts.Series series2;
        /// <summary>
        /// config supplies PutThresholdMax, which is needed to start collecting, and
        /// PutThresholdMin, which marks idle and end of load. ChangeConfigInfo replaces it without
        /// stopping the read loop.
        /// </summary>
        private Dto.ConfigDto config;
        /// <summary>
        /// This is the localized string source for the UI culture at construction, passed to
        /// LocalizationHelper.GetString.
        /// </summary>
        private List<Dto.NameValue> L;

        #endregion
        /// <summary>
        /// currentTeam is null while no shift is active. It is written only by InitTeam and read
        /// when a record is saved and when the table is bound.
        /// </summary>
        private Model.TeamModel currentTeam;
        private HslCommunication.ModBus.ModbusTcpNet busTcpClient;
        private List<HslCommunication.ModBus.ModbusTcpNet> busTcpClients = null;
        private bool isBindChart = false;
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        private PanelControl panelControl1;
        private LayoutControlItem layoutControlItem2;
        private LabelControl labelControl3;
        private LabelControl lbl_total_1;
        private PanelControl panelControl3;
        private LabelControl labelControl4;
        private LabelControl lbl_netWeight_1;
        private LayoutControlItem layoutControlItem3;
        private PanelControl panelControl4;
        private LayoutControlItem layoutControlItem4;
        private LabelControl lbl_isOnline_1;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_1;
        private PanelControl panelControl8;
        private LabelControl lbl_yj_1;
        private DevExpress.XtraEditors.PictureEdit pic_yj_1;
        private PanelControl panelControl7;
        private LabelControl lbl_wd_1;
        private DevExpress.XtraEditors.PictureEdit pic_wd_1;
        private PanelControl panelControl6;
        private LabelControl labelControl6;
        private DevExpress.XtraEditors.PictureEdit pic_lw_1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private PanelControl panelControl10;
        /// <summary>
        /// InitTeam shows the shift name here, or the "leisure" text when no shift matches.
        /// </summary>
        private LabelControl lbl_team_1;
        private LabelControl labelControl12;
        private LabelControl lbl_devcieName_1;
        private LayoutControlItem layoutControlItem9;
        private PanelControl panelControl16;
        private PanelControl panelControl21;
        private LabelControl lbl_yj_2;
        private DevExpress.XtraEditors.PictureEdit pic_yj_2;
        private PanelControl panelControl20;
        private LabelControl labelControl20;
        private DevExpress.XtraEditors.PictureEdit pic_wd_2;
        private PanelControl panelControl19;
        private LabelControl labelControl19;
        private DevExpress.XtraEditors.PictureEdit pic_lw_2;
        private PanelControl panelControl15;
        private LabelControl labelControl15;
        private LabelControl lbl_netWeight_2;
        private PanelControl panelControl14;
        private LabelControl labelControl11;
        private LabelControl lbl_total_2;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_2;
        private PanelControl panelControl12;
        private LabelControl lbl_team_2;
        private LabelControl labelControl2;
        private LabelControl lbl_devcieName_2;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem7;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        /// <summary>
        /// Entrance name labels follow a row_entrance_column pattern. ChangeEntranceInfo sets all
        /// the _1_name and _2_name labels from entrances 1 and 2.
        /// </summary>
        private SimpleLabelItem lbl_1_entrance_1_name;
        private SimpleLabelItem lbl_1_entrance_1_team;
        private SimpleLabelItem lbl_1_entrance_1_daily;
        private SimpleLabelItem lbl_1_entrance_2_name;
        private SimpleLabelItem lbl_1_entrance_2_team;
        private SimpleLabelItem lbl_1_entrance_2_daily;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleLabelItem simpleLabelItem12;
        private SimpleLabelItem simpleLabelItem13;
        private SimpleLabelItem lbl_2_entrance_2_name;
        private SimpleLabelItem lbl_2_entrance_2_team;
        private SimpleLabelItem lbl_2_entrance_1_daily;
        private SimpleLabelItem lbl_2_entrance_2_daily;
        private SimpleLabelItem lbl_2_entrance_1_team;
        private SimpleLabelItem lbl_2_entrance_1_name;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator16;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator18;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator19;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private SimpleLabelItem lbl_1_entrance_all_name;
        private SimpleLabelItem lbl_1_entrance_all_team;
        private SimpleLabelItem lbl_1_entrance_all_daily;
        private SimpleLabelItem lbl_2_entrance_all_name;
        private SimpleLabelItem lbl_2_entrance_all_team;
        private SimpleLabelItem lbl_2_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator8;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private SimpleLabelItem lbl_all_entrance_1_name;
        private SimpleLabelItem lbl_all_entrance_all_name;
        private SimpleLabelItem lbl_all_entrance_2_name;
        private SimpleLabelItem simpleLabelItem7;
        private SimpleLabelItem simpleLabelItem8;
        private SimpleLabelItem lbl_all_entrance_1_team;
        private SimpleLabelItem lbl_all_entrance_2_team;
        private SimpleLabelItem lbl_all_entrance_all_team;
        private SimpleLabelItem lbl_all_entrance_1_daily;
        private SimpleLabelItem lbl_all_entrance_all_daily;
        private SimpleLabelItem lbl_all_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator10;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator13;
        private PanelControl panelControl5;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_1;
        private PanelControl panelControl2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_1;
        private LabelControl lbl_isOnline_2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem5;
        private PanelControl panelControl11;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private PanelControl panelControl9;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private LayoutControlGroup layoutControlGroup2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlGroup group_1;
        private LayoutControlGroup group_2;
        /// <summary>
        /// InitTeam shows these only in the last 10 minutes of a shift, with the remaining whole
        /// minutes.
        /// </summary>
        private System.Windows.Forms.Label lbl_changeTeam2;
        private System.Windows.Forms.Label lbl_changeTeam1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator7;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_2;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
