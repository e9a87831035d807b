using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace dal
{
    /// <summary>
    /// 数据层：账户 (account, with its type from DataZDMX)
    /// </summary>
    public class account
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 账户查询: the callers read the type as DataZDMX.name and the name as account.accountname
        /// </summary>
        public DataTable AccountFill(string zid, string where)
        {
            return idb.Select("select account." + zid + ", account.accountname AS [account.accountname], DataZDMX.name AS [DataZDMX.name] from account LEFT JOIN DataZDMX ON account.zhlx = DataZDMX.mxID " + where);
        }

        public string AccountZD(string zid, string where)
        {
            object obj = idb.GetScalar("select " + zid + " from account " + where);
            string str = "";
            if (obj != null) str = obj.ToString();
            return str;
        }

        /// <summary>
        /// 余额合计: YE is the balance Vurrentbalance1; "0.00" when no account matches
        /// </summary>
        public string AccountYuE(string zid, string where)
        {
            string str = "0.00";
            object obj = idb.GetScalar("select " + zid + " from (select *, Vurrentbalance1 AS YE from account) AS account LEFT JOIN DataZDMX ON account.zhlx = DataZDMX.mxID " + where);
            if (obj != null) str = Convert.ToDecimal(obj).ToString("N2");
            return str;
        }

        public int AccountDelete(string sql)
        {
            return idb.Delete(sql);
        }

        public int AccountUpdate(string sql)
        {
            return idb.Update(sql);
        }

        /// <summary>
        /// 新增账户: name, type (DataZDMX.mxID) and opening balance as parameters
        /// </summary>
        public bool AccountAdd(string accountID, string accountname, string zhlx, decimal ye)
        {
            Hashtable tab = new Hashtable();
            tab.Add("insert into account(accountID,accountname,zhlx,Vurrentbalance1) values(@accountID,@accountname,@zhlx,@Vurrentbalance1)",
                new OleDbParameter[] { new OleDbParameter("@accountID", accountID), new OleDbParameter("@accountname", accountname), new OleDbParameter("@zhlx", zhlx), new OleDbParameter("@Vurrentbalance1", ye) });
            return idb.Transaction(tab);
        }
    }
}
