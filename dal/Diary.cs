/*
 * Reads Diary rows by pasting the column list and a where or order clause, keyword included, into
 * one select.
 */
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：日记
    /// </summary>
    public class Diary
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public DataTable DiaryFill(string zid, string where)
        {
            return idb.Select("select " + zid + " from Diary " + where);
        }
    }
}
