/*
 * Reads and writes rows of the DataZDMX detail table, often filtered through a join to DataZD by
 * its zdname. Each method builds SQL text and passes it to the idb helper's Select, GetScalar,
 * Insert, Update or Delete call. String values placed inside quotes go through EscapeSql. Column
 * lists, where clauses, set clauses and the delete id list are inserted as given, so callers must
 * pass them as valid SQL fragments. Each instance gets its own helper from the factory, and the
 * methods share no other state or call order.
 */
using System;
using System.Data;

namespace dal
{
    public class DataZDMX
    {

        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        //转义SQL字符串中的单引号
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            // Doubling each single quote keeps a value such as O'Neil inside its quoted literal as
            // O''Neil; a null stays null and concatenates as empty text.
            return value.Replace("'", "''");
        }

        public DataTable FillZD(string typename, string where, bool order)
        {
            string sql = "select DataZDMX.* from DataZDMX inner join DataZD on DataZDMX.zdID=DataZD.zdID where DataZD.zdname='" + EscapeSql(typename) + "'";
            // where is appended after the zdname condition, so it must start with a connective
            // such as "and ...", not with "where".
            if (!string.IsNullOrEmpty(where))
                sql = sql + " " + where;
            if (order)
                sql += "  order by pxzt";
            DataTable dt = idb.Select(sql);
            return dt;
        }

        public DataTable SelectFillZD(string typename, string where, bool order)
        {
            string wheres = "";
            string orderby = "";
            // The first union branch yields a blank row with mxID '0000', empty name and pxzt '00'
            // from Boss, and union collapses its repeats to one row. {0} receives the extra
            // condition inside the parentheses, and {1} receives the order by, which then applies
            // to the whole union.
            string sql = "select '0000' as mxID,'' as name,'00' as pxzt from Boss union (select DataZDMX.mxID,DataZDMX.name,DataZDMX.pxzt from DataZDMX inner join DataZD on DataZDMX.zdID=DataZD.zdID where DataZD.zdname='" + EscapeSql(typename) + "'{0}){1}";
            if (!string.IsNullOrEmpty(where))
                wheres = wheres + " " + where;
            if (order)
                orderby = orderby + "  order by pxzt";
            sql = string.Format(sql, wheres, orderby);
            DataTable dt = idb.Select(sql);
            return dt;
        }

        /***************************select******************/
        public string GetName(string zdm, string where)
        {
            // zdm is a column expression, and where, if given, must begin with "where" because
            // this join has no condition of its own.
            string sql = "select " + zdm + " from DataZDMX inner join DataZD on DataZDMX.zdID=DataZD.zdID";
            if (!string.IsNullOrEmpty(where))
                sql = sql + " " + where;
            object objs = idb.GetScalar(sql);
            string ss = "";
            if (objs != null)
                ss = objs.ToString();
            return ss;
        }

        //获得mxID的值
        public string autoid()
        {
            // Example: a maximum of 000123 converts to 123, plus 1 gives "124", which is padded to
            // "000124". PadLeft never truncates, so ids past 999999 come out with seven digits.
            object objs = idb.GetScalar("select max(mxID) from DataZDMX");
            if (objs == null)
            {
                return "000001";
            }
            else
            {
                return (Convert.ToInt64(objs) + 1).ToString().PadLeft(6, '0');
            }
        }

        //数据字典信息查询
        public string selectsjzd(string liename, string where)
        {
            
            // where follows the table name directly, so it must contain its own where keyword or
            // be empty.
            object objs = idb.GetScalar("select "+liename+" from DataZDMX "+where);

            string name = "";
            if (objs != null)
                name = objs.ToString();
            return name;
        }

        //数据字典信息查询
        public DataTable selectsjzd(string where)
        {
            DataTable dt=idb.Select("select * from DataZDMX " + where);
            return dt;
        }

        //数据字典明细信息的查询
        public DataTable selectdtzdmx(string liename, string where)
        {
            DataTable dt = idb.Select("select " + liename + " from DataZDMX " + where);
            return dt;
        }


        /*********************************增加数据字典明细表*****************/
        public void insertsjzd(string mxID,string zdID,string name)
        {
            idb.Insert("insert into DataZDMX(mxID,zdID,name) values('" + EscapeSql(mxID) + "','" + EscapeSql(zdID) + "','" + EscapeSql(name) + "')");
        }

        //数据修改
        public void updatesjzd(string mxID,string name)
        {
            idb.Update("update DataZDMX set name='" + EscapeSql(name) + "' where mxID='" + EscapeSql(mxID) + "'");
        }

        //修改明细表中字段的值
        public void updateZDMX(string name, string mxID)
        {
            // name is the whole assignment list of the set clause, written as column=value text.
            idb.Update("update DataZDMX set " + name + " where mxID='" + EscapeSql(mxID) + "'");
        }


        //更改成默认值
        public void updateMRZ(string mrz, string mxName)
        {
            // Rows are matched by name, not by id, so every row with that name in any dictionary
            // gets the new mrz.
            idb.Update("update DataZDMX set mrz='" + EscapeSql(mrz) + "' where name='" + EscapeSql(mxName) + "'");
        }

        
        //数据删除
        public void deletesjzd(string sql)
        {
            // sql is the body of the in list, for example '000001','000002'.
            idb.Delete("delete from DataZDMX where mxID in(" + sql + ")");
        }

        public string ynzhanyong(string liename, string where)
        {
            // Reads from the View_zysjzd view rather than the table; where must carry its own
            // where keyword.
            object objs = idb.GetScalar("select " + liename + " from View_zysjzd " + where);

            string name = "";
            if (objs != null)
                name = objs.ToString();
            return name;
        }

        //判断名字是否重复
        public bool ynchongfu(string mxID, string zdID, string name)
        {
            // Other rows with the same zdID and name are counted, leaving out mxID itself. Saving
            // a row under its unchanged name therefore is not a duplicate, and any nonzero count
            // returns true.
            object objs = idb.GetScalar("select count(*) from DataZDMX where zdID='" + EscapeSql(zdID) + "' and name='" + EscapeSql(name) + "' and mxID<>'" + EscapeSql(mxID) + "'");
            if (objs.ToString() == "0")
            {
                return false;
            }
            else
                return true;
 
        }

    }
}
