using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Dto.Siemens;
using ELTATIX.Localization;
using ELTATIX.Model;
using ELTATIX.UIDecorator;
using Dapper;
using DevExpress.XtraCharts;
using HslCommunication;
using HslCommunication.Core;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Siemens;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Media = System.Media;
using Speech = System.Speech;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using DevExpress.XtraLayout;

namespace ELTATIX
{
    public partial class RealTimeForm : XtraForm
    {
        private List<ValueDataModel> viewDatas;
        private bool isThreadRun;
        private Thread clientAThread;
        private Thread clientBThread;
        private Thread teamThread;
        private List<ModbusTcpNet> busTcpClients;
        private SiemensS7Net siemensS7Net;
        private DeviceRepository deviceRepository;
        private ReverseWordTrans reverseWord;
        private ConfigRepository configRepository;
        private RecordRepository recordRepository;
        private TeamRepository teamRepository;
        public OperatorModel currentUser;
        private List<DeviceModel> devices;
        private List<TeamModel> teams;
        private Series series1;
        private Series series2;
        private ConfigDto config;
        private TeamModel currentTeam;
        private List<DataPickDto> dataPicks;
        private List<NameValue> L;
        private ModbusTcpServer busTcpServer;
        private List<EntranceModel> entrances;
        private EntranceRepository entranceRepository;
        private bool isBindChart;
        private Speech.Synthesis.SpeechSynthesizer speech;
        private Media.SoundPlayer playerIn;
        private Media.SoundPlayer playerOut;

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DigitalGauge digitalGauge1;
        private DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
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
        private CircularGauge circularGauge1;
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

        private int interval = 50;
        private int frontTimes = 100;
        private int effectCount = 6;
        /// <summary>
        /// Holds one record buffer per scale device, with ids 1 and 2.
        /// </summary>
        List<WeightDataDto> WeightDatas = new List<WeightDataDto> {
            new WeightDataDto {
                DeviceId=1,
                Records=new List<WeightDataItem>()
            },
            new WeightDataDto {
                DeviceId=2,
                Records=new List<WeightDataItem>()
            }
        };
        private string startModbus = "false";
        public RealTimeForm()
        {
            InitializeComponent();

            var wavIn = System.AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\in.wav";
            playerIn = new Media.SoundPlayer { SoundLocation = wavIn };

            // The wave files are loaded off the UI thread so that opening the form does not wait
            // on disk access.
            Task.Run(() => playerIn.LoadAsync());

            var wavOut = System.AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\out.wav";
            playerOut = new Media.SoundPlayer { SoundLocation = wavOut };
            Task.Run(() => playerOut.LoadAsync());

            speech = new Speech.Synthesis.SpeechSynthesizer();

            this.DoubleBuffered = true;

            this.L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            this.deviceRepository = new DeviceRepository();
            devices = this.deviceRepository.GetList();
            this.dataPicks = new List<DataPickDto>();
            this.configRepository = new ConfigRepository();
            this.recordRepository = new RecordRepository();
            this.teamRepository = new TeamRepository();
            this.entranceRepository = new EntranceRepository();
            this.entrances = this.entranceRepository.GetList();
            this.teams = teamRepository.GetList();
            // The CDAB word order with reversed strings decides how register pairs are decoded
            // into numbers and text. Changing it changes every value that is read.
            this.reverseWord = new ReverseWordTrans(HslCommunication.Core.DataFormat.CDAB) { IsStringReverse = true };
            this.config = configRepository.Get();

            // InitTeam runs before the charts and series are fetched, and it calls BindTable when
            // a team is current. BindTable then runs again at the end of the constructor with the
            // same team id.
            InitTeam();

            startModbus = ConfigurationManager.AppSettings["startModbus"];
            // The Modbus republishing server starts only when the startModbus setting parses as
            // true. A missing or invalid value leaves it off.
            if (bool.TryParse(startModbus, out bool flag) && flag)
            {
                busTcpServer = ModbusServerHelper.StartModbusServer();
                if (busTcpServer != null)
                {
                    Task.Run(() => RefreshModbusServerAsync());
                }
            }


            // Each chart is expected to have at least one series defined in the designer. Index 0
            // throws otherwise.
            series1 = this.chartControl1.Series[0];
            series2 = this.chartControl2.Series[0];

            ConnectModbusTcp();

            var plcType = ConfigurationManager.AppSettings["plcType"];
            var plcAddress = ConfigurationManager.AppSettings["plcAddress"];
            // plcType must name a SiemensPLCS member. The readInterval, frontTime and effectCount
            // settings must be integers, or int.Parse throws and the form does not open.
            this.siemensS7Net = new SiemensS7Net(plcType.ToEnum<SiemensPLCS>(), plcAddress) { ConnectTimeOut = 1000, ReceiveTimeOut = 1000 };
            this.interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            this.frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            this.effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);
            siemensS7Net.ConnectServer();

