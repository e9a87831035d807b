/*
 * Data access for budgets. It generates the next budget id, runs statement lists that callers
 * build through a single Transaction call, and reads from View_BudgetCX.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DbHeapPer;
namespace dal
{
    public class budget
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();


        public string AutoID()
        {
            object obj = idb.GetScalar("select max(budgetID) from budget ");
            string tem = "";
            if (obj != null)
            {
                // Only the first four characters of the current maximum are used. For example, a
                // max id beginning 0007 gives "0008". An id shorter than four characters makes
                // Substring throw.
                tem = (Convert.ToInt32(obj.ToString().Substring(0, 4)) + 1).ToString("0000");
            }
            else
            {
                tem = "0001";
            }


            return tem;
        }


        public bool BudgetWeiHu(List<string> _zhi)
        {
            return idb.Transaction(_zhi);
        }


        public DataTable ChaXunBudget(string zid, string where)
        {
            string sql = "select " + zid + " from View_BudgetCX " + where;
            DataTable dt = idb.Select(sql);
            return dt;
        }

        //字符串
        public string BudgetGet(string zid, string where)
        {
            string str = "";

           
            object obj = idb.GetScalar("select " + zid + " from View_BudgetCX " + where);
            if (obj != null)
            {
                // A non-null value is formatted with N2, so the selected column must be numeric. A
                // null result gives an empty string, not "0.00".
                str = Convert.ToDecimal(obj.ToString()).ToString("N2");
            }
            return str;


        }

    
    }
}
