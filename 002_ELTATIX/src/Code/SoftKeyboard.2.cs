using System;
using System.Configuration;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace ELTATIX.Code
{
    public class SoftKeyboard
    {
        private static Process softKey;
        public static void ActiveSoftKeyboard(object sender)
        {
           // Only a setting that parses as true enables the keyboard. A missing or other value
           // returns at once.
           var auto= bool.TryParse( ConfigurationManager.AppSettings["autoSoftKeybord"],out bool result);
           if(!auto || !result)
           return;
            try 
            {
                // Returns quietly when osk.exe is not in the system directory.
                if(!File.Exists(Environment.SystemDirectory+"\\osk.exe")) return;
                if(softKey==null || softKey.HasExited)
                {
                    softKey=Process.Start(@"C:\Windows\System32\osk.exe");
                }
                else
                {
                    softKey=Process.Start(@"C:\Windows\System32\osk.exe");
                }
                // Each call adds another Leave handler to the control.
                Control control=sender as Control;
                control.Focus();
                control.Leave+=Text_Leave;
            }
            catch(Exception exp)
            {
                // Errors are shown to the user, not logged.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Leaving the control kills the last started keyboard process if it is still running.
        /// </summary>
        private static void Text_Leave(object sender, EventArgs e)
        {
            if(softKey!=null && !softKey.HasExited)
            {
                softKey.Kill();
            }
        }
    }
}
