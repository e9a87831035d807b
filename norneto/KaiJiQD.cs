/*
 * Provides two desktop helpers. One adds or removes the program's entry under the machine-wide Run
 * registry key so that it starts at logon. The other opens an address in the program registered as
 * the http handler.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace norneto
{
    public class KaiJiQD
    {
        /// <summary>
        /// Loaded once from embedded resources when the class is first used, and shared by every
        /// caller.
        /// </summary>
        public static System.Drawing.Image JMNew = norneto.Properties.Resources._new;
        /// <summary>
        /// 开机启动注册表
        /// </summary>
        /// <param name="Started">是否开机启动</param>
        public static void QD(bool Started)
        {
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights. CreateSubKey sits
            // outside the try blocks, so a refusal there reaches the caller.
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey software = hklm.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            if (Started)
            {
                try
                {
                    // The path is wrapped in double quotes so that a startup folder containing
                    // spaces is still read as one executable path.
                    software.SetValue("佳盟个人信息管理软件", @"""" + System.IO.Path.Combine(Application.StartupPath, "PDAJ.exe") + @"""");
                    hklm.Close();
                }
                catch { }
            }
            else
            {
                try
                {
                    // DeleteValue throws when the entry is absent, and the empty catch turns that
                    // into a no-op.
                    software.DeleteValue("佳盟个人信息管理软件");
                    hklm.Close();
                }
                catch { }
            }
            software.Close();
        }

        /// <summary>
        /// 打开电子邮箱默认浏览器
        /// </summary>
        /// <param name="http">地址</param>
        public static void DefaultIE(string http)
        {
            RegistryKey getIEdefault = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
            string ieDefaultName = getIEdefault.GetValue("").ToString();
            getIEdefault.Close();
            if (string.IsNullOrEmpty(ieDefaultName))
            {
                MessageBox.Show("请设置默认浏览器!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // These two cuts keep the text between the first pair of double quotes. For
                // example, "C:\B\b.exe" -- "%1" becomes C:\B\b.exe" -- "%1" after the first cut
                // and C:\B\b.exe after the second.
                ieDefaultName = ieDefaultName.Substring(ieDefaultName.IndexOf("\"") + 1);
                ieDefaultName = ieDefaultName.Substring(0, ieDefaultName.IndexOf(@"""") );
                try
                {
                    Process.Start(ieDefaultName, http);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


    }
}
