/*
 * Helpers for the form tests: reading private control fields by reflection, pumping the message
 * loop until a condition holds, clicking buttons and reading localized text. FormTests builds on
 * them: its constructor resets the database, moves await continuations to the test thread and
 * collects message-box texts, and Show records each form so Dispose can close and release it at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// Looks up a public or non-public instance field on the object's runtime type; the name
        /// must match the declared field exactly.
        /// </summary>
        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        /// <summary>处理消息直到条件成立或时间用完</summary>
        public static void Pump(Func<bool> done, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning while background work completes.
                Thread.Sleep(10);
            }
        }

        /// <summary>处理消息直到条件成立（最多 10 秒）</summary>
        public static void Until(Func<bool> done)
        {
            Pump(done, 10000);
            // Checked once more after the wait, so a timeout fails the test.
            Assert.True(done());
        }

        public static void Click(Form form, string button) => Field<SimpleButton>(form, button).PerformClick();

        /// <summary>
        /// 让窗体里 await 之后的部分在当前线程上继续：Mono 的 WindowsFormsSynchronizationContext 经由一个静态控件投递，
        /// 它属于第一次用到它的线程，而 xunit 把测试类放在不同的线程上运行，别的线程上的 Application.DoEvents 处理不到它
        /// </summary>
        public static void ContinueOnThisThread()
        {
            // Creating the control here gives it a handle owned by the calling thread; storing it
            // in the static field makes posted continuations run on this thread.
            var control = new Control();
            control.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, control);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Text for the thread's current UI culture, the one TestDb.Reset set.
        /// </summary>
        public static string S(string key) => LocalizationHelper.GetString(LocalizationHelper.GetSource(Thread.CurrentThread.CurrentUICulture), key);
    }

    /// <summary>
    /// 窗体测试的共同部分：重置测试数据库，收集消息框的文字，结束时关闭并释放打开过的窗体
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        /// <summary>消息框收到的文字</summary>
        protected readonly List<string> messages = new List<string>();
        /// <summary>
        /// Every form passed to Show, in opening order.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        protected FormTests()
        {
            TestDb.Reset();
            Ui.ContinueOnThisThread();
            // Every message box returns OK, so confirmation prompts are accepted and the test goes
            // on.
            XtraMessageBox.Handler = (text, caption, buttons) => { messages.Add(text); return DialogResult.OK; };
        }

        public virtual void Dispose()
        {
            // 关闭主窗体替身（MdiFormClosing）才停下实时界面的读数线程
            foreach (var f in forms.Where(f => f.IsMdiContainer)) f.Close();
            // Reverse order disposes forms opened later, such as MDI children, before the host
            // shown ahead of them.
            foreach (var f in Enumerable.Reverse(forms)) f.Dispose();
            XtraMessageBox.Handler = null;
        }

        protected T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            // One pass of the message loop so the form's load handlers start before the test reads
            // its fields.
            Application.DoEvents();
            return form;
        }
    }
}
