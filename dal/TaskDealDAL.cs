/*
 * Accesses TaskDeal records in six ways: it generates the next OrderID for a task, reads rows from
 * the View_TaskDealLC view, runs a batch of insert statements as one transaction, deletes by
 * condition, sums the bfb column, and tests whether a query yields a value. Where arguments are
 * bare conditions, and the where keyword is added only when they are non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace dal
{
    public class TaskDealDAL
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 普通方法

        public string Get_Maxid(string tid)
        {
            // The next id is tid followed by a two-digit counter taken from characters 12 onward
            // of the current maximum OrderID. If those characters are 07, the result is tid
            // followed by 08. The maximum must be at least 12 characters long, or Substring
            // throws. With no match the counter starts at 01, and after 99 the format gives 100.
            string strsql = "select max(OrderID) from TaskDeal";
            if (!string.IsNullOrEmpty(tid))
                strsql += " where TaskID='" + SafeSql(tid) + "'";
            object obname = idb.GetScalar(strsql);
            string name = "";
            if (obname != null)
                name = tid + (Convert.ToInt32(obname.ToString().Substring(12)) + 1).ToString("00");
            else
                name = tid + "01";
            return name;
        }

        public DataTable FillTaskDeal(string where)
        {
            string strsql = "select * from View_TaskDealLC";
            if (!string.IsNullOrEmpty(where))
            {
                strsql = strsql + " where " + where;
            }
            DataTable dt = idb.Select(strsql);
            return dt;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="tsqls">sql集合</param>
        /// <returns>是否添加</returns>
        public bool InsertTaskDeal(List<string> tsqls)
        {
            // All statements go to idb.Transaction in one call, and its boolean result is
            // returned.
            return idb.Transaction(tsqls);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="where">where条件</param>
        public void DeleteTaskDeal(string where)
        {
            string tsql = "delete * from TaskDeal";
            if (!string.IsNullOrEmpty(where))
            {
                tsql = tsql + " where " + where;
            }
            idb.Delete(tsql);
        }

        /// <summary>
        /// 求百分比总数
        /// </summary>
        /// <param name="where">where条件</param>
        /// <returns>int</returns>
        public int SelectSumbfb(string where)
        {
            string strsql = "select sum(bfb) from TaskDeal";
            if (!string.IsNullOrEmpty(where))
            {
                strsql = strsql + " where " + where;
            }
            // A null sum becomes 0. A non-integer total is rounded by Convert.ToInt32.
            object obname = idb.GetScalar(strsql);
            int name = 0;
            if (obname != null)
                name = Convert.ToInt32(obname);
            return name;
        }

        public bool SelectGet(string where)
        {
            // where here is a complete SQL statement, not a condition. The result is true for any
            // non-null scalar.
            object strobj = idb.GetScalar(where);
            if (strobj == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
