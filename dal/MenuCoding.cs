/*
 * Reads and updates the MenuCoding settings table. GetLength turns its numeric columns into a list
 * of integers.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace dal
{
    public class MenuCoding
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 查询数据
        /// <summary>
        /// 查询指定数据表，返回结果
        /// </summary>
        /// <returns></returns>
        public DataTable selectbmfa()
        {
            return idb.Select("select * from MenuCoding");
        }

        public List<int> GetLength()
        {
            // GetLength reads only row 0 and skips column 0, converting columns 1 onward in their
            // stored order, so three further columns give three entries. An empty table throws at
            // Rows[0], and a non-numeric cell throws in Convert.ToInt32.
            DataTable dt = idb.Select("select * from MenuCoding");
            List<int> _lst = new List<int>();
            for (int i = 1; i < dt.Columns.Count; i++)
            {
                _lst.Add(Convert.ToInt32(dt.Rows[0][i]));
            }
            return _lst;
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="one">一级位</param>
        /// <param name="two">二级位</param>
        /// <param name="three">三级位</param>
        public void updatebmfa(string one, string two, string three)
        {
            // Only the row whose MCname is '0' is updated, so that row must exist for the change
            // to take effect.
            idb.Update("update MenuCoding set MConeid='" + SafeSql(one) + "',MCtwoid='" + SafeSql(two) + "',MCthreeid='" + SafeSql(three) + "' where MCname='0'");
        }
        #endregion
    }
}
