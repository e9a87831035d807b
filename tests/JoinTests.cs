using System;
using System.Linq;
using System.Windows.Forms;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The screens joined to the running program, and the membership reminder.
    public class JoinTests
    {
        readonly string name = "j" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly jiajiemi jj = new jiajiemi();

        public JoinTests()
        {
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
        }

        [Fact]
        public void PayingMemberNearTheEndIsRemindedWithTheDaysLeft()
        {
            string pwd = jj.jiami("123456"), date = "";
            new Service().Register(name, pwd, jj.jiami("654321"), "000001", jj.jiami("答案"), "", "男", "", "", "", jj.jiami(name + "@163.com"), "", "", ref date, DebugFoldClass.PID);
            string id = new Client.UserInfo("", "").GetScalarNO("select Userid from Userinfo where Username='" + name + "'").ToString();
            ServiceTests.ServiceSql("insert into Orderlist(oldate,olprice,oljhm,olxlh,oldOver,vipid,pID,olday) values(date('now','localtime','-30 days'),30,'j','x','1'," + id + ",'0004',40)");
            ServiceTests.ServiceSql("insert into S_UserLog(Username,pID,shiyongdate,Vipjibie) values('" + name + "','0004',date('now','localtime','-60 days'),'1')");
            new Service().DownXinxi(name, pwd);
            Frm_VIPdaoqitishi shown = null;
            UI.Windows(() => new VIPgongneng().vipdqtishi(), f => { shown = shown ?? f as Frm_VIPdaoqitishi; return f == shown; });
            Assert.NotNull(shown);
            string days = jj.jiemi(new VIPxinxi().selectstr("vipjishi", ""));
            Assert.InRange(int.Parse(days), 9, 11);
            Assert.Contains("(" + days + "日)", UI.Get<Label>(shown, "label2").Text);
            shown.Close();
        }
    }
}
