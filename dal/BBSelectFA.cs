/*
 * Reads and writes rows of the BBSelectFA table by building SQL text and handing it to the shared
 * idb helper. Text values in insert and update statements pass through SafeSql first. Where
 * clauses, column names and delete id lists are inserted exactly as the caller gives them, so
 * callers must supply complete SQL fragments.
 */
using System;
using System.Data;
namespace dal
{
    /// <summary>
    /// 数据层：BBSelectFA表BASE·FA
    /// </summary>
    public class BBSelectFA
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, e.g. it's
            // becomes it''s. A null comes back null and then concatenates as an empty string,
            // producing ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 查询数据
        /// <summary>
        /// 查询指定数据表，返回结果
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable selectdtsz(string where)
        {
            // The where argument is appended after a space, so it must carry its own where
            // keyword, or be empty to fetch every row.
            return idb.Select("select * from BBSelectFA " + where);
        }

        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectsz(string liename, string where)
        {
            // A null scalar gives an empty string, so callers cannot tell a missing row from an
            // empty value.
            object id = idb.GetScalar("select " + liename + " from BBSelectFA " + where);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }
        #endregion

        #region 插入数据


        public void insertfa(string BSFname, string BSFstartdate, string BSFstopdate,
            string BSFtype, string BSFaccount, string BSBMSX, string BSASFettle, string BBname)
        {
            // Every value, dates included, is written as a quoted string literal. BBname is set
            // here, but updatefa never changes it.
            idb.Insert("insert into BBSelectFA(BSFname,BSFstartdate,BSFstopdate,BSFtype,BSFaccount,BSBMSX,BSASFettle,BBname) values('"
                + SafeSql(BSFname) + "','" + SafeSql(BSFstartdate) + "','" + SafeSql(BSFstopdate) + "','"
                + SafeSql(BSFtype) + "','" + SafeSql(BSFaccount) + "','" + SafeSql(BSBMSX) + "','" + SafeSql(BSASFettle) + "','" + SafeSql(BBname) + "')");
        }
        #endregion

        #region 更新数据

        public void updatefa(string BSFname, string BSFstartdate, string BSFstopdate,
            string BSFtype, string BSFaccount, string BSBMSX, string BSASFettle, string BSFid)
        {
            // BSFid goes through Convert.ToInt64 before the statement is built, so a non-numeric
            // id throws before any SQL runs, and the id appears unquoted.
            idb.Update("update BBSelectFA set BSFname='" + SafeSql(BSFname) + "',BSFstartdate='" + SafeSql(BSFstartdate) + "',"
                + "BSFstopdate='" + SafeSql(BSFstopdate) + "',BSFtype='" + SafeSql(BSFtype) + "',BSFaccount='" + SafeSql(BSFaccount) + "',BSBMSX='" + SafeSql(BSBMSX) + "',BSASFettle='" + SafeSql(BSASFettle)
                + "' where BSFid=" + Convert.ToInt64(BSFid));
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sql"></param>
        public void deletesz(string sql)
        {
            // sql must be a comma-separated list of ids, e.g. 3,7,9, which becomes where BSFid
            // in(3,7,9).
            idb.Delete("delete from BBSelectFA where BSFid in(" + sql + ")");
        }
        #endregion
    }
}
