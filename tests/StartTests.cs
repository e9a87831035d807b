/*
 * End-to-end tests of the program's start: the certificate import, the login window's field
 * checks, downloading an account from the service on first login, a saved account, registration,
 * third-party login, the version check and automatic login. The constructor gives each test a
 * fresh copy of the local database and an empty Userid, and each test has its own random account
 * name. Forms are driven through UI: private handlers are invoked by name and every message box
 * that opens is recorded. Assertions compare the joined message texts, so an empty string means no
 * message appeared.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The start of the program: the certificate, the login window, registering and the third-party login.
    public class StartTests
    {
        /// <summary>
        /// "s" plus 10 GUID hex characters. The value is new for each test, because xUnit creates a
        /// new instance every time.
        /// </summary>
        readonly string name = "s" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly jiajiemi jj = new jiajiemi();

        public StartTests()
        {
            // Replaces the local database with the fresh copy and clears the logged-in user id, so
            // one test's login cannot leak into the next.
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
        }

        void RegisterOnService()
        {
            TestData.Registered(name, name + "@163.com");
        }

        // Types the entry and presses 登录; returns the messages shown.
        static string Login(qd.FrmLogin login, string user, string pwd)
        {
            UI.Get<TextBox>(login, "txtName").Text = user;
            UI.Get<TextBox>(login, "txtPwd").Text = pwd;
            BackgroundWorker worker = UI.Get<BackgroundWorker>(login, "backgroundWorker2");
            // Waits until backgroundWorker2 is no longer busy, so the asynchronous login check has
            // finished before the messages are read. The answer is null, so every window that
            // opens is closed and its text recorded.
            return string.Join("|", UI.Windows(() => UI.Click(login, "btnOK_Click"), null, () => !worker.IsBusy));
        }

        [Fact]
        public void CertificateIsImportedFromTheProgramsFolderOnly()
        {
            Assert.True(PDA.CertHelper.ImportCert(Application.StartupPath));
            // Any folder other than the program's own makes the import return false.
            Assert.False(PDA.CertHelper.ImportCert(Path.GetTempPath()));
        }

        [Fact]
        public void FirstLoginOnThisMachineDownloadsTheAccount()
        {
            RegisterOnService();
            using (qd.FrmLogin login = new qd.FrmLogin(false))
            {
                login.Show();
                Assert.Equal("账号或密码错误", Login(login, name, "1234567"));
                // A wrong password gets the service's short message; the right one logs in with no
                // message and sets DialogResult to OK.
                Assert.Equal("", Login(login, name, "123456"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                // After the first login the account exists in the local User table as the current
                // user, with pdadmin='1'.
                Assert.Equal(name, new User().GetName("YongName", " where bianhao='" + DebugFoldClass.Userid + "' and pdadmin='1'"));
            }
        }

        [Fact]
        public void EmptyShortAndWrongEntriesAreRefused()
        {
            RegisterOnService();
            // The account is copied into the local database first. With it already local, a wrong
            // password gets the longer message asserted below.
            new Service().DownXinxi(name, jj.jiami("123456"));
            using (qd.FrmLogin login = new qd.FrmLogin(false))
            {
                login.Show();
                Assert.Equal("账号不能为空", Login(login, "", "123456"));
                Assert.Equal("密码不能为空", Login(login, name, ""));
                Assert.Equal("账号长度必须在4~20个字符范围中!", Login(login, "张", "123456"));
                // Twelve Chinese characters are refused even though 12 lies inside 4~20. The
                // length check therefore counts more than one unit for each such character.
                Assert.Equal("账号长度必须在4~20个字符范围中!", Login(login, "张三李四王五赵六钱七孙八", "123456"));
                Assert.Equal("密码长度必须在6~20个字符范围中!", Login(login, name, "12345"));
                Assert.Equal("账号或密码错误，请重新输入！", Login(login, name, "1234567"));
                // Refused attempts leave DialogResult other than OK, so the same window takes the
                // next attempt.
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Equal("", Login(login, name, "123456"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
        }

        [Fact]
        public void SavedAccountIsFilledIn()
        {
            string config = Path.Combine(Application.StartupPath, "Config.xml");
            XmlHelper.Update(config, "/configuration/appSettings/add[@key='Save']", "value", "TRUE");
            // Save=TRUE and the encrypted name are written into Config.xml in the program folder.
            // The finally block sets Save back to False, so later login windows do not start with
            // a name filled in.
            XmlHelper.Update(config, "/configuration/appSettings/add[@key='User']", "value", jj.jiami(name));
            try
            {
                using (qd.FrmLogin login = new qd.FrmLogin(false))
                {
                    login.Show();
                    Assert.Equal(name, UI.Get<TextBox>(login, "txtName").Text);
                }
            }
            finally { XmlHelper.Update(config, "/configuration/appSettings/add[@key='Save']", "value", "False"); }
        }

        [Fact]
        public void RegisteringCreatesTheAccountAndLogsIn()
        {
            using (qd.FrmLogin login = new qd.FrmLogin(false))
            {
                login.Show();
                string shown = "";
                // label4_Click opens the registration form. The callback returns true, so
                // UI.Windows leaves that form open for the callback to drive.
                UI.Windows(() => UI.Click(login, "label4_Click"), f =>
                {
                    Control[] jm = UI.Get<Control[]>(f, "jm");
                    // jm[1] and jm[2] differ on purpose, so the first ok_Click is refused with the
                    // mismatch message. Setting jm[2] to 123456 afterwards lets the second click
                    // succeed.
                    jm[0].Text = name; jm[1].Text = "123456"; jm[2].Text = "1234567"; jm[3].Text = "654321"; jm[5].Text = "答案"; jm[11].Text = name + "@163.com";
                    // A nested Windows call records the message box raised by this click,
                    // separately from the outer call.
                    shown = string.Join("|", UI.Windows(() => UI.Click(f, "ok_Click")));
                    jm[2].Text = "123456";
                    UI.Click(f, "ok_Click");
                    return true;
                });
                Assert.Equal("两次输入的密码不一致", shown);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.True(new Service().Exists(name));
                Assert.Equal(name, new User().GetName("YongName", " where bianhao='" + DebugFoldClass.Userid + "'"));
            }
        }

        [Fact]
        public void ThirdPartyLoginChecksTheAccountWithTheService()
        {
            RegisterOnService();
            using (qd.FrmLogin login = new qd.FrmLogin(false))
            {
                login.Show();
                string shown = "";
                // jm_pb_QQ_Click opens the third-party login form. It is driven the same way:
                // first a wrong password, then the right one.
                UI.Windows(() => UI.Click(login, "jm_pb_QQ_Click"), f =>
                {
                    UI.Get<TextBox>(f, "jm_txt_name").Text = name;
                    UI.Get<TextBox>(f, "jm_txt_pwd").Text = "wrong1";
                    shown = string.Join("|", UI.Windows(() => UI.Click(f, "ok_Click")));
                    UI.Get<TextBox>(f, "jm_txt_pwd").Text = "123456";
                    UI.Click(f, "ok_Click");
                    return true;
                });
                Assert.Equal("账号或密码错误，请重新输入！", shown);
                // After success, DebugFoldClass.userpwd holds the password in the same encrypted
                // form that jiami produces.
                Assert.Equal(jj.jiami("123456"), DebugFoldClass.userpwd);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(name, new User().GetName("YongName", " where bianhao='" + DebugFoldClass.Userid + "'"));
            }
        }
    
        // The login window as Program.Main opens it: its start-up worker runs first.
        static qd.FrmLogin Started(out string shown)
        {
            qd.FrmLogin login = new qd.FrmLogin();
            BackgroundWorker worker = UI.Get<BackgroundWorker>(login, "backgroundWorker1");
            // The callback keeps only the login window itself open. Any other window raised during
            // start-up is closed and its text recorded, and the wait ends when backgroundWorker1
            // finishes.
            shown = string.Join("|", UI.Windows(() => login.Show(), f => f == login, () => !worker.IsBusy));
            return login;
        }

        [Fact]
        public void NewerVersionOnTheServiceEndsTheStart()
        {
            ServiceTests.ServiceSql("insert into SoftVersion(pID,Version,svDate) values('0004','99.0.0.0','2026-01-01')");
            try
            {
                string shown;
                using (qd.FrmLogin login = Started(out shown))
                {
                    Assert.Equal("发现新版本 99.0.0.0，请安装新版本后再使用！", shown);
                    Assert.Equal(DialogResult.Retry, login.DialogResult);
                }
            }
            finally { ServiceTests.ServiceSql("delete from SoftVersion where Version='99.0.0.0'"); }
        }

        [Fact]
        public void SavedAccountLogsInByItselfAndTheMembershipDaysAreRecounted()
        {
            RegisterOnService();
            string pwd = jj.jiami("123456"), config = Path.Combine(Application.StartupPath, "Config.xml");
            new Service().DownXinxi(name, pwd);
            // denglu='0' and an expiry date nine days after today prepare the automatic login. The
            // encrypted vipjishi value is expected to be recounted to "10".
            new BossDAL().UpdateBoss("update [Boss] set [denglu]='0'");
            new VIPxinxi().update("update VIPxinxi set daoqidate='" + DateTime.Today.AddDays(9).ToString("yyyy-MM-dd") + "'");
            // Only the encrypted user name is saved. The started window uses it to log in without
            // any typing.
            XmlHelper.Update(config, "/configuration/appSettings/add[@key='User']", "value", jj.jiami(name));
            string shown;
            using (qd.FrmLogin login = Started(out shown))
            {
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(name, new User().GetName("YongName", " where bianhao='" + DebugFoldClass.Userid + "'"));
                Assert.Equal("10", jj.jiemi(new VIPxinxi().selectstr("vipjishi", "")));
            }
        }
    }
}