            BindTable(currentTeam?.Id ?? 0);
        }
        private void ConnectModbusTcp()
        {
            this.busTcpClients = new List<ModbusTcpNet>();
            foreach (var device in devices)
            {
                // The one-second connect and receive timeouts bound how long a reader thread can
                // block on a scale that is offline. A failed ConnectServer does not stop the loop,
                // and the client is still added.
                var tcpPlc = new ModbusTcpNet(device.Ip, device.Port)
                {
                    ConnectTimeOut = 1000,
                    ReceiveTimeOut = 1000
                };
                tcpPlc.ConnectionId = device.Id.ToString();
                tcpPlc.ConnectServer();
                this.busTcpClients.Add(tcpPlc);
            }
            // The reader threads start only after every client is in busTcpClients, so they never
            // see a partial list.
            MainThreadRun();
        }
        public void ChangeDeviceInfo()
        {
            this.devices = this.deviceRepository.GetList();

            foreach (var device in this.devices)
            {
                // Single throws if a device was added whose id has no view entry or no Modbus
                // client. Only devices that were present when ConnectModbusTcp ran can be matched
                // here.
                var model = this.viewDatas.Single(c => c.DeviceId == device.Id);
                model.DeviceName = device.Name;
                //IP改变后重新连下
                var tcpPlc = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                tcpPlc.ConnectClose();
                tcpPlc.Port = device.Port;
                tcpPlc.IpAddress = device.Ip;
                tcpPlc.ConnectServer();
            }
        }
        public void ChangeEntranceInfo()
        {
            this.entrances = this.entranceRepository.GetList();
            // Entrance ids 1, 2 and 3 must each exist exactly once, or Single throws. Each name
            // goes to the three summary panels: entrance 1, entrance 2 and the combined panel.
            lbl_1_entrance_1_name.Text = lbl_2_entrance_1_name.Text =
                    lbl_all_entrance_1_name.Text = this.entrances.Single(c => c.Id == 1).Name;
            lbl_1_entrance_2_name.Text = lbl_2_entrance_2_name.Text =
               lbl_all_entrance_2_name.Text = this.entrances.Single(c => c.Id == 2).Name;
            lbl_1_entrance_3_name.Text = lbl_2_entrance_3_name.Text =
              lbl_all_entrance_3_name.Text = this.entrances.Single(c => c.Id == 3).Name;
        }
        public void ChangeTeamInfo()
        {
            this.teams = this.teamRepository.GetList();
            InitTeam();
        }
        public void ChangeConfigInfo()
        {
            this.config = configRepository.Get();
        }

        #region 线程相关

        /// <summary>
        /// Starts one reader thread per scale entrance and the team timer. All three are background
        /// threads, so they never keep the process alive. A second call only clears isThreadRun,
        /// which makes every loop exit after its current sleep. It does not restart anything.
        /// </summary>
        private void MainThreadRun()
        {
            if (!this.isThreadRun)
            {
                // viewDatas is created once and kept when the threads are restarted.
                // ChangeDeviceInfo expects exactly one entry per device id, because Single throws
                // on none or on duplicates.
                if (this.viewDatas == null)
                {
                    this.viewDatas = new List<ValueDataModel>();
                }
                this.isThreadRun = true;
                this.clientAThread = new Thread(new ThreadStart(ThreadAReadServer)) { IsBackground = true };
                this.clientAThread.Start();
                this.clientBThread = new Thread(new ThreadStart(ThreadBReadServer)) { IsBackground = true };
                this.clientBThread.Start();
                this.teamThread = new Thread(new ThreadStart(ThreadTeamChange)) { IsBackground = true };
                this.teamThread.Start();
            }
            else
            {
                this.isThreadRun = false;
            }
        }

