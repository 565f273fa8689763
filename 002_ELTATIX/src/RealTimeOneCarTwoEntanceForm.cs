/*
 * Drives a live weighing screen for device 1. The constructor loads devices, entrances, shifts and
 * config from repositories, opens one Modbus TCP client per device, and starts a background poll
 * thread and a shift thread. Each poll reads seven input registers and decodes status bits,
 * entrance flags and weights into a rolling sample buffer. It calls Measure when the door opens
 * and again once no entrance is active; the difference of those two measurements is stored as a
 * record, announced by speech and drawn on the chart. UI changes go through Invoke, and
 * isThreadRun stops both threads; when the startModbus setting is true, a local Modbus server
 * republishes live weights and totals.
 */
using DevExpress.XtraCharts;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Model;
using HslCommunication;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Siemens;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Media;
using System.Windows.Forms;
using ELTATIX.Localization;
using System.Speech.Synthesis;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using System.Drawing;

namespace ELTATIX
{
    public partial class RealTimeOneCarTwoEntanceForm : DevExpress.XtraEditors.XtraForm
    {
        //读取频率
        int interval = 50;
        //进出顺延时间
        int frontTimes = 100;
        //测量秤次数
        int effectCount = 6;
        //数据缓存
        List<WeightDataDto> WeightDatas = new List<WeightDataDto>
        {
          new WeightDataDto
          {
              // Only device 1 has an entry here. ReadValueDataAsync finds a device's entry with
              // Single, so a polled device needs exactly one entry in this list.
              DeviceId=1,
              Records=new List<WeightDataItem>()
          }
        };
        //实时数据
        List<ValueDataModel> viewDatas;
        //循环线程开启关闭
        bool isThreadRun;
        //线程
        Thread clientAThread;
        Thread clientBThread;
        Thread teamThread;
        //modbus客户端
        List<ModbusTcpNet> busTcpClients;
        //设备仓库
        DeviceRepository deviceRepository;
        //转换单位
        ReverseWordTrans reverseWord;
        //配置仓库
        ConfigRepository configRepository;
        //称斗记录仓库
        RecordRepository recordRepository;
        //班组仓库
        TeamRepository teamRepository;
        //当前登录用户
        public OperatorModel currentUser;
        //设备集合
        List<DeviceModel> devices;
        /// <summary>
        /// Loaded in the constructor and again in ChangeTeamInfo; InitTeam matches the current time
        /// against these shifts.
        /// </summary>
        List<TeamModel> teams;
        //系列
        Series series1;
        //全局配置
        ConfigDto config;
        //当前班组
        TeamModel currentTeam;
        /// <summary>
        /// Per-device rolling buffer of timestamped net weights. ReadValueDataAsync creates an
        /// entry on first use and appends to it, and Measure empties it after each measurement.
        /// </summary>
        List<DataPickDto> dataPicks;
        //语言类
        List<NameValue> L;
        //modbus服务器
        ModbusTcpServer busTcpServer;
        /// <summary>
        /// Raw appSettings text. It is parsed again with bool.TryParse each time a record is saved,
        /// to decide whether the Modbus server totals are refreshed.
        /// </summary>
        string startModbus = "false";
        //料口集合
        List<EntranceModel> entrances;
        //料口仓库
        EntranceRepository entranceRepository;
        bool isBindChart = false;
        //语音
        SpeechSynthesizer speech;
        //进料音效
        SoundPlayer playerIn;
        //出料音效
        SoundPlayer playerOut;

