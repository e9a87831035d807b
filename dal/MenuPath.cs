/*
 * Reads and updates the MenuPath table. Its row with MPHid '0' holds the values that selectmp
 * reads and that updatepath writes to MPHlore and MPHappendix.
 */
using System;
using System.Data;
using JMControls;

namespace dal
{
    public class MenuPath
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();
        /// <summary>
        /// 路径查询
        /// </summary>
        public DataTable selectpath()
        {
            DataTable dt = idb.Select("select * from MenuPath");
            return dt;
        }

        /// <summary>
        /// 单列查询
        /// </summary>
        public string selectmp(string liename)
        {
            // liename is placed in the select list as is, and a null result becomes an empty
            // string.
            object obj = idb.GetScalar("select " + liename + " from MenuPath where MPHid='0'");
            string fnz = "";
            if (obj != null) fnz = obj.ToString();
            return fnz;
        }

        public void updatepath(string MPHlore, string MPHappendix)
        {
            idb.Update("update MenuPath set MPHlore='" + MPHlore.Replace("'", "''") + "',MPHappendix='" + MPHappendix.Replace("'", "''") + "' where MPHid='0'");
        }
    }
}
