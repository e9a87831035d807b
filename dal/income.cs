using System;
using System.Collections.Generic;
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：收支 (income; DataZDMX_1 is its kind, DataZDMX_2 its borrowing kind)
    /// </summary>
    public class income
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        // SR and ZC are the amounts received and paid out.
        const string CX = "(select *, incomemoney AS SR, expensemoney AS ZC from income) AS income LEFT JOIN DataZDMX AS DataZDMX_1 ON income.szlx = DataZDMX_1.mxID ";

        public DataTable IncomeFill(string zid, string where)
        {
            return idb.Select("select income." + zid + ", DataZDMX_1.name, DataZDMX_2.name from (income LEFT JOIN DataZDMX AS DataZDMX_1 ON income.szlx = DataZDMX_1.mxID) LEFT JOIN DataZDMX AS DataZDMX_2 ON income.jhlx = DataZDMX_2.mxID " + where);
        }

        public string selectsz(string zid, string where)
        {
            object obj = idb.GetScalar("select " + zid + " from income " + where);
            string str = "";
            if (obj != null) str = obj.ToString();
            return str;
        }

        public bool IncomeAdd(List<string> tsqls)
        {
            return idb.Transaction(tsqls);
        }

        /// <summary>
        /// 求和 of an expression such as "ZC-SR"; "0.00" when no row matches
        /// </summary>
        public string IncomeQiuHebwb(string zid, string where)
        {
            return IncomeGetbwb("sum(" + zid + ")", where);
        }

        /// <summary>
        /// 单值 such as "sum(SR)"; "0.00" when no row matches
        /// </summary>
        public string IncomeGetbwb(string zid, string where)
        {
            string str = "0.00";
            object obj = idb.GetScalar("select " + zid + " from " + CX + where);
            if (obj != null) str = Convert.ToDecimal(obj).ToString("N2");
            return str;
        }
    }
}