        /// <summary>
        /// Construction order matters: repositories and lists must be loaded before InitTeam and
        /// ConnectModbusTcp use them. ConnectModbusTcp already starts the poll thread before the
        /// timing settings are read further down.
        /// </summary>
        public RealTimeOneCarTwoEntanceForm()
        {
            InitializeComponent();
            playerIn = new SoundPlayer();
            playerIn.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\in.wav";
            // The wav files load on thread-pool threads, so construction doesn't wait for disk
            // reads.
            Task.Run(() =>
            {
                playerIn.LoadAsync();
            });
            playerOut = new SoundPlayer();
            playerOut.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\out.wav";
            Task.Run(() =>
            {
                playerOut.LoadAsync();
            });
            speech = new SpeechSynthesizer();
            DoubleBuffered = true;
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            deviceRepository = new DeviceRepository();
            devices = deviceRepository.GetList();
            dataPicks = new List<DataPickDto>();
            configRepository = new ConfigRepository();
            recordRepository = new RecordRepository();
            teamRepository = new TeamRepository();
            entranceRepository = new EntranceRepository();
            entrances = entranceRepository.GetList();
            teams = teamRepository.GetList();
            // CDAB word order: the two 16-bit registers of a 32-bit value are swapped relative to
            // big-endian ABCD. This object decodes every register in ReadValueDataAsync.
            reverseWord = new ReverseWordTrans(HslCommunication.Core.DataFormat.CDAB)
            {
                IsStringReverse = true
            };
            config = configRepository.Get();
            // The window handle doesn't exist yet, so this first call sets currentTeam and binds
            // the tables directly on the constructing thread instead of through Invoke.
            InitTeam();
            //显示固定值
            startModbus = ConfigurationManager.AppSettings["startModbus"];
            // The server starts only when the setting parses as true. A missing key or any other
            // text leaves busTcpServer null, and the later ?. writes then do nothing.
            if (bool.TryParse(startModbus, out bool st) && st)
            {
                // When the server starts, its totals are filled from the database on a pool thread
                // without blocking construction.
                busTcpServer = ModbusServerHelper.StartModbusServer();
                if (busTcpServer != null)
                {
                    //从数据库获取最新数据显示
                    Task.Run(() =>
                    {
                        return RefreshModbusServerAsync();
                    });
                }
            }
            // Keeps a reference to the designer's single area series; BindChart and new records
            // add points to it.
            series1 = chartControl1.Series[0];
            ConnectModbusTcp();
            Tools.ToEnum<SiemensPLCS>(ConfigurationManager.AppSettings["plcType"]);
            // These parses throw if a key is missing or not an integer. The poll loop reads
            // interval on every pass, so the new value takes effect from its next sleep.
            interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);
            // Rebinds the tables after startup with whichever shift InitTeam chose, or 0 when no
            // shift matched.
            BindTable(currentTeam?.Id ?? 0);
        }


        /// <summary>
        /// Creates one client per device and tags it with the device id as ConnectionId.
        /// ReadValueDataAsync and ChangeDeviceInfo find a device's client by that id.
        /// </summary>
        private void ConnectModbusTcp()
        {
            busTcpClients = new List<ModbusTcpNet>();
            foreach (var device in devices)
            {
                var busTcpClient = new ModbusTcpNet(device.Ip, device.Port);
                // Connect and receive timeouts of 1000 ms bound how long one failed read can stall
                // the poll loop.
                busTcpClient.ConnectTimeOut = 1000;
                busTcpClient.ReceiveTimeOut = 1000;
                busTcpClient.ConnectionId = device.Id.ToString();
                busTcpClient.ConnectServer();
                busTcpClients.Add(busTcpClient);
            }
            // Starts the worker threads after every client exists, because the poll thread looks
            // up its client at once.
            MainThreadRun();
        }

        /// <summary>
        /// Reconnects each device with its reloaded address and port and renames its view entry.
        /// Each device must already have exactly one view entry and exactly one client with its id,
        /// because Single throws otherwise.
        /// </summary>
        public void ChangeDeviceInfo()
        {
            devices = deviceRepository.GetList();
            foreach (var device in devices)
            {
                var data = viewDatas.Single(c => c.DeviceId == device.Id);
                data.DeviceName = device.Name;
                var busTcpClient = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                busTcpClient.ConnectClose();
                busTcpClient.Port = device.Port;
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.ConnectServer();
            }
        }

        /// <summary>
        /// Requires entrances with ids 1 and 2. The same name goes into both tables' label for that
        /// entrance.
        /// </summary>
        public void ChangeEntranceInfo()
        {
            entrances = entranceRepository.GetList();
            //显示数据
            lbl_1_entrance_1_name.Text = lbl_all_entrance_1_name.Text = entrances.Single(c => c.Id == 1).Name;
            lbl_1_entrance_2_name.Text = lbl_all_entrance_2_name.Text = entrances.Single(c => c.Id == 2).Name;
        }

