/*
 * Drives a live two-device weighing screen. The constructor loads devices, entrances, shifts and
 * config from the repositories, works out the current shift, and may start a Modbus server. It
 * then opens one Modbus TCP client per device and starts three background threads. Two threads
 * poll devices 1 and 2 every `interval` milliseconds. The third re-evaluates the shift once a
 * minute on the UI thread. The shared `isThreadRun` flag is the only thing that stops those loops,
 * and the public Change* methods reload repository data after it was edited elsewhere.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using HslCommunication;
using HslCommunication.BasicFramework;
using HslCommunication.Core;
using HslCommunication.Core.Net;
using HslCommunication.Enthernet;
using HslCommunication.LogNet;
using HslCommunication.ModBus;
using HslCommunication.Profinet.Siemens;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class RealTimeTwoCarForm : XtraForm
    {
        /// <summary>
        /// Per-device view state looked up by DeviceId in ChangeDeviceInfo; created empty by
        /// MainThreadRun when the threads first start, so it is non-null whenever the threads run.
        /// </summary>
        List<ValueDataModel> viewDatas;
        DeviceRepository deviceRepository;
        /// <summary>
        /// Word-order converter built with DataFormat.CDAB and string reversal enabled, used to
        /// turn raw register words into values.
        /// </summary>
        ReverseWordTrans reverseWord;
        ConfigRepository configRepository;
        RecordRepository recordRepository;
        TeamRepository teamRepository;

        public OperatorModel currentUser;
        List<DeviceModel> devices;
        List<TeamModel> teams;
        DevExpress.XtraCharts.Series series1;
        DevExpress.XtraCharts.Series series2;
        ConfigDto config;
        TeamModel currentTeam;
        List<DataPickDto> dataPicks;

        /// <summary>
        /// Localized text table for the current UI culture, passed to LocalizationHelper.GetString
        /// for the shift and change-of-shift labels.
        /// </summary>
        List<NameValue> L;
        /// <summary>
        /// Stays null unless the startModbus setting parses as true and ModbusServerHelper returns
        /// a server.
        /// </summary>
        ModbusTcpServer busTcpServer;

        /// <summary>
        /// Shared run flag read by all three worker loops; each loop exits on its next check once
        /// it is false, so the team loop may take up to a minute to notice.
        /// </summary>
        bool isThreadRun = false;
        Thread clientAThread = null;
        Thread clientBThread = null;
        Thread teamThread = null;

        List<EntranceModel> entrances;
        EntranceRepository entranceRepository;

        SpeechSynthesizer speech;
        SoundPlayer playerIn;
        SoundPlayer playerOut;

        /// <summary>
        /// One client per device, in the order of the devices list, each tagged with the device Id
        /// as ConnectionId; null until ConnectModbusTcp runs.
        /// </summary>
        List<ModbusTcpNet> busTcpClients = null;
        /// <summary>
        /// Milliseconds each reader thread sleeps before a read; replaced by the readInterval
        /// setting in the constructor.
        /// </summary>
        int interval = 50;

        bool isBindChart = false;
        readonly object bindChartLock = new object();
        /// <summary>
        /// Defaults that the constructor overwrites with the frontTime and effectCount settings.
        /// </summary>
        int frontTimes = 100;
        int effectCount = 6;

        /// <summary>
        /// Pre-seeded with one entry per device Id (1 and 2), each starting with an empty record
        /// list, so lookups by DeviceId never find a missing entry.
        /// </summary>
        List<WeightDataDto> WeightDatas = new List<WeightDataDto>{
            new WeightDataDto
            {
                DeviceId = 1,
                Records = new List<WeightDataItem>()
            },
            new WeightDataDto
            {
                DeviceId = 2,
                Records = new List<WeightDataItem>()
            }
        };

        /// <summary>
        /// Raw text of the startModbus setting; anything that does not parse as true leaves the
        /// Modbus server off.
        /// </summary>
        string startModbus = "false";

        System.ComponentModel.IContainer components = null;

        public RealTimeTwoCarForm()
        {
            InitializeComponent();

            // The sound path is built from the application base directory, and loading runs on a
            // pool thread so the constructor does not wait for the wav file.
            playerIn = new SoundPlayer
            {
                SoundLocation = AppDomain.CurrentDomain.BaseDirectory + @"\Resources\in.wav"
            };
            Task.Run(() => playerIn.LoadAsync());

            playerOut = new SoundPlayer
            {
                SoundLocation = AppDomain.CurrentDomain.BaseDirectory + @"\Resources\out.wav"
            };
            Task.Run(() => playerOut.LoadAsync());

            speech = new SpeechSynthesizer();

            // Double buffering reduces flicker while the labels and charts refresh often.
            DoubleBuffered = true;
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            deviceRepository = new DeviceRepository();
            devices = deviceRepository.GetList();
            dataPicks = new List<DataPickDto>();
            configRepository = new ConfigRepository();
            recordRepository = new RecordRepository();
            teamRepository = new TeamRepository();
            entranceRepository = new EntranceRepository();

            // Entrances, teams and config must be loaded before InitTeam and BindTable below,
            // which read teams and the current team.
            entrances = entranceRepository.GetList();

            teams = teamRepository.GetList();

            reverseWord = new ReverseWordTrans(DataFormat.CDAB) { IsStringReverse = true };
            config = configRepository.Get();

            // Sets currentTeam and the shift labels before any thread starts; the BindTable call
            // at the end depends on currentTeam being set here.
            InitTeam();
            startModbus = ConfigurationManager.AppSettings["startModbus"];
            if (bool.TryParse(startModbus, out bool result) && result)
            {
                // RefreshModbusServerAsync is started without being awaited, and only when a
                // server object was returned.
                busTcpServer = ModbusServerHelper.StartModbusServer();
                if (busTcpServer != null)
                {
                    Task.Run(() => RefreshModbusServerAsync());
                }
            }

            // Takes the first series of each chart; both charts need at least one series defined
            // in the designer.
            series1 = chartControl1.Series[0];
            series2 = chartControl2.Series[0];

            // Opens the device connections and also starts the reader and team threads, so polling
            // is already running when the settings below are parsed.
            ConnectModbusTcp();

            var plcType = Tools.ToEnum<SiemensPLCS>(ConfigurationManager.AppSettings["plcType"]);
            var plcAddress = ConfigurationManager.AppSettings["plcAddress"];
            // int.Parse throws if readInterval, frontTime or effectCount is missing or not an
            // integer, which aborts form construction; until this line runs, the reader threads
            // sleep with the initial value of 50.
            interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);

            // Passes 0 as the team Id when no shift is on duty.
            BindTable(currentTeam?.Id ?? 0);
        }

        /// <summary>
        /// 连接Modbus
        /// </summary>
        void ConnectModbusTcp()
        {
            // A client is added for every device whatever ConnectServer returns, so an offline
            // device still has a client with a ConnectionId that ChangeDeviceInfo can find by Id.
            busTcpClients = new List<ModbusTcpNet>();
            foreach (var device in devices)
            {
                // One-second connect and receive timeouts bound how long a read of an offline
                // device can block its reader thread.
                ModbusTcpNet busTcpClient = new ModbusTcpNet(device.Ip, device.Port)
                {
                    ConnectTimeOut = 1000,
                    ReceiveTimeOut = 1000,
                    ConnectionId = device.Id.ToString()
                };
                busTcpClient.ConnectServer();
                busTcpClients.Add(busTcpClient);
            }
            // On the first call this starts the worker threads; calling it again would stop them
            // instead, because MainThreadRun toggles.
            MainThreadRun();
        }

        public void ChangeDeviceInfo()
        {
            // Reloads devices and, for each one, renames its view entry and reconnects its client
            // to the possibly changed IP and port.
            devices = deviceRepository.GetList();
            foreach (var device in devices)
            {
                // Single throws InvalidOperationException if a device has no view entry or no
                // client. A device added after startup has no client, because clients are only
                // created in ConnectModbusTcp.
                var viewDevice = viewDatas.Single(c => c.DeviceId == device.Id);
                viewDevice.DeviceName = device.Name;
                /// <summary>
                /// modbustcp链接
                /// </summary>
                var busTcpClient = busTcpClients.Single(c => c.ConnectionId == device.Id.ToString());
                // The client is closed before the endpoint changes so the next ConnectServer uses
                // the new address.
                busTcpClient.ConnectClose();
                busTcpClient.Port = device.Port;
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.ConnectServer();
            }
        }

        public void ChangeEntranceInfo()
        {
            entrances = entranceRepository.GetList();
            // Single requires exactly one entrance with Id 1 and one with Id 2 and throws
            // otherwise; the chained assignment puts the same name on all three panels.
            lbl_all_entrance_1_name.Text = lbl_1_entrance_1_name.Text = lbl_2_entrance_1_name.Text = entrances.Single(c => c.Id == 1).Name;
            lbl_all_entrance_2_name.Text = lbl_1_entrance_2_name.Text = lbl_2_entrance_2_name.Text = entrances.Single(c => c.Id == 2).Name;
        }

        public void ChangeTeamInfo()
        {
            teams = teamRepository.GetList();
            // Re-runs the shift calculation against the reloaded list; with new team objects the
            // current team compares as changed, so BindTable runs again.
            InitTeam();
        }

        public void ChangeConfigInfo()
        {
            // Swaps in a freshly loaded config object; readers pick it up on their next access.
            config = configRepository.Get();
        }

        void MainThreadRun()
        {
            // Acts as a toggle: when the threads are not running it starts them, otherwise it only
            // clears the flag so the loops wind down.
            if (!isThreadRun)
            {
                if (viewDatas == null)
                {
                    viewDatas = new List<ValueDataModel>();
                }
                isThreadRun = true;
                // Background threads do not keep the process alive when the form closes.
                clientAThread = new Thread(ThreadAReadServer) { IsBackground = true };
                clientAThread.Start();

                clientBThread = new Thread(ThreadBReadServer) { IsBackground = true };
                clientBThread.Start();

                teamThread = new Thread(ThreadTeamChange) { IsBackground = true };
                teamThread.Start();
            }
            else
            {
                isThreadRun = false;
            }
        }

        void ThreadTeamChange()
        {

            // The first evaluation happens straight away, later ones wait 60 seconds; each goes
            // through Invoke (the constructor has already set the shift before the handle exists).
            if (IsHandleCreated)
            {
                Invoke(new EventHandler((c, e) => InitTeam()));
            }
            while (isThreadRun)
            {
                Thread.Sleep(60000);
                // Invoke needs a window handle, so ticks that come before the handle exists are
                // skipped rather than throwing.
                if (IsHandleCreated)
                {
                    Invoke(new EventHandler((c, e) =>
                    {
                        InitTeam();
                    }));
                }
            }
        }
        /// <summary>
        /// Finds the shift whose time window contains now, updates the shift and change-of-shift
        /// labels, and rebinds the table when the shift differs from the stored one.
        /// </summary>
        void InitTeam()
        {
            var now = DateTime.Now;
            // This local shadows the currentTeam field; the two are compared at the end to detect
            // a change of shift.
            TeamModel currentTeam = new TeamModel();

            // TimeSpan.Parse throws on a malformed StartTime or EndTime; because the queries are
            // deferred, that happens at ToList below.
            var startPairs = from team in teams
                             select new { team, sp1 = TimeSpan.Parse(team.StartTime) };

            var endPairs = from c in startPairs
                           select new { c, c.sp1, sp2 = TimeSpan.Parse(c.team.EndTime) };

            // When start is after end the shift crosses midnight. For 22:00–06:00 at 23:00 the
            // start is today 22:00, and at 03:00 it is yesterday 22:00. A shift that does not
            // cross midnight always starts today.
            var startDatePairs = from c in endPairs
                                 select new
                                 {
                                     c,
                                     start = c.sp1 > c.sp2 ?
                                      (now.TimeOfDay > c.sp1 ?
                                      now.Date + c.sp1 :
                                      now.AddDays(-1).Date + c.sp1)
                                      : now.Date + c.sp1
                                 };

            // The end follows the same rule. For 22:00–06:00 at 23:00 it is tomorrow 06:00, and at
            // 03:00 it is today 06:00. For 08:00–20:00 at 10:00 the window is today 08:00 to today
            // 20:00, which contains now.
            var teamsPair = from c in startDatePairs
                            select new
                            {
                                c,
                                end = c.c.sp1 > c.c.sp2 ?
                                        (now.TimeOfDay > c.c.sp1 ?
                                        now.AddDays(1).Date + c.c.sp2 :
                                        now.Date + c.c.sp2)
                                        : now.Date + c.c.sp2
                            };

            // The start is inclusive and the end exclusive, so a shift with equal start and end
            // never matches. With overlapping windows FirstOrDefault takes the first in list
            // order, and null means no shift is on duty.
            var inTeams = from c in teamsPair
                          where now >= c.c.start && now < c.end
                          select c.c.c.c.team;
            var inTeamsList = inTeams.ToList();
            currentTeam = inTeamsList.FirstOrDefault();

            //如果班组不等于空
            if (currentTeam != null)
            {
                // Time left is today's date plus EndTime minus now, moved forward a day when
                // negative. With EndTime 06:00 at 23:55 it is −17:55 + 24h = 6:05 (no warning). At
                // 05:52 it is 8 minutes, which shows the warning with 8.
                var ts = DateTime.Parse(now.ToShortDateString() + " " + currentTeam.EndTime) - now;
                if (ts < TimeSpan.Zero)
                {
                    ts = ts.Add(TimeSpan.FromDays(1));
                }
                //十分钟换班提示
                if (ts.TotalMinutes < 10)
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = true;
                    // The cast truncates, so 9.9 minutes left displays as 9.
                    lbl_changeTeam1.Text = lbl_changeTeam2.Text = string.Format(LocalizationHelper.GetString(L, "changeTeam"), (int)ts.TotalMinutes);
                }
                else
                {
                    lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                }
                lbl_team_1.Text = lbl_team_2.Text = currentTeam.Name;
            }
            else
            {
                lbl_changeTeam1.Visible = lbl_changeTeam2.Visible = false;
                lbl_team_1.Text = lbl_team_2.Text = LocalizationHelper.GetString(L, "leisure");
            }
            // BindTable runs with the new Id (0 for none) before the field is updated; when both
            // are null nothing is rebound.
            if (this.currentTeam != currentTeam)
            {
                BindTable(currentTeam?.Id ?? 0);
                this.currentTeam = currentTeam;
            }
        }

        /// <summary>
        /// A线程读取报文数据
        /// </summary>
        void ThreadAReadServer()
        {
            // Sleeps first, then reads device 1. The flag is checked before and after each read,
            // so clearing it stops the loop within about one interval plus one read.
            while (true)
            {
                if (!isThreadRun)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(interval);
                    ReadValueDataAsync(1);
                }
                if (!isThreadRun)
                {
                    // After a stop is seen, the thread waits briefly before ending.
                    Thread.Sleep(50);
                    break;
                }
            }
        }

        /// <summary>
        /// B线程读取报文数据
        /// </summary>
        void ThreadBReadServer()
        {
            // Same loop as the device 1 reader, but for device Id 2; both share interval and the
            // run flag.
            while (true)
            {
                if (!isThreadRun)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(interval);
                    ReadValueDataAsync(2);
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
