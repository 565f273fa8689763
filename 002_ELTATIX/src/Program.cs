/*
 * 程序入口：设定界面语言（英文系统用 en，其余用 zh-Hans）、读取 log4net 配置，
 * 然后循环：登录 → 主窗体；主窗体以 Retry（注销）关闭时回到登录，其余结果结束程序。
 */
using ELTATIX.Model;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ELTATIX
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // LocalizationHelper 只认 Languages 里有的语言
            var culture = new CultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en" ? "en" : "zh-Hans");
            // Both the current thread and the default for new threads get the culture. So
            // LoginForm, OperatorForm and other threads all resolve strings in "en" or "zh-Hans".
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            // log4net reads its settings from the application configuration file before any form
            // is created.
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Each pass shows one login and one main window. For example, if the main window
            // closes with Retry, a fresh LoginForm appears; if it closes with Cancel, Main
            // returns.
            while (true)
            {
                OperatorModel user;
                // The login form is disposed before the main form opens, so the operator is copied
                // out inside this block.
                using (var login = new LoginForm())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    user = login.Operator;
                }
                // Operator is set by the object initializer after MainForm's constructor has run,
                // so it is still null inside that constructor.
                using (var main = new MainForm { Operator = user })
                {
                    if (main.ShowDialog() != DialogResult.Retry)
                    {
                        return;
                    }
                }
            }
        }
    }
}
