using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELTATIX.Localization;
using Xunit;

namespace ELTATIX.Tests
{
    /// <summary>
    /// 界面测试：读窗体的控件字段、处理消息直到条件成立、点按钮、取当前语言的文字
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>处理消息直到条件成立或时间用完</summary>
        public static void Pump(Func<bool> done, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>处理消息直到条件成立（最多 10 秒）</summary>
        public static void Until(Func<bool> done)
        {
            Pump(done, 10000);
            Assert.True(done());
        }

        public static void Click(Form form, string button) => Field<SimpleButton>(form, button).PerformClick();

        public static string S(string key) => LocalizationHelper.GetString(LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture), key);
    }
}
