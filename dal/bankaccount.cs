/*
 * Data access for the bankaccount table: a joined listing, a due-date reminder query, id
 * generation, and insert, update and delete statements that callers build and that are passed on
 * to IDBHelper.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using DbHeapPer;
namespace dal
{
    public class bankaccount
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        public DataTable selectdt(string where)
        {
            // The left joins keep each account even when a lookup has no match. Users is joined
            // twice: once on khr and once as Users_1 on cyr. where must carry its own keyword.
            DataTable dt = idb.Select("SELECT bankaccount.*, account.accountname, Users.zsname, Users_1.zsname, DataZDMX.name FROM (((bankaccount Left JOIN account ON bankaccount.accountID = account.accountID) Left JOIN Users ON bankaccount.khr = Users.bianhao) Left JOIN Users AS Users_1 ON bankaccount.cyr = Users_1.bianhao) Left JOIN DataZDMX ON bankaccount.khjb = DataZDMX.mxID " + where);
            return dt;
        }

        public DataTable SelectTX(DateTime _date)
        {
            // Two sets are combined with a union. TQTX 0 rows have sfdrtx='1', zzrqdrtx='0' and
            // zzrq equal to _date. TQTX 1 rows have sftqtx='1', zzrqtqtx='0', and zzrq minus
            // Boss.MiMaXTQ days equal to _date. For example, with MiMaXTQ 3, an account due three
            // days after _date is returned. A MiMaXTQ of 0 removes the second set.
            DataTable dt = idb.Select("select bankaccount.*,MiMaXTQ,0 as TQTX from bankaccount,Boss where (sfdrtx='1' and zzrqdrtx='0' and zzrq=#" + _date.ToString("yyyy-MM-dd") +
                "#) union select bankaccount.*,MiMaXTQ,1 as TQTX from bankaccount,Boss where (sftqtx='1' and zzrqtqtx='0' and DateAdd('d', -MiMaXTQ, zzrq)=#"
                + _date.ToString("yyyy-MM-dd") + "# and MiMaXTQ<>0)");
            return dt;
        }

        public string selectsz(string liename, string where)
        {
            object obj = idb.GetScalar("select "+liename+" from bankaccount "+where);
            string str = "";
            if (obj != null)
                str = obj.ToString();
            return str;
        }

        public string autoid()
        {
            // An empty result (null scalar) starts at "0001". Otherwise the id is max + 1, so 0099
            // becomes "0100".
            object obj = idb.GetScalar("select max(bankaccountID) from bankaccount");
            if (obj == null)//数据库的表中没有记录是为空
            {
                return "0001";
            }
            else
            {
                return (Convert.ToInt64(obj) + 1).ToString().PadLeft(4, '0');
            }
        }

        public void insertmm(string sql)
        {
            idb.Insert(sql);
        }

        public void updatemm(string sql)
        {
            idb.Update(sql);
        }

        public void deletemm(string sql)
        {
            // sql is an id list placed inside in(...).
            idb.Delete("delete from bankaccount where bankaccountID in(" + sql + ")");
        }
    }
}
