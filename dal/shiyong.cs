/*
 * Reads and updates the shiyong table. selectdt returns rows, selectstr returns the first value as
 * text, and update runs a caller-written statement and returns its count.
 */
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：试用已用 (shiyong)
    /// </summary>
    public class shiyong
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public DataTable selectdt(string liename, string where)
        {
            return idb.Select("select " + liename + " from shiyong " + where);
        }

        public string selectstr(string liename, string where)
        {
            object obj = idb.GetScalar("select " + liename + " from shiyong " + where);
            string str = "";
            // A null scalar becomes an empty string, so callers test for "" rather than null.
            if (obj != null) str = obj.ToString();
            return str;
        }

        public int update(string sql)
        {
            return idb.Update(sql);
        }
    }
}