        /// <summary>
        /// Reloaded teams are new objects, so InitTeam's comparison with currentTeam sees a change
        /// and rebinds the tables even when the same shift is still active.
        /// </summary>
        public void ChangeTeamInfo()
        {
            teams = teamRepository.GetList();
            InitTeam();
        }

        public void ChangeConfigInfo()
        {
            config = configRepository.Get();
        }

        /// <summary>
        /// Acts as a toggle. The first call creates viewDatas and starts the background poll and
        /// shift threads, which don't keep the process alive. A second call only clears
        /// isThreadRun, which each loop checks to stop.
        /// </summary>
        void MainThreadRun()
        {
            if (!isThreadRun)
            {
                if (viewDatas == null) { viewDatas = new List<ValueDataModel>(); }
                isThreadRun = true;
                clientAThread = new Thread(ThreadAReadServer);
                clientAThread.IsBackground = true;
                clientAThread.Start();
                teamThread = new Thread(ThreadTeamChange);
                teamThread.IsBackground = true;
                teamThread.Start();
            }
            else
            {
                isThreadRun = false;
            }
        }

        /// <summary>
        /// The first InitTeam call runs at once, later checks once a minute, each on the UI thread
        /// through Invoke (the constructor has already set the shift before the handle exists).
        /// </summary>
        void ThreadTeamChange()
        {
            if (IsHandleCreated)
            {
                Invoke(new EventHandler((c, e) => InitTeam()));
            }
            // The flag is checked only before each one-minute sleep, so one more InitTeam can run
            // after stopping.
            while (isThreadRun)
            {
                Thread.Sleep(60000);
                if (IsHandleCreated)
                {
                    Invoke(new EventHandler((object c, EventArgs e) =>
                    {
                        InitTeam();
                    }));
                }
            }
        }

        /// <summary>
        /// Picks the first shift in list order whose window contains now, shows its name and a
        /// countdown under 10 minutes, and rebinds the tables when the shift changes.
        /// </summary>
        void InitTeam()
        {
            var now = DateTime.Now;
            var team = new TeamModel();
            // A shift whose start is later than its end runs overnight. For 20:00–08:00 at 23:00,
            // the window is today 20:00 to tomorrow 08:00; at 03:00 it is yesterday 20:00 to today
            // 08:00. A daytime shift such as 08:00–20:00 uses today's date for both ends.
            team = (from t in teams
                    let sp1 = TimeSpan.Parse(t.StartTime)
                    let sp2 = TimeSpan.Parse(t.EndTime)
                    let start = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.Date + sp1 : now.AddDays(-1).Date + sp1 : now.Date + sp1
                    let end = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.AddDays(1).Date + sp2 : now.Date + sp2 : now.Date + sp2
                    where now >= start && now < end
                    select t).FirstOrDefault();
            if (team != null)
            {
                //计算剩余时间
                var compareTime = DateTime.Parse(now.ToShortDateString() + " " + team.EndTime) - now;
                if (compareTime < TimeSpan.Zero)
                {
                    // Adding a day turns the −15 h of that example into 9 h remaining.
                    compareTime = compareTime.Add(TimeSpan.FromDays(1));
                }
                //10分钟换班闪烁
                if (compareTime.TotalMinutes < 10)
                {
                    lbl_changeTeam1.Visible = true;
                    // The minutes are truncated by the int cast, so 9.7 minutes left is shown as
                    // 9.
                    lbl_changeTeam1.Text = string.Format(LocalizationHelper.GetString(L, "changeTeam"), (int)compareTime.TotalMinutes);
                }
                else
                {
                    lbl_changeTeam1.Visible = false;
                }
                lbl_team_1.Text = team.Name;
            }
            else
            {
                lbl_changeTeam1.Visible = false;
                lbl_team_1.Text = LocalizationHelper.GetString(L, "leisure");
            }
            // BindTable gets the new shift's id directly, so it doesn't depend on currentTeam,
            // which is updated only afterwards.
            if (currentTeam != team)
            {
                BindTable(team?.Id ?? 0);
                currentTeam = team;
            }
        }

