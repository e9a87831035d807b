/*
 * Maintains the licaitask hierarchy. Top-level ids are four digits, and a child id is its parent
 * id followed by two digits. Get_Maxid derives the next id under a parent. InsertTask and
 * UpdateTask hand whole licaitask objects to the generic IDBHelper methods. The other methods
 * splice caller text into SQL against licaitask or View_LCXM.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using DbHeapPer;

namespace dal
{
    public class licaitaskDAL
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        //取得分类最大值ID
        public string Get_Maxid(string Parentid)
        {
            string _IDMax = "select max(licaiID) from licaitask";
            // Top-level ids are recognized by a length of 4. Child candidates start with Parentid
            // but are not equal to it.
            if (String.IsNullOrEmpty(Parentid))
                _IDMax = _IDMax + " where len(licaiID)=4";
            else
                _IDMax = _IDMax + " where licaiID like '" + Parentid + "%' and licaiID<>'" + Parentid + "'";
            object obj = idb.GetScalar(_IDMax);
            string _ID = "";
            // With no existing sibling, the first top-level id is 0001 and the first child is
            // Parentid plus 01.
            if (obj == null)
            {
                if (String.IsNullOrEmpty(Parentid))
                    _ID = "0001";
                else
                    _ID = Parentid + "01";
            }
            else
            {
                // Example: Parentid 0003 with a max of 000305 gives Substring(4) = "05", then 6,
                // then "000306". With no parent, a max of 0012 gives "0013".
                if (String.IsNullOrEmpty(Parentid))
                    _ID = (Convert.ToInt32(obj) + 1).ToString("0000");
                else
                    _ID = Parentid + (Convert.ToInt32(obj.ToString().Substring(Parentid.Length)) + 1).ToString("00");
            }
            return _ID;
        }
           
        public void InsertTask(licaitask tsk)
        {
            idb.Insert<licaitask>(tsk);
        }

        public void UpdateTask(licaitask tsk)
        {
            idb.Update<licaitask>(tsk);
        }
                
        public void UpdateTask(string _value,string id)
        {
            // The value "1" is applied to id and to every id that starts with it, so children are
            // switched on with their parent. Any other value changes only the exact id.
            if (_value == "1")
            {
                idb.Update("update licaitask set savestartup='" + _value + "' where licaiID like '" +id+ "%'");
            }
            else
            {
                idb.Update("update licaitask set savestartup='" + _value + "' where licaiID = '" + id + "'");
            }
        }
                
        public void DeleteLiCai(string where)
        {
            string sql = "delete * from licaitask";
            // An empty where deletes every row. Otherwise the text follows " where ", so it must
            // not include the keyword.
            if (!String.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }

            idb.Delete(sql);
        }

        public DataTable FillLCtask(string where)
        {
            // where, when given, follows " where " and so must not include the keyword.
            string sql = "select * from View_LCXM";
            if (!string.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }
            DataTable dt = idb.Select(sql);
            return dt;
        }

        public DataTable LCTaskFill(string _Where)
        {
            // _Where is appended directly after the table name, so it needs a leading space.
            DataTable dt = idb.Select("select * from licaitask" + _Where);
            return dt;
        }

        //字符串
        public string GetName(string _Zid, string _Where)
        {
            string _Value = "";
            object obj = idb.GetScalar("select " + _Zid + " from View_LCXM " + _Where);
            if (obj != null)
            {
                _Value = obj.ToString();
            }
            return _Value;
        }
 
    }
}
