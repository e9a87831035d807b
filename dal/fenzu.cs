/*
 * Reads and edits the fenzu table of group IDs and names. kehuDAL joins kehu.kehutype to
 * fenzu.fenID to show the group name.
 */
using System;
using System.Data;

namespace dal
{
    public class fenzu
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();
        /// <summary>
        /// 多列查询
        /// </summary>
        public DataTable selectdtfz(string where)
        {
            DataTable dt = idb.Select("select * from fenzu " + where);
            return dt;
        }

        /// <summary>
        /// 单列查询
        /// </summary>
        public string selectfz(string liename, string where)
        {
            // Returns an empty string when the scalar is null.
            object obj = idb.GetScalar("select " + liename + " from fenzu " + where);
            string fnz = "";
            if (obj != null) fnz = obj.ToString();
            return fnz;
        }

        public void deletefz(string where)
        {
            // where is appended as is, so an empty string deletes every row of fenzu.
            idb.Delete("delete from fenzu " + where);
        }

        public void insertfz(string fenID, string fenName)
        {
            // Single quotes in the values are doubled so they stay inside the quoted SQL literals.
            idb.Insert("insert into fenzu(fenID,fenName) values('" + fenID.Replace("'", "''") + "','" + fenName.Replace("'", "''") + "')");
        }
        public void updatefz(string fenID, string fenName)
        {
            idb.Update("update fenzu set fenName='" + fenName.Replace("'", "''") + "' where fenID='" + fenID.Replace("'", "''") + "'");
        }
    }
}
