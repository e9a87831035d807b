using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The shared part 004_norneto: the first login's download, the sync queue, passwords, mail and skins.
    public class NornetoTests
    {
        readonly string name = "n" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly jiajiemi jj = new jiajiemi();

        public NornetoTests()
        {
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
        }

        static string Setting(string file, string xpath)
        {
            return XmlHelper.Read(Path.Combine(Application.StartupPath, file), xpath, "value");
        }

        [Fact]
        public void FirstLoginDownloadsTheAccount()
        {
            string pwd = TestData.Registered(name, name + "@163.com");
            new Service().DownXinxi(name, pwd);
            User u = new User();
            Assert.Equal(name, u.GetName("YongName", " where pdadmin='1'"));
            Assert.Equal(DebugFoldClass.Userid, u.GetName("bianhao", " where YongName='" + name + "' and dengluPwd='" + pwd + "'"));
            Assert.Equal(name, new VIPxinxi().selectstr("vipname", ""));
            Assert.Equal(jj.jiami(name + "@163.com"), new MailDAL().SelectEmail("Email", "where chushiEMail='1'"));
            Assert.Equal("01", new MailDAL().SelectEmail("smtp", "where chushiEMail='1'"));
            Assert.Equal(pwd, Setting("Config.xml", "/configuration/appSettings/add[@key='Pass']"));
            Assert.Equal("张三", Setting("UserStat.xml", "/UserStat/uinfo/add[@key='uname']"));
        }

        [Fact]
        public void QueuedChangesAreSentAndTheQueueEmptied()
        {
            new Service().DownXinxi(name, TestData.Registered(name, name + "@163.com"));
            new xinxitongbu().CreatTongBu("update Userinfo set zsname='王五' where Username='" + name + "'");
            Assert.True(new Service().UpUserUpateInfo(Application.StartupPath));
            Assert.Equal("王五", new Service().GetScalar("select zsname from Userinfo where Username='" + name + "'").ToString());
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "JMdatatongbu.xml"));
            Assert.Equal(0, doc.SelectNodes("JMdatatongbu/data").Count);
            Assert.False(new Service().UpUserUpateInfo(Application.StartupPath));
        }

        [Fact]
        public void PasswordRoundTrip()
        {
            string secret = jj.jiami("密码123");
            Assert.NotEqual("密码123", secret);
            Assert.Equal("密码123", jj.jiemi(secret));
            Assert.Equal("", jj.jiami(""));
        }

        [Fact]
        public void MailArrivesAtTheMailServer()
        {
            string folder = Environment.GetEnvironmentVariable("STANDIN_MAIL") ?? "/tmp/jm-mail";
            SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "smtp.163.com", 25, "me", jj.jiami("pw"), "");
            Assert.Contains(Directory.GetFiles(folder), f => File.ReadAllText(f).Contains(name) && File.ReadAllText(f).Contains("正文"));
            // An attachment file is let go once the mail is sent, and a mail that cannot be sent says so.
            string file = Path.Combine(Path.GetTempPath(), name + ".txt");
            File.WriteAllText(file, "附件");
            SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "smtp.163.com", 25, "me", jj.jiami("pw"), file + ",");
            File.WriteAllText(file, "改过");
            File.Delete(file);
            Assert.ThrowsAny<Exception>(() => SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "127.0.0.1", 1, "me", jj.jiami("pw"), ""));
        }

        [Fact]
        public void SkinColourReachesTheFormsControls()
        {
            using (FrmUpPwd form = new FrmUpPwd())
            {
                JMControls.JMButton button = form.panel1.Controls.OfType<JMControls.JMButton>().First();
                DebugFoldClass.Colorskin = Color.FromArgb(255, 10, 20, 30);
                form.LoadSkin();
                Assert.Equal(DebugFoldClass.Colorskin, button.ZBaseColor);
            }
        }
    }
}
