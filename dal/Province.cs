/*
 * Manages rows of the Province table: listing them, looking up single values, generating the next
 * PostcodeID, and inserting, updating and deleting by that id. Inserted and updated text is
 * quote-escaped, while where clauses and delete lists are passed through as written. insertsz does
 * not generate an id itself; autoid supplies the next value for the caller to pass in.
 */
using System;
using System.Data;
namespace dal
{
    /// <summary>
    /// 数据层：省份邮编
    /// </summary>
    public class Province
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
        public DataTable selectdtsz(string where)
        {
            // The where text follows the table name after a space and must include the where
            // keyword if it filters.
            return idb.Select("select * from Province " + where);
        }

        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectsz(string liename, string where)
        {
            object id = idb.GetScalar("select " + liename + " from Province " + where);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }
        /// <summary>
        /// 得到自动ID编号
        /// </summary>
        /// <returns></returns>
        public string autoid()
        {
            // Takes the highest PostcodeID, adds one and left-pads the result to two digits. Max
            // 07 gives 08, and max 99 gives 100 because PadLeft never truncates. A null result
            // gives 01.
            object id = idb.GetScalar("select max(PostcodeID) from Province");
            if (id == null)
            { return "01"; }
            else
            { return (Convert.ToInt64(id) + 1).ToString().PadLeft(2,'0'); }
        }
        #endregion

        #region 插入数据
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="PostcodeID">自动ID</param>
        /// <param name="Province">省份名</param>
        /// <param name="StateID">省份编号</param>
        public void insertsz(string PostcodeID, string Province, string StateID)
        {
            idb.Insert("insert into Province(PostcodeID,Province,StateID) values('" + SafeSql(PostcodeID) + "','" + SafeSql(Province) + "','" + SafeSql(StateID) + "')");
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="PostcodeID">自动ID</param>
        /// <param name="Province">省份名</param>
        public void updatesz(string PostcodeID, string Province)
        {
            // Only the name changes. PostcodeID stays fixed and is the match key.
            idb.Update("update Province set Province='" + SafeSql(Province) + "' where PostcodeID='" + SafeSql(PostcodeID) + "'");
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sql"></param>
        public void deletesz(string sql)
        {
            // sql is the raw contents of the in list, so string ids must come quoted, e.g.
            // '03','05'.
            idb.Delete("delete from Province where PostcodeID in(" + sql + ")");
        }
        #endregion
    }
}
