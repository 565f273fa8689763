/*
 * Monitors one weighing device at one entrance and records each load. A background thread polls
 * the meter over Modbus TCP. Each reading is decoded into viewData and appended to a rolling
 * net-weight buffer in dataPick. While the entrance bit is set, each rising edge of the open bit
 * turns the buffer into a stable reading in weightData. When the bit clears, a final reading is
 * taken and first minus last is stored, spoken and charted. A timer-driven InitTeam picks the
 * current shift and rebinds statistics and chart when it changes, and an optional Modbus server
 * republishes totals and live weights.
 */
using DevExpress.XtraCharts;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using HslCommunication;
using HslCommunication.ModBus;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTATIX
{
    /// <summary>
    /// 实时监控：一台设备、一个料口
    /// </summary>
    public partial class RealTimeOneCarForm : DevExpress.XtraEditors.XtraForm
    {
        //读取频率
        int interval = 50;
        //进出顺延时间
        int frontTimes = 100;
        //测量秤次数
        int effectCount = 6;
        //称斗缓存
        WeightDataDto weightData = new WeightDataDto { Records = new List<WeightDataItem>() };
        //数据采集缓存
        DataPickDto dataPick = new DataPickDto { Weights = new List<WeightDto>() };
        //实时数据
        ValueDataModel viewData = new ValueDataModel();
        //循环线程开启关闭
        bool isThreadRun;
        //读取线程
        Thread clientThread;
        //modbus客户端
        ModbusTcpNet busTcpClient;
        //转换单位
        ReverseWordTrans reverseWord = new ReverseWordTrans(HslCommunication.Core.DataFormat.CDAB) { IsStringReverse = true };
        DeviceRepository deviceRepository = new DeviceRepository();
        EntranceRepository entranceRepository = new EntranceRepository();
        ConfigRepository configRepository = new ConfigRepository();
        RecordRepository recordRepository = new RecordRepository();
        TeamRepository teamRepository = new TeamRepository();
        //当前登录用户
        public OperatorModel currentUser;
        //设备（没有时为 null）
        DeviceModel device;
        //料口（没有时为 null）
        EntranceModel entrance;
        /// <summary>
        /// Shift definitions scanned by InitTeam; StartTime and EndTime must parse as TimeSpan or
        /// the query throws.
        /// </summary>
        List<TeamModel> teams;
        //全局配置
        ConfigDto config;
        //当前班组
        TeamModel currentTeam;
        //统计和图表已按当前班组绑定
        bool isBind;
        //语言类
        List<NameValue> L;
        //modbus服务器
        ModbusTcpServer busTcpServer;
        /// <summary>
        /// Set only when the startModbus setting parses as true; each saved load then also
        /// refreshes the totals on the server.
        /// </summary>
        bool startModbus;
        //语音
        SpeechSynthesizer speech = new SpeechSynthesizer();
        //进料音效
        SoundPlayer playerIn;
        //出料音效
        SoundPlayer playerOut;

        public RealTimeOneCarForm()
        {
            InitializeComponent();
            playerIn = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\in.wav");
            playerOut = new SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\out.wav");
            // Loading both sounds runs off the constructor's thread; PlaySync later plays whatever
            // has loaded.
            Task.Run(() => { playerIn.LoadAsync(); playerOut.LoadAsync(); });
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            // These three settings must exist and be integers, since int.Parse throws otherwise
            // and the form cannot be created.
            interval = int.Parse(ConfigurationManager.AppSettings["readInterval"]);
            frontTimes = int.Parse(ConfigurationManager.AppSettings["frontTime"]);
            effectCount = int.Parse(ConfigurationManager.AppSettings["effectCount"]);
            // Only the first device and first entrance are used; either is null when its
            // repository returns nothing, and every reader checks for that.
            device = deviceRepository.GetList().FirstOrDefault();
            entrance = entranceRepository.GetList().FirstOrDefault();
            teams = teamRepository.GetList();
            config = configRepository.Get();
            // 寄存器 1000 写日、周、月、年累计，1100 写设备的净重、皮重、额定量程
            if (bool.TryParse(ConfigurationManager.AppSettings["startModbus"], out startModbus) && startModbus)
            {
                // The helper may return null, in which case no totals are pushed and all later
                // server writes are skipped through ?.
                busTcpServer = ModbusServerHelper.StartModbusServer();
                if (busTcpServer != null)
                {
                    Task.Run(() => RefreshModbusServerAsync());
                }
            }
            // InitTeam runs first so currentTeam is set, and the table and chart are bound, before
            // the reading thread can save a load with a team id.
            InitTeam();
            ConnectModbusTcp();
            timer_team.Start();
        }

        /// <summary>
        /// 有设备和料口时连接仪表并开始读取；缺任一个时停止读取并显示缺少什么
        /// </summary>
        private void ConnectModbusTcp()
        {
            lbl_devcieName.Text = device?.Name ?? LocalizationHelper.GetString(L, "noDevice");
            lbl_entrance_name.Text = entrance?.Name ?? LocalizationHelper.GetString(L, "noEntrance");
            if (device == null || entrance == null)
            {
                // Clearing the flag makes a running loop exit after its current sleep and read.
                isThreadRun = false;
                return;
            }
            // Guards against starting a second reading thread when one is already polling.
            if (isThreadRun) return;
            busTcpClient?.ConnectClose();
            busTcpClient = new ModbusTcpNet(device.Ip, device.Port);
            // One-second timeouts bound how long a failed read blocks the loop; the failure then
            // shows as offline in the next InitView.
            busTcpClient.ConnectTimeOut = 1000;
            busTcpClient.ReceiveTimeOut = 1000;
            busTcpClient.ConnectServer();
            isThreadRun = true;
            clientThread = new Thread(ThreadReadServer);
            // A background thread does not keep the process alive after the main window closes.
            clientThread.IsBackground = true;
            clientThread.Start();
        }

        /// <summary>
        /// 设备修改后：改名，仪表地址变化时重新连接
        /// </summary>
        public void ChangeDeviceInfo()
        {
            device = deviceRepository.GetList().FirstOrDefault();
            // While polling, the existing client is pointed at the new address, because
            // ConnectModbusTcp would return early with isThreadRun true. When not polling,
            // ConnectModbusTcp creates the client and thread, or keeps reading stopped if the
            // device is gone.
            if (device != null && isThreadRun)
            {
                busTcpClient.ConnectClose();
                busTcpClient.IpAddress = device.Ip;
                busTcpClient.Port = device.Port;
                busTcpClient.ConnectServer();
            }
            ConnectModbusTcp();
            BindTable();
            BindChart();
        }

        public void ChangeEntranceInfo()
        {
            // The reading thread picks up the new entrance at the start of its next cycle; a null
            // entrance stops reading.
            entrance = entranceRepository.GetList().FirstOrDefault();
            ConnectModbusTcp();
            BindTable();
        }

        public void ChangeTeamInfo()
        {
            // Reloads shifts and recomputes the current one at once instead of waiting for the
            // timer.
            teams = teamRepository.GetList();
            InitTeam();
        }

        public void ChangeConfigInfo()
        {
            // A new PutThresholdMin applies from the next load leaving the entrance.
            config = configRepository.Get();
        }

        private void timer_team_Tick(object sender, EventArgs e)
        {
            InitTeam();
        }

        /// <summary>
        /// 找出当前班次（跨零点的班次如 20:00-08:00 也算），离结束不到 10 分钟时提示交接班；班次变化时重新绑定统计和图表
        /// </summary>
        void InitTeam()
        {
            var now = DateTime.Now;
            // For an overnight shift 20:00-08:00 (sp1 > sp2): at 22:00 start is today 20:00 and
            // end is tomorrow 08:00; at 03:00 start is yesterday 20:00 and end is today 08:00. A
            // day shift uses today for both. The first matching shift wins.
            var team = (from t in teams
                        let sp1 = TimeSpan.Parse(t.StartTime)
                        let sp2 = TimeSpan.Parse(t.EndTime)
                        let start = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.Date + sp1 : now.AddDays(-1).Date + sp1 : now.Date + sp1
                        let end = sp1 > sp2 ? now.TimeOfDay > sp1 ? now.AddDays(1).Date + sp2 : now.Date + sp2 : now.Date + sp2
                        where now >= start && now < end
                        select t).FirstOrDefault();
            // Hidden on every tick, so the notice shows only while inside the last 10 minutes.
            lbl_changeTeam.Visible = false;
            if (team != null)
            {
                //计算剩余时间
                var compareTime = DateTime.Parse(now.ToShortDateString() + " " + team.EndTime) - now;
                // For an overnight shift at 22:00 ending 08:00, today's 08:00 minus now is -14 h;
                // adding a day gives the real 10 h left.
                if (compareTime < TimeSpan.Zero)
                {
                    compareTime = compareTime.Add(TimeSpan.FromDays(1));
                }
                //10分钟换班提示
                if (compareTime.TotalMinutes < 10)
                {
                    lbl_changeTeam.Visible = true;
                    // Whole minutes remain in the message, so 9.7 minutes shows as 9.
                    lbl_changeTeam.Text = string.Format(LocalizationHelper.GetString(L, "changeTeam"), (int)compareTime.TotalMinutes);
                }
                lbl_team.Text = team.Name;
            }
            else
            {
                lbl_team.Text = LocalizationHelper.GetString(L, "leisure");
            }
            // Rebinds on the first call and whenever the shift id changes, including entering or
            // leaving a gap with no shift (null).
            if (!isBind || currentTeam?.Id != team?.Id)
            {
                currentTeam = team;
                isBind = true;
                BindTable();
                BindChart();
            }
        }

        void ThreadReadServer()
        {
            while (isThreadRun)
            {
                // Sleeping before each read makes the real period interval plus the read time,
                // which can reach the one-second timeout.
                Thread.Sleep(interval);
                ReadValueData();
            }
        }

        /// <summary>
        /// 读一次仪表（输入寄存器 0-6：状态字、料口字、净重、皮重、额定量程/10），
        /// 到料口时缓存重量，开门时测量，离开料口时算出本斗重量并存储、播报、显示
        /// </summary>
        void ReadValueData()
        {
            // Local copies keep this cycle consistent if a Change method replaces the fields from
            // the UI thread meanwhile.
            var device = this.device;
            var entrance = this.entrance;
            if (device == null || entrance == null) return;
            // Reads 7 input registers from address 0 (function 4), i.e. 14 bytes: register n
            // starts at byte 2n.
            var operateResult = busTcpClient.Read("x=4;0000", 7);
            viewData.IsOnline = operateResult.IsSuccess;
            if (operateResult.IsSuccess)
            {
                // Status word at byte 0 supplies bits 0, 1, 4 and 5; the word at byte 2 supplies
                // bits 0 and 2.
                var status = reverseWord.TransInt16(operateResult.Content, 0);
                viewData.YJ = (status & 1) != 0;
                viewData.BJ = (status & 2) != 0;
                viewData.LW = (status & 16) != 0;
                viewData.WD = (status & 32) != 0;
                var ports = reverseWord.TransInt16(operateResult.Content, 2);
                viewData.E1 = (ports & 1) != 0;
                viewData.OP = (ports & 4) != 0;
                // 32-bit values span registers 2-3 (byte 4) and 4-5 (byte 8), decoded with CDAB
                // word order.
                viewData.NetWeight = reverseWord.TransInt32(operateResult.Content, 4);
                viewData.TareWeight = reverseWord.TransInt32(operateResult.Content, 8);
                // The register holds the range divided by 10, so a raw 500 becomes 5000.
                viewData.RatedWeight = reverseWord.TransUInt16(operateResult.Content, 12) * 10;
                // Every successful read is buffered; removing the oldest keeps at most 100
                // samples, which Measure later filters by time.
                dataPick.Weights.Add(new WeightDto { Weight = viewData.NetWeight, Time = DateTime.Now });
                //控制缓存总数
                if (dataPick.Weights.Count > 100)
                {
                    dataPick.Weights.RemoveAt(0);
                }
                if (viewData.E1)
                {
                    // EntranceId 0 means not at the entrance; setting it on the first E1 read
                    // makes the arrival sound play once per arrival.
                    if (weightData.EntranceId == 0)
                    {
                        Task.Run(() => playerIn.PlaySync());
                        weightData.EntranceId = entrance.Id;
                    }
                    //料口开门（上升沿）时测量
                    if (viewData.OP && !weightData.OpenState)
                    {
                        Measure(dataPick, weightData);
                    }
                }
                else
                {
                    if (weightData.EntranceId != 0)
                    {
                        // Resetting EntranceId makes the leaving sound play once and re-arms the
                        // arrival sound.
                        Task.Run(() => playerOut.PlaySync());
                        weightData.EntranceId = 0;
                    }
                    // Loads with no measurement taken while at the entrance are ignored.
                    if (weightData.Records.Any())
                    {
                        // Adds the post-unload reading when enough samples exist. Example: first
                        // 8000, last 3000 gives 5000; with a single record the weight is that
                        // record alone.
                        Measure(dataPick, weightData);
                        // 本斗重量 = 第一次测量 - 最后一次测量（只测到一次时为第一次测量）
                        var first = weightData.Records.First();
                        var last = weightData.Records.Count >= 2 ? weightData.Records.Last() : null;
                        var weight = first.Weight - (last?.Weight ?? 0);
                        // Negative results are always saved; positive ones only above
                        // PutThresholdMin. With a threshold of 100, a result of 80 is dropped.
                        // Gross adds the current tare.
                        if (weight < 0 || weight > config.PutThresholdMin)
                        {
                            recordRepository.Insert(new RecordModel
                            {
                                Device = device.Id,
                                Entrance = entrance.Id,
                                GrossWeight = weight + viewData.TareWeight,
                                TareWeight = viewData.TareWeight,
                                NetWeight = weight,
                                Time = DateTime.Now,
                                Team = currentTeam?.Id ?? 0,
                                RecordData = first.RecordWeight,
                                EffectData = first.EffectWeight
                            });
                            // Speaks the entrance id and the weight divided by 1000, so 5000 is
                            // announced as 5.
                            Task.Run(() => speech.SpeakAsync(string.Format(" {0}号料口加料{1}吨", entrance.Id, weight / 1000f)));
                            if (isThreadRun && IsHandleCreated)
                            {
                                // UI updates are marshalled to the form's thread and skipped once
                                // closing has cleared the flag or the handle is gone.
                                Invoke(new EventHandler((c, e) =>
                                {
                                    // Appends just the new point; the table is rebound for fresh
                                    // counts and totals.
                                    series1.Points.Add(new SeriesPoint(DateTime.Now, (weight / 1000f).ToString("0.00")));
                                    BindTable();
                                    if (startModbus)
                                    {
                                        Task.Run(() => RefreshModbusServerAsync());
                                    }
                                }));
                            }
                        }
                        // Cleared after every departure, saved or not, so the next load starts its
                        // own first measurement.
                        weightData.Records = new List<WeightDataItem>();
                    }
                }
                // 放在上面的判断之后，开门判断才能比较上一次的状态
                weightData.OpenState = viewData.OP;
            }
            // Runs even after a failed read so the offline state is shown. Invoke blocks this
            // thread until the UI finishes.
            if (isThreadRun && IsHandleCreated)
            {
                Invoke(new EventHandler((c, e) => InitView()));
            }
        }

        /// <summary>
        /// 显示实时数据：净重、在线、落位、温度、预警/超载、料口，并写入 modbus 服务器
        /// </summary>
        private void InitView()
        {
            var diagram = (XYDiagram)chartControl1.Diagram;
            // Overload line sits at 105% of the rated range in tonnes, e.g. 5000 gives 5.25.
            var overload = viewData.RatedWeight / 1000f * 1.05f;
            // 只保留一条超载线：额定量程的 105%
            if (!diagram.AxisY.ConstantLines.Any(c => c.Value == overload))
            {
                diagram.AxisY.ConstantLines.Clear();
                var line = new ConstantLine
                {
                    Color = Color.Red,
                    AxisValue = overload,
                    Name = LocalizationHelper.GetString(L, "overload")
                };
                line.LineStyle.DashStyle = DashStyle.Dash;
                diagram.AxisY.ConstantLines.Add(line);
            }
            // The bit shown on the overload icon takes priority over the warning bit for both
            // colour and icon.
            lbl_netWeight.ForeColor = viewData.BJ ? Color.FromArgb(234, 21, 122) : viewData.YJ ? Color.FromArgb(254, 184, 10) : Color.FromArgb(127, 209, 59);
            lbl_netWeight.Text = (viewData.NetWeight / 1000f).ToString("0.00");
            lbl_isOnline.Text = LocalizationHelper.GetString(L, viewData.IsOnline ? "normal" : "abnormal");
            pic_isOnline.Image = viewData.IsOnline ? Properties.Resources.green : Properties.Resources.red;
            pic_lw.Image = viewData.LW ? Properties.Resources.green : Properties.Resources.gray;
            pic_wd.Image = viewData.WD ? Properties.Resources.green : Properties.Resources.gray;
            pic_yj.Image = viewData.BJ ? Properties.Resources.red : viewData.YJ ? Properties.Resources.yellow : Properties.Resources.gray;
            lbl_yj.Text = LocalizationHelper.GetString(L, viewData.BJ ? "overload" : "warning");
            //写modbus服务器 固定层
            busTcpServer?.Write("1100", new int[] { viewData.NetWeight, viewData.TareWeight, viewData.RatedWeight });
            // Updates the entrance picture and text only when E1 changes.
            if (pic_entrance.Enabled != viewData.E1)
            {
                pic_entrance.Enabled = viewData.E1;
                lbl_entrance.Text = viewData.E1 ? string.Format(LocalizationHelper.GetString(L, "enterEntrance"), entrance?.Name) : string.Empty;
            }
        }

        async Task RefreshModbusServerAsync()
        {
            var res = await recordRepository.TotalStatistics();
            // Daily, weekly, monthly and annual totals are written in that order starting at
            // address 1000.
            busTcpServer?.Write("1000", new int[] { res.Daily, res.Weekly, res.Monthly, res.AnnualTotal });
        }

        /// <summary>
        /// 绑定料口今日和本班的斗数、重量
        /// </summary>
        public void BindTable()
        {
            if (device == null || entrance == null) return;
            // .Result blocks the calling thread until the query finishes; the UI is frozen
            // meanwhile when called from it.
            var res = Task.Run(() => recordRepository.DailyStatistics(currentTeam?.Id ?? 0, device.Id)).Result;
            var item = res.FirstOrDefault(c => c.Id == entrance.Id);
            // When the entrance has no statistics row, the labels keep their previous values.
            if (item == null) return;
            lbl_entrance_daily.Text = item.DailyCount + " 斗, " + (item.DailyTotal / 1000f).ToString("0.00") + "T";
            lbl_entrance_team.Text = item.TeamCount + " 斗, " + (item.TeamTotal / 1000f).ToString("0.00") + "T";
            // The large total shows the shift total, not the daily one.
            lbl_total.Text = (item.TeamTotal / 1000f).ToString("0.00");
        }

        /// <summary>
        /// 图表显示本班今日每一斗
        /// </summary>
        public void BindChart()
        {
            // Cleared before the device check so the chart is empty when there is no device.
            series1.Points.Clear();
            if (device == null) return;
            // Reloads today's points for the current shift, or team 0 when there is no shift.
            var res = Task.Run(() => recordRepository.GetDailyRealTimeData(device.Id, currentTeam?.Id ?? 0)).Result;
            foreach (var item in res)
            {
                series1.Points.Add(new SeriesPoint(item.Time, item.Weight.ToString("0.00")));
            }
        }

        /// <summary>
        /// 用户不能关闭实时界面；主窗体关闭时停止读取
        /// </summary>
        private void RealTimeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                // Closing the parent window stops the reading loop.
                isThreadRun = false;
            }
            else if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close is cancelled so the monitor stays open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 关闭后停止读取，关闭 modbus 服务器，以便下一个实时界面能再监听它的端口
        /// </summary>
        private void RealTimeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the server releases its port; stopping the timer ends shift checks.
            isThreadRun = false;
            timer_team.Stop();
            busTcpServer?.ServerClose();
        }

        /// <summary>
        /// 把一次下料的缓存变成一个稳定读数：跳过最新 frontTimes 毫秒内（秤还在动）的数据，
        /// 取其前最新的 effectCount 个，去掉最大最小后取平均；不足 effectCount 个时不记录。缓存总被清空
        /// </summary>
        public void Measure(DataPickDto dataPick, WeightDataDto weightData)
        {
            // An empty buffer leaves both the buffer and the records untouched.
            if (dataPick.Weights.Any())
            {
                // The newest sample's time is taken before the in-place reversal.
                DateTime lastDataTime = dataPick.Weights.Last().Time;
                // Newest-first order makes Take pick the most recent qualifying samples. At 50 ms
                // reads and frontTimes 100, samples from the last 100 ms are skipped and the next
                // effectCount are taken.
                dataPick.Weights.Reverse();
                var effectWeights = dataPick.Weights.Where(c => c.Time < lastDataTime.AddMilliseconds(-frontTimes)).Take(effectCount).ToList();
                // Too few qualifying samples means no record, though the buffer is still cleared.
                if (effectWeights.Count == effectCount)
                {
                    // Drops the smallest and largest and truncates the mean:
                    // 100,101,102,103,104,150 gives 102. effectCount must be at least 3, or
                    // Average gets an empty sequence and throws.
                    var weight = (int)effectWeights.OrderBy(c => c.Weight).Skip(1).Take(effectCount - 2).Average(c => c.Weight);
                    var effectJson = effectWeights.ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    // Keeps the newest 40 samples, including the skipped ones, as JSON; only the
                    // first record's JSON is saved with the load.
                    var recordJson = dataPick.Weights.Take(40).ToJsonString(Newtonsoft.Json.Formatting.Indented);
                    weightData.Records.Add(new WeightDataItem { Time = DateTime.Now, EffectWeight = effectJson, RecordWeight = recordJson, Weight = weight });
                }
                // A new list, so later measurements use only samples read after this one.
                dataPick.Weights = new List<WeightDto>();
            }
        }
    }
}
