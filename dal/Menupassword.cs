/*
 * Reads values from the Menupassword table and writes its single password row, both through the
 * shared idb helper.
 */
using System;
namespace dal
{
    /// <summary>
    /// 数据层：menu密码表
    /// </summary>
    public class Menupassword
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 查询数据
        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectpswd(string liename, string where)
        {
            // where is appended after a space, so it must include its own where keyword. A null
            // scalar becomes an empty string.
            object id = idb.GetScalar("select " + liename + " from Menupassword " + where);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="pswd"></param>
        public void updatepswd(string pswd)
        {
            // Only the row with MPid '0' changes. The new value is quote-escaped and stored as
            // given.
            idb.Update("update Menupassword set MPpassword='" + SafeSql(pswd) + "' where MPid='0'");
        }
        #endregion
    }
}
