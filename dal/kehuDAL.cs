/*
 * Manages the kehu table, where a row is listed only while shanchu is '0': the queries filter on
 * it and updatedelete sets it. New rows take their ID from autoid. insertwldw and updatewldw can
 * also store a photo file as a binary parameter through idb.Transaction. zuijinlianxi handles a
 * batch of IDs: it sets sclxrq only when it is empty, increments lxcs, and stamps zjlxrq with
 * today's date.
 */
using System;
using System.Data;
using JMControls;
using System.IO;
using System.Collections;
using System.Data.OleDb;

namespace dal
{
    public class kehuDAL
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();
        public string GetName(string zid, string where)
        {
            string _Tsql = "select " + zid + " from kehu";
            // Unlike selectwldw, this method adds the word where itself, so where holds only the
            // condition, for example kehuID='000001'.
            if (!string.IsNullOrEmpty(where)) { _Tsql += " where " + where; }
            object _Objval = idb.GetScalar(_Tsql);
            string _strval = "";
            if (_Objval != null) _strval = _Objval.ToString();
            return _strval;
        }
        /// <summary>
        /// 多列查询
        /// </summary>
        public DataTable selectdtwldw(string and)
        {
            // Left joins keep every live customer even when a lookup has no match, leaving that
            // lookup's columns null. and is appended after the shanchu filter, so it must be empty
            // or begin with "and".
            DataTable dt = idb.Select("SELECT kehu.*, fenzu.fenName, (linkman.linkmanName+linkman.ming) as lxrname, DataZDMX.name, DataZDMX_1.name, State.State, Province.Province, DataZDMX_2.name, DataZDMX_3.name FROM (((((((kehu Left JOIN fenzu ON kehu.kehutype = fenzu.fenID) Left JOIN linkman ON kehu.linkman = linkman.linkmanID) Left JOIN DataZDMX ON kehu.zhongyaoxing = DataZDMX.mxID) Left JOIN DataZDMX AS DataZDMX_1 ON kehu.hangye = DataZDMX_1.mxID) Left JOIN State ON kehu.guojia = State.StateID) Left JOIN Province ON kehu.shengfen = Province.PostcodeID) Left JOIN DataZDMX AS DataZDMX_2 ON kehu.laiyuan = DataZDMX_2.mxID) Left JOIN DataZDMX AS DataZDMX_3 ON kehu.chengshoudu = DataZDMX_3.mxID where kehu.shanchu='0' " + and);
            return dt;
        }

        /// <summary>
        /// 单列查询
        /// </summary>
        public string selectwldw(string liename, string and)
        {
            object obj = idb.GetScalar("select " + liename + " from kehu where shanchu='0' " + and);
            string fnz = "";
            if (obj != null)
                fnz = obj.ToString();
            return fnz;
        }
        public string autoid()
        {
            object obj = idb.GetScalar("select max(kehuID) from kehu");
            if (obj == null)
            {
                return "000001";
            }
            else
            {
                // Six-digit ID made from the maximum plus one, so 123 gives "000124".
                return (Convert.ToInt64(obj) + 1).ToString().PadLeft(6, '0');
            }
        }

        public void insertwldw(string sqllie, string sqlvalue, string photopath)
        {
            if (photopath != "")
            {
                // The whole file is read into memory and bound as one OleDb parameter. OleDb binds
                // parameters by position, so sqlvalue must contain exactly one placeholder for the
                // photo column.
                FileStream fileOnDisk = new FileStream(photopath, FileMode.Open, FileAccess.Read);
                byte[] picture = new byte[fileOnDisk.Length];
                fileOnDisk.Read(picture, 0, picture.Length);
                fileOnDisk.Close();
                //存入数据库
                OleDbParameter fileParameter = new OleDbParameter("@photo", picture);
                fileParameter.Value = picture;
                Hashtable htSQLStringList = new Hashtable();
                // The Hashtable maps the statement text to its parameter array and is handed to
                // idb.Transaction.
                htSQLStringList.Add("insert into kehu(" + sqllie + ") values(" + sqlvalue + ")", new OleDbParameter[] { fileParameter });

                idb.Transaction(htSQLStringList);
            }
            else
            {
                idb.Insert("insert into kehu(" + sqllie + ") values(" + sqlvalue + ")");
            }
        }
        public void updatewldw(string sql, string photopath)
        {
            if (photopath != "")
            {
                FileStream fileOnDisk = new FileStream(photopath, FileMode.Open, FileAccess.Read);
                byte[] picture = new byte[fileOnDisk.Length];
                fileOnDisk.Read(picture, 0, picture.Length);
                fileOnDisk.Close();
                //存入数据库
                OleDbParameter fileParameter = new OleDbParameter("@photo", picture);
                fileParameter.Value = picture;
                Hashtable htSQLStringList = new Hashtable();
                // sql is everything after "update kehu set", including the where clause and, when
                // a path is given, one placeholder for the photo.
                htSQLStringList.Add("update kehu set " + sql + "", new OleDbParameter[] { fileParameter });
                idb.Transaction(htSQLStringList);
            }
            else
            {
                idb.Insert("update kehu set " + sql+ "");
            }
        }
        public void updatedelete(string ly, string kehuID)
        {
            // ly is written as the new shanchu value, and kehuID must be a list of quoted IDs.
            // Because queries show only shanchu='0', any other value hides the rows and '0' shows
            // them again.
            idb.Update("update kehu set shanchu='" + ly + "' where kehuID in(" + kehuID + ")");
        }

        /// <summary>
        /// 最近联系日期
        /// </summary>
        public void zuijinlianxi(string wldwid)
        {
            if (wldwid.Trim() == "") return;
            // Trailing commas are dropped before splitting, so "000001,000002," becomes two IDs
            // and wldwids grows to '000001','000002',.
            string[] sApp = wldwid.TrimEnd(new char[] { ',' }).Split(new char[] { ',' });

            string wldwids = "";
            for (int i = 0; i < sApp.Length; i++)
            {
                string safeId = sApp[i].Replace("'", "''");
                wldwids += "'" + safeId + "',";

                DataTable dt = idb.Select("select * from kehu where kehuID='" + safeId + "'");
                if (dt.Rows.Count != 0)
                {
                    if (dt.Rows[0]["sclxrq"].ToString() == "")
                    {
                        idb.Update("update kehu set sclxrq='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where kehuID='" + safeId + "'");
                    }
                    // lxcs must hold integer text. Convert.ToInt32 throws on an empty or null
                    // column, which stops the loop before zjlxrq is set.
                    idb.Update("update kehu set lxcs='" + (Convert.ToInt32(dt.Rows[0]["lxcs"].ToString()) + 1) + "' where kehuID='" + safeId + "'");
                }
            }

            // One final statement stamps zjlxrq with today's date in yyyy-MM-dd form for every
            // listed ID, including IDs that matched no row.
            idb.Update("update kehu set zjlxrq='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where kehuID in(" + wldwids.TrimEnd(new char[] { ',' }) + ")");
        }
    }
}
