/*
 * Finds the open live view (RealTimeForm, RealTimeTwoCarForm, RealTimeOneCarTwoEntanceForm or
 * RealTimeOneCarForm, found by Name as MainForm finds them) and calls one of its public Change*Info
 * methods, so that a settings screen's change shows in it at once.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ELTATIX.Code
{
    /// <summary>
    /// 打开的实时界面
    /// </summary>
    public static class RealTimeViews
    {
        private static readonly string[] Names = { "RealTimeForm", "RealTimeTwoCarForm", "RealTimeOneCarTwoEntanceForm", "RealTimeOneCarForm" };

        /// <summary>
        /// 让打开的实时界面重新读取设置：在 form 的 MDI 父窗体（模态窗体看 Owner，都没有时看全部打开的窗体）
        /// 里找实时界面，调用它的 method（ChangeDeviceInfo、ChangeEntranceInfo、ChangeTeamInfo 或 ChangeConfigInfo）。
        /// 没有打开的实时界面时返回 true；实时界面载入失败（例如它不认识新加的设备）时写错误日志并返回 false。
        /// </summary>
        /// <param name="onlyView">不为空时只让这个实时界面重新读取；打开的是别的实时界面时不调用它，返回 false</param>
        public static bool Reload(Form form, string method, string onlyView = null)
        {
            var parent = form.MdiParent ?? form.Owner;
            var forms = parent != null ? parent.MdiChildren : Application.OpenForms.Cast<Form>().ToArray();
            var view = forms.FirstOrDefault(c => Names.Contains(c.Name));
            if (view == null) return true;
            if (onlyView != null && view.Name != onlyView) return false;
            try
            {
                view.GetType().GetMethod(method).Invoke(view, null);
                return true;
            }
            catch (TargetInvocationException ex)
            {
                LogHelper.WriteError(view.Name + "." + method + ": " + ex.InnerException);
                return false;
            }
        }
    }
}
