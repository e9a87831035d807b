/*
 * Data access for contacts in the linkman table and the View_LinkManTX reminder view. selectdtlxr
 * and selectlxr return only rows with shanchu='0', so the flag that updatedelete writes decides
 * which contacts they see. Photos are read from disk and bound as the single @photo parameter.
 * Other statements are text that callers build and that runs through IDBHelper.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using DbHeapPer;
using System.Collections.Generic;
using System.Windows.Forms;
namespace dal
{
    public class linkmanDAL
    {
        IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string GetName(string zid, string where)
        {
            // Unlike selectlxr, this adds the where keyword itself and does not filter on shanchu.
            string sql = "select " + zid + " from linkman";
            if (!String.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }
            object obj = idb.GetScalar(sql);
            string str = "";
            if (obj != null)
                str = obj.ToString();
            return str;
        }
        /// <summary>
        /// 查询取得到期要提醒的数据
        /// </summary>
        public DataTable Fill_LinkMandq(string where)
        {
            // Both reminder queries read the same view. The constant tq column tells rows apart: 0
            // for due reminders here, 1 for advance reminders from Fill_LinkMantq.
            string sql = "SELECT *,0 as tq from View_LinkManTX";
            if (!String.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }

            DataTable dt = idb.Select(sql);
            return dt;
        }
        /// <summary>
        /// 提前提示
        /// </summary>
        public DataTable Fill_LinkMantq( string wheretq)
        {
            string sql = "SELECT *,1 as tq from View_LinkManTX";
            if (!String.IsNullOrEmpty(wheretq))
            {
                sql += " where " + wheretq;
            }

            DataTable dt = idb.Select(sql);
            return dt;
        }


        public DataTable selectdtlxr(string and)
        {
            // The left joins add the group name and lookup names for zhongyaoxing, guanxi,
            // bingzhongid, junxianid and xueli. The and argument is appended after shanchu='0', so
            // it must begin with a space and "and".
            DataTable dt = idb.Select("SELECT linkman.*, fenzu.fenName, DataZDMX.name, DataZDMX_1.name, DataZDMX_2.name, DataZDMX_3.name, DataSJZDMX_4.name FROM (((((linkman Left JOIN fenzu ON linkman.xiangxifenzu = fenzu.fenID) Left JOIN DataZDMX ON linkman.zhongyaoxing = DataZDMX.mxID) Left JOIN DataZDMX AS DataZDMX_1 ON linkman.guanxi = DataZDMX_1.mxID) Left JOIN DataZDMX AS DataZDMX_2 ON linkman.bingzhongid = DataZDMX_2.mxID) Left JOIN DataZDMX AS DataZDMX_3 ON linkman.junxianid = DataZDMX_3.mxID) Left JOIN DataSJZDMX AS DataSJZDMX_4 ON linkman.xueli = DataSJZDMX_4.mxID where shanchu='0' " + and);
            return dt;
        }

        public string selectlxr(string liename, string and)
        {
            object obj = idb.GetScalar("select " + liename + " from linkman where shanchu='0' " + and);
            string str = "";
            if (obj != null)
                str = obj.ToString();
            return str;
        }

        public string autoid()
        {
            // A null scalar gives "0001". Otherwise the id is max + 1, padded to four digits, so
            // 0041 becomes "0042".
            object obj = idb.GetScalar("select max(linkmanID) from linkman");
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
        public void insertlxr(string sqllie,string sqlvalue,string photopath)
        {
            // With a photo, the file bytes are the only parameter, so sqlvalue must hold exactly
            // the one placeholder that receives them. Without a photo, the statement runs through
            // Insert instead of Transaction.
            if (photopath != "")
            {
                System.IO.FileStream fs = new System.IO.FileStream(photopath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] byData = new byte[fs.Length];
                fs.Read(byData, 0, byData.Length);
                fs.Close();
                OleDbParameter paraPhoto = new OleDbParameter("@photo", byData);
                paraPhoto.Value = byData;

                Hashtable hashtable = new Hashtable();
                hashtable.Add("insert into linkman("+sqllie+") values("+sqlvalue+")", new OleDbParameter[] { paraPhoto });
                
                idb.Transaction(hashtable);
            }
            else
                idb.Insert("insert into linkman(" + sqllie + ") values(" + sqlvalue + ")");
        }

        public void updatelxr(string sql,string photopath)
        {
            if (photopath != "")
            {
                // sql is everything after set, including the where clause. With a photo, it must
                // hold the one placeholder that the bytes bind to.
                System.IO.FileStream fs = new System.IO.FileStream(photopath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] byData = new byte[fs.Length];
                fs.Read(byData, 0, byData.Length);
                fs.Close();
                OleDbParameter paraPhoto = new OleDbParameter("@photo", byData);
                paraPhoto.Value = byData;

                Hashtable hashtable = new Hashtable();
                hashtable.Add("update linkman set " + sql, new OleDbParameter[] { paraPhoto });
                
                idb.Transaction(hashtable);
            }
            else
                idb.Update("update linkman set "+sql);
        }

        public DataTable dtcombox(string sql)
        {
            DataTable dt = idb.Select(sql);
            return dt;
        }

        public void updatedelete(string ly, string linkmanID)
        {
            // ly is written to shanchu for every id in the list. Any value other than '0' hides
            // those contacts from selectdtlxr and selectlxr.
            idb.Update("update linkman set shanchu='" + ly + "' where linkmanID in(" + linkmanID + ")");
        }

        /// <summary>
        /// 重置更新联系人最近联系日期函数
        /// </summary>
        public void zuijinlianxi(string lxrid)
        {
            // Blank or whitespace input returns without touching the table.
            if (lxrid.Trim() == "")
                return;

            // Example: "3,5," is trimmed to "3,5", split, and quoted into '3','5'. riqi is then
            // set to today's date (yyyy-MM-dd) for those two contacts.
            string[] sb = lxrid.TrimEnd(',').Split(',');
            string stmp = "";
            for (int i = 0; i < sb.Length; i++)
            {
                stmp += "'" + sb[i] + "',";
            }
            idb.Update("update linkman set riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' where linkmanID in("+stmp.TrimEnd(',')+")");
        }

        /// <summary>
        /// 联系人表和提示表事物添加或修改
        /// </summary>
        public bool TranLinkAdd(List<string> tsqls)
        {
            // The whole list goes to one Transaction call, and its bool result is returned.
            return idb.Transaction(tsqls);
        }
        
        public void updatesql(string sql)
        {
            idb.Update(sql);
        }
    }
}
