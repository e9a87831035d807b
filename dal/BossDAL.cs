/*
 * Runs queries and updates against the Boss table through the shared idb helper. Most methods take
 * caller-built SQL or where text and pass it on unchanged.
 */
using System.Collections;
using System.Data;

namespace dal
{
    /// <summary>
    /// 数据层：Boss表操作
    /// </summary>
    public class BossDAL
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        #region 普通方法

        public string GetName(string zid, string where)
        {
            string strsql = "select " + zid + " from Boss";
            // Unlike selectboss, where is a bare condition here: the where keyword is added only
            // when the argument is non-empty.
            if (!string.IsNullOrEmpty(where))
            {
                strsql = strsql + " where " + where;                
            }
            object obj = idb.GetScalar(strsql);
            string name = "";
            if (obj != null)
            {
                name = obj.ToString();
            }
            return name;
        }

        /// <summary>
        /// 取出照片
        /// </summary>
        /// <param name="where">where条件</param>
        /// <returns>byte照片</returns>
        public byte[] GetPhoto(string where)
        {
            string strsql = "select BackImage from Boss";
            if (!string.IsNullOrEmpty(where))
            {
                strsql = strsql + " where " + where;
            }
            // A null scalar casts to a null array, so callers must handle a missing photo.
            byte[] photo = (byte[])idb.GetScalar(strsql);
            return photo;
        }

        public int UpdateBoss(string _tsql)
        {
            return idb.Update(_tsql);
        }

        /// <summary>
        /// The whole Hashtable of statements goes to idb.Transaction in one call, and its boolean
        /// result is returned as is.
        /// </summary>
        public bool ExTran(Hashtable tab)
        {
            return idb.Transaction(tab);
        }

        /// <summary>
        /// 查询指定数据表，返回结果
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable selectboss(string where)
        {
            return idb.Select("select * from Boss " + where);
        }
        #endregion
    }
}
