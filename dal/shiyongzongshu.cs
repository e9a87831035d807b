/*
 * Reads the shiyongzongshu table in two ways: selectdt returns rows and selectstr returns the
 * first value of the query as text.
 */
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：试用限额 (shiyongzongshu)
    /// </summary>
    public class shiyongzongshu
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public DataTable selectdt(string liename, string where)
        {
            return idb.Select("select " + liename + " from shiyongzongshu " + where);
        }

        public string selectstr(string liename, string where)
        {
            object obj = idb.GetScalar("select " + liename + " from shiyongzongshu " + where);
            string str = "";
            // A null scalar yields "", so callers compare against the empty string.
            if (obj != null) str = obj.ToString();
            return str;
        }
    }
}
