/*
 * 系统设置：显示并保存阈值 PutThresholdMin、PutThresholdMax；保存后写入操作日志，并让打开的实时界面重新读取。
 */
using DevExpress.XtraEditors;
using ELTATIX.Code;
using ELTATIX.Dto;
using ELTATIX.Localization;
using ELTATIX.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX
{
    public partial class SystemSetForm : XtraForm
    {
        /// <summary>
        /// 当前登录的操作员（写操作日志用）
        /// </summary>
        public OperatorModel currentUser;
        private List<NameValue> L;
        private ConfigRepository configRepository;
        private ActionsRepository actionsRepository;

        public SystemSetForm()
        {
            InitializeComponent();
            L = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture);
            configRepository = new ConfigRepository();
            actionsRepository = new ActionsRepository();
        }

        private void SystemSetForm_Load(object sender, EventArgs e)
        {
            Text = L.GetString("systemSet");
            lbl_min.Text = L.GetString("thresholdMin");
            lbl_max.Text = L.GetString("thresholdMax");
            btn_save.Text = L.GetString("save");
            btn_cancel.Text = L.GetString("cancel");
            // The stored int thresholds become decimals for the spin editors, whose designer
            // maximum is 1000000.
            var config = configRepository.Get();
            spin_min.Value = config.PutThresholdMin;
            spin_max.Value = config.PutThresholdMax;
        }

        private async void btn_save_Click(object sender, EventArgs e)
        {
            // The cast truncates any fraction toward zero, e.g. a spin value of 12.7 is saved as
            // 12; the log text uses these same truncated values.
            var config = new ConfigDto
            {
                PutThresholdMin = (int)spin_min.Value,
                PutThresholdMax = (int)spin_max.Value
            };
            // Thresholds are saved before the log entry is written, so a failing log call leaves
            // them saved but unlogged and skips the reload.
            await configRepository.UpdateThresholdAsync(config);
            await actionsRepository.Insert(currentUser, string.Format(L.GetString("logSetThreshold"), config.PutThresholdMin, config.PutThresholdMax));
            // A false result from Reload only switches the message to the hint to reopen the
            // real-time view; the thresholds are already saved and the dialog still closes with
            // OK.
            var text = RealTimeViews.Reload(this, "ChangeConfigInfo") ? "saveSucceeded" : "reopenRealTime";
            XtraMessageBox.Show(L.GetString(text), L.GetString("notification"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
