/*
 * Handles WeiJi records. It computes the next six-digit WeiJiID and reads from the View_WeiJiCX
 * view. Caller-built insert, update and delete statements go straight to idb, and their integer
 * results are returned.
 */
using System;
using System.Data;

namespace dal
{
    public class WeiJi
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        #region 普通方法
        /// <summary>
        /// 查询最大ID 加1
        /// </summary>
        /// <returns>string</returns>
        public string AutoID()
        {
            // AutoID returns 000001 when the maximum is null or empty. Otherwise it parses the id
            // as an int and adds one, so max 000041 gives 000042. Values below 100000 are
            // zero-padded to six digits, and larger ones print as they are. A non-numeric maximum
            // throws FormatException.
            string _id = "";
            object tmp = idb.GetScalar("select max(WeiJiID) from WeiJi");
            if (tmp != null)
            {
                _id = tmp.ToString();
            }
            if (_id == string.Empty)
            {
                _id = "000001";
            }
            else
            {
                int intid = Convert.ToInt32(_id);
                intid++;
                if (intid < 100000)
                {
                    _id = intid.ToString("000000");
                }
                else
                {
                    _id = intid.ToString();
                }
            }
            return _id;
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="tsql">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public int WeiJiADD(string tsql)
        {
            return idb.Insert(tsql);
        }

        /// <summary>
        /// 修改任务
        /// </summary>
        /// <param name="tsql">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public int WeiJiUpdate(string tsql)
        {
            return idb.Update(tsql);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="tsql">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public int WeiJiDelete(string tsql)
        {
            return idb.Delete(tsql);
        }

        /// <summary>
        /// 查询任务
        /// </summary>
        /// <param name="_zhi">字段名或字符串</param>
        /// <param name="where">where条件</param>
        /// <returns>DataTable</returns>
        public DataTable WeiJiFill(string _zhi, string where)
        {
            // The order by is appended after where, so where may filter but must not add its own
            // ordering. Rows come back with the highest WeiJiID first.
            DataTable _dt = idb.Select("select " + _zhi + " from View_WeiJiCX " + where + " order by WeiJiID desc");
            return _dt;
        }

        /// <summary>
        /// 查询单个任务
        /// </summary>
        /// <param name="_zhi">字段名或字符串</param>
        /// <param name="where">where条件</param>
        /// <returns>string</returns>
        public string WeiJiSelect(string _zhi, string where)
        {
            string str = "";
            // This ascending sort puts the lowest WeiJiID first, the reverse of WeiJiFill. A null
            // scalar yields an empty string.
            object _obj = idb.GetScalar("select " + _zhi + " from View_WeiJiCX " + where + " order by WeiJiID");
            if (_obj != null)
            {
                str = _obj.ToString();
            }
            return str;
        }
        #endregion
    }
}
