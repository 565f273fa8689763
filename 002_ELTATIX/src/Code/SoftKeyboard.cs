/*
 * Opens the Windows on-screen keyboard when a control asks for input, and closes it when that
 * control loses focus, but only if autoSoftKeybord is set to true. A single static process field
 * is shared, so the Leave handler kills whichever keyboard was started last.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ELTATIX.Code
{
    public class SoftKeyboard
    {
        static Process softKey;

        public static void ActiveSoftKeyboard(object sender)
        {
            string autoSoftKeybord = ConfigurationManager.AppSettings["autoSoftKeybord"];

            // A missing or non-boolean setting counts as disabled.
            if (!bool.TryParse(autoSoftKeybord, out bool enabled)||(!enabled))
            {
                return;
            }

            try
            {
                if (!File.Exists(Environment.SystemDirectory + "\\osk.exe"))
                {
                    return;
                }

                // A keyboard that is still open is used again.
                if (softKey == null || softKey.HasExited)
                {
                    softKey = Process.Start(Environment.SystemDirectory + "\\osk.exe");
                }

                Control text = sender as Control;

                // Focus returns to the control so keyboard input reaches it and its Leave event
                // can fire later.
                text.Focus(); //使控件获取焦点

                text.Leave -= Text_Leave;
                text.Leave += new EventHandler(Text_Leave);//失去焦点退出

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static void Text_Leave(object sender, EventArgs e)
        {
            if (softKey!=null&&!softKey.HasExited)
            {
                softKey.Kill();
            }
        }

    }
}
