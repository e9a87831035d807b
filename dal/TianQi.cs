/*
 * Data access for the tianqi table. It offers a next-ID helper, a select by column list and
 * clause, and a transaction that passes the caller's Hashtable straight through.
 */
using System;
using System.Collections;
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：天气图标 (tianqi)
    /// </summary>
    public class TianQi
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string AutoID()
        {
            object obj = idb.GetScalar("select max(tianqiID) from tianqi");
            if (obj == null) return "0001";
            // The next ID is the numeric maximum plus one, left-padded to four digits. For
            // example, max 0009 gives "0010", and past 9999 the ID simply grows to five digits.
            return (Convert.ToInt64(obj) + 1).ToString().PadLeft(4, '0');
        }

        public DataTable TianQiFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from tianqi " + where);
        }

        public bool ExTran(Hashtable tab)
        {
            return idb.Transaction(tab);
        }
    }
}
