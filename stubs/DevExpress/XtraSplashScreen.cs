/*
 * Stand-in for the DevExpress splash screen manager (XtraSplashScreen) MainForm uses, built on
 * System.Windows.Forms: ShowWaitForm creates the given wait-form type and shows it centred over the
 * parent on the UI thread (painted at once, topmost); CloseWaitForm closes it. Only the members the
 * program's files call.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>等待窗体管理</summary>
    public class SplashScreenManager : IDisposable
    {
        private readonly Form parent;
        private readonly Type formType;
        private Form waitForm;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            formType = splashFormType;
        }

        /// <summary>关闭前的延时（毫秒）；立即关闭</summary>
        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            waitForm = (Form)Activator.CreateInstance(formType);
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.ShowInTaskbar = false;
            waitForm.TopMost = true;
            waitForm.Show();
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            waitForm?.Close();
            waitForm?.Dispose();
            waitForm = null;
        }

        public void Dispose() => CloseWaitForm();
    }
}
