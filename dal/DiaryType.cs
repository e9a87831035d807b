/*
 * Accesses the DiaryType table through the idb helper. AutoID derives the next DiaryID, the select
 * methods insert caller-supplied column lists and where clauses, and the add, update and delete
 * methods pass complete SQL statements through, returning the helper's result.
 */
using System;
using System.Data;

namespace dal
{
    public class DiaryType
    {

        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string AutoID()
        {
            string s = "";
            object obj;
            // Code '99' is left out of the maximum, so it never drives the next number.
            obj = idb.GetScalar("select max(DiaryID) from DiaryType where DiaryID<>'99'");
            if (obj != null)
            {
                s = obj.ToString();
            }
            // Example: a maximum of "07" gives 8, formatted as "08", and "12" gives "13". An empty
            // result starts at "01".
            if (s == "") {
                s="01";
            } else {
           int i = Convert.ToInt32(s)+1;
           if (i < 10) {
               s = i.ToString("00");
           } else {
               s = i.ToString();
           }
            }
            return s;
        }

        /// <summary>
        /// 日程分类信息显示
        /// </summary>
        /// <returns></returns>
        public DataTable DiaryTypeFill(string Zid,string where)
        {
            // Zid is the column list, and where follows the table name directly, so it must
            // include its keyword.
            DataTable dt = idb.Select("select "+Zid+" from DiaryType "+where);
            return dt;
        }

        //查询
        public string DiaryTypeSelect(string Zid, string where)
        {
            string s = "";
            object obj;
            obj = idb.GetScalar("select " + Zid + " from DiaryType " + where);
            if (obj != null)
            {
                s = obj.ToString();
            }
            return s;
        }

        /// <summary>
        ///日程分类增加信息
        /// </summary>
        public int DiaryTypeADD(string tsql)
        {
            // tsql must be a complete insert statement; the int is whatever idb.Insert returns.
            return idb.Insert(tsql);
        }

        /// <summary>
        ///日程分类修改
        /// </summary>
        public int DiaryTypeUpdate(string tsql)
        {
            return idb.Update(tsql);
        }

        /// <summary>
        ///日程分类删除
        /// </summary>
        public int DiaryTypeDelete(string tsql)
        {
            return idb.Delete(tsql);
        }
    }
}
