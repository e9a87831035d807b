/*
 * Data access for the xinqing table. It offers a next-ID helper, a select by column list and
 * clause, and a pass-through transaction on the caller's Hashtable.
 */
using System;
using System.Collections;
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：心情图标 (xinqing)
    /// </summary>
    public class XinQing
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string AutoID()
        {
            object obj = idb.GetScalar("select max(xinqingID) from xinqing");
            if (obj == null) return "0001";
            // For example, max 0041 becomes 41 + 1 = 42, padded to "0042". Only a null scalar
            // starts the sequence at "0001".
            return (Convert.ToInt64(obj) + 1).ToString().PadLeft(4, '0');
        }

        public DataTable XinQingFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from xinqing " + where);
        }

        public bool ExTran(Hashtable tab)
        {
            return idb.Transaction(tab);
        }
    }
}
