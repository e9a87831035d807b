/*
 * Operation log kept in the program folder: RiZhi appends each timestamped line to both a
 * permanent log file and an activity file. gethuoyueyonghu returns the activity file prefixed with
 * the user name and decrypted email from UserStat.xml, and Deletehy removes that file, so calling
 * it after gethuoyueyonghu keeps lines from being returned twice.
 */
using System;
using System.IO;
using System.Windows.Forms;
using dal;

namespace norneto
{
    /// <summary>
    /// 日志管理:操作记入程序目录的日志管理.txt,并留作活跃用户统计
    /// </summary>
    public static class RiZhiGuanLi
    {
        static string RiZhiFile { get { return Path.Combine(Application.StartupPath, "日志管理.txt"); } }
        static string HuoYueFile { get { return Path.Combine(Application.StartupPath, "活跃用户.txt"); } }

        /// <summary>
        /// 记录一条带日期的操作日志
        /// </summary>
        public static void RiZhi(string caozuo)
        {
            // Each line is the local time to the second, two spaces, then the text; the same line
            // goes to both files.
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + caozuo + Environment.NewLine;
            File.AppendAllText(RiZhiFile, line);
            File.AppendAllText(HuoYueFile, line);
        }

        /// <summary>
        /// 活跃用户统计:用户名、邮箱和未上报的日志,没有记录时返回""
        /// </summary>
        public static string gethuoyueyonghu()
        {
            // A missing or empty activity file returns "" without reading UserStat.xml.
            if (!File.Exists(HuoYueFile) || new FileInfo(HuoYueFile).Length == 0)
                return "";
            string stat = DebugFoldClass.Debugfole + "//UserStat.xml";
            string name = "", email = "";
            // Without UserStat.xml the name and email stay empty but the log text is still
            // returned.
            if (File.Exists(stat))
            {
                name = XmlHelper.Read(stat, "/UserStat/uinfo/add[@key='uname']", "value");
                email = new jiajiemi().jiemi(XmlHelper.Read(stat, "/UserStat/uinfo/add[@key='email']", "value"));
            }
            return "用户：" + name + Environment.NewLine + "邮箱：" + email + Environment.NewLine + File.ReadAllText(HuoYueFile);
        }

        /// <summary>
        /// 清除已上报的活跃用户记录
        /// </summary>
        public static void Deletehy()
        {
            // File.Delete raises no error when the file is already gone.
            File.Delete(HuoYueFile);
        }
    }
}
