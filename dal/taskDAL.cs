/*
 * Serves the task table and the View_Task, VIEW_TASKMes and VIEW_ALLUsedTaskID views to callers
 * that pass SQL fragments or whole statements. Get_Maxid proposes the next key for a prefix, and
 * GetRow maps one row into a task object. InsertTask and UpdateTask hand such objects to the
 * generic idb methods. The other methods run caller-built queries or statements, or a list of
 * statements in one idb.Transaction call. Filltask, GetUsedtask, GetName, GetRow and FilltaskMes
 * add the word where themselves, but seltaskgl does not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JMControls;

namespace dal
{
    public class taskDAL
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string Get_Maxid(string Date)
        {
            // Date is used as a LIKE prefix, so only keys that start with it count. The counter is
            // read from character 8 on, which assumes the prefix is exactly eight characters long.
            string tsql = "select max(taskID) from task where taskID like '" + Date.Replace("'", "''") + "%'";
            object _Objval = idb.GetScalar(tsql);
            string _strval = "";

            if (_Objval == null)
            {
                _strval = Date + "0001";
            }
            else
            {
                // With prefix "12345678" and maximum "123456780041", Substring(8) gives "0041",
                // adding one gives 42, and the result is "123456780042". Past 9999 the counter
                // grows to five digits.
                _strval = Date + (Convert.ToInt32(_Objval.ToString().Substring(8)) + 1).ToString("0000");
            }
            return _strval;
        }

        // 加载日程表
        public DataTable Filltask(string where)
        {
            string Tsql = "select * from View_Task";
            if (!string.IsNullOrEmpty(where)) { Tsql += " where " + where; }
            DataTable dt = idb.Select(Tsql);
            return dt;
        }

        // 已被使用的日程
        public DataTable GetUsedtask(string where)
        {
            // UNION merges the task IDs from both sources and drops duplicates, and where filters
            // the merged taskID column.
            string Tsql = "select taskID from (select taskID from VIEW_ALLUsedTaskID union select taskID from XinHuoDongJiLu)";
            if (!string.IsNullOrEmpty(where)) { Tsql += " where " + where; }
            DataTable dt = idb.Select(Tsql);
            return dt;
        }


        // 按列获取任务信息
        public string GetName(string zid, string where)
        {
            string _Tsql = "select " + zid + " from task";
            if (!string.IsNullOrEmpty(where)) { _Tsql += " where " + where; }
            object _Objval = idb.GetScalar(_Tsql);
            string _strval = "";
            if (_Objval != null) _strval = _Objval.ToString();
            return _strval;
        }
        public task GetRow(string where)
        {
            string _Tsql = "select * from task";
            if (!string.IsNullOrEmpty(where)) { _Tsql += " where " + where; }
            DataTable dt = idb.Select(_Tsql);
            // Returns null when nothing matches. Otherwise only the first row is used, so where
            // should select a single task.
            if (dt.Rows.Count == 0) return null;
            task _Task = new task();
            // Each column is read by name and converted with ToString, so a database null becomes
            // an empty string and a missing column throws.
            _Task.abcflfid = dt.Rows[0]["abcflfid"].ToString();
            _Task.administercycle = dt.Rows[0]["administercycle"].ToString();
            _Task.administertime = dt.Rows[0]["administertime"].ToString();
            _Task.affairaction = dt.Rows[0]["affairaction"].ToString();
            _Task.April = dt.Rows[0]["April"].ToString();
            _Task.August = dt.Rows[0]["August"].ToString();
            _Task.awoke = dt.Rows[0]["awoke"].ToString();
            _Task.beizhuone = dt.Rows[0]["beizhuone"].ToString();
            _Task.beizhuthr = dt.Rows[0]["beizhuthr"].ToString();
            _Task.beizhutwo = dt.Rows[0]["beizhutwo"].ToString();
            _Task.biaoji = dt.Rows[0]["biaoji"].ToString();
            _Task.bqxz = dt.Rows[0]["bqxz"].ToString();
            _Task.celuetype = dt.Rows[0]["celuetype"].ToString();
            _Task.December = dt.Rows[0]["December"].ToString();
            _Task.dxtx = dt.Rows[0]["dxtx"].ToString();
            _Task.dzxcz = dt.Rows[0]["dzxcz"].ToString();
            _Task.endriqi = dt.Rows[0]["endriqi"].ToString();
            _Task.fangEMail = dt.Rows[0]["fangEMail"].ToString();
            _Task.February = dt.Rows[0]["February"].ToString();
            _Task.foundriqi = dt.Rows[0]["foundriqi"].ToString();
            _Task.Friday = dt.Rows[0]["Friday"].ToString();
            _Task.fujiang = dt.Rows[0]["fujiang"].ToString();
            _Task.January = dt.Rows[0]["January"].ToString();
            _Task.July = dt.Rows[0]["July"].ToString();
            _Task.June = dt.Rows[0]["June"].ToString();
            _Task.kehuName = dt.Rows[0]["kehuName"].ToString();
            _Task.kongzhi = dt.Rows[0]["kongzhi"].ToString();
            _Task.linkman = dt.Rows[0]["linkman"].ToString();
            _Task.linkmanphone = dt.Rows[0]["linkmanphone"].ToString();
            _Task.lxhdid = dt.Rows[0]["lxhdid"].ToString();
            _Task.March = dt.Rows[0]["March"].ToString();
            _Task.May = dt.Rows[0]["May"].ToString();
            _Task.mgzqz = dt.Rows[0]["mgzqz"].ToString();
            _Task.Monday = dt.Rows[0]["Monday"].ToString();
            _Task.myddjg = dt.Rows[0]["myddjg"].ToString();
            _Task.mydxqj = dt.Rows[0]["mydxqj"].ToString();
            _Task.neirong = dt.Rows[0]["neirong"].ToString();
            _Task.November = dt.Rows[0]["November"].ToString();
            _Task.October = dt.Rows[0]["October"].ToString();
            _Task.qtrw = dt.Rows[0]["qtrw"].ToString();
            _Task.Saturday = dt.Rows[0]["Saturday"].ToString();
            _Task.savestartup = dt.Rows[0]["savestartup"].ToString();
            _Task.September = dt.Rows[0]["September"].ToString();
            _Task.shanchu = dt.Rows[0]["shanchu"].ToString();
            _Task.shijitime = dt.Rows[0]["shijitime"].ToString();
            _Task.shouEMail = dt.Rows[0]["shouEMail"].ToString();
            _Task.startriqi = dt.Rows[0]["startriqi"].ToString();
            _Task.Sunday = dt.Rows[0]["Sunday"].ToString();
            _Task.sxmb = dt.Rows[0]["sxmb"].ToString();
            _Task.TargetID = dt.Rows[0]["TargetID"].ToString();
            _Task.taskID = dt.Rows[0]["taskID"].ToString();
            _Task.taskName = dt.Rows[0]["taskName"].ToString();
            _Task.taskText = dt.Rows[0]["taskText"].ToString();
            _Task.tasktype = dt.Rows[0]["tasktype"].ToString();
            _Task.Thursday = dt.Rows[0]["Thursday"].ToString();
            _Task.Tuesday = dt.Rows[0]["Tuesday"].ToString();
            _Task.type = dt.Rows[0]["type"].ToString();
            _Task.Wednesday = dt.Rows[0]["Wednesday"].ToString();
            _Task.xhtx = dt.Rows[0]["xhtx"].ToString();
            _Task.xiugai = dt.Rows[0]["xiugai"].ToString();
            _Task.xmid = dt.Rows[0]["xmid"].ToString();
            _Task.xunijilu = dt.Rows[0]["xunijilu"].ToString();
            _Task.yujitime = dt.Rows[0]["yujitime"].ToString();
            _Task.zhuti = dt.Rows[0]["zhuti"].ToString();
            return _Task;
        }

        // 增加日程
        public void InsertTask(task tsk)
        {
            idb.Insert<task>(tsk);
        }
        // 删除日程
        public int DeleteTask(string _zhi)
        {
            // _zhi is a complete statement passed to idb.Delete, and its integer result is
            // returned unchanged.
            return idb.Delete(_zhi);
        }
        // 修改日程表
        public void UpdateTask(task tsk)
        {
            idb.Update<task>(tsk);
        }
        // 修改日程表
        public void UpdateTask(string tsql)
        {
            idb.Update(tsql);
        }
        // Transact-sql
        public bool ExTransaction(List<string> tsqls)
        {
            // Passes the statement list to idb.Transaction and returns its bool result.
            return idb.Transaction(tsqls);
        }

        // 加载日程表(包括偶然计划安排)
        public DataTable FilltaskMes(string where, string wheretq)
        {
            string Tsql = "select *,0 as tq from VIEW_TASKMes";
            if (!string.IsNullOrEmpty(where)) { Tsql += " where " + where; }
            string Tsqltq = "select *,1 as tq from VIEW_TASKMes";
            if (!string.IsNullOrEmpty(wheretq)) { Tsqltq += " where " + wheretq; }
            // Rows matching where carry tq 0 and rows matching wheretq carry tq 1. UNION removes
            // only exact duplicates, so a row matching both conditions appears twice with
            // different tq values. With both conditions empty, every row of the view appears
            // twice.
            Tsql += " union " + Tsqltq;
            DataTable dt = idb.Select(Tsql);
            return dt;
        }

        // 得到定期日程安排有几条
        public int seltaskgl(string where)
        {
            // where is appended as is, so unlike Filltask it must include the word where; a null
            // count returns 0.
            object obj = idb.GetScalar("select count(*) from task " + where);
            if (obj == null)
                return 0;
            else
                return Convert.ToInt32(obj);
        }
        // 单列查询
        public string selecttask(string liename, string and)
        {
            // and follows shanchu='0', so it must be empty or begin with "and"; an empty string
            // stands for a null result.
            object obj = idb.GetScalar("select " + liename + " from task where shanchu='0' " + and);
            string fnz = "";
            if (obj != null) fnz = obj.ToString();
            return fnz;
        }


        public DataTable selecttaskdt(string liename, string and)
        {

            // VIEW_TASKMes must expose a shanchu column for this filter, and liename forms the
            // select list.
            DataTable dt = idb.Select("select " + liename + " from VIEW_TASKMes where shanchu='0' " + and);
            return dt;
        }
        // 任务管理联合查询
        public DataTable selecttk(string and)
        {
            // Inner joins drop any live task whose celuetype, biaoji or affairaction has no
            // matching DataZDMX.mxID.
            DataTable dt = idb.Select("SELECT task.*, DataZDMX.name, DataZDMX_1.name, DataZDMX_2.name FROM ((task INNER JOIN DataZDMX ON task.celuetype = DataZDMX.mxID) INNER JOIN DataZDMX AS DataZDMX_1 ON task.biaoji = DataZDMX_1.mxID) INNER JOIN DataZDMX AS DataZDMX_2 ON task.affairaction = DataZDMX_2.mxID where task.shanchu='0' " + and);
            return dt;
        }

        // 多列查询
        public DataTable selecttkdt(string liename, string and)
        {
            DataTable dt = idb.Select("select " + liename + " from task where shanchu='0' " + and);
            return dt;
        }

        // 加载日程表
        public DataTable Fun_selecttask(string _tsql)
        {
            // Runs the caller's complete statement unchanged.
            DataTable dt = idb.Select(_tsql);
            return dt;
        }
    }
}
