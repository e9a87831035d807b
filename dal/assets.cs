/*
 * Data access for fixed assets. It generates asset numbers from assetsdengji and reads from the
 * View_AssetsDengJiCX view. Writes go through idb.Transaction with statement lists or hashtables
 * that callers build. Column lists and where text are spliced into the SQL exactly as given.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using DbHeapPer;

namespace dal
{
    public class assets
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        public string AssetsBianHao(string _Date)
        {
            // Finds the highest assetsID that starts with _Date. The sequence number is read from
            // index 8 on, so _Date must be eight characters.
            object obj = idb.GetScalar("select max(assetsID) from assetsdengji where assetsID like '"+_Date+"%'");
            string _ID = "";
            if (obj != null)
            {
                _ID = obj.ToString();
            }
            // With no match (a null or empty scalar), numbering for that prefix starts at 0001.
            if (_ID == "")
            {
                _ID = _Date + "0001";
            }
            else
            {
                int _num = Convert.ToInt32(_ID.Substring(8)) + 1;
                // Example: if the max id is the prefix followed by 0012, Substring(8) gives "0012"
                // and 13 is written as "0013". From 1000 up there is no padding, which still gives
                // four digits up to 9999.
                if (_num < 1000)
                {
                    _ID = _Date+_num.ToString("0000");
                }
                else
                {
                    _ID = _Date+_num.ToString();
                }

            }
            return _ID;
        }

        public bool AssetsWeiHu(List<string> _zhi)
        {
            return idb.Transaction(_zhi);
        }
        public DataTable AssetsFill(string zid, string where)
        {
            DataTable dt = idb.Select("select " + zid + " from View_AssetsDengJiCX " + where);
            return dt;
        }

        //字符串
        public string AssetsSum(string zid, string where)
        {
            string str = "0.00";


            object obj = idb.GetScalar("select sum(" + zid + ") from View_AssetsDengJiCX " + where);
            if (obj != null)
            {
                // The sum is parsed through Decimal and formatted with N2, which gives two
                // decimals and the current culture's group separators. A null scalar leaves
                // "0.00".
                str = Convert.ToDecimal(obj.ToString()).ToString("N2");
            }
            return str;
        }

        //字符串
        public string AssetsGet(string zid, string where)
        {
            string str = "";


            object obj = idb.GetScalar("select " + zid + " from View_AssetsDengJiCX " + where);
            if (obj != null)
            {
                str = obj.ToString();
            }
            return str;
        }


        public bool ExTran(Hashtable tab)
        {
            return idb.Transaction(tab);
        }
    }
}
