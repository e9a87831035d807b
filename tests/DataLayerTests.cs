/*
 * Exercises the dal classes directly against the local database. Most tests write rows through a
 * class's insert or update call, or through raw SQL it accepts, and then read them back through
 * the same class's queries, asserting on the strings, tables or row objects returned. The database
 * is reset before every test, so results never depend on rows another test left behind.
 */
using System;
using System.Data;
using dal;
using Xunit;

namespace PDA.Tests
{
    // The local data layer as the program calls it, each test on a fresh copy of JMST.JM.
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so this constructor resets the database
        /// before every test.
        /// </summary>
        public DataLayerTests()
        {
            TestData.FreshDatabase();
        }

        [Fact]
        public void LoginCheckFindsTheMemberStoredByInsertus()
        {
            User us = new User();
            string id = us.autoid();
            // The member is stored under the id autoid just handed out, and GetName reads zsname
            // back by that bianhao.
            us.insertus(id, "张三", "男", "30", "1990-01-01", "父亲", "");
            // LoginOK takes a raw where clause. The first clause carries the password value
            // insertus stores for this member and must match; the value 'x' must not.
            Assert.True(us.LoginOK(" where YongName='张三' and dengluPwd='E6ZDPKPSO3I='"));
            Assert.False(us.LoginOK(" where YongName='张三' and dengluPwd='x'"));
            Assert.Equal("张三", us.GetName("zsname", "where bianhao='" + id + "'"));
        }

        [Fact]
        public void SettingsRowIsReadAndUpdated()
        {
            BossDAL boss = new BossDAL();
            // UpdateBoss returns the affected row count. The statement has no where clause, so 1
            // shows the settings table holds exactly one row.
            Assert.Equal(1, boss.UpdateBoss("update [Boss] set [geyan]='天道酬勤'"));
            // With an empty condition, GetName reads the column from that single row.
            Assert.Equal("天道酬勤", boss.GetName("geyan", ""));
        }

        [Fact]
        public void MailAccountComesWithItsServer()
        {
            string dk = new duankouDAL().autoid();
            // The server row goes in first so the mail row can name it by its id dk.
            new duankouDAL().insertdk(dk, "smtp.example.com", "25");
            MailDAL mail = new MailDAL();
            mail.InsertMail(mail.autoid(), "0001", "a@example.com", "a", "pw", dk, "1");
            // SelectEmail joins mail to duankou. Both tables have a smtp column, so each keeps a
            // table-qualified name: duankou.smtp holds the host and mail.smtp holds the server id.
            // server appears only once and keeps its plain name.
            DataTable dt = mail.SelectEmail("where mail.bianhao='0001'");
            Assert.Equal("smtp.example.com", dt.Rows[0]["duankou.smtp"]);
            Assert.Equal(dk, dt.Rows[0]["mail.smtp"]);
            Assert.Equal("25", dt.Rows[0]["server"]);
        }

        [Fact]
        public void ServerListKeepsTheReservedRowOutOfItsNumbering()
        {
            duankouDAL dk = new duankouDAL();
            string id = dk.autoid();
            dk.insertdk(id, "smtp.a.com", "25");
            dk.updatedk(id, "smtp.b.com", "465");
            Assert.Equal("smtp.b.com", dk.SelectDuankou("smtp", "and bianhaoID='" + id + "'"));
            // autoid gives the next two-digit id after the one just used; for example "07" parses
            // to 7, and 7 + 1 formatted with "00" gives "08".
            Assert.Equal((int.Parse(id) + 1).ToString("00"), dk.autoid());
            // A lookup that matches no row returns an empty string, not null.
            Assert.Equal("", dk.SelectDuankou("smtp", "and bianhaoID='99'"));
            // deletedk takes its ids already quoted, so the caller adds the quotes.
            dk.deletedk("'" + id + "'");
            // The overload without a column name returns the matching rows as a table.
            Assert.Equal(0, dk.SelectDuankou("and bianhaoID='" + id + "'").Rows.Count);
        }