        /// <summary>
        /// Polls device 1 every interval milliseconds plus the read time, until isThreadRun is
        /// cleared.
        /// </summary>
        void ThreadAReadServer()
        {
            while (true)
            {
                if (!isThreadRun) break;
                Thread.Sleep(interval);
                ReadValueDataAsync(1);
            }
            Thread.Sleep(50);
        }

        void ThreadBReadServer()
        {
            while (true)
            {
                if (!isThreadRun) break;
                Thread.Sleep(interval);
                ReadValueDataAsync(2);
            }
            Thread.Sleep(50);
        }

        /// <summary>
        /// Runs synchronously on the poll thread. It reads one device and updates its view entry
        /// and sample buffer. It detects entrance arrival, door opening and departure, stores a
        /// measured record on departure, and then pushes the view to the UI through Invoke.
        /// </summary>
        void ReadValueDataAsync(int deviceId)
        {
            int weight = 0;
            var front = frontTimes / interval;
            var busTcpClient = busTcpClients.Single(c => c.ConnectionId == deviceId.ToString());
            var update = true;
            deviceId = int.Parse(busTcpClient.ConnectionId);
            // A device's first poll creates its view entry, and update false makes the method
            // append it to viewDatas at the end, even if the read fails.
            var viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null)
            {
                viewData = new ValueDataModel(deviceId, devices.Single(c => c.Id == deviceId).Name);
                update = false;
            }
            viewData.DeviceName = devices.Single(c => c.Id == deviceId).Name;
            //从内存数据缓存中获取当前设备缓存的数据
            var dataPick = dataPicks.FirstOrDefault(c => c.DeviceId == deviceId);
            if (dataPick == null)
            {
                dataPick = new DataPickDto
                {
                    DeviceId = deviceId,
                    Weights = new List<WeightDto>()
                };
                dataPicks.Add(dataPick);
            }
            // The x=4 prefix selects Modbus function 4, input registers, starting at address 0.
            // Seven registers give the 14 content bytes split below.
            var operateResult = busTcpClient.Read("x=4;0000", 7);
            if (operateResult.IsSuccess)
            {
                viewData.IsOnline = true;
                var statusBytes = operateResult.Content.Skip(0).Take(2).ToArray();
                // The binary string is padded to eight digits and reversed, so index 0 is the
                // least significant bit. For example, 17 gives 00010001, and bits 0 and 4 are set.
                var statusBits = Convert.ToString(reverseWord.TransInt16(statusBytes, 0), 2).PadLeft(8, '0').ToCharArray().Select(c => c == '1').Reverse().ToArray();
                viewData.YJ = statusBits[0];
                viewData.BJ = statusBits[1];
                viewData.LW = statusBits[4];
                viewData.WD = statusBits[5];

                var entranceBytes = operateResult.Content.Skip(2).Take(2).ToArray();
                // Same decoding for the second register: bit 0 is entrance 1, bit 1 is entrance 2,
                // and bit 2 is the OP flag that triggers Measure.
                var entranceBits = Convert.ToString(reverseWord.TransInt16(entranceBytes, 0), 2).PadLeft(8, '0').ToCharArray().Select(c => c == '1').Reverse().ToArray();
                viewData.E1 = entranceBits[0];
                viewData.E2 = entranceBits[1];
                viewData.OP = entranceBits[2];

                var netBytes = operateResult.Content.Skip(4).Take(4).ToArray();
                // Bytes 4–7 and 8–11 hold 32-bit net and tare weights, decoded with the CDAB word
                // order.
                viewData.NetWeight = reverseWord.TransInt32(netBytes, 0);

                var tareBytes = operateResult.Content.Skip(8).Take(4).ToArray();
                viewData.TareWeight = reverseWord.TransInt32(tareBytes, 0);

                var ratedBytes = operateResult.Content.Skip(12).Take(2).ToArray();
                // The rated register is multiplied by 10.
                viewData.RatedWeight = reverseWord.TransUInt16(ratedBytes, 0) * 10;
                //料口信息
                var weightData = WeightDatas.Single(c => c.DeviceId == deviceId);
                //缓存C级料口重量
                dataPick.Weights.Add(new WeightDto { Weight = viewData.NetWeight, Time = DateTime.Now });
                //控制缓存总数
                if (dataPick.Weights.Count > 100)
                {
                    // The buffer keeps the newest 100 samples, at least five seconds at the
                    // default 50 ms interval.
                    dataPick.Weights.RemoveAt(0);
                }
                if (viewData.E1 || viewData.E2)
                {
                    // When both entrance bits are set, entrance 1 wins.
                    int entranceId = viewData.E1 ? 1 : 2;
                    // EntranceId 0 means no entrance was active on the previous poll, so the
                    // arrival sound plays once per arrival, on a pool thread to avoid blocking
                    // polling.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() =>
                        {
                            playerIn.PlaySync();
                        });
                        weightData.EntranceId = entranceId;
                    }
                    // The entrance is remembered on the buffer so the record saved on departure
                    // still knows it after the flags clear.
                    dataPick.EntranceId = entranceId;
                    //料口开门，震动
                    if (viewData.OP && !weightData.OpenState)
                    {
                        //设置震动完成
                        //修改缓存数据 找到所有有此料口数据缓存
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    // Departure is the first poll with neither entrance bit set after one was
                    // active; it plays the leaving sound once.
                    if (weightData.EntranceId != 0)
                    {
                        Task.Run(() =>
                        {
                            playerOut.PlaySync();
                        });
                        weightData.EntranceId = 0;
                    }
                    // Records holds the measurement taken when the door opened. Measuring again
                    // now adds the weight after unloading.
                    if (weightData.Records.Any())
                    {
                        //缓存重量已加载
                        Measure(dataPick, weightData);
                        //没有进出料口，判断是否有缓存数据需要存储数据库
                        var first = weightData.Records.First();
                        var last = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        // Example: a first measurement of 12000 and a last of 2000 give 10000. If
                        // the second Measure found too few samples, only one record exists, and
                        // the whole first weight is used.
                        weight = first.Weight - (last?.Weight ?? 0);
                        //计算出的重量必须大于中途上秤、0点校准数据 小于接收阈值算无效，插入数据库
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
                                Team = currentTeam?.Id ?? 0
                            });
                            Task.Run(() =>
                            {
                                // The announcement gives the entrance number and the weight
                                // divided by 1000, e.g. 10000 is spoken as 10.
                                return speech.SpeakAsync($" {dataPick.EntranceId}号料口加料{weight / 1000f}吨");
                            });
                            if (IsHandleCreated)
                            {
                                //展示在图表上 用WaitingTime验证数据是否正确 否则需要移除
                                Invoke(new EventHandler((object c, EventArgs e) =>
                                {
                                    if (deviceId == 1)
                                    {
                                        // Only device 1 is drawn, since the chart shows that
                                        // device.
                                        series1.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    }
                                    BindTable(currentTeam?.Id ?? 0);
                                    if (bool.TryParse(startModbus, out bool isStart) && isStart)
                                    {
                                        //更新固定层数据
                                        Task.Run(() =>
                                        {
                                            return RefreshModbusServerAsync();
                                        });
                                    }
                                }));
                            }
                        }
                        // The records are cleared whether or not the weight was stored, so the
                        // next visit starts fresh.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // Saving the door state on every successful read makes the OP check above fire
                // only on the poll where the door changes from closed to open.
                weightData.OpenState = viewData.OP;
            }
            else
            {
                if (viewData != null)
                {
                    viewData.IsOnline = false;
                }
            }
            if (!update)
            {
                viewDatas.Add(viewData);
            }
            // Invoke needs a window handle and blocks until InitView has run on the UI thread, so
            // no new read starts while the UI is still drawing the previous one.
            if (isThreadRun && IsHandleCreated)
            {
                //修改表格中数据
                Invoke(new EventHandler((object c, EventArgs e) =>
                {
                    InitView(deviceId);
                }));
            }
        }


        /// <summary>
        /// Copies a device's view entry into the top panels on the UI thread. Only device 1 has
        /// controls, so other ids change nothing.
        /// </summary>
        private void InitView(int deviceId)
        {
            if (!isBindChart)
            {
                BindChart();
            }
            //获取当前设备
            var viewData = viewDatas.FirstOrDefault(c => c.DeviceId == deviceId);
            if (viewData == null) return;
            if (deviceId == 1)
            {
                lbl_devcieName_1.Text = group_1.Text = viewData.DeviceName;
                var diagram = (XYDiagram)chartControl1.Diagram;
                // The check uses the same float value as the line added below, so the line is
                // rebuilt only when the rated weight changes.
                if (!diagram.AxisY.ConstantLines.Any(c => c.Value == viewData.RatedWeight / 1000f * 1.05f))
                {
                    diagram.AxisY.ConstantLines.Clear();
                    var line = new ConstantLine
                    {
                        Color = Color.Red,
                        AxisValue = viewData.RatedWeight / 1000f * 1.05f,
                        Name = LocalizationHelper.GetString(L, "overload")
                    };
                    line.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    diagram.AxisY.ConstantLines.Add(line);
                }
                // The BJ flag overrides the YJ colour; with neither flag set the weight is shown
                // in green.
                if (viewData.BJ)
                {
                    lbl_netWeight_1.ForeColor = Color.FromArgb(234, 21, 122);
                }
                else
                {
                    lbl_netWeight_1.ForeColor = viewData.YJ ? Color.FromArgb(254, 184, 10) : Color.FromArgb(127, 209, 59);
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
                //写modbus服务器 固定层
                busTcpServer?.Write("1100", new int[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });
                if (viewData.E1)
                {
                    // The pictures' Enabled state records which entrance is shown, so the label
                    // text is rebuilt only when the active entrance changes.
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
        }

        /// <summary>
        /// Reads daily, weekly, monthly and yearly totals and writes them to the server from
        /// address 1000. Callers run it on a pool thread.
        /// </summary>
        async Task RefreshModbusServerAsync()
        {
            var res = await recordRepository.TotalStatistics();
            busTcpServer?.Write("1000", new int[] { res.Daily, res.Weekly, res.Monthly, res.AnnualTotal });
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        public void BindTable(int? teamId)
        {
            teamId = teamId ?? currentTeam?.Id ?? 0;

            // Task.Run(...).Result blocks the caller, usually the UI thread, until the query
            // returns.
            var res1 = Task.Run(() =>
            {
                return recordRepository.DailyStatistics(teamId.Value, 1);
            }).Result;
            // A non-empty result must contain entrances with ids 1 and 2, because First throws
            // otherwise.
            if (res1.Any())
            {
                var entrance1 = res1.First(c => c.Id == 1);
                lbl_1_entrance_1_name.Text = entrance1.Name;
                // Example: 12 loads totalling 45300 are shown as "12 斗, 45.30T".
                lbl_1_entrance_1_daily.Text = entrance1.DailyCount.ToString() + " 斗, " + (entrance1.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_1_team.Text = entrance1.TeamCount.ToString() + " 斗, " + (entrance1.TeamTotal / 1000f).ToString("0.00") + "T";
                var entrance2 = res1.First(c => c.Id == 2);
                lbl_1_entrance_2_name.Text = entrance2.Name;
                lbl_1_entrance_2_daily.Text = entrance2.DailyCount.ToString() + " 斗, " + (entrance2.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_2_team.Text = entrance2.TeamCount.ToString() + " 斗, " + (entrance2.TeamTotal / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_all_daily.Text = res1.Sum(c => c.DailyCount).ToString() + " 斗, " + (res1.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                lbl_1_entrance_all_team.Text = res1.Sum(c => c.TeamCount).ToString() + " 斗, " + (res1.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";
                // The total panel shows the shift total of both entrances in tonnes.
                lbl_total_1.Text = ((entrance1.TeamTotal + entrance2.TeamTotal) / 1000f).ToString("0.00") + "T";
            }
            // The second query fills the lower table in the same format.
            var res2 = Task.Run(() =>
            {
                return recordRepository.DailyTotalStatistics(teamId.Value);
            }).Result;

            if (res2.Any())
            {
                var entrance1 = res2.First(c => c.Id == 1);
                lbl_all_entrance_1_name.Text = entrance1.Name;
                //后缀
                lbl_all_entrance_1_daily.Text = entrance1.DailyCount.ToString() + " 斗, " + (entrance1.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_1_team.Text = entrance1.TeamCount.ToString() + " 斗, " + (entrance1.TeamTotal / 1000f).ToString("0.00") + "T";
                var entrance2 = res2.First(c => c.Id == 2);
                lbl_all_entrance_2_name.Text = entrance2.Name;
                lbl_all_entrance_2_daily.Text = entrance2.DailyCount.ToString() + " 斗, " + (entrance2.DailyTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_2_team.Text = entrance2.TeamCount.ToString() + " 斗, " + (entrance2.TeamTotal / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_all_daily.Text = res2.Sum(c => c.DailyCount).ToString() + " 斗, " + (res2.Sum(c => c.DailyTotal) / 1000f).ToString("0.00") + "T";
                lbl_all_entrance_all_team.Text = res2.Sum(c => c.TeamCount).ToString() + " 斗, " + (res2.Sum(c => c.TeamTotal) / 1000f).ToString("0.00") + "T";
            }
        }

        /// <summary>
        /// Replaces all chart points with the stored points for device 1 and the current shift.
        /// </summary>
        public void BindChart()
        {
            series1.Points.Clear();
            var res = Task.Run(() =>
            {
                return recordRepository.GetDailyRealTimeData(1, currentTeam?.Id ?? 0);
            }).Result;
            foreach (var item in res)
            {
                series1.Points.Add(new SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }
        }

        /// <summary>
        /// 窗体关闭后结束程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an MDI parent closing stops the threads. A user close is cancelled, so this
            // child window stays open.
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
            // The Modbus server is closed too, so a later live view can listen on its port again.
            isThreadRun = false;
            busTcpServer?.ServerClose();
        }

        private void panelControl10_Resize(object sender, EventArgs e)
        {
            // Centres the device name horizontally and places it at a quarter of the height. In a
            // 400×58 panel, a 100×20 label lands at (150, 9).
            lbl_devcieName_1.Location = new System.Drawing.Point((panelControl10.Width - lbl_devcieName_1.Width) / 2, (panelControl10.Height - lbl_devcieName_1.Height) / 4);
        }

        /// <summary>
        /// Turns the sample buffer into one measured weight added to weightData.Records. When fewer
        /// than effectCount samples qualify, nothing is added, and the buffer is emptied either
        /// way.
        /// </summary>
        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            if (dataPick.Weights.Any())
            {
                // The time of the newest sample is taken before the list is reversed, so the
                // cutoff is measured from it.
                DateTime lastDataTime = dataPick.Weights.Last().Time;
                // After the in-place reverse the list runs newest first. Take then picks the
                // newest samples older than the cutoff, and the second Take keeps the newest 40
                // samples for the stored JSON.
                dataPick.Weights.Reverse();
                // effectWeights is lazy, so Count, OrderBy and ToJsonString each rerun the filter.
                // This is correct only while Weights stays unchanged until the replacement list is
                // assigned below.
                var effectWeights = dataPick.Weights.Where(c => c.Time < lastDataTime.AddMilliseconds(-frontTimes)).Take(effectCount);
                if (effectWeights.Count() == effectCount)
                {
                    // Sorting, skipping one and taking effectCount−2 drops the lowest and highest
                    // values. Samples 1000, 1010, 1020, 1030, 1040 and 1200 average 1025.
                    // effectCount must be at least 3, because Average throws on an empty sequence.
                    var weight = (int)effectWeights.OrderBy(c => c.Weight).Skip(1).Take(effectCount - 2).Average(c => c.Weight);
                    var effectJson = effectWeights.ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    var recordJson = dataPick.Weights.Take(40).ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    weightData.Records.Add(new WeightDataItem { Time = DateTime.Now, EffectWeight = effectJson, RecordWeight = recordJson, Weight = weight });
                }
                // A new list replaces the buffer, so sampling restarts from this moment.
                dataPick.Weights = new List<WeightDto>();
            }
        }
    }
}
