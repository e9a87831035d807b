/*
 * Update check that fetches, through Client.UserInfo, the newest Version row by svDate for this
 * product's pID and compares it with this assembly's version. It shows a prompt and returns true
 * only when the server's version is higher; no row, or a null or empty value, returns false.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 软件更新检查
    /// </summary>
    public class gengxin
    {
        /// <summary>
        /// 服务器 SoftVersion 中本产品的最新版本高于本程序版本时提示并返回 true
        /// </summary>
        public bool jianchagengxin()
        {
            object v = new Client.UserInfo("", "").GetScalarNO("select top 1 Version from SoftVersion where pID='" + dal.DebugFoldClass.PID + "' order by svDate desc");
            if (v == null || v == DBNull.Value || v.ToString() == "")
                return false;
            // System.Version compares field by field as numbers, so 1.2.10 is newer than 1.2.9; a
            // malformed string throws here.
            if (new Version(v.ToString()) <= Assembly.GetExecutingAssembly().GetName().Version)
                return false;
            MessageBox.Show("发现新版本 " + v + "，请安装新版本后再使用！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }
    }
}
