/*
 * Data-access classes that build SQL text from caller-supplied pieces and run it through an
 * IDBHelper that each instance gets from DbHelPerFactory.GetSqlControl(). Quoted values go through
 * SqlText.Esc, but column lists, where/and clauses, set clauses and in-lists are spliced in
 * exactly as given, so callers must format those themselves. Scalar lookups mostly turn a null
 * result into an empty string, and several classes build the next id by reading the current
 * maximum, adding one and zero-padding it. These id methods must be called before the matching
 * insert. xinxitongbu differs: it writes SQL statements into an XML file beside the executable and
 * only runs one update directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using DbHeapPer;
using norneto;
using System.Windows.Forms;
using System.Collections;

namespace dal
{
	internal static class SqlText
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
		/// becomes O''Neil. A null input returns null, and C# concatenation turns that into empty
		/// text, so the SQL receives ''.
		/// </summary>
		public static string Esc(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
namespace dal
{
	public class MailDAL
	{
		/// <summary>
		/// zd is the raw column list. where is appended after one space with no keyword added, so
		/// the caller writes "where ..." or "order by ..." itself, and an empty where reads every
		/// row.
		/// </summary>
		public DataTable FillZD(string zd, string where)
		{
			string sql="select "+zd+" from Mail";
			if (!string.IsNullOrEmpty(where))
			{
				sql +=" "+where;
			}
			DataTable dt = idb.Select(sql);
			return dt;
		}
		public DataTable SelectEmail(string where)
		{
			// The LEFT JOINs keep mail rows that have no matching Users or duankou row; those
			// joined columns then come back empty. where must carry its own keyword.
			DataTable dt = idb.Select("SELECT mail.*, Users.zsname, duankou.smtp, duankou.server FROM (mail LEFT JOIN Users ON mail.bianhao = Users.bianhao) LEFT JOIN duankou ON mail.smtp = duankou.bianhaoID "+where);
			return dt;
		}
		public string SelectEmail(string liename,string where)
		{
			// The column and where text are spliced in raw. A null scalar becomes "" so callers
			// can compare strings without a null check.
			object obj = idb.GetScalar("select " + liename + " from mail "+ where);
			string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}
		public string GetID(string where)
		{
			object objid = idb.GetScalar("select mailID from mail " + where);
			if (objid == null) return "";
			return objid.ToString();
		}
		/// <summary>
		/// Builds the next id from the numeric maximum, formatted to at least four digits: a max of
		/// "0041" gives 42, which becomes "0042". When the lookup returns null the first id is
		/// "0001". Convert.ToInt64 throws if the stored maximum is not numeric.
		/// </summary>
		public string autoid()
		{
			string id="0001";
			object idmax = idb.GetScalar("select max(mailID) from mail");
			if (idmax != null)
			{
				id = (Convert.ToInt64(idmax) + 1).ToString("0000");
			}
			return id;
		}
		public void InsertMail(string mailID, string bianhao, string Email, string MailName,string MailPwd,string smtp,string chushiEMail)
		{
			string sql="insert into mail";
			sql += "(mailID,bianhao,Email,MailName,MailPwd,smtp,chushiEMail)";
			sql += " values(";
			// Each value is escaped and quoted in the same order as the column list above, so
			// adding a column means editing both lists together.
			sql += "'" + SqlText.Esc(mailID) + "','" + SqlText.Esc(bianhao) + "','" + SqlText.Esc(Email) + "','" + SqlText.Esc(MailName) + "','" + SqlText.Esc(MailPwd) + "','" + SqlText.Esc(smtp) + "','" + SqlText.Esc(chushiEMail) + "'";
			sql += ")";
			idb.Insert(sql);
		}
		public void updateMail(string mailID, string bianhao, string Email, string MailName, string MailPwd, string smtp)
		{
			idb.Update("update mail set bianhao='" + SqlText.Esc(bianhao) + "',Email='" + SqlText.Esc(Email) + "',MailName='" + SqlText.Esc(MailName) + "',MailPwd='" + SqlText.Esc(MailPwd) + "',smtp='" + SqlText.Esc(smtp) + "' where mailID='" + SqlText.Esc(mailID) + "'");
		}
		public void deleteMail(string sql)
		{
			// sql is dropped between the parentheses as written, so the caller must pass already
			// quoted and escaped items such as '0001','0002'.
			idb.Delete("delete from mail where mailID in(" + sql + ")");
		}
		public void UpdateEmail(string _sql)
		{
			// The caller supplies a complete statement, which is handed unchanged to idb.Delete.
			idb.Delete(_sql);
		}

		/// <summary>
		/// Created per instance when the object is constructed, so each DAL object holds its own
		/// helper.
		/// </summary>
		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	public class LoreManage
	{
		public DataTable selectdtzs(string and)
		{
			// Only rows with shanchu='0' are read. The extra text is appended after that
			// condition, so it must start with "and" or "order by".
			DataTable dt = idb.Select("select * from View_LoreManage where shanchu='0' " + and);
			return dt;
		}
		public string selectzs(string liename, string and)
		{
			object obj = idb.GetScalar("select " + liename + " from LoreManage where shanchu='0' " + and);
			string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}
		public string autoid()
		{
			// Prefix of eight digits: four-digit year, then month and day padded to two digits
			// each.
			string id = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString().PadLeft(2, '0') + System.DateTime.Now.Day.ToString().PadLeft(2, '0');
			// Finds the highest Lmid that begins with today's prefix. With none, the result is
			// prefix plus "0001". Otherwise the whole numeric id is incremented, so prefix…0007
			// becomes prefix…0008, and there is no separate suffix handling.
			object idmax = idb.GetScalar("select max(Lmid) from LoreManage where Lmid like'" + id + "%'");
			if (idmax == null)
			{
				id += "0001";
			}
			else
			{
				id = (Convert.ToInt64(idmax) + 1).ToString() ;
			}
			return id;
		}
		public void insertzs(string Lmid,string Lmenusort, string Lcaption, string Lkeyword, string Lcontent, string Lappendix, string Lsetupdate,string FJSL)
		{
            idb.Insert("insert into LoreManage(Lmid,Lmenusort,Lcaption,Lkeyword,Lcontent,Lappendix,Lsetupdate,FJSL) values('" + SqlText.Esc(Lmid) + "','" + SqlText.Esc(Lmenusort) + "','" + SqlText.Esc(Lcaption) + "','" + SqlText.Esc(Lkeyword) + "','" + SqlText.Esc(Lcontent) + "','" + SqlText.Esc(Lappendix) + "','" + SqlText.Esc(Lsetupdate) + "','" + SqlText.Esc(FJSL) + "')");
		}
		public void updatezs(string Lmid, string Lmenusort, string Lcaption, string Lkeyword, string Lcontent, string Lappendix, string Lsetupdate, string FJSL)
		{
            idb.Update("update LoreManage set Lmenusort='" + SqlText.Esc(Lmenusort) + "',Lcaption='" + SqlText.Esc(Lcaption) + "',Lkeyword='" + SqlText.Esc(Lkeyword) + "',Lcontent='" + SqlText.Esc(Lcontent) + "',Lappendix='" + SqlText.Esc(Lappendix) + "',Lsetupdate='" + SqlText.Esc(Lsetupdate) + "',FJSL='" + SqlText.Esc(FJSL) + "' where Lmid='" + SqlText.Esc(Lmid) + "'");
		}
		public void updatedelete(string ly, string Lmid)
		{
			// Sets shanchu to the given value for every Lmid in the raw in-list. The list must
			// already be quoted by the caller.
			idb.Update("update LoreManage set shanchu='" + SqlText.Esc(ly) + "' where Lmid in("+Lmid+")");
		}
		/// <summary>
		/// Builds a one-column table of distinct MenuSort Mid values. These are the menu entries
		/// with Mifpassword='True' whose code is either a prefix of, or equal to, the menu sort
		/// codes in use by live LoreManage rows.
		/// </summary>
		public DataTable selectmenuid(string and)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Mid", typeof(String));
			DataTable dtone=idb.Select("select distinct Lmenusort from LoreManage where shanchu='0' " + and);
			for (int i = 0; i < dtone.Rows.Count; i++)
			{
				string menusort = SqlText.Esc(dtone.Rows[i]["Lmenusort"].ToString());
				// Mid and Cint are Access expression functions. Each query matches the first
				// MConeid characters, the first MConeid+MCtwoid characters, and the full code.
				// With MConeid 2, MCtwoid 2 and menusort "010203", it looks for Mid in
				// ("01","0102","010203").
				DataTable dttwo=idb.Select("Select * from MenuSort where Mid in(Mid('"+menusort +"',1,(Select MConeid from MenuCoding)),Mid('"+menusort +"',1,(Select Cint(MConeid)+Cint(MCtwoid) from MenuCoding)),'"+menusort +"') and Mifpassword='True'");
				for (int k = 0; k < dttwo.Rows.Count; k++)
				{
					// Deduplicates across all sort codes before adding a row. The value is escaped
					// because DataTable.Select parses the quoted filter literal.
					DataRow[] dr = dt.Select("Mid='" + SqlText.Esc(dttwo.Rows[k]["Mid"].ToString()) + "'");
					if (dr.Length == 0)
					{
						DataRow newdr = dt.NewRow();
						newdr["Mid"] = dttwo.Rows[k]["Mid"].ToString();
						dt.Rows.Add(newdr);
					}
				}
			}
			return dt;
		}

		public string selectdeletemenu(string liename,string where)
		{
			// Unlike selectzs, this lookup applies no shanchu filter, so rows with any shanchu
			// value can be read.
			object id = idb.GetScalar("select " + liename + " from LoreManage " + where);
			string str = "";
			if (id != null) str = id.ToString();
			return str;
		}
		public void deletezs(string sql)
		{
			idb.Delete("delete from LoreManage where Lmid in(" + sql + ")");
		}
		public DataTable selectzs(string where)
		{
			// Reads every column and row of LoreManage matching the raw where, with no shanchu
			// filter.
			DataTable dt = idb.Select("select * from LoreManage " + where);
			return dt;
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	public class DataZD
	{
		public string selectzd(string liename, string where)
		{
			// The column and where text are spliced in raw; a null scalar becomes "".
			object obj = idb.GetScalar("select " + liename + " from DataZD " + where);
			string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	public class DataUp
	{
        /// <summary>
        /// These methods forward complete caller-built statements to the helper without changing
        /// them.
        /// </summary>
        public void insertDataUp(string sql)
		{
			idb.Insert(sql);
		}
		public void updateDataUp(string sql)
		{
			idb.Update(sql);
		}
		public void deleteDataUp(string sql)
		{
			idb.Delete(sql);
		}
		public string selectstr(string sql)
		{
			// Returns "" when the scalar is null, otherwise its text form.
			object obj = idb.GetScalar(sql);
			string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}
		public DataTable selectdt(string sql)
		{
			DataTable dt = idb.Select(sql);
			return dt;
		}
        public void Transaction(Hashtable tak)
        {
            // The Hashtable is passed through unchanged; its layout is whatever idb.Transaction
            // expects.
            idb.Transaction(tak);
        }

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
    public class xinxitongbu
    {
        /// <summary>
        /// 向数据同步XML文件写入记录
        /// </summary>
        /// <param name="_value">同步内容的值</param>
        public void CreatTongBu(string _value)
        {
            string filePath = System.Windows.Forms.Application.StartupPath + @"\JMdatatongbu.xml";
            // The file must already exist in the startup folder. When it is missing, nothing is
            // written and no error is raised.
            if (File.Exists(filePath))
            {
                XmlHelper.Insert(filePath, "JMdatatongbu", "data", "Value", _value);
            }
        }
        /// <summary>
        /// 向数据同步XML文件写入记录
        /// </summary>
        /// <param name="_tt">同步的内容</param>
        /// <param name="_value">同步内容的值</param>
        public void CreatTongBu(TongbuType _tt, string _value, GuanLianType _gl, TableNameType _tname)
        {
            User user = new User();
            // Returns without doing anything unless exactly one Users row matches the current
            // Userid with pdadmin='1'. The count is compared as the string "1".
            if (user.GetName("count(*)", "where bianhao='" + DebugFoldClass.Userid + "' and pdadmin='1'") != "1")
            {
                return;
            }
            string username = user.GetName("YongName", "where bianhao='" + DebugFoldClass.Userid + "'");
            string filePath = System.Windows.Forms.Application.StartupPath + @"\JMdatatongbu.xml";
            if (File.Exists(filePath))
            {
                // The TongbuType member name becomes the column name: TongbuType.Email turns into
                // "update Userinfo set Email='…'". The Userinfo form also stamps AlterDate, while
                // the S_UserLog form is keyed by user name and DebugFoldClass.PID.
                if (_tname == TableNameType.userinfo)
                {
                    XmlHelper.Insert(filePath, "JMdatatongbu", "data", "Value", "update Userinfo set " + _tt + "='" + SqlText.Esc(_value) + "',AlterDate=getdate() where Username='" + SqlText.Esc(username) + "'");
                }
                else if (_tname == TableNameType.S_UserLog)
                {
                    XmlHelper.Insert(filePath, "JMdatatongbu", "data", "Value", "update S_UserLog set " + _tt + "='" + SqlText.Esc(_value) + "' where Username='" + SqlText.Esc(username) + "' and pID='" + DebugFoldClass.PID + "'");
                }
                // The related updates below run only when the XML file exists, after the statement
                // has been recorded. Any GuanLianType other than VIP and 全部 adds nothing.
                switch (_gl)
                {
                    case GuanLianType.VIP:
                        updateVIPxinxi(_tt, _value); break;
                    case GuanLianType.全部:
                        updateguanlian(_tt, _value); break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 更新VIP基本信息
        /// </summary>
        private void updateVIPxinxi(TongbuType _tt, string _value)
        {
            string sql = "";
            // Only Password and Email map to VIPxinxi columns. Any other type leaves sql empty and
            // the method returns without an update.
            switch (_tt)
            {
                case TongbuType.Password:
                    sql = "update VIPxinxi set vippassword='" + SqlText.Esc(_value) + "'"; break;
                case TongbuType.Email:
                    sql = "update VIPxinxi set vipemail='" + SqlText.Esc(_value) + "'"; break;
                default:
                    break;
            }
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }
            // The statement has no where clause, so it applies to every VIPxinxi row.
            VIPxinxi vip = new VIPxinxi();
            vip.update(sql);
        }
        /// <summary>
        /// 连接信息修改
        /// </summary>
        public void updateguanlian(TongbuType _tt, string _value)
        {

        }
        /// <summary>
        /// 数据JMdatatongbu.xml中节点的数据范围
        /// </summary>
        public enum GuanLianType
        {
            VIP, 全部
        }
        /// <summary>
        /// 数据表
        /// </summary>
        public enum TableNameType
        {
            userinfo, S_UserLog
        }
        /// <summary>
        /// 数据JMdatatongbu.xml中节点的结构，与数据表对应
        /// </summary>
        public enum TongbuType
        {
            /// <summary>
            /// Member names are written verbatim as column names in CreatTongBu's SQL, so renaming
            /// a member changes the generated statements.
            /// </summary>
            Password, rijipassword, zhishipassword, shiyongdate, xvliehao, Email, Gjpassword, Wenti, Daan
        }
    }
}
namespace dal
{
	public class TargetDAL
	{
		/// <summary>
		/// Ids are hierarchical. Top level uses six digits, children of a six-digit parent are the
		/// parent plus two digits, and deeper levels match any longer id starting with the parent.
		/// For a null parent, a max of "000012" gives "000013". For parent "000013" and max
		/// "00001307", Substring(6) is "07", so the result is "00001308".
		/// </summary>
		public string Get_Maxid(string Parentid)
		{
			string sql = "select max(TargetID) from Target";
			// Only the six-digit parent case restricts the length; for longer parents every id
			// that starts with the parent counts toward the maximum.
			if (string.IsNullOrEmpty(Parentid)) sql += " where len(TargetID)=6";
			else if (Parentid.Length == 6) sql += " where TargetID like '" + SqlText.Esc(Parentid) + "%' and TargetID<>'" + SqlText.Esc(Parentid) + "' and len(TargetID)=" + 8;
			else sql += " where TargetID like '" + SqlText.Esc(Parentid) + "%' and TargetID<>'" + SqlText.Esc(Parentid) + "'";
			object objid = idb.GetScalar(sql);
			string id = "";
			if (objid == null)
			{
				if (string.IsNullOrEmpty(Parentid))
				{
					id = "000001";
				}
				else
				{
					id = Parentid + "01";
				}
			}
			else
			{
				if (string.IsNullOrEmpty(Parentid))
				{
					id = (Convert.ToInt32(objid.ToString()) + 1).ToString("000000");
				}
				else
				{
					// The two-digit child slot holds at most 99. Reaching 100 returns the literal
					// string "false", which callers must check before using the id.
					if (Convert.ToInt32(objid.ToString().Substring(Parentid.Length)) + 1 > 99)
					{
						id = "false";
					}
					else
					{
						id = Parentid + (Convert.ToInt32(objid.ToString().Substring(Parentid.Length)) + 1).ToString("00");
					}
				}
			}
			return id;
		}
		public string GetName(string zid, string where)
		{
			// Unlike the MailDAL methods, this one adds the "where" keyword itself, so the caller
			// passes only the condition.
			string sql = "select " + zid + " from Target";
			if (!string.IsNullOrEmpty(where))
			{
				sql += " where " + where;
			}
			object name = idb.GetScalar(sql);
			string str = "";
			if (name != null) str = name.ToString();
			return str;
		}
		public Target GetRow(string where)
		{
			string sql = "select * from Target";
			if (!string.IsNullOrEmpty(where))
			{
				sql += " where " + where;
			}
			DataTable dt = idb.Select(sql);
			// Only the first row is mapped; with no rows the result is null.
			if (dt.Rows.Count == 0) return null;
			Target tsk = new Target();
			tsk.TargetID = dt.Rows[0]["TargetID"].ToString();
			tsk.biaoti = dt.Rows[0]["biaoti"].ToString();
			tsk.Targettype = dt.Rows[0]["Targettype"].ToString();
			tsk.mbflid = dt.Rows[0]["mbflid"].ToString();
			tsk.zymb = dt.Rows[0]["zymb"].ToString();
			// The money columns are rounded to two places. Convert.ToDecimal and
			// Convert.ToDateTime throw on DBNull, so these four columns must hold values.
			tsk.mbyjsr = decimal.Round(Convert.ToDecimal(dt.Rows[0]["mbyjsr"]), 2);
			tsk.mbyjzc = decimal.Round(Convert.ToDecimal(dt.Rows[0]["mbyjzc"]), 2);
			tsk.lhsm = dt.Rows[0]["lhsm"].ToString();
			tsk.Targetstart = Convert.ToDateTime(dt.Rows[0]["Targetstart"]);
			tsk.TargetWCTime = Convert.ToDateTime(dt.Rows[0]["TargetWCTime"]);
			tsk.sjwcsj = dt.Rows[0]["sjwcsj"].ToString();
			tsk.mbjjcd = dt.Rows[0]["mbjjcd"].ToString();
			tsk.zhuangtai =dt.Rows[0]["zhuangtai"].ToString();
			tsk.fzr = dt.Rows[0]["fzr"].ToString();
			tsk.cjry = dt.Rows[0]["cjry"].ToString();
			tsk.sxrm = dt.Rows[0]["sxrm"].ToString();
			tsk.mbdw = dt.Rows[0]["mbdw"].ToString();
			tsk.mbr = dt.Rows[0]["mbr"].ToString();
			tsk.xmid = dt.Rows[0]["xmid"].ToString();
			tsk.xzrcrw = dt.Rows[0]["xzrcrw"].ToString();
			tsk.fjxz = dt.Rows[0]["fjxz"].ToString();
			tsk.mbzj = dt.Rows[0]["mbzj"].ToString();
			tsk.beizhu = dt.Rows[0]["beizhu"].ToString();
			tsk.beizhuone = dt.Rows[0]["beizhuone"].ToString();
			tsk.beizhutwo = dt.Rows[0]["beizhutwo"].ToString();
			tsk.beizhuthree = dt.Rows[0]["beizhuthree"].ToString();
			tsk.beizhufour = dt.Rows[0]["beizhufour"].ToString();
			return tsk;
		}
		public void InsertTask(Target tsk)
		{
			idb.Insert<Target>(tsk);//把模型insert到库
		}

		//删除目标总表中
		public void DeleteTarget(string tsql)
		{
			idb.Delete(tsql);
		}

		/// <summary>
		/// 更新目标
		/// </summary>
		/// <param name="tsk">目标模型</param>
		public void UpdateTask(Target tsk)
		{
			idb.Update<Target>(tsk);//把模型update到库
		}
		/// <summary>
		/// 更新目标的状态并且把自动相应的状态标记到相应的子项目
		/// </summary>
		/// <param name="zhi">要修改的状态值</param>
		/// <param name="targetid">要修改的目标ID</param>
		public void UpdateTask(string zhi,string targetid)
		{
			// Builds one or three statements and runs them as a single list through ExTransaction.
			List<string> tsqls = new List<string>();
			string tsql = "";
			// Status "0" touches only the exact TargetID and clears sjwcsj.
			if (zhi == "0")
			{
				tsql = "update Target set zhuangtai='" + SqlText.Esc(zhi) + "',sjwcsj='' where TargetID = '" + SqlText.Esc(targetid) + "'";
				tsqls.Add(tsql);
			}
			else
			{
				// Any other status applies to the target and every descendant (ids sharing the
				// prefix), stamps sjwcsj with today's date as yyyy-MM-dd, and copies the status to
				// Task.savestartup for tasks whose sxmb is one of those targets.
				tsql = "update Target set zhuangtai='" + SqlText.Esc(zhi) + "',sjwcsj='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where TargetID like '" + SqlText.Esc(targetid) + "%'";
				tsqls.Add(tsql);
				tsql = "update Task set savestartup='" + SqlText.Esc(zhi) + "' where sxmb in (select TargetID from Target where TargetID like '" + SqlText.Esc(targetid) + "%')";
				tsqls.Add(tsql);
			}
			ExTransaction(tsqls);
		}
        /// <summary>
        /// 多条更新
        /// </summary>
        public bool ExTransaction(List<string> tsqls)
        {
            // Returns the helper's result; UpdateTask does not look at it.
            return idb.Transaction(tsqls);
        }
		/// <summary>
		/// 查询目标视图
		/// </summary>
		/// <param name="where">查询条件</param>
		public DataTable Filltask(string where)
		{
			string sql = "select * from View_Target";
			if (!string.IsNullOrEmpty(where))
			{
				sql +=" where " + where;
			}
			
			DataTable dt = idb.Select(sql);
			return dt;
		}
		public DataTable selecttg(string where)
		{
			// The INNER JOIN drops targets with no DataZDMX row for mbflid, while the LEFT JOIN
			// keeps those without a matching Users row. where must carry its own keyword.
			DataTable dt = idb.Select("SELECT Target.*, Users.zsname, DataZDMX.name FROM (Target Left JOIN Users ON Target.fzr = Users.bianhao) INNER JOIN DataZDMX ON Target.mbflid = DataZDMX.mxID " + where);
			return dt;	
		}
		public DataTable Fun_FillMuBiao(string zid,string where)
		{
			DataTable dt = idb.Select("select "+zid+" from View_Target "+where);
			return dt;
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	/// <summary>
	/// Plain model with four string properties over backing fields and no validation. ozID carries
	/// the primary-key attribute.
	/// </summary>
	public class Organization
	{
		string _ozID;
		string _ozMC;
		string _fzr;
		string _znms;

	    public Organization() { }

	    [TbColAttribute.PrimaryKey]
	    public string ozID
	    {
	        get { return _ozID; }
	        set { _ozID = value; }
	    }


	    public string ozMC
	    {
	        get { return _ozMC; }
	        set { _ozMC = value; }
	    }


	    public string fzr
	    {
	        get { return _fzr; }
	        set { _fzr = value; }
	    }



	    public string znms
	    {
	        get { return _znms; }
	        set { _znms = value; }
	    }

	}
}
namespace dal
{
	public class DataSJZDMX
	{
		public DataTable FillZD(string typename, string where,bool order)
		{
			// typename is escaped and compared with DataZD.zdname. Because a where clause is
			// already present, the extra text must start with "and" or similar. Ordering by
			// zdOrder is optional.
			string sql = "select DataSJZDMX.* from DataSJZDMX inner join DataZD on DataSJZDMX.zdID=DataZD.zdID where DataZD.zdname='"+ SqlText.Esc(typename) + "'";
			if (!string.IsNullOrEmpty(where))
			{
				sql += " " + where;
			}
            if (order)
            {
                sql += "  order by zdOrder";
            }
            DataTable dt = idb.Select(sql);
            return dt;
		}
		public DataTable SelectFillZD(string typename, string where, bool order)
		{
			string where1 = "";
			string orderStr = "";
			// Adds a constant blank entry ('0000','','00') taken from Boss to the real entries.
			// UNION removes duplicates, so the blank row appears once, and only if Boss has at
			// least one row. {0} takes extra conditions and {1} the optional order clause.
			string sql = "select '0000' as mxID,'' as name,'00' as pxzt from Boss union (select DataSJZDMX.mxID,DataSJZDMX.name,DataSJZDMX.pxzt from DataSJZDMX inner join DataZD on DataSJZDMX.zdID=DataZD.zdID where DataZD.zdname=@typename{0}){1}";
			if (!string.IsNullOrEmpty(where))
			{
				where1 += " " + where;
			}
			if (order)
			{
				orderStr += "  order by pxzt";
			}
			// The order by pxzt lands after the closing parenthesis, so it sorts the whole union.
			sql = string.Format(sql,where1, orderStr);
			// typename is bound as an OleDb parameter here instead of being escaped into the text.
			DataTable dt = idb.Select(sql, new OleDbParameter("@typename", typename));
			return dt;
		}
		public string GetName(string zdm, string where)
		{
			string sql = "select " + zdm + " from DataSJZDMX inner join DataZD on DataSJZDMX.zdID=DataZD.zdID";
			if (!string.IsNullOrEmpty(where))
			{
				sql += " " + where;
			}
			object dm = idb.GetScalar(sql);
			string str = "";
			if (dm != null) str = dm.ToString();
			return str;
		}
		public string autoid()
		{
			object id = idb.GetScalar("select max(mxID) from DataSJZDMX" );
			if (id == null)
			{
				return "000001";
			}
			else
			{
				// Increments the numeric maximum and pads it to six digits: "000041" becomes
				// "000042". A null maximum yields "000001".
				return (Convert.ToInt64(id) + 1).ToString().PadLeft(6, '0');
			}
		}
		public string selectsjzd(string liename,string where)
		{
			object obj=idb.GetScalar("select " + liename + " from DataSJZDMX "+where); string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}
		public DataTable selectsjzd(string where)
		{
			DataTable dt = idb.Select("select * from DataSJZDMX " + where);
			return dt;
		}
		public DataTable selectdtzdmx(string liename, string where)
		{
			DataTable dt = idb.Select("select " + liename + " from DataSJZDMX " + where);
			return dt;
		}
		public void insertsjzd(string mxID,string zdID, string name)
		{
			idb.Insert("insert into DataSJZDMX(mxID,zdID,name) values('" + SqlText.Esc(mxID) + "','" + SqlText.Esc(zdID) + "','" + SqlText.Esc(name) + "')");
		}
		public void updatesjzd(string mxID, string name)
		{
			idb.Update("update DataSJZDMX set name='" + SqlText.Esc(name) + "' where mxID='" + SqlText.Esc(mxID) + "'");
		}	
		public void updateZDMX(string name,string mxID)
		{
			// Despite its name, the name parameter is a raw set clause such as name='x', inserted
			// exactly as given.
			idb.Update("update DataSJZDMX set "+name+" where mxID='" + SqlText.Esc(mxID) + "'");
		}
		public void updateMRZ(string mxName, string mrz)
		{
			// Matches by name across every zdID, so all rows sharing that name get the new mrz.
			idb.Update("update DataSJZDMX set mrz='" + SqlText.Esc(mrz) + "' where name='" + SqlText.Esc(mxName) + "'");
		}
		public void deletesjzd(string sql)
		{
			idb.Delete("delete from DataSJZDMX where mxID in(" + sql + ")");
		}

		public string ynzhanyong(string liename,string where)
		{
			object obj = idb.GetScalar("select "+liename+" from View_zysjzd " + where);
			string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}

		//判断名称是否重复
		public bool ynchongfu(string mxID,string zdID,string name)
		{

			// Counts rows in the same zdID with the same name, excluding the row being edited. A
			// nonzero count means the name is already used.
			object objid = idb.GetScalar("select count(*) from DataSJZDMX where zdID='"+SqlText.Esc(zdID)+"' and name='"+SqlText.Esc(name)+"' and mxID<>'"+SqlText.Esc(mxID)+"'"); 
			if (objid.ToString() == "0")
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	public class XMmanagementDAL
	{
		public string GetName(string zid, string where)
		{
			object name=idb.GetScalar("select " + zid + " from XMmanagement " + where);
			string str = "";
			if (name != null) str = name.ToString();
			return str;
		}
		//获得新的项目ID
		public string Get_Maxid(string Date)
		{
			// [ID] is bracket-quoted. Only ids that begin with the given Date prefix are
			// considered.
			string sql = "select max([ID]) from XMmanagement where [ID] like '" + SqlText.Esc(Date) + "%'";
			object objid = idb.GetScalar(sql);
			string id = "";
			if (objid == null)
			{
				id = Date + "0001";
			}
			else
			{	
				// Substring(8) assumes an eight-character prefix. For a prefix P and a max of
				// P0041, the result is P0042.
				id = Date + (Convert.ToInt32(objid.ToString().Substring(8)) + 1).ToString("0000");
			}
			return id;
		}

		//获得预加载XMID
		public List<XMmanagement> GetDataXM()
		{
			// Loads every XMmanagement row through the helper's generic mapping.
			return idb.Select<XMmanagement>();
		}

		#region 增加项目
		//增加项目
		public void Insert(XMmanagement mod)
		{
			idb.Insert<XMmanagement>(mod);//把模型insert到库
		}
		#endregion

		#region 更新项目
		//更新项目
		public void Update(XMmanagement mod)
		{
			idb.Update<XMmanagement>(mod);//把模型update到库
		}
		#endregion

		#region 删除项目
		//删除项目
		public int DeleteXM(string _zhi)
		{
			// Runs the caller's full statement and returns the count that idb.Delete reports.
			return idb.Delete(_zhi);
		}
		#endregion

		#region 任务本和日记
		//查询任务本和日记本有没有占用
		public DataTable GetUsedXM(string where)
		{
			string sql = "select * from VIEW_ALLUsedXMID";
			if(!string.IsNullOrEmpty(where))
			{
				sql += " where "+where;
			}
			DataTable dt = idb.Select(sql);
			return dt;
		}
		#endregion

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
    public class TQSelect
    {
        public DataTable WLDW(string tsql)
        {
            DataTable dt = idb.Select(tsql);
            return dt;
        }

        /// <summary>
        /// 获得数据个数
        /// </summary>
        /// <param name="tsql">sql查询语句</param>
        /// <returns>数据个数</returns>
        public string GetCount(string tsql)
        {
            object obj = idb.GetScalar(tsql);
            // Returns "0" instead of "" for a null scalar, so callers can parse the result as a
            // count.
            if (obj == null) return "0";
            return obj.ToString();
        }

        private IDBHelper idb = DbHelPerFactory.GetSqlControl();
    }
}
namespace dal
{
	public class Recycle
	{
		/// <summary>
		/// Produces six rows of label and value. The first row's value is the label itself; each
		/// other value is a select fragment without the leading "select" keyword, and every
		/// fragment exposes the same four aliases: rid, RecycleName, Recycleleixing and
		/// RecycleDate.
		/// </summary>
		public DataTable comboxfill()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("txt", typeof(string));
			dt.Columns.Add("value", typeof(string));
			for (int i = 0; i <= 5; i++)
			{
				string txt = "";
				string value = "";
				if (i == 0)
				{
					txt = "全部";
					value = "全部";
				}
				else if (i == 1)
				{
					txt = "好友";
                    value = "linkmanID as rid,(linkmanName+ming) as RecycleName,'好友' as Recycleleixing,shanchu as RecycleDate from linkman";
				}
				else if (i == 2)
				{
					txt = "往来单位";
                    value = "kehuID as rid,kehuName as RecycleName,'往来单位' as Recycleleixing,shanchu as RecycleDate from kehu";
				}
				else if (i == 3)
				{
					txt = "知识管理";
                    value = "Lmid as rid,Lcaption as RecycleName,'知识管理' as Recycleleixing,shanchu as RecycleDate from LoreManage";
				}
				else if (i == 4)
				{
					txt = "日记管理";
                    value = "DiaryID as rid,Theme as RecycleName,'日记管理' as Recycleleixing,shanchu as RecycleDate from Diary";
				}
				else if (i == 5)
				{
					txt = "日程任务";
                    value = "taskID as rid,taskName as RecycleName,'日程任务' as Recycleleixing,shanchu as RecycleDate from task";
				}
				DataRow row = dt.NewRow();
				row["txt"] = txt;
				row["value"] = value;
				dt.Rows.Add(row);
			}
			return dt;
		}
		public DataTable selecthsz(string sql)
		{
			DataTable dt = idb.Select(sql);
			return dt;
		}
		public void updatehsz(string biaoname,string where)
		{
			// Puts shanchu back to '0' on the named table. Both the table name and the where text
			// are raw.
			idb.Update("update " + biaoname + " set shanchu='0' " + where);
		}
		public void deletehsz(string biaoname,string where)
		{
			// Removes rows permanently from the named table, using the raw where text.
			idb.Delete("delete from " + biaoname + " " + where );
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
namespace dal
{
	public class jieriwenhouyu
	{
		public DataTable selectdtjr(string where)
		{
			// where is appended after the table name, so it must include its own keyword.
			DataTable dt = idb.Select("select * from jieriwenhouyu " + where);
			return dt;
		}
		public DataTable Fill_LinkJR(string where)
		{
			DataTable dt = idb.Select("select * from View_LinkJRTX " + where);
			return dt;
		}
		public string selectjr(string liename,string where)
		{
			object obj = idb.GetScalar("select " + liename + " from jieriwenhouyu "+where); string str = "";
			if (obj != null) str = obj.ToString();
			return str;
		}
		public string autoid()
		{
			object id = idb.GetScalar("select max(ID) from jieriwenhouyu");
			if (id == null)
			{
				return "0001";
			}
			else
			{
				// Increments the numeric maximum and pads it to four digits: a max of 7 yields
				// "0008". A null maximum yields "0001".
				return (Convert.ToInt64(id) + 1).ToString().PadLeft(4, '0');
			}
		}
		public void insertjr(string ID,string linkManID,string JieriwenhouyuID,string jieriid)
		{
			idb.Insert("insert into jieriwenhouyu(ID,linkManID,JieriwenhouyuID,jieriid) values('" + SqlText.Esc(ID) + "','"+SqlText.Esc(linkManID)+"','"+SqlText.Esc(JieriwenhouyuID)+"','"+SqlText.Esc(jieriid)+"')");
		}
		public void updatejr(string ID, string linkManID, string JieriwenhouyuID, string jieriid)
		{
			idb.Update("update jieriwenhouyu set linkManID='" + SqlText.Esc(linkManID) + "',JieriwenhouyuID='" + SqlText.Esc(JieriwenhouyuID) + "',jieriid='" + SqlText.Esc(jieriid) + "' where ID='" + SqlText.Esc(ID) + "'");
		}
		public void updatejr(string ID, string zid)
		{
			// zid is a raw set clause inserted exactly as given; only ID is escaped.
			idb.Update("update jieriwenhouyu set " + zid + " where ID='" + SqlText.Esc(ID) + "'");
		}
		public void deletejr(string sql)
		{
			// The in-list is inserted as given, so the caller quotes and escapes each ID.
			idb.Delete("delete from jieriwenhouyu where ID in(" + sql + ")");
		}

		private IDBHelper idb = DbHelPerFactory.GetSqlControl();
	}
}