        [Fact]
        public void DictionaryListsTheSecurityQuestionsByName()
        {
            DataTable dt = new DataSJZDMX().FillZD("高级问题", "", true);
            Assert.NotEqual(0, dt.Rows.Count);
            Assert.False(string.IsNullOrEmpty(dt.Rows[0]["name"].ToString()));
        }

        [Fact]
        public void ContactNameIsJoinedWithPlus()
        {
            linkmanDAL ldal = new linkmanDAL();
            // The row is not deleted (shanchu='0') and has no lookup code, so it passes every
            // condition of the query below.
            ldal.updatesql("insert into linkman(linkmanID,linkmanName,ming,shanchu) values('0001','张','三','0')");
            // The + between the two name columns comes back as joined text, 张 and 三 giving 张三.
            DataTable dt = ldal.dtcombox("select linkmanID as id,(linkmanName+ming) as name,* from linkman where shanchu='0' and (linkmanNameZJM is null or linkmanNameZJM='') and (linkmanName+ming) is not null and (linkmanName+ming)<>''");
            Assert.Equal("张三", dt.Rows[0]["name"]);
        }

        [Fact]
        public void DeleteStarRemovesTheRow()
        {
            XMmanagementDAL xm = new XMmanagementDAL();
            xm.Insert(new XMmanagement { ID = "201701010001", xmmc = "装修" });
            Assert.Single(xm.GetDataXM());
            // The delete * from form of the statement is accepted and reports 1 affected row.
            Assert.Equal(1, xm.DeleteXM("delete * from XMmanagement where ID='201701010001'"));
            Assert.Empty(xm.GetDataXM());
        }
    
        [Fact]
        public void MonthFiguresOfTheHomePageWithAndWithoutRows()
        {
            // Limits income to the current calendar month through year() and month() of
            // incomedate.
            string month = "where year(incomedate)=" + DateTime.Now.Year + " and month(incomedate)=" + DateTime.Now.Month;
            string incomeWhere = month + " and DataZDMX_1.name='收入' and kongzhi='0' and typeID<>'205' and typeID<>'206' and typeID<>'207'";
            income inc = new income();
            // With no income rows, the sum still comes back as text that parses to 0.
            Assert.Equal(0m, decimal.Parse(inc.IncomeGetbwb("sum(SR)", incomeWhere)));
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // Only the first row counts toward the figure. The second has typeID 205, which the
            // condition excludes, and the third falls outside this month, so the sum is 1000.
            Assert.True(inc.IncomeAdd(new System.Collections.Generic.List<string> {
                "insert into income(ID,typeID,szlx,incomedate,incomemoney) values('1','201','000007','" + today + "',1000)",
                "insert into income(ID,typeID,szlx,incomedate,incomemoney) values('2','205','000007','" + today + "',50)",
                "insert into income(ID,typeID,szlx,incomedate,incomemoney) values('3','201','000007','2001-01-05',70)" }));
            decimal figure = decimal.Parse(inc.IncomeGetbwb("sum(SR)", incomeWhere));
            Console.WriteLine("income this month: " + figure.ToString("N2"));
            Assert.Equal(1000m, figure);
        }

        [Fact]
        public void UsedTasksAndTaskRowsAreFoundByTheirID()
        {
            taskDAL t = new taskDAL();
            // UpdateTask runs raw SQL. The first TaskDeal row points at the task inserted above;
            // the second points at a task id that has no task row.
            t.UpdateTask("insert into task(taskID,taskName) values('201701010001','装修')");
            t.UpdateTask("insert into TaskDeal(OrderID,TaskID) values('20170101000101','201701010001')");
            t.UpdateTask("insert into TaskDeal(OrderID,TaskID) values('20170101000201','201701010002')");
            // GetUsedtask takes a where fragment on TaskID and returns the tasks that fragment
            // finds, here one row.
            DataTable dt = t.GetUsedtask("TaskID in ('201701010001')");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("201701010001", dt.Rows[0]["taskID"]);
            Assert.Equal("装修", t.GetRow("taskID='201701010001'").taskName);
            // GetRow returns null, not an empty object, when no row matches.
            Assert.Null(t.GetRow("taskID='201701010002'"));
            Assert.Null(new TargetDAL().GetRow("TargetID='000001'"));
        }
    }
}
