using DevExpress.XtraEditors;
using HslCommunication.ModBus;
using ELTATIX.Code;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Media;
using System.Speech.Synthesis;
using ELTATIX.Localization;
using ELTATIX.Dto;
using HslCommunication.Profinet;
using HslCommunication.Profinet.Siemens;
using DevExpress.XtraCharts;
using DevExpress.Utils;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Milliseconds between reads on each polling thread; replaced from readInterval in the
        /// constructor.
        /// </summary>
        int interval = 50;
        int frontTimes = 100;
        int effectCount = 6;
        /// <summary>
        /// One record list per scale, device Id 1 and 2.
        /// </summary>
        List<WeightDataDto> WeightDatas = new List<WeightDataDto>
        {
            new WeightDataDto
            {
                DeviceId=1,
                Records=new List<WeightDataItem>()
            },
            new WeightDataDto
            {
                DeviceId=2,
                Records=new List<WeightDataItem>()
            }
        };
        private List<ValueDataModel> viewDatas;
        private bool isThreadRun;
        private Thread clientAThread;
        private Thread clientBThread;
        private Thread teamThread;
        private List<ModbusTcpNet> busTcpClients;
        DeviceRepository deviceRepository;
        ReverseWordTrans reverseWord;
        ConfigRepository configRepository;
        RecordRepository recordRepository;
        TeamRepository teamRepository;
        public OperatorModel currentUser;
        List<DeviceModel> devices;
        List<TeamModel> teams;
        private Series series1;
        private Series series2;
        private ConfigDto config;
        private TeamModel currentTeam;
        List<DataPickDto> dataPicks;
        string startModbus = "false";
        private List<NameValue> L;
        private ModbusTcpServer busTcpServer;
        private List<EntranceModel> entrances;
        private EntranceRepository entranceRepository;
        private bool isBindChart;
        private SpeechSynthesizer speech;
        private SoundPlayer playerIn;
        private SoundPlayer playerOut;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge digitalGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent digitalBackgroundLayerComponent1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LabelControl lbl_isOnline_1;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lbl_yj_1;
        private DevExpress.XtraEditors.PictureEdit pic_yj_1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl lbl_wd_1;
        private DevExpress.XtraEditors.PictureEdit pic_wd_1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PictureEdit pic_lw_1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.LabelControl lbl_team_1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lbl_devcieName_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl21;
        private DevExpress.XtraEditors.LabelControl lbl_yj_2;
        private DevExpress.XtraEditors.PictureEdit pic_yj_2;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.PictureEdit pic_wd_2;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.PictureEdit pic_lw_2;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.PictureEdit pic_isOnline_2;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbl_devcieName_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_2_daily;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem12;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem13;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_1_name;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator16;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator18;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator19;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_1_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_2_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator8;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_name;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_name;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_team;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_1_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_all_daily;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_all_entrance_2_daily;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator10;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator13;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_2_1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_2;
        private DevExpress.XtraEditors.PictureEdit pic_entrance_1_1;
        private DevExpress.XtraEditors.LabelControl lbl_isOnline_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup group_1;
        private DevExpress.XtraLayout.LayoutControlGroup group_2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator7;
        private System.Windows.Forms.Label lbl_changeTeam1;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_2;
        private DevExpress.XtraEditors.LabelControl lbl_entrance_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraEditors.LabelControl lbl_total_2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lbl_netWeight_2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lbl_total_1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lbl_netWeight_1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.Label lbl_changeTeam2;
        private DevExpress.XtraEditors.LabelControl lbl_team_2;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator9;

        public RealTimeTwoCarForm()
        {
            InitializeComponent();
            // Sounds load in the background so a slow disk does not delay opening the form.
            playerIn = new SoundPlayer
            {
                SoundLocation = System.AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\in.wav"
            };
            Task.Run(() => { playerIn.LoadAsync(); });

            playerOut = new SoundPlayer
            {
                SoundLocation = System.AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\out.wav"
            };
            Task.Run(() => { playerOut.LoadAsync(); });
            speech = new SpeechSynthesizer();
            this.DoubleBuffered = true;
            //多语言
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
            // Word order CDAB with reversed strings, used when multi-register values are decoded.
            reverseWord = new ReverseWordTrans(HslCommunication.Core.DataFormat.CDAB)
            {
                IsStringReverse = true
            };
            config = configRepository.Get();
            //班次
            InitTeam();

            #region 配置初始化
            startModbus = ConfigurationManager.AppSettings["startModbus"];
            // The Modbus server starts only when startModbus parses as true; a missing or invalid
            // value leaves it off.
            if (bool.TryParse(startModbus, out bool r) && r)
            {
                //开启服务器
                busTcpServer = ModbusServerHelper.StartModbusServer();
                // Refreshing the server values starts only when the server came up.
                if (busTcpServer != null)
                {
                    //开启更新服务器数据值
                    Task.Run(() => RefreshModbusServerAsync());
                }
            }

            // Each chart must already contain at least one series from the designer; the first is
            // taken.
            series1 = chartControl1.Series[0];
            series2 = chartControl2.Series[0];

            //连接modbustTcp
            ConnectModbusTcp();

            string addressType = ConfigurationManager.AppSettings["plcType"];
            string address = ConfigurationManager.AppSettings["plcAddress"];

            SiemensPLCS plcType = Tools.ToEnum<SiemensPLCS>(addressType);
            
            // These settings must exist and be integers, or the constructor throws.
            interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);

            // When no shift is active the table is bound with Id 0.
            BindTable(currentTeam?.Id??0);
            #endregion
        }

        /// <summary>
        /// 连接modbusTcp
        /// </summary>
        private void ConnectModbusTcp()
        {
            // One client per device, in the order of the device list, each keyed by its device Id
            // so it can be found again later.
            busTcpClients = new List<ModbusTcpNet>();
            foreach (var device in devices)
            {
                ModbusTcpNet busTcpClient = new ModbusTcpNet(device.Ip, device.Port)
                {
                    ConnectTimeOut=1000,
                    ReceiveTimeOut = 1000,
                    ConnectionId = device.Id.ToString()
                };
                // Connection is attempted once at startup; a failure is not retried here.
                busTcpClient.ConnectServer();
                busTcpClients.Add(busTcpClient);
            }

            // Polling starts right after the clients are created, before the read interval, front
            // time and effect count are loaded from settings, so the first reads use the field
            // defaults.
            MainThreadRun();
        }

        /// <summary>
        /// 修改设备信息
        /// </summary>
        public void ChangeDeviceInfo()
        {
            devices = deviceRepository.GetList();
            foreach (var device in devices)
            {
                // Single throws if a device has no matching view entry or has more than one, so
                // the repository list and viewDatas must hold the same device Ids.
                var model = viewDatas.Single(c => c.DeviceId == device.Id);
                model.DeviceName = device.Name;
                //将modbusTcp的连接修改掉
                var busTcpClient = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                // The connection is closed before the address and port change, so the reopen uses
                // the new endpoint.
                busTcpClient.ConnectClose();
                busTcpClient.Port = device.Port;
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.ConnectServer();
            }
        }

        /// <summary>
        /// 修改出入口信息
        /// </summary>
        public void ChangeEntranceInfo()
        {
            entrances = entranceRepository.GetList();

            // Entrances with Id 1 and Id 2 must each exist exactly once, or Single throws.
            lbl_1_entrance_1_name.Text = lbl_2_entrance_1_name.Text = lbl_all_entrance_1_name.Text =
                entrances.Single(c => c.Id == 1).Name;
            lbl_1_entrance_2_name.Text = lbl_2_entrance_2_name.Text = lbl_all_entrance_2_name.Text =
            entrances.Single(c => c.Id == 2).Name;
        }
        
        /// <summary>
        /// 修改班次信息
        /// </summary>
        public void ChangeTeamInfo()
        {
            teams = teamRepository.GetList();
            InitTeam();
        }

        /// <summary>
        /// 修改配置信息
        /// </summary>
        public void ChangeConfigInfo()
        {
            config = configRepository.Get();
        }

        /// <summary>
        /// 接受数据线程启动
        /// </summary>
        private void MainThreadRun()
        {
            // A second call while the threads run only clears the flag, which makes all three
            // loops end after their current sleep; it does not start them again.
            if (!isThreadRun)
            {
                if (viewDatas == null)
                {
                    viewDatas = new List<ValueDataModel>();
                }

                // The flag must be set before the threads start, or their while loops would exit
                // at once.
                isThreadRun = true;

                // Background threads do not keep the process alive after the form closes.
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
        private void ThreadTeamChange()
        {
            // Runs off the UI thread and sets labels directly, unlike the loop below, which goes
            // through Invoke.
            InitTeam();
            //启线程，每1分钟更换班次
            while (isThreadRun)
            {
                // Shift changes and the warning countdown are noticed at most one minute late.
                Thread.Sleep(1000 * 60);
                if (IsHandleCreated)
                {
                    // Labels belong to the UI thread, so the shift check is marshalled through
                    // Invoke; the check is skipped until the window handle exists, because Invoke
                    // needs it.
                    Invoke(new EventHandler((c, e) =>
                    {
                        InitTeam();
                    }));
                }
            }
        }

        private void InitTeam()
        {
            var now = DateTime.Now;
            TeamModel currentTem = new TeamModel();
            // Finds the shift whose window contains now; a shift with start later than end crosses
            // midnight. Example: 22:00-06:00 at 02:00 gives start yesterday 22:00 and end today
            // 06:00; at 23:00 it gives start today 22:00 and end tomorrow 06:00. A shift with
            // equal start and end matches nothing. When no shift matches, the result is null and
            // the idle text is shown.
            currentTem = teams.Select(team => new
            {
                team,
                sp1 = TimeSpan.Parse(team.StartTime),//000000-2359
                sp2 = TimeSpan.Parse(team.EndTime)
            }).Select(c => new
            {
                c,
                start = c.sp1 > c.sp2 ?
                (now.TimeOfDay > c.sp1 ? now.Date + c.sp1 : now.AddDays(-1).Date + c.sp1) : now.Date + c.sp1
            }).Select(c => new
            {
                c,
                end = c.c.sp1 > c.sp2 ? (now.TimeOfDay > c.c.sp1 ? now.AddDays(1).Date + c.sp2 : now.Date + c.sp2) : now.Date + c.sp2
            }).Where(c => now >= c.c.start && now < c.end)
              .Select(c => c.c.c.c.team).FirstOrDefault();

           
            if (currentTem != null)
            {
                // Minutes until the end are measured against today's date; a negative result means
                // the end falls tomorrow, so one day is added. Example: at 23:55 with end 00:00
                // the result is -23:55, which becomes 5 minutes.
                var leaveMin = DateTime.Parse(now.ToShortDateString() + " " + currentTem.EndTime) - now;
                if (leaveMin < TimeSpan.Zero)
                {
                    leaveMin = leaveMin.Add(TimeSpan.FromDays(1));
                }
                // The warning shows only in the last ten minutes; the number is truncated, so 9.8
                // minutes left shows as 9.
                if(leaveMin.TotalMinutes < 10)
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = true;
                    lbl_changeTeam1.Text = lbl_changeTeam2.Text = string.Format(LocalizationHelper.GetString(L, "changeTeam"),(int) leaveMin.TotalMinutes);
                }
                else
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                }
                lbl_team_1.Text = lbl_team_2.Text =  currentTem.Name;

            }
            else
            {
                lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                lbl_team_1.Text = lbl_team_2.Text =  LocalizationHelper.GetString(L, "leisure");
                //空闲班
            }
            // Compared by reference; reloading the shift list creates new objects, so after
            // ChangeTeamInfo the table is rebound even when the shift itself is the same. A change
            // to or from idle binds with Id 0.
            if (currentTeam!= currentTem)
            {
                BindTable(currentTem?.Id??0);
                // Set after BindTable, so during binding currentTeam still holds the previous
                // shift.
                currentTeam = currentTem;
            }
        }

        /// <summary>
        /// A放进来，B放出去
        /// </summary>
        private void ThreadAReadServer()
        {
            while (isThreadRun)
            {
                Thread.Sleep(interval);
                ReadValueDataAsync(1);
            }
            Thread.Sleep(50);
        }

        /// <summary>
        /// B放进来，A放出去
        /// </summary>
        private void ThreadBReadServer()
        {
            while (isThreadRun)
            {
                Thread.Sleep(interval);
                ReadValueDataAsync(2);
            }
            Thread.Sleep(50);
        }
    }
}
