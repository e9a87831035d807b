/*
 * Reads, inserts and updates the S_UserLog row keyed by the admin user's name and the current PID.
 * Single quotes in both key values are doubled before they go into the SQL.
 */
using System;
using System.Linq;
using dal;

namespace norneto
{
    public class S_UserLog
    {
        Service serv = new Service();
        private string GetUserName()
        {
            dal.User user = new dal.User();
            return user.GetName("YongName", "where pdadmin='1'");
        }

        /// <summary>
        /// zdm is placed into the SQL unescaped as the selected column list, so it must be a valid
        /// column name or expression.
        /// </summary>
        public object GetName(string zdm)
        {
            return serv.GetScalar("select "+zdm+" from S_UserLog where Username='" + (GetUserName() ?? "").Replace("'", "''") + "' and pID='"+(dal.DebugFoldClass.PID ?? "").Replace("'", "''")+"'");
        }

        public int AddUserLog()
        {
            return serv.UpdateUserInfo("insert into S_UserLog(Username,pID) values('" + (GetUserName() ?? "").Replace("'", "''") + "','"+(dal.DebugFoldClass.PID ?? "").Replace("'", "''")+"')");
        }

        /// <summary>
        /// zdm supplies the whole SET clause, for example col='x'.
        /// </summary>
        public int UpdateUserLog(string zdm)
        {
            return serv.UpdateUserInfo("update S_UserLog set "+zdm+" where Username='" + (GetUserName() ?? "").Replace("'", "''") + "' and pID='" + (dal.DebugFoldClass.PID ?? "").Replace("'", "''") + "'");
        }
    }
}
