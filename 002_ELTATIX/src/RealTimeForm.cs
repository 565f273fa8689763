/*
 * Runs the live weighing screen. The constructor loads devices, entrances, shifts and config from
 * their repositories, opens one Modbus TCP client per device and a Siemens S7 connection, and can
 * start a Modbus server that is refreshed in the background. MainThreadRun starts two polling
 * threads, one per device slot, and a shift thread; all three loop while isThreadRun is true and
 * stop once it is cleared. InitTeam finds the shift that covers the current time, shows its name
 * and a warning in its last ten minutes, and rebinds the table when the shift changes. The Change
 * methods reload edited devices, entrances, shifts or config, and reconnect clients whose address
 * changed.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using HslCommunication;
using HslCommunication.BasicFramework;
using HslCommunication.Core;
using HslCommunication.Core.Net;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Omron;
using HslCommunication.Profinet.Siemens;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Dynamic;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {
        /// <summary>
        /// Shared run flag for the worker threads. MainThreadRun sets it on its first call and
        /// clears it on its next call; every loop checks it on each pass.
        /// </summary>
        bool isThreadRun = false;
        Thread clientAThread = null;
        Thread clientBThread = null;
        Thread teamThread = null;

        List<ModbusTcpNet> busTcpClients = null;
        SiemensS7Net siemensS7Net = null;

        /// <summary>
        /// Milliseconds each polling thread sleeps before a read. It starts at 50 and is replaced
        /// by the readInterval setting in the constructor.
        /// </summary>
        int interval = 50;

        bool isBindChart = false;
        readonly object bindChartLock = new object();
        /// <summary>
        /// Defaults that the constructor replaces with the frontTime and effectCount settings.
        /// </summary>
        int frontTimes = 100;

        int effectCount = 6;

        /// <summary>
        /// One entry per polled device slot, with ids 1 and 2 to match the ids the two polling
        /// threads pass. Each starts with an empty record list.
        /// </summary>
        List<WeightDataDto> WeightDatas = new List<WeightDataDto>
        {
             new WeightDataDto{DeviceId=1 ,Records=new List<WeightDataItem>() },
            new WeightDataDto{DeviceId=2,Records=new List<WeightDataItem>() }
        };

        /// <summary>
        /// Created on the first MainThreadRun call. ChangeDeviceInfo expects exactly one entry per
        /// device id here.
        /// </summary>
        List<ValueDataModel> viewDatas;

        DeviceRepository deviceRepository;
        /// <summary>
        /// Byte transform with CDAB word order and reversed strings, used to decode values read
        /// from the devices.
        /// </summary>
        ReverseWordTrans reverseWord;
        ConfigRepository configRepository;
        RecordRepository recordRepository;
        TeamRepository teamRepository;
        public OperatorModel currentUser;

        List<DeviceModel> devices;
        List<TeamModel> teams;

        Series series1;
        Series series2;

        ConfigDto config;
        /// <summary>
        /// Shift found by the last InitTeam run, or null when no shift covers the current time. It
        /// is compared by reference to decide whether to rebind.
        /// </summary>
        TeamModel currentTeam;
        List<DataPickDto> dataPicks;

        /// <summary>
        /// Localized name/value strings for the current UI culture. GetString looks up the
        /// change-shift and idle texts in it.
        /// </summary>
        List<NameValue> L;

        ModbusTcpServer busTcpServer;
        List<EntranceModel> entrances;
        EntranceRepository entranceRepository;

        /// <summary>
        /// Raw startModbus setting. The server starts only when it parses as a boolean that is
        /// true, so a missing or malformed value leaves it off.
        /// </summary>
        string startModbus = "false";

        SpeechSynthesizer speech;

        /// <summary>
        /// Sound players whose files are preloaded off the UI thread, so the first play does not
        /// have to wait for loading.
        /// </summary>
        SoundPlayer playerIn;
        SoundPlayer playerOut;

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        private PanelControl panelControl1;
        private LayoutControlItem layoutControlItem2;
        private LabelControl labelControl3;
        private PanelControl panelControl3;
        private LabelControl labelControl4;
        private LayoutControlItem layoutControlItem3;
        private PanelControl panelControl4;
        private LayoutControlItem layoutControlItem4;
        private LabelControl lbl_isOnline_1;
        private PictureEdit pic_isOnline_1;
        private PanelControl panelControl8;
        private LabelControl lbl_yj_1;
        private PictureEdit pic_yj_1;
        private PanelControl panelControl7;
        private LabelControl lbl_wd_1;
        private PictureEdit pic_wd_1;
        private PanelControl panelControl6;
        private LabelControl labelControl6;
        private PictureEdit pic_lw_1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private PanelControl panelControl10;
        private LabelControl lbl_team_1;
        private LabelControl labelControl12;
        private LabelControl lbl_devcieName_1;
        private LayoutControlItem layoutControlItem9;
        private PanelControl panelControl16;
        private PanelControl panelControl21;
        private LabelControl lbl_yj_2;
        private PictureEdit pic_yj_2;
        private PanelControl panelControl20;
        private LabelControl labelControl20;
        private PictureEdit pic_wd_2;
        private PanelControl panelControl19;
        private LabelControl labelControl19;
        private PictureEdit pic_lw_2;
        private PanelControl panelControl15;
        private LabelControl labelControl15;
        private PanelControl panelControl14;
        private LabelControl labelControl11;
        private PictureEdit pic_isOnline_2;
        private PanelControl panelControl12;
        private LabelControl labelControl2;
        private LabelControl lbl_devcieName_2;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem7;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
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
        private SimpleSeparator simpleSeparator4;
        private SimpleSeparator simpleSeparator16;
        private SimpleSeparator simpleSeparator18;
        private SimpleSeparator simpleSeparator19;
        private SimpleSeparator simpleSeparator1;
        private SimpleSeparator simpleSeparator2;
        private SimpleLabelItem lbl_1_entrance_all_name;
        private SimpleLabelItem lbl_1_entrance_all_team;
        private SimpleLabelItem lbl_1_entrance_all_daily;
        private SimpleLabelItem lbl_2_entrance_all_name;
        private SimpleLabelItem lbl_2_entrance_all_team;
        private SimpleLabelItem lbl_2_entrance_all_daily;
        private SimpleSeparator simpleSeparator8;
        private SimpleSeparator simpleSeparator3;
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
        private SimpleSeparator simpleSeparator10;
        private SimpleSeparator simpleSeparator11;
        private SimpleSeparator simpleSeparator13;
        private PanelControl panelControl5;
        private PictureEdit pic_entrance_2_2;
        private PictureEdit pic_entrance_2_1;
        private PanelControl panelControl2;
        private PictureEdit pic_entrance_1_2;
        private PictureEdit pic_entrance_1_1;
        private LabelControl lbl_isOnline_2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem5;
        private PanelControl panelControl11;
        private ChartControl chartControl2;
        private PanelControl panelControl9;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private ChartControl chartControl1;
        private LayoutControlGroup layoutControlGroup2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlGroup group_1;
        private LayoutControlGroup group_2;
        private SimpleSeparator simpleSeparator6;
        private SimpleSeparator simpleSeparator7;
        private System.Windows.Forms.Label lbl_changeTeam1;
        private LabelControl lbl_entrance_2;
        private LabelControl lbl_entrance_1;
        private LayoutControlItem layoutControlItem14;
        private PanelControl panelControl17;
        private PanelControl panelControl13;
        private LabelControl lbl_total_2;
        private LabelControl labelControl8;
        private LabelControl lbl_netWeight_2;
        private LabelControl labelControl5;
        private LabelControl lbl_total_1;
        private LabelControl labelControl7;
        private LabelControl lbl_netWeight_1;
        private LabelControl labelControl1;
        private LabelControl labelControl9;
        private System.Windows.Forms.Label lbl_changeTeam2;
        private LabelControl lbl_team_2;
        private PictureEdit pic_entrance_2_3;
        private PictureEdit pic_entrance_1_3;
        private SimpleLabelItem lbl_1_entrance_3_name;
        private SimpleLabelItem lbl_1_entrance_3_daily;
        private SimpleLabelItem lbl_1_entrance_3_team;
        private SimpleLabelItem lbl_all_entrance_3_name;
        private SimpleLabelItem lbl_all_entrance_3_team;
        private SimpleLabelItem lbl_all_entrance_3_daily;
        private SimpleLabelItem lbl_2_entrance_3_name;
        private SimpleLabelItem lbl_2_entrance_3_daily;
        private SimpleLabelItem lbl_2_entrance_3_team;
        private SimpleSeparator simpleSeparator5;
        private SimpleSeparator simpleSeparator9;

        public RealTimeForm()
        {
            InitializeComponent();

            // The wav files are expected in the Resources folder under the application base
            // directory.
            playerIn = new SoundPlayer();
            playerIn.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\in.wav";
            Task.Run(() => playerIn.LoadAsync());

            playerOut = new SoundPlayer();
            playerOut.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\out.wav";
            Task.Run(() => playerOut.LoadAsync());
            
            speech = new SpeechSynthesizer();
            
            DoubleBuffered = true;
            // Loads the lookup data first, because InitTeam below needs teams and L, and
            // ConnectModbusTcp needs devices.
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

            reverseWord = new ReverseWordTrans(DataFormat.CDAB)
            {
                IsStringReverse = true,
            };
            config = configRepository.Get();

            // Runs before the handle exists. It sets the shift labels and, if a shift is active,
            // binds its table and stores it as currentTeam.
            InitTeam();

            startModbus = ConfigurationManager.AppSettings["startModbus"];

            if (bool.TryParse(startModbus, out bool res) && res)
            {
                busTcpServer = ModbusServerHelper.StartModbusServer();
                if (busTcpServer != null)
                {
                    // Keeps the Modbus server's data in step on a pool thread. It only runs when
                    // the server was actually created.
                    Task.Run(() => RefreshModbusServerAsync());
                }
            }
            series1 = chartControl1.Series[0];
            series2 = chartControl2.Series[0];
            SiemensPLCS plcType = Tools.ToEnum<SiemensPLCS>(ConfigurationManager.AppSettings["plcType"]);
            string plcAddress = ConfigurationManager.AppSettings["plcAddress"];

            siemensS7Net =
                new SiemensS7Net(plcType, plcAddress)
                {
                    ConnectTimeOut = 1000,
                    ReceiveTimeOut = 1000
                };

            // int.Parse throws if any of these settings is missing or not a whole number, and the
            // constructor fails with it.
            interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);

            siemensS7Net.ConnectServer();

            // This also starts the polling and shift threads, so it runs once the PLC and the
            // timing settings above are set.
            ConnectModbusTcp();

            // Binds once more with the current shift id, or 0 when no shift is active. InitTeam
            // binds only when the shift changes, so an idle start still gets its table bound here.
            BindTable(currentTeam?.Id ?? 0);
        }

        /// <summary>
        /// Builds one Modbus TCP client per device with one-second connect and receive timeouts.
        /// Each client's ConnectionId is the device id as a string, which ChangeDeviceInfo uses to
        /// find it again. A client is added whether or not its first connect succeeds, so the list
        /// always holds one client per device.
        /// </summary>
        private void ConnectModbusTcp()
        {
            busTcpClients = new List<ModbusTcpNet>();

            foreach (DeviceModel device in devices)
            {
                ModbusTcpNet busTcpClient = new ModbusTcpNet(device.Ip, device.Port)
                {
                    ConnectTimeOut = 1000,
                    ReceiveTimeOut = 1000,
                    ConnectionId = device.Id.ToString()
                };
                busTcpClient.ConnectServer();

                busTcpClients.Add(busTcpClient);
            }

            // Starts the worker threads only after the client list is complete.
            MainThreadRun();
        }

        /// <summary>
        /// Applies edited device settings: refreshes the display name and reconnects each client to
        /// the new address and port. Single throws if a device has no matching view entry or
        /// client, for example a device added after startup, so the device set must stay the same.
        /// </summary>
        public void ChangeDeviceInfo()
        {
            devices = deviceRepository.GetList();
            foreach (DeviceModel device in devices)
            {
                ValueDataModel viewData = viewDatas.Single(c => c.DeviceId == device.Id);

                viewData.DeviceName = device.Name;

                ModbusTcpNet busTcpClient = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                busTcpClient.ConnectClose();
                busTcpClient.Port = device.Port;
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.ConnectServer();
            }
        }
        /// <summary>
        /// Copies each entrance name into the labels for device 1, device 2 and the combined view.
        /// Entrances with ids 1, 2 and 3 must each exist exactly once, or Single throws.
        /// </summary>
        public void ChangeEntranceInfo()
        {
            entrances = entranceRepository.GetList();
            lbl_1_entrance_1_name.Text = lbl_2_entrance_1_name.Text = lbl_all_entrance_1_name.Text = entrances.Single(c => c.Id == 1).Name;
            lbl_1_entrance_2_name.Text = lbl_2_entrance_2_name.Text = lbl_all_entrance_2_name.Text = entrances.Single(c => c.Id == 2).Name;
            lbl_1_entrance_3_name.Text = lbl_2_entrance_3_name.Text = lbl_all_entrance_3_name.Text = entrances.Single(c => c.Id == 3).Name;
        }
        
        /// <summary>
        /// Reloading creates new team objects, so the reference check in InitTeam sees a change and
        /// rebinds the table even when the same shift is still active.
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
        /// Works as a toggle. The first call creates viewDatas if needed and starts the two pollers
        /// and the shift thread as background threads, so they do not keep the process alive. A
        /// later call only clears the flag, and the loops exit on their next check.
        /// </summary>
        private void MainThreadRun()
        {
            if (!isThreadRun)
            {
                if (viewDatas == null)
                {
                    viewDatas = new List<ValueDataModel>();
                }
                isThreadRun = true;
                clientAThread = new Thread(ThreadAReadServer)
                {
                    IsBackground = true
                };
                clientAThread.Start();

                clientBThread = new Thread(ThreadBReadServer)
                {
                    IsBackground = true
                };
                clientBThread.Start();

                teamThread = new Thread(ThreadTeamChange)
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
        /// Updates the shift once at start and then once a minute. Every update is marshalled to
        /// the UI thread with Invoke and is skipped while the form has no window handle (the
        /// constructor has already set the shift).
        /// </summary>
        private void ThreadTeamChange()
        {
            if (IsHandleCreated)
            {
                this.Invoke(new EventHandler((c, e) => InitTeam()));
            }

            while (isThreadRun)
            {
                Thread.Sleep(60 * 1000);
                if (IsHandleCreated)
                {
                    this.Invoke(new EventHandler((c, e) =>
                    {
                        InitTeam();
                    }));
                }
            }
        }

        /// <summary>
        /// Parses each team's StartTime and EndTime as times of day and builds a concrete start and
        /// end around now. When start is later than end, the shift runs overnight. For 22:00–06:00
        /// at 02:30, the time of day is not past 22:00, so the window is yesterday 22:00 to today
        /// 06:00, and now falls inside it. At 23:00 the window is today 22:00 to tomorrow 06:00. A
        /// day shift such as 08:00–20:00 always uses today's date. The first team whose half-open
        /// window contains now becomes the shift.
        /// </summary>
        private void InitTeam()
        {
            DateTime now = DateTime.Now;

            TeamModel team = new TeamModel();

            var teamList = from item in teams
                           let sp1 = TimeSpan.Parse(item.StartTime)
                           let sp2 = TimeSpan.Parse(item.EndTime)
                           let start = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.Date + sp1 : now.AddDays(-1).Date + sp1 : now.Date + sp1
                           let end = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.AddDays(1).Date + sp2 : now.Date + sp2 : now.Date + sp2
                           where now >= start && now < end
                           select item;

            List<TeamModel> t = teamList.ToList();

            team = t.FirstOrDefault();
            if (team != null)
            {
                // Minutes left until the end time. A negative span means the end falls tomorrow,
                // so a day is added. For example, at 23:55 with an end of 06:00 the span is
                // -17:55, and adding a day gives 6:05, so there is no warning. At 05:52 it is 8
                // minutes.
                TimeSpan timeSpan = DateTime.Parse(now.ToShortDateString() + " " + team.EndTime) - now;
                if (timeSpan < TimeSpan.Zero)
                {
                    timeSpan = timeSpan.Add(TimeSpan.FromDays(1));
                }

                // In the last ten minutes both warning labels show the localized change-shift text
                // with the whole minutes left, truncated, so 8.9 minutes shows as 8.
                if (timeSpan.TotalMinutes < 10)
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = true;
                    lbl_changeTeam1.Text = lbl_changeTeam2.Text = string.Format(LocalizationHelper.GetString(L, "changeTeam"), (int)timeSpan.TotalMinutes);
                }
                else
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                }
                lbl_team_1.Text = lbl_team_2.Text = team.Name;
            }
            else
            {
                lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                // No shift covers now, so both labels show the localized idle text and the warning
                // is hidden.
                lbl_team_1.Text = lbl_team_2.Text = LocalizationHelper.GetString(L, "leisure");
            }


            // The check is by reference. Moving into idle gives null and binds table 0; it then
            // stays unbound until a shift starts again.
            if (currentTeam != team)
            {
                BindTable(team?.Id ?? 0);
                currentTeam = team;
            }
        }

        /// <summary>
        /// Polls device slot 1: it sleeps for interval, then reads. The check after the read lets
        /// the loop leave right after the flag is cleared, with a short 50 ms pause, without
        /// starting another sleep and read.
        /// </summary>
        private void ThreadAReadServer()
        {
            while (true)
            {
                if (isThreadRun)
                {
                    Thread.Sleep(interval);
                    ReadValueDataAsync(1);
                }
                else
                {
                    break;
                }
                if (!isThreadRun)
                {
                    Thread.Sleep(50);
                    break;
                }
            }
        }

        /// <summary>
        /// Same loop as ThreadAReadServer for device slot 2, so the two devices are polled on their
        /// own threads and a slow device does not delay the other.
        /// </summary>
        private void ThreadBReadServer()
        {
            while (true)
            {
                if (isThreadRun)
                {
                    Thread.Sleep(interval);
                    ReadValueDataAsync(2);
                }
                else
                {
                    break;
                }
                if (!isThreadRun)
                {
                    Thread.Sleep(50);
                    break;
                }
            }
        }
    }
}
