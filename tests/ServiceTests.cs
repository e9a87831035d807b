using System;
using System.Data;
using System.Web.Services.Protocols;
using Mono.Data.Sqlite;
using Xunit;

namespace PDA.Tests
{
    // The program's service client (Client.UserInfo over the proxy) against the service stand-in.
    public class ServiceTests
    {
        /// <summary>
        /// "u" plus the first 10 hex characters of a new GUID. xUnit builds a new instance for each
        /// test, so every test has its own name.
        /// </summary>
        readonly string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);

        int Register(string user)
        {
            // The literal {0} stays in the statement as it is handed to Register, together with
            // the name and the e-mail address.
            string sql = "insert into Userinfo(Userid,Username,Password,Email,zhuceriqi,AlterDate,pID,EmailYZ) values('{0}','" + user + "','pw1','" + user + "@example.com',getdate(),getdate(),'0004','1')";
            return new Client.UserInfo("", "").Register(sql, user, user + "@example.com");
        }

        public static void ServiceSql(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + (Environment.GetEnvironmentVariable("JM_SERVICE_DB") ?? "/tmp/jm-service.db")))
            {
                conn.Open();
                new SqliteCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void RegisteredUserIsReadBackUpdatedAndCounted()
        {
            // Registering a name returns 1 the first time, and a second registration with the same
            // name returns -1.
            Assert.Equal(1, Register(name));
            Assert.Equal(-1, Register(name));
            Client.UserInfo info = new Client.UserInfo(name, "pw1");
            DataTable dt = info.GetData("select Userid, Username, Email from Userinfo where Username='" + name + "' and Password='pw1'");
            Assert.Equal(name + "@example.com", dt.Rows[0]["Email"].ToString());
            Assert.Equal(1, Convert.ToInt16(new Client.UserInfo("", "").GetScalarNO("select count(*) from Userinfo where Username='" + name + "'")));
            Assert.Equal(1, info.UpdateUserinfo("update Userinfo set zsname='李四',AlterDate=getdate() where Username='" + name + "'"));
            Assert.Equal("李四", info.GetScalar("select zsname from Userinfo where Username='" + name + "'").ToString());
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Register(name);
            // A wrong password makes the call throw SoapException instead of returning a value.
            Assert.Throws<SoapException>(() => new Client.UserInfo(name, "wrong").GetScalar("select count(*) from Userinfo"));
        }

        [Fact]
        public void ServerTimeIsNow()
        {
            // The window of five minutes either side allows for clock differences between the test
            // and the service.
            Assert.InRange(new Client.UserInfo("", "").GetDateTime(), DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void TodaysNewsIsFoundByTheMainWindowsQuery()
        {
            Register(name);
            ServiceSql("delete from News");
            // The row gets the current local time and bs=3, so it matches the query's same-day and
            // bs=3 filters.
            ServiceSql("insert into News(nTitle,nDate,nJJ,bs) values('" + name + "',datetime('now','localtime'),'text',3)");
            DataTable dt = new Client.UserInfo(name, "pw1").GetData("select top 1 nTitle,nDate,nJJ,nID from News where CONVERT(varchar(12),nDate,102)=CONVERT(varchar(12),getdate(),102) and bs=3 order by nDate desc");
            // News is emptied before the assertion, so the table is cleared even when the
            // assertion then fails.
            ServiceSql("delete from News");
            Assert.Equal(name, dt.Rows[0]["nTitle"].ToString());
        }
    }
}
