/*
 * Tests of the shared norneto and dal code, run without the main window: the first login's
 * download, the upload queue, folder copy, the password round trip, mail sending and skin colour.
 * Each test starts from a rebuilt database with the current user id cleared. The account and temp
 * names come from the per-test `name`.
 */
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
    // The shared part norneto: the first login's download, the sync queue, passwords, mail and skins.
    public class NornetoTests
    {
        /// <summary>
        /// The prefix "n" keeps these names apart from those made by MainWindowTests.
        /// </summary>
        readonly string name = "n" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly jiajiemi jj = new jiajiemi();

        public NornetoTests()
        {
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
        }

        /// <summary>
        /// Unlike MainWindowTests.Setting, this takes a full XPath rather than just a key.
        /// </summary>
        static string Setting(string file, string xpath)
        {
            return XmlHelper.Read(Path.Combine(Application.StartupPath, file), xpath, "value");
        }

        [Fact]
        public void FirstLoginDownloadsTheAccount()
        {
            // The password returned by Registered is what the download checks, and what it stores
            // in Config.xml under Pass.
            string pwd = TestData.Registered(name, name + "@163.com");
            new Service().DownXinxi(name, pwd);
            User u = new User();
            Assert.Equal(name, u.GetName("YongName", " where pdadmin='1'"));
            // The download sets DebugFoldClass.Userid to the bianhao of the row holding this name
            // and password.
            Assert.Equal(DebugFoldClass.Userid, u.GetName("bianhao", " where YongName='" + name + "' and dengluPwd='" + pwd + "'"));
            Assert.Equal(name, new VIPxinxi().selectstr("vipname", ""));
            // The address is stored encrypted with jiami, marked as the first address, with smtp
            // "01".
            Assert.Equal(jj.jiami(name + "@163.com"), new MailDAL().SelectEmail("Email", "where chushiEMail='1'"));
            Assert.Equal("01", new MailDAL().SelectEmail("smtp", "where chushiEMail='1'"));
            Assert.Equal(pwd, Setting("Config.xml", "/configuration/appSettings/add[@key='Pass']"));
            Assert.Equal("张三", Setting("UserStat.xml", "/UserStat/uinfo/add[@key='uname']"));
        }

        [Fact]
        public void QueuedChangesAreSentAndTheQueueEmptied()
        {
            new Service().DownXinxi(name, TestData.Registered(name, name + "@163.com"));
            // CreatTongBu queues the SQL text in JMdatatongbu.xml until an upload succeeds.
            new xinxitongbu().CreatTongBu("update Userinfo set zsname='王五' where Username='" + name + "'");
            // An upload that fails (a proxy on a closed loopback port) keeps the queue for the next login.
            string config = Path.Combine(Application.StartupPath, "Config.xml"), net = "/configuration/appSettings/add[@key='Net";
            XmlHelper.Update(config, net + "Address']", "value", "127.0.0.1");
            XmlHelper.Update(config, net + "Port']", "value", "1");
            XmlHelper.Update(config, net + "Type']", "value", "使用代理服务器");
            // Nothing listens on loopback port 1, so the upload throws. NetType is reset in
            // finally even if the assert fails.
            try { Assert.ThrowsAny<System.Net.WebException>(() => new Service().UpUserUpdateInfo(Application.StartupPath)); }
            finally { XmlHelper.Update(config, net + "Type']", "value", "不使用代理"); }
            Assert.Contains("王五", File.ReadAllText(Path.Combine(Application.StartupPath, "JMdatatongbu.xml")));
            // The retry sends the kept change, and the service row then shows it.
            Assert.True(new Service().UpUserUpdateInfo(Application.StartupPath));
            Assert.Equal("王五", new Service().GetScalar("select zsname from Userinfo where Username='" + name + "'").ToString());
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "JMdatatongbu.xml"));
            Assert.Equal(0, doc.SelectNodes("JMdatatongbu/data").Count);
            // With no data nodes left, an upload returns false.
            Assert.False(new Service().UpUserUpdateInfo(Application.StartupPath));
        }

        [Fact]
        public void BackupCopyKeepsTheSourcesReadOnlyAndOverwritesTheCopy()
        {
            // files[0] is the source and files[1] the old copy, and both are made read-only before
            // copying.
            string from = Path.Combine(Path.GetTempPath(), "jm-copy-" + name), to = from + "-to";
            string[] files = { Path.Combine(from, "a.txt"), Path.Combine(to, "a.txt") };
            Directory.CreateDirectory(from);
            Directory.CreateDirectory(to);
            File.WriteAllText(files[0], "新");
            File.WriteAllText(files[1], "旧");
            foreach (string f in files)
                File.SetAttributes(f, FileAttributes.ReadOnly);
            try
            {
                // The read-only copy is overwritten, and the source stays read-only.
                CopyFiles.CopyFile(from, to);
                Assert.Equal("新", File.ReadAllText(files[1]));
                Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(files[0]) & FileAttributes.ReadOnly);
            }
            finally
            {
                // Attributes are cleared first because on Windows Directory.Delete fails on
                // read-only files.
                foreach (string f in files)
                    File.SetAttributes(f, FileAttributes.Normal);
                Directory.Delete(from, true);
                Directory.Delete(to, true);
            }
        }

        [Fact]
        public void PasswordRoundTrip()
        {
            string secret = jj.jiami("密码123");
            Assert.NotEqual("密码123", secret);
            Assert.Equal("密码123", jj.jiemi(secret));
            // An empty string encrypts to an empty string.
            Assert.Equal("", jj.jiami(""));
        }

        [Fact]
        public void MailArrivesAtTheMailServer()
        {
            string folder = Environment.GetEnvironmentVariable("STANDIN_MAIL") ?? "/tmp/jm-mail";
            // Arguments in order: from, to, subject, body, host, port, user, the jiami-encrypted
            // password, then attachment paths (here none).
            SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "smtp.163.com", 25, "me", jj.jiami("pw"), "");
            Assert.Contains(Directory.GetFiles(folder), f => File.ReadAllText(f).Contains(name) && File.ReadAllText(f).Contains("正文"));
            // An attachment file is let go once the mail is sent, and a mail that cannot be sent says so.
            string file = Path.Combine(Path.GetTempPath(), name + ".txt");
            File.WriteAllText(file, "附件");
            // The attachment list ends with a comma after the one path.
            SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "smtp.163.com", 25, "me", jj.jiami("pw"), file + ",");
            // Rewriting and deleting the file checks that sending did not keep it open.
            File.WriteAllText(file, "改过");
            File.Delete(file);
            // Loopback port 1 has no mail server, so sending throws.
            Assert.ThrowsAny<Exception>(() => SendEmail.SendTEmail("me@163.com", "you@163.com", name, "正文", "127.0.0.1", 1, "me", jj.jiami("pw"), ""));
        }

        [Fact]
        public void SkinColourReachesTheFormsControls()
        {
            using (FrmUpPwd form = new FrmUpPwd())
            {
                JMControls.JMButton button = form.panel1.Controls.OfType<JMControls.JMButton>().First();
                DebugFoldClass.Colorskin = Color.FromArgb(255, 10, 20, 30);
                // LoadSkin copies DebugFoldClass.Colorskin into the button's ZBaseColor.
                form.LoadSkin();
                Assert.Equal(DebugFoldClass.Colorskin, button.ZBaseColor);
            }
        }
    }
}
