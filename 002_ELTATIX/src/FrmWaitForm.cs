/*
 * 等待窗体：MainForm 打开实时画面时由 SplashScreenManager 显示的“正在加载”提示。
 */
using DevExpress.XtraEditors;
using ELTATIX.Localization;
using System.Threading;

namespace ELTATIX
{
    public partial class FrmWaitForm : XtraForm
    {
        /// <summary>
        /// The caption is read once from the text table for the current UI culture, so later
        /// culture changes do not alter it.
        /// </summary>
        public FrmWaitForm()
        {
            InitializeComponent();
            lbl_caption.Text = LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture).GetString("pleaseWait");
        }
    }
}
