/*
 * Runs the main MDI window of the application. A navigation pane opens one tabbed child form per
 * screen, the status bar shows the operator and a clock, and a tray icon holds the window while it
 * is hidden. On load, the entrance and device lists are read once, and their counts decide which
 * real-time view opens; the real-time nav link reuses those cached lists. Closing is steered
 * through DialogResult: the sign-out, server-settings, exit and restore handlers set it, and then
 * WndProc, OnClosing and OnFormClosing decide whether the window ends, goes to the tray or stays
 * open. Two System.Timers-style callbacks marshal refreshes of the real-time view onto the UI
 * thread.
 */
using DevExpress.XtraEditors;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Builds the controls, then prepares localization, help and the two repositories. No data
        /// is loaded yet; the lists are fetched in MainForm_Load.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // L is the localized string table for the current UI culture. MainForm_Load uses it to
            // build the operator caption.
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            mdiManager.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;

            // The help file is chosen by culture name, so a culture such as "en-US" resolves to
            // Sources/en-US.chm under the startup folder. The help button and btn_help both open
            // this path.
            helpProvider1.HelpNamespace = Application.StartupPath + "/Sources/" + Thread.CurrentThread.CurrentUICulture.Name + ".chm";
            helpProvider1.SetShowHelp(this, true);
            deviceRepository = new Code.DeviceRepository();

            entranceRepository = new Code.EntranceRepository();


        }

        /// <summary>
        /// The two model lists are filled only in MainForm_Load and are reused by
        /// nbi_main_realtime_LinkClicked. They are not reloaded, so entrances or devices added
        /// later do not change which real-time view is chosen until the form is recreated.
        /// </summary>
        List<EntranceModel> entranceModels;
        private Code.EntranceRepository entranceRepository;
        List<DeviceModel> deviceModels;
        private Code.DeviceRepository deviceRepository;
        /// <summary>
        /// Name/value pairs that LocalizationHelper.GetString looks up by key.
        /// </summary>
        private List<Dto.NameValue> L;

        /// <summary>
        /// This must be set before the form loads. MainForm_Load reads Operator.Role directly, and
        /// most child forms receive it as currentUser.
        /// </summary>
        public OperatorModel Operator;

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The status bar shows the localized "operator" label followed by the operator's name.
            bar_operator.Caption = LocalizationHelper.GetString(L, "operator") + Operator?.Name;
            mdiManager.MdiParent = this;
            // A 1000 ms interval makes the clock caption in timer_currentTime_Tick update once per
            // second.
            timer_currentTime.Interval = 1000;
            timer_currentTime.Start();

            // Role 1 loses the user-management and action-log groups in the navigation pane. Any
            // other role sees every group.
            if (Operator.Role == 1)
            {
                nbg_user.Visible = false;
                nbg_actions.Visible = false;
            }

            // The wait form covers the repository reads and the creation of the first child form,
            // and HideMessage closes it at the end.
            ShowMessage();
            entranceModels = entranceRepository.GetList();
            deviceModels = deviceRepository.GetList();
            // Device and entrance counts pick the view. With 2 devices and 3 entrances it opens
            // RealTimeForm, and with 2 devices and 2 entrances it opens RealTimeTwoCarForm. With 1
            // device and 2 entrances it opens RealTimeOneCarTwoEntanceForm, and with 1 device and
            // 1 entrance, or empty lists, it opens RealTimeOneCarForm.
            if (deviceModels.Count > 1)
            {
                if (entranceModels.Count > 2)
                {
                    RealTimeForm proc = new RealTimeForm()
                    {
                        currentUser = Operator,
                        MdiParent = this
                    };
                    proc.Show();
                }
                else
                {
                    RealTimeTwoCarForm proc = new RealTimeTwoCarForm()
                    {
                        currentUser = Operator,
                        MdiParent = this
                    };
                    proc.Show();
                }
            }
            else if (entranceModels.Count > 1)
            {
                RealTimeOneCarTwoEntanceForm proc = new RealTimeOneCarTwoEntanceForm()
                {
                    currentUser = Operator,
                    MdiParent = this
                };
                proc.Show();
            }
            else
            {
                RealTimeOneCarForm proc = new RealTimeOneCarForm()
                {
                    currentUser = Operator,
                    MdiParent = this
                };
                proc.Show();
            }
            HideMessage();
        }

        // Specify what you want to happen when the Elapsed event is
        // raised.
        public void theout(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Invoke needs a window handle. Before the handle exists, the callback does nothing.
            if (this.IsHandleCreated)
            {
                // MdiChildren returns a snapshot array taken on the calling thread. A child may
                // close before the delegate runs on the UI thread, which is why it checks
                // IsDisposed.
                Form[] forms = this.MdiChildren;
                if (forms.Length > 0)
                {
                    // Invoke runs the delegate on the UI thread and blocks the timer thread until
                    // it finishes.
                    Invoke((EventHandler)delegate
                    {

                        // One child form is picked at random and brought to the front. For
                        // example, with three tabs open, any of them may become active on each
                        // tick.
                        Form f = forms[new Random().Next(0, forms.Length)];
                        // A tab closed since the snapshot is skipped.
                        if (f.IsDisposed)
                        {
                            return;
                        }
                        // Only RealTimeForm gets its table and chart rebound before activation.
                        // Other child types are only activated.
                        if (f.Name == nameof(RealTimeForm))
                        {
                            (f as RealTimeForm).BindTable(null);
                            (f as RealTimeForm).BindChart();
                        }
                        f.Activate();

                    });
                }

            }
        }

        /// <summary>
        /// Refreshes only the chart of the first open RealTimeForm. It does nothing if no such tab
        /// is open or the handle is not created yet.
        /// </summary>
        public void chartRef(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                // The lookup is by the child's Name property, which must equal "RealTimeForm".
                Form f = this.MdiChildren.FirstOrDefault(c => c.Name == "RealTimeForm");
                if (f != null)
                {
                    Invoke((EventHandler)delegate
                    {
                        if (f.IsDisposed)
                        {
                            return;
                        }
                        (f as RealTimeForm).BindChart();

                    });
                }

            }
        }


        private void timer_currentTime_Tick(object sender, EventArgs e)
        {
            bar_time.Caption = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Retry marks a sign-out. OnClosing lets this close through instead of cancelling it.
        /// </summary>
        private void btn_singout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// The nav-link handlers all follow the same pattern: if no child with that class's Name is
        /// open, a new one is created and shown as an MDI tab. Otherwise the existing one is
        /// activated, so each screen appears at most once.
        /// </summary>
        private void nbi_device_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(DeviceForm)))
            {
                DeviceForm proc = new DeviceForm()
                {
                    currentUser = Operator,
                    MdiParent = this,

                };
                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(DeviceForm)).Activate();
            }
        }
        /// <summary>
        /// Checks each of the four real-time views in turn and activates the first one found. Only
        /// when none is open does it repeat the count-based choice from MainForm_Load, using the
        /// lists cached there.
        /// </summary>
        private void nbi_main_realtime_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (this.MdiChildren.Any(c => c.Name == nameof(RealTimeForm)))
            {
                this.MdiChildren.First(c => c.Name == nameof(RealTimeForm)).Activate();
            }
            else if (this.MdiChildren.Any(c => c.Name == nameof(RealTimeOneCarForm)))
            {
                this.MdiChildren.First(c => c.Name == nameof(RealTimeOneCarForm)).Activate();
            }
            else if (this.MdiChildren.Any(c => c.Name == nameof(RealTimeTwoCarForm)))
            {
                this.MdiChildren.First(c => c.Name == nameof(RealTimeTwoCarForm)).Activate();
            }
            else if (this.MdiChildren.Any(c => c.Name == nameof(RealTimeOneCarTwoEntanceForm)))
            {
                this.MdiChildren.First(c => c.Name == nameof(RealTimeOneCarTwoEntanceForm)).Activate();
            }
            else
            {
                ShowMessage();
                // The thresholds are the same as in MainForm_Load: more than 1 device and more
                // than 2 entrances gives RealTimeForm. If MainForm_Load has not run, deviceModels
                // is still null.
                if (deviceModels.Count > 1)
                {
                    if (entranceModels.Count > 2)
                    {
                        RealTimeForm proc = new RealTimeForm()
                        {
                            currentUser = Operator,
                            MdiParent = this,

                        };

                        proc.Show();
                    }
                    else
                    {
                        RealTimeTwoCarForm proc = new RealTimeTwoCarForm()
                        {
                            currentUser = Operator,
                            MdiParent = this
                        };
                        proc.Show();
                    }

                }
                else if (entranceModels.Count > 1)
                {
                    RealTimeOneCarTwoEntanceForm proc = new RealTimeOneCarTwoEntanceForm()
                    {
                        currentUser = Operator,
                        MdiParent = this
                    };
                    proc.Show();
                }
                else
                {
                    RealTimeOneCarForm proc = new RealTimeOneCarForm()
                    {
                        currentUser = Operator,
                        MdiParent = this
                    };
                    proc.Show();
                }
                HideMessage();
            }
        }

        private void nbi_main_record_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(RecordForm)))
            {
                RecordForm proc = new RecordForm()
                {
                    currentUser = Operator,
                    MdiParent = this,

                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(RecordForm)).Activate();
            }
        }

        /// <summary>
        /// A modal dialog with no MDI parent and no duplicate check. Each click opens a fresh
        /// SystemSetForm.
        /// </summary>
        private void btn_sysset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SystemSetForm proc = new SystemSetForm()
            {
                currentUser = Operator,

            };
            proc.ShowDialog();
        }

        private void nbi_user_list_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(OperatorForm)))
            {
                OperatorForm proc = new OperatorForm()
                {
                    currentUser = Operator,
                    MdiParent = this,

                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(OperatorForm)).Activate();
            }
        }



        private void btn_serverset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog is disposed when the using block ends, whatever result it returned.
            using (ServerSet frm = new ServerSet())
            {
                frm.currentUser = Operator;
                // On OK the whole application restarts. This makes the repositories built in the
                // constructor, and everything after them, start again with the new server
                // settings. Abort lets this window close, so the old process ends.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.Abort;
                    Application.Restart();
                }
            }
        }

        /// <summary>
        /// The entrance-list nav item is wired to this handler. The screen it opens is TeamForm.
        /// </summary>
        private void nbi_team_list_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(TeamForm)))
            {
                TeamForm proc = new TeamForm()
                {
                    currentUser = Operator,
                    MdiParent = this,

                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(TeamForm)).Activate();
            }
        }

        /// <summary>
        /// A modal password dialog for the current operator, disposed after it closes.
        /// </summary>
        private void btn_changePwd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (ChangePwd proc = new ChangePwd())
            {
                proc.currentOperator = Operator;
                proc.ShowDialog();
            }
        }

        /// <summary>
        /// The action log, chart and report screens are opened without currentUser, unlike the
        /// other nav screens.
        /// </summary>
        private void nbi_actions_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(Actions.ActionsLog)))
            {
                Actions.ActionsLog proc = new Actions.ActionsLog()
                {
                    MdiParent = this,
                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(Actions.ActionsLog)).Activate();
            }


        }

        private void nbi_chart_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(ChartForm)))
            {
                ChartForm proc = new ChartForm()
                {
                    MdiParent = this,
                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(ChartForm)).Activate();
            }
        }

        private void nbi_report_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(ReportForm)))
            {
                ReportForm proc = new ReportForm()
                {
                    MdiParent = this,
                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(ReportForm)).Activate();
            }
        }



        private void nbi_entrance_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            if (!this.MdiChildren.Any(c => c.Name == nameof(EntranceForm)))
            {
                EntranceForm proc = new EntranceForm()
                {
                    MdiParent = this,
                    currentUser = Operator,
                };

                proc.Show();
            }
            else
            {
                this.MdiChildren.First(c => c.Name == nameof(EntranceForm)).Activate();
            }
        }

        DevExpress.XtraSplashScreen.SplashScreenManager _loadForm;
        /// <summary>
        /// Creates the wait-form manager lazily on first use and reuses it afterwards. ClosingDelay
        /// 0 closes it without the manager's closing delay.
        /// </summary>
        protected DevExpress.XtraSplashScreen.SplashScreenManager LoadForm
        {
            get
            {
                if (_loadForm == null)
                    _loadForm = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrmWaitForm), true, true)
                    {
                        ClosingDelay = 0
                    };
                return _loadForm;
            }
        }
        /// <summary>
        /// Checking IsSplashFormVisible first makes nested or repeated calls show only one wait
        /// form.
        /// </summary>
        public void ShowMessage()
        {
            if (LoadForm.IsSplashFormVisible == false)
                LoadForm.ShowWaitForm();
        }

        /// <summary>
        /// It only closes a wait form that is showing, so calling it without ShowMessage does
        /// nothing.
        /// </summary>
        public void HideMessage()
        {
            if (LoadForm.IsSplashFormVisible == true)
                LoadForm.CloseWaitForm();
        }

        private void btn_help_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }

        /// <summary>
        /// Minimized windows are skipped because their size is not the working size. At 1024 px
        /// wide or less the pane is 177 px; above that it is 241 px.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (this.Width <= 1024)
                {
                    navBarControl1.Width = 177;
                }
                else
                {
                    navBarControl1.Width = 241;
                }
            }
        }

        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only OK proceeds. Cancel leaves the application running with nothing changed.
            DialogResult result = MessageBox.Show("退出后将无法计量称重数据，是否确认退出程序？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                // Cancel is the DialogResult that OnClosing treats as a request to go to the tray.
                this.DialogResult = DialogResult.Cancel;
                this.Dispose();
                this.Close();
            }

        }
        /// <summary>
        /// Restores from the tray menu. Ignore replaces any Cancel, so a later WM_CLOSE reaches
        /// OnClosing's final branch, which cancels the close and keeps the window open.
        /// </summary>
        private void Main_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Maximized;
            this.Activate();
        }

        /// <summary>
        /// Retry (sign out) and Abort (restart after the server settings) end the form, and so does
        /// a system shutdown (OnFormClosing). Every other close request is cancelled. With
        /// DialogResult Cancel the window goes to the tray: minimized, hidden from the taskbar,
        /// with the notify icon shown. Any other result just leaves the window open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // These two results come from sign-out and the server-settings restart. Returning
            // leaves e.Cancel untouched, so the close goes ahead.
            if (DialogResult == DialogResult.Retry || DialogResult == DialogResult.Abort)
            {
                return;
            }
            if (DialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                // Minimizing and then removing the taskbar entry leaves only the tray icon, and
                // notifyIcon1_MouseClick restores from there.
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                notifyIcon1.Visible = true;
            }
            else
            {
                // 设置Cancel属性的值
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 系统关机或注销时不拦截关闭
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // This runs after OnClosing has set Cancel. Clearing it here for a shutdown, before
            // base raises FormClosing, lets that close go ahead.
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                e.Cancel = false;
            }
            base.OnFormClosing(e);
        }
        /// <summary>
        /// The title-bar close (WM_CLOSE) of this modal window sets DialogResult Cancel, so it goes
        /// to the tray. Mono sets nothing and first closes the MDI children (the live view would
        /// stop polling), so the message is not passed on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The check only applies while DialogResult is None. Once any result is set (Ignore
            // after a restore, Retry, Abort), WM_CLOSE goes to base and OnClosing decides.
            if (m.Msg == 0x0010 && DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            base.WndProc(ref m);
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button restores the window. The right button opens contextMenu, which
            // is attached to the icon.
            if (e.Button == MouseButtons.Left)
            {
                // Ignore clears the Cancel set for the tray, and the icon is hidden again while
                // the window is shown.
                this.DialogResult = DialogResult.Ignore;
                this.ShowInTaskbar = true;
                notifyIcon1.Visible = false;
                this.WindowState = FormWindowState.Maximized;
                this.Activate();
            }
        }


    }
}