        private void ThreadTeamChange()
        {
            // The first call runs on this background thread, not through Invoke. After that the
            // team is rechecked once a minute on the UI thread, and only once the window handle
            // exists.
            InitTeam();
            while (isThreadRun)
            {
                Thread.Sleep(1000 * 60);
                if (this.IsHandleCreated)
                {
                    // Invoke blocks this thread until the UI thread runs InitTeam, because the
                    // labels may only be touched from the UI thread.
                    this.Invoke(new EventHandler((c, e) =>
                    {
                        InitTeam();
                    }));
                }


            }
        }
        private void InitTeam()
        {
            var now = DateTime.Now;
            // This local shadows the currentTeam field. The new TeamModel is replaced straight
            // away by the query result, which may be null.
            TeamModel currentTeam = new TeamModel();
            // Picks the first team whose window contains now. When StartTime is later than EndTime
            // the shift crosses midnight. Example: 22:00 to 06:00 at 23:30 gives a window from
            // today 22:00 to tomorrow 06:00, and at 02:00 it gives yesterday 22:00 to today 06:00.
            // If no team matches, the result is null and the screen shows the idle text.
            currentTeam = (from team in teams
                           let sp1 = TimeSpan.Parse(team.StartTime)
                           let sp2 = TimeSpan.Parse(team.EndTime)
                           let start = sp1 > sp2 ? (now.TimeOfDay > sp1 ? now.Date + sp1 : now.AddDays(-1).Date + sp1) : now.Date + sp1
                           let end = sp1 > sp2 ? (now.TimeOfDay > sp1 ? now.AddDays(1).Date + sp2 : now.Date + sp2) : now.Date + sp2
                           where now >= start && now < end
                           select team).FirstOrDefault();
            if (currentTeam != null)
            {
                // Minutes left until the current team's EndTime, counted from today's date. For a
                // shift that ends after midnight this can come out negative: at 23:30 with an end
                // of 06:00 it is -17:30, and adding one day makes it 6:30.
                var spans = DateTime.Parse(now.ToShortDateString() + " " + currentTeam.EndTime) - now;
                if (spans < TimeSpan.Zero)
                {
                    spans = spans.Add(TimeSpan.FromDays(1));
                }
                // Shows the shift-change warning only in the last ten minutes. The minute count is
                // truncated, so 9:59 remaining shows 9 and anything under a minute shows 0.
                if (spans.TotalMinutes < 10)
                {
                    this.lbl_changeTeam1.Visible = this.lbl_changeTeam2.Visible = true;
                    this.lbl_changeTeam1.Text = this.lbl_changeTeam2.Text = string.Format(L.GetString("changeTeam"), (int)spans.TotalMinutes);
                }
                else
                {
                    this.lbl_changeTeam1.Visible = this.lbl_changeTeam2.Visible = false;
                }
                this.lbl_team_1.Text = this.lbl_team_2.Text = currentTeam.Name;
            }
            else
            {
                this.lbl_changeTeam1.Visible = this.lbl_changeTeam2.Visible = false;
                this.lbl_team_1.Text = this.lbl_team_2.Text = L.GetString("leisure");
            }
            // Teams are compared by reference, so the table is rebound whenever the matched object
            // changes. This also happens after ChangeTeamInfo reloads the list, even if the same
            // team is still current. The id is passed to BindTable before the field is updated.
            if (!object.ReferenceEquals(this.currentTeam, currentTeam))
            {
                BindTable(currentTeam?.Id ?? 0);
                this.currentTeam = currentTeam;
            }
        }


        private void ThreadAReadServer()
        {
            while (this.isThreadRun)
            {
                // The readInterval setting in milliseconds sets the pause between reads. Each
                // thread polls a fixed device slot, 1 or 2.
                Thread.Sleep(interval);
                ReadValueDataAsync(1);
            }
            Thread.Sleep(50);
        }
        private void ThreadBReadServer()
        {
            while (this.isThreadRun)
            {
                Thread.Sleep(interval);
                ReadValueDataAsync(2);
            }
            Thread.Sleep(50);
        }
        #endregion
    }
}
