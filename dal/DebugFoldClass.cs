/*
 * Holds process-wide static values that the data layer shares: the logged-in user's id, nickname
 * and password, a second user id (Yxuserid), the current skin name and color, a PID string and a
 * test flag. Every member is static, so a value set anywhere is what every later reader sees.
 * Debugfole has no field of its own and forwards straight to DbHeapPer.FileFold.XmlPath.
 */
using System.Drawing;

namespace dal
{
    public static class DebugFoldClass
    {
        private static string _userid;
        private static string _username;
        private static string _userpwd;
        private static string _yxuserid;
        private static string _dqskin;
        private static Color _colorskin;
        /// <summary>
        /// 设置数据库文件夹地址
        /// </summary>
        public static string Debugfole
        {
            // Reads and writes the DbHeapPer setting itself, so a change here is visible to any
            // other code that reads FileFold.XmlPath.
            get { return DbHeapPer.FileFold.XmlPath; }
            set { 
                DbHeapPer.FileFold.XmlPath = value;
            }
        }
        /// <summary>
        /// 当前颜色
        /// </summary>
        public static Color Colorskin
        {
            get { return _colorskin; }
            set { _colorskin = value; }
        }
        /// <summary>
        /// 颜色风格
        /// </summary>
        public static string Dqskin
        {
            get { return _dqskin; }
            set { _dqskin = value; }
        }
        /// <summary>
        /// 有效用户
        /// </summary>
        public static string Yxuserid
        {
            get { return _yxuserid; }
            set { _yxuserid = value; }
        }
        /// <summary>
        /// 当前用户
        /// </summary>
        public static string Userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// 当前用户昵称
        /// </summary>
        public static string username
        {
            get { return _username; }
            set { _username = value; }
        }
        /// <summary>
        /// 当前登陆用户密码
        /// </summary>
        public static string userpwd
        {
            get { return _userpwd; }
            set { _userpwd = value; }
        }

        public static string PID = "0004";

        public static bool _isTest = false;
    }
}
