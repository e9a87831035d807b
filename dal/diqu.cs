/*
 * Manages rows of the diqu table: it lists them through the View_diqu view, looks up single
 * values, generates the next six-digit ID, and inserts, updates and deletes by ID. Listing reads
 * the view while selectdq reads the table itself, so the two can expose different columns. Text
 * values for insert and update are quote-escaped, while where clauses and delete lists go in as
 * written.
 */
using System;
using System.Data;
namespace dal
{
    /// <summary>
    /// 数据层：国际区号
    /// </summary>
    public class diqu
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
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable selectdtdq(string where)
        {
            // where follows the view name after a space and needs its own where keyword.
            return idb.Select("select * from View_diqu " + where);
        }

        /// <summary>
        /// 查询指定数据表和指定内容，返回结果
        /// </summary>
        /// <param name="liename"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string selectdq(string liename, string where)
        {
            object id = idb.GetScalar("select " + liename + " from diqu " + where);
            string strid = "";
            if (id != null)
                strid = id.ToString();
            return strid;
        }

        /// <summary>
        /// 得到自动ID编号
        /// </summary>
        /// <returns></returns>
        public string autoid()
        {
            // The next ID is the maximum plus one, padded to six digits: 000123 gives 000124, and
            // null gives 000001. Padding never truncates, so 999999 gives 1000000.
            object id = idb.GetScalar("select max(ID) from diqu");
            if (id == null)
            { return "000001"; }
            else
            { return (Convert.ToInt64(id) + 1).ToString().PadLeft(6, '0'); }
        }
        #endregion

        #region 插入数据
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="ProvinceID">省份编码</param>
        /// <param name="ID">自动ID</param>
        /// <param name="CityName">城市名称</param>
        /// <param name="Code">国际区号</param>
        /// <param name="Postcode">邮政编码</param>
        public void insertdq(string ProvinceID, string ID, string CityName, string Code, string Postcode)
        {
            idb.Insert("insert into diqu(ProvinceID,ID,CityName,Code,Postcode) values('" + SafeSql(ProvinceID) + "','" + SafeSql(ID) + "','" + SafeSql(CityName) + "','" + SafeSql(Code) + "','" + SafeSql(Postcode) + "')");
        }
        #endregion

        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="ID">自动ID</param>
        /// <param name="CityName">城市名称</param>
        /// <param name="Code">国际区号</param>
        /// <param name="Postcode">邮政编码</param>
        public void updatedq(string ID, string CityName, string Code, string Postcode)
        {
            // ProvinceID is set only on insert. This update changes CityName, Code and Postcode
            // and matches on ID.
            idb.Update("update diqu set CityName='" + SafeSql(CityName) + "',Code='" + SafeSql(Code) + "',Postcode='" + SafeSql(Postcode) + "' where ID='" + SafeSql(ID) + "'");
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="sql"></param>
        public void deletedq(string sql)
        {
            // sql becomes the in list, so quoted ids are needed, e.g. '000001','000002'.
            idb.Delete("delete from diqu where ID in(" + sql + ")");
        }
        #endregion
    }
}
