/*
 * Manages rows of the duankou table, which hold smtp and server values keyed by bianhaoID. The row
 * keyed '99' is left out of SelectDuankou and out of the maximum that autoid uses. GetDuankou and
 * GetServer read every row unless the caller's where clause filters it. Inserted and updated text
 * is quote-escaped, while where, and, and delete-list arguments go in as written.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace dal
{
    /// <summary>
    /// 数据层:端口
    /// </summary>
    public class duankouDAL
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
        /// 查询指定数据表，返回结果
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetDuankou(string where)
        {
            // where comes before the appended order by, so it must not contain its own ordering.
            // Rows come back sorted by bianhaoID.
            return idb.Select("select * from duankou " + where + " order by bianhaoID");
        }

        /// <summary>
        /// 查询指定数据表，返回结果
        /// </summary>
        /// <param name="and">and条件</param>
        /// <returns>DataTable</returns>
        public DataTable SelectDuankou(string and)
        {
            // The and argument is appended after a fixed condition, so a filter must begin with
            // and, e.g. and smtp='x'. An empty argument returns every row except '99'.
            return idb.Select("select * from duankou where bianhaoID<>'99' " + and);
        }

        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="and"></param>
        /// <returns></returns>
        public string SelectDuankou(string liename, string and)
        {
            object id = idb.GetScalar("select " + liename + " from duankou where bianhaoID<>'99' " + and);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }

        /// <summary>
        /// 查询指定的server
        /// </summary>
        /// <param name="where">where条件</param>
        /// <returns>string</returns>
        public string GetServer(string where)
        {
            // A null scalar gives an empty string, and where must carry its own where keyword.
            object str = idb.GetScalar("select server from duankou " + where);
            if (str == null) return ""; else return str.ToString();
        }

        /// <summary>
        /// 得到自动ID编号
        /// </summary>
        /// <returns></returns>
        public string autoid()
        {
            // Excluding '99' keeps that row from setting the next number: with ids 01, 02 and 99
            // present, the result is 03. Null gives 01, and max 09 gives 10.
            object id = idb.GetScalar("select max(bianhaoID) from duankou where bianhaoID<>'99'");
            if (id == null)
            { return "01"; }
            else
            { return (Convert.ToInt64(id) + 1).ToString().PadLeft(2, '0'); }
        }
        #endregion

        #region 插入数据
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="bianhaoID">自动ID</param>
        /// <param name="smtp">SMTP</param>
        /// <param name="server">服务器</param>
        public void insertdk(string bianhaoID, string smtp, string server)
        {
            idb.Insert("insert into duankou(bianhaoID,smtp,server) values('" + SafeSql(bianhaoID) + "','" + SafeSql(smtp) + "','" + SafeSql(server) + "')");
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="bianhaoID">自动ID</param>
        /// <param name="smtp">SMTP</param>
        /// <param name="server">服务器</param>
        public void updatedk(string bianhaoID, string smtp, string server)
        {
            // Matches on bianhaoID and rewrites both smtp and server.
            idb.Update("update duankou set smtp='" + SafeSql(smtp) + "',server='" + SafeSql(server) + "' where bianhaoID='" + SafeSql(bianhaoID) + "'");
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sql"></param>
        public void deletedk(string sql)
        {
            // sql is the raw in list, e.g. '01','03'.
            idb.Delete("delete from duankou where bianhaoID in(" + sql + ")");
        }
        #endregion
    }
}
