// Stand-in for the maker's account, membership and news web service (JMPimService.asmx), which the
// program reaches through Client.localhost.JMPimService. It runs the SQL it is sent on its own SQLite
// database (service.sql; path in JM_SERVICE_DB), turning the SQL Server words the program uses into SQLite.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

public class CheckUser : SoapHeader
{
	public string UserID;
	public string UserPwd;
}

[WebService(Namespace = "http://tempuri.org/")]
public class JMPimService : WebService
{
	public CheckUser CheckUserValue;

	static SqliteConnection Open()
	{
		string db = Environment.GetEnvironmentVariable("JM_SERVICE_DB") ?? "/tmp/jm-service.db";
		SqliteConnection con = new SqliteConnection("Data Source=" + db + ";Version=3");
		con.Open();
		return con;
	}

	// getdate(), top N and CONVERT(varchar(n), x, 102) as SQLite has them.
	static string Sql(string sql)
	{
		sql = Regex.Replace(sql, @"getdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
		sql = Regex.Replace(sql, @"CONVERT\(\s*varchar\(\d+\)\s*,\s*(.+?)\s*,\s*102\s*\)", "strftime('%Y.%m.%d',$1)", RegexOptions.IgnoreCase);
		Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
		if (top.Success)
			sql = "select " + sql.Substring(top.Length) + " limit " + top.Groups[1].Value;
		return sql;
	}

	static SqliteCommand Cmd(SqliteConnection con, string sql)
	{
		return new SqliteCommand(Sql(sql), con);
	}

	void Check()
	{
		CheckUser u = CheckUserValue ?? new CheckUser();
		using (SqliteConnection con = Open())
		{
			SqliteCommand cmd = new SqliteCommand("select count(*) from Userinfo where Username=@u and Password=@p", con);
			cmd.Parameters.AddWithValue("@u", u.UserID ?? "");
			cmd.Parameters.AddWithValue("@p", u.UserPwd ?? "");
			if (Convert.ToInt32(cmd.ExecuteScalar()) < 1)
				throw new SoapException("账号或密码错误", SoapException.ClientFaultCode);
		}
	}

	static object Scalar(string tsql)
	{
		using (SqliteConnection con = Open())
		{
			object o = Cmd(con, tsql).ExecuteScalar();
			return o == DBNull.Value ? null : o;
		}
	}

	static int Run(string tsql)
	{
		using (SqliteConnection con = Open())
			return Cmd(con, tsql).ExecuteNonQuery();
	}

	[WebMethod, SoapHeader("CheckUserValue")]
	public void UpUserInfo(string[] tsqls)
	{
		Check();
		foreach (string s in tsqls)
			Run(s);
	}

	[WebMethod, SoapHeader("CheckUserValue")]
	public object GetScalar(string tsql)
	{
		Check();
		return Scalar(tsql);
	}

	[WebMethod]
	public object GetScalarNo(string tsql)
	{
		return Scalar(tsql);
	}

	[WebMethod]
	public int Register(string tsql, string username, string email)
	{
		using (SqliteConnection con = Open())
		{
			SqliteCommand cmd = new SqliteCommand("select count(*) from Userinfo where Username=@u", con);
			cmd.Parameters.AddWithValue("@u", username);
			if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
				return -1;
		}
		string id = Scalar("select ifnull(max(Userid),0)+1 from Userinfo").ToString();
		return Run(tsql.Replace("{0}", id)) > 0 ? 1 : 0;
	}

	[WebMethod, SoapHeader("CheckUserValue")]
	public int Update(string tsql)
	{
		Check();
		return Run(tsql);
	}

	// A DataTable as XmlSerializer writes it, which Client.Deserialize reads back.
	[WebMethod, SoapHeader("CheckUserValue")]
	public string GetData(string tsql)
	{
		Check();
		DataTable dt = new DataTable("Table");
		using (SqliteConnection con = Open())
			new SqliteDataAdapter(Cmd(con, tsql)).Fill(dt);
		StringWriter sw = new StringWriter();
		new XmlSerializer(typeof(DataTable)).Serialize(sw, dt);
		return sw.ToString();
	}

	[WebMethod]
	public DateTime GetDateTime()
	{
		return DateTime.Now;
	}

	// The page address for a tag: the service's own site; the test1 port when test is true.
	[WebMethod]
	public string GetUrl(string tag, bool? test)
	{
		return "http://www.service.example:" + (test == true ? "8888" : "5555") + "/" + tag;
	}
}
