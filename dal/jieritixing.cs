/*
 * Data access for the jieritixing table. Reads splice caller text into the SQL. The five-field
 * insert and update bind their values as OleDb parameters and pass them to idb.Transaction in a
 * one-entry Hashtable. The single-field update and the delete build plain SQL strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using DbHeapPer;
namespace dal
{
    public class jieritixing
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();
        public DataTable selectdtjr(string where)
        {
            DataTable dt = idb.Select("select * from jieritixing "+where);
            return dt;
        }

        public string selectjr(string liename, string where)
        {
            object obj = idb.GetScalar("select "+liename+" from jieritixing "+where);
            string jieriName = "";
            if (obj != null)
                jieriName = obj.ToString();
            return jieriName;
        }

        public string autoid()
        {
            // A null scalar (no rows) gives "0001". Otherwise the id is the max jieriid plus one,
            // padded to at least four digits, so 0009 becomes "0010".
            object obj = idb.GetScalar("select max(jieriid) from jieritixing");
            if (obj == null)//数据库的表中没有记录是为空
            {
                return "0001";
            }
            else
            {
                return (Convert.ToInt64(obj) + 1).ToString().PadLeft(4, '0');
            }

        }

        //插入
        public void insertjr(string jieriid, string jieriName, string jieriTime, string rnrq, string nongli)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("insert into jieritixing(jieriid,jieriName,jieriTime,rnrq,nongli) values(@jieriid,@jieriName,@jieriTime,@rnrq,@nongli)",
                new OleDbParameter[] { Param("@jieriid", jieriid), Param("@jieriName", jieriName), Param("@jieriTime", jieriTime), Param("@rnrq", rnrq), Param("@nongli", nongli) });
            idb.Transaction(hashtable);
        }

        public void updatejr(string jieriid, string jieriName, string jieriTime, string rnrq, string nongli)
        {
            Hashtable hashtable = new Hashtable();
            // @jieriid comes last to match the where-clause placeholder, because OleDb binds
            // parameters by position.
            hashtable.Add("update jieritixing set jieriName=@jieriName,jieriTime=@jieriTime,rnrq=@rnrq,nongli=@nongli where jieriid=@jieriid",
                new OleDbParameter[] { Param("@jieriName", jieriName), Param("@jieriTime", jieriTime), Param("@rnrq", rnrq), Param("@nongli", nongli), Param("@jieriid", jieriid) });
            idb.Transaction(hashtable);
        }

        private static OleDbParameter Param(string name, string value)
        {
            // Null values become empty strings before binding.
            return new OleDbParameter(name, value ?? "");
        }
        /// <summary>
        /// 只更新一个字段,如备注，事由，调用参数格式为 rqshiyou='XXXXX'
        /// </summary>
        public void updatejr(string jieriid,string zid)
        {
            // zid is the whole set assignment, as in rqshiyou='XXXXX'. jieriid is quoted here, so
            // callers pass the bare id.
            idb.Update("update jieritixing set " + zid + " where jieriid='" + jieriid + "'");
        }

        public void deletejr(string sql)
        {
            // sql is a comma-separated id list for in(...), quoted by the caller where needed.
            idb.Delete("delete from jieritixing where jieriid in("+sql+")");
        }
    }
}
