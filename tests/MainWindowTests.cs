/*
 * Tests that drive the program's own windows, as the class comment lists. Before each test the
 * constructor rebuilds the database, clears the current user id and copies five settings files
 * from the startup folder into a private temp folder. Dispose copies them back after the test, so
 * settings a test writes do not reach the next one. Tests usually register and download an account
 * with LoggedIn, then call Open, which keeps the created Frm_PDA in `main` so Dispose can free it.
 * ExitAnswer counts each exit prompt it answers in `asked`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The login window's side doors (forgotten password, restore, proxy), the main window, its tray menu and exit,
    // and the pages of pdam.Main, driven as Program.Main, Frm_PDA and pdam.Main open them.
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The prefix "m" plus 10 hex digits is unique per test, and is used as the account name
        /// and the news title. Rows written to the shared service therefore never clash between
        /// tests.
        /// </summary>
        readonly string name = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Holds the saved settings files, and in some tests a backup folder and an opener script.
        /// Dispose deletes the whole folder.
        /// </summary>
        readonly string keep = Path.Combine(Path.GetTempPath(), "jm-keep-" + Guid.NewGuid().ToString("N"));
        readonly jiajiemi jj = new jiajiemi();
        /// <summary>
        /// Each file is saved in the constructor and written back in Dispose. JMlcjiangtang.xml is
        /// also deleted after it is saved, so it must stay in this list for TodaysNewsPopsUpOnce to
        /// find it in `keep`.
        /// </summary>
        static readonly string[] files = { "Config.xml", "Skin.xml", "BackUpInfo.xml", "UserStat.xml", "JMlcjiangtang.xml" };
        /// <summary>
        /// The last window Open made. Tests that close or dispose it themselves still leave it
        /// here, and Dispose disposes it again.
        /// </summary>
        Frm_PDA main;
        /// <summary>
        /// xUnit builds a new instance for each test, so the count starts at 0 in every test.
        /// </summary>
        int asked;

        public MainWindowTests()
        {
            // The database is rebuilt and the user id cleared before the files are saved, so each
            // test starts with no logged-in user.
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
            Directory.CreateDirectory(keep);
            // The files are copied before the delete below, so the news file can be brought back
            // from `keep`.
            foreach (string f in files)
                File.Copy(Program(f), Path.Combine(keep, f), true);
            // Without JMlcjiangtang.xml the main window asks for no news; the news test puts it back.
            File.Delete(Program("JMlcjiangtang.xml"));
        }

        public void Dispose()
        {
            if (main != null)
                main.Dispose();
            // Overwrites whatever the test left, including files a test deleted or rewrote.
            foreach (string f in files)
                File.Copy(Path.Combine(keep, f), Program(f), true);
            Directory.Delete(keep, true);
        }

        static string Program(string file)
        {
            // Settings files live beside the executable, not in the working directory.
            return Path.Combine(Application.StartupPath, file);
        }

        static string Setting(string file, string key)
        {
            // The `//add[@key=...]` path matches an add element anywhere in the file, so one
            // helper serves Config.xml, Skin.xml and BackUpInfo.xml.
            return XmlHelper.Read(Program(file), "//add[@key='" + key + "']", "value");
        }

        // The account registered on the service and brought down as the first login does.
        void LoggedIn(string email)
        {
            // TestData.Registered returns the password that DownXinxi needs alongside the name.
            new Service().DownXinxi(name, TestData.Registered(name, email));
        }

        // Program.Main's main window, shown; the windows it opens are given to answer.
        List<string> Open(string page, Func<Form, bool> answer = null, Func<bool> until = null)
        {
            // The filter passes Frm_PDA itself as well as any window `answer` accepts. `until` is
            // handed through unchanged.
            return UI.Windows(() => { main = new Frm_PDA(false, page); main.Show(); }, f => f is Frm_PDA || (answer != null && answer(f)), until);
        }

        internal static string MailTo(string address, string text)
        {
            // Reads the folder named by STANDIN_MAIL, or /tmp/jm-mail if the variable is unset.
            // Returns the first file that holds both the "To: address" header and `text`, or null
            // if there is none.
            string folder = Environment.GetEnvironmentVariable("STANDIN_MAIL") ?? "/tmp/jm-mail";
            return Directory.GetFiles(folder).Select(f => File.ReadAllText(f)).FirstOrDefault(m => m.Contains("To: " + address) && m.Contains(text));
        }

        static Button Button(Form f, string text)
        {
            // Single throws unless exactly one button carries the text, so a renamed or duplicated
            // button fails the test here.
            return f.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        [Fact]
        public void ForgottenPasswordIsMailedToTheTypedAddress()
        {
            LoggedIn(name + "@163.com");
            using (qd.FrmZHpwd form = new qd.FrmZHpwd())
            {
                form.Show();
                // The terms box is ticked first so that every click reaches the name and address
                // checks.
                UI.Get<CheckBox>(form, "jm_tiaokuan").Checked = true;
                UI.Get<TextBox>(form, "jm_txt_youxiang").Text = name + "@163.com";
                UI.Get<TextBox>(form, "jm_txt_dengluming").Text = name;
                UI.Get<TextBox>(form, "jm_txt_name").Text = "李四";
                Assert.Equal(new[] { "登录名或真实姓名有误！" }, UI.Windows(() => UI.Click(form, "jm_btn_ok_Click")));
                UI.Get<TextBox>(form, "jm_txt_name").Text = "张三";
                UI.Get<TextBox>(form, "jm_txt_youxiang").Text = "x" + name + "@163.com";
                Assert.Equal(new[] { "邮箱不是该账号注册的邮箱！" }, UI.Windows(() => UI.Click(form, "jm_btn_ok_Click")));
                UI.Get<TextBox>(form, "jm_txt_youxiang").Text = name + "@163.com";
                Assert.Equal(new[] { "发送成功,请注意查收！" }, UI.Windows(() => UI.Click(form, "jm_btn_ok_Click")));
            }
            // The right address receives a mail holding the password, and the wrong address
            // receives none.
            Assert.NotNull(MailTo(name + "@163.com", "登录密码：123456"));
            Assert.Null(MailTo("x" + name + "@163.com", "登录密码"));
        }

        [Fact]
        public void RestoreBringsBackTheBackupAndMarksItForTheNextStart()
        {
            // The backup goes under `keep`, so Dispose removes it.
            string folder = Path.Combine(keep, "backup");
            Directory.CreateDirectory(folder);
            // geyan is set before the backup and changed after it. Reading the earlier value back
            // at the end proves the restore replaced the data.
            new BossDAL().UpdateBoss("update Boss set geyan='备份前'");
            using (xtfw.Frm_beifen backup = new xtfw.Frm_beifen(false))
            {
                UI.Get<TextBox>(backup, "jm_txt_path").Text = folder;
                Assert.Equal(new[] { "备份成功！" }, UI.Windows(() => UI.Click(backup, "ok_Click")));
            }
            // The backup records today's date in Boss.beifenriqi as yyyy-MM-dd.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), new BossDAL().GetName("beifenriqi", ""));
            new BossDAL().UpdateBoss("update Boss set geyan='备份后'");
            using (xtfw.Frm_huifu restore = new xtfw.Frm_huifu())
            {
                // `keep` holds no JMDATA folder, so the first restore is refused. The backup made
                // one under `folder`, which is used next.
                UI.Get<TextBox>(restore, "jm_txt_path").Text = keep;
                Assert.Equal(new[] { "请选择备份的 JMDATA 文件夹！" }, UI.Windows(() => UI.Click(restore, "ok_Click")));
                UI.Get<TextBox>(restore, "jm_txt_path").Text = Path.Combine(folder, "JMDATA");
                // Only the confirm box with that exact text is answered, with Yes. Every other
                // window is left for the returned list.
                List<string> seen = UI.Windows(() => UI.Click(restore, "ok_Click"), f =>
                {
                    if (UI.Get<string>(f, "msgbox_text") != "恢复将覆盖现有数据，是否继续？") return false;
                    f.DialogResult = DialogResult.Yes;
                    return true;
                });
                Assert.Equal(new[] { "恢复成功，程序将重新启动！" }, seen);
                // The restore form itself closes with Yes after the success message.
                Assert.Equal(DialogResult.Yes, restore.DialogResult);
            }
            Assert.Equal("备份前", new BossDAL().GetName("geyan", ""));
            // BiaoJi "2" and today's BackDate are what the restore writes into BackUpInfo.xml for
            // the next start.
            Assert.Equal("2", Setting("BackUpInfo.xml", "BiaoJi"));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Setting("BackUpInfo.xml", "BackDate"));
        }

        [Fact]
        public void ProxySettingsAreWrittenAsTheServiceClientReadsThem()
        {
            using (Frm_DaiLiSheZhi form = new Frm_DaiLiSheZhi())
            {
                // Index 2 is the entry that makes the form write NetType as 使用代理服务器, as checked
                // below.
                UI.Get<ComboBox>(form, "jm_cb_type").SelectedIndex = 2;
                // The boxes are, in order: address, port, user, password and domain, matching the
                // checks at the end.
                TextBox[] t = UI.Get<TextBox[]>(form, "jm_txt");
                t[0].Text = "proxy.example";
                // "80a" is not a port number, so the form rejects it with the 1~65535 message and
                // does not close.
                t[1].Text = "80a";
                Assert.Equal(new[] { "请输入代理地址和端口（1~65535）！" }, UI.Windows(() => UI.Click(form, "ok_Click")));
                t[1].Text = "8080";
                t[2].Text = "pu";
                t[3].Text = "pp";
                t[4].Text = "pd";
                // A valid port closes the form with OK and raises no message.
                UI.Click(form, "ok_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("使用代理服务器", Setting("Config.xml", "NetType"));
            WebProxy proxy = (WebProxy)UI.Get<Client.localhost.JMPimService>(new Client.UserInfo("", ""), "ser").Proxy;
            Assert.Equal(new Uri("http://proxy.example:8080/"), proxy.Address);
            NetworkCredential c = (NetworkCredential)proxy.Credentials;
            Assert.Equal("pu|pp|pd", c.UserName + "|" + c.Password + "|" + c.Domain);
        }

        [Fact]
        public void MainWindowShowsTheAccountTheHomePageAndTheTipsUntilToldNotTo()
        {
            LoggedIn(name + "@163.com");
            // One income row of 1000 dated today gives 1,000.00 in both labels on the home page
            // checked below.
            Assert.True(new income().IncomeAdd(new List<string> {
                "insert into income(ID,typeID,szlx,incomedate,incomemoney) values('1','201','000007','" + DateTime.Now.ToString("yyyy-MM-dd") + "',1000)" }));
            // The tips window is answered by ticking its only check box and closing it. That
            // writes youqingtip as "1", so the second Open below lists nothing.
            Assert.Empty(Open("", f =>
            {
                if (!(f is FrmYouQingTips)) return false;
                f.Controls.OfType<CheckBox>().Single().Checked = true;
                f.Close();
                return true;
            }));
            Assert.Equal("1", Setting("Config.xml", "youqingtip"));
            pdam.Main m = UI.Get<pdam.Main>(main, "main1");
            PanelTopLeft account = UI.Get<PanelTopLeft>(m, "zhanghao");
            Assert.Equal(name + " 普通用户", account.Text + " " + account.ZDaytxt);
            string shown = null;
            // The account item click opens a window showing the member level, an empty second
            // label, and a pay button inside panel1's client area.
            UI.Windows(() => UI.Call(m, "zhanghao_ItemClick", CType.XF), f =>
            {
                shown = UI.Get<Label>(f, "label1").Text + "|" + UI.Get<Label>(f, "label2").Text + "|" + ((FormFather)f).panel1.ClientRectangle.Contains(UI.Get<Control>(f, "jm_btn_zf").Bounds);
                f.Close();
                return true;
            });
            Assert.Equal("会员级别：普通用户||True", shown);
            // An empty page name puts the home page first in panel1.
            pdam.UC_Assets home = (pdam.UC_Assets)m.panel1.Controls[0];
            Assert.Equal("1,000.00", UI.Get<Label>(home, "jm_lb_sr").Text);
            Assert.Equal("1,000.00", UI.Get<Label>(home, "jm_lb_yy").Text);
            // After disposing, a fresh window with no answer must open nothing extra, because the
            // tips were turned off.
            main.Dispose();
            Assert.Empty(Open(""));
        }

        [Fact]
        public void SkinMenuOffersEachSkinFolderAndRecoloursTheWindow()
        {
            LoggedIn(name + "@163.com");
            // youqingtip "1" keeps the tips window from opening during this test.
            XmlHelper.Update(Program("Config.xml"), "//add[@key='youqingtip']", "value", "1");
            Open("");
            ContextMenuStrip menu = UI.Get<ContextMenuStrip>(main, "contextMenuStrip2");
            string[] folders = Directory.GetDirectories(Program("JMSkins")).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            // Items are compared with the skin folder names after sorting both, so order does not
            // matter but each folder needs exactly one item.
            Assert.Equal(folders, menu.Items.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(s => s).ToArray());
            foreach (var skin in new[] { Tuple.Create("女性", Color.FromArgb(255, 134, 192)), Tuple.Create("个性", Color.FromArgb(147, 209, 66)), Tuple.Create("默认", Color.FromArgb(51, 161, 224)) })
            {
                ToolStripMenuItem item = menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == skin.Item1);
                item.PerformClick();
                // Only the clicked item stays checked after each switch.
                Assert.Equal(new[] { item }, menu.Items.Cast<ToolStripMenuItem>().Where(i => i.Checked));
                Assert.Equal(skin.Item1, Setting("Skin.xml", "MainSkin"));
                Color c = skin.Item2;
                // Skin.xml keeps the colour as four keys, FormColorA to FormColorB. Alpha is
                // always expected to be 255. For 女性 the keys read 255 255 134 192.
                Assert.Equal("255 " + c.R + " " + c.G + " " + c.B, string.Join(" ", new[] { "A", "R", "G", "B" }.Select(k => Setting("Skin.xml", "FormColor" + k))));
                Assert.Equal(c, main.ZBaseColor);
                // The colour reaches both the main window and the menu panel of pdam.Main without
                // reopening either.
                Assert.Equal(c, UI.Get<FlowLayoutPanel>(UI.Get<pdam.Main>(main, "main1"), "caidan").BackColor);
                // The next login window, in the chosen skin, holds its controls.
                using (qd.FrmLogin login = new qd.FrmLogin(false))
                    Assert.True(new Rectangle(Point.Empty, login.ClientSize).Contains(UI.Get<Panel>(login, "panel1").Bounds), skin.Item1);
            }
        }

        [Fact]
        public void TodaysNewsPopsUpOnce()
        {
            LoggedIn(name + "@163.com");
            // Bringing JMlcjiangtang.xml back lets the main window ask for news.
            File.Copy(Path.Combine(keep, "JMlcjiangtang.xml"), Program("JMlcjiangtang.xml"), true);
            // The row is titled with `name` so it can be found and deleted. Its nID is read back
            // to check the URL saved locally.
            new Service().UpdateUserInfo("insert into News(nTitle,nDate,nJJ,bs) values('" + name + "',getdate(),'今日要闻',3)");
            string id = new Service().GetScalar("select nID from News where nTitle='" + name + "'").ToString();
            try
            {
                string[] news = null;
                // The answer records the texts of Frm_MsgWeb's controls but returns false, so the
                // window is not taken. `until` stops as soon as the texts have been seen.
                Open("", f =>
                {
                    if (f is Frm_MsgWeb) news = f.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    return false;
                }, () => news != null);
                Assert.Equal(new[] { name, "今日要闻", "查看详细" }, news);
                // The news item is saved under its title, with a Url ending in news/<nID>.html.
                Assert.EndsWith("news/" + id + ".html", XmlHelper.Read(Program("JMlcjiangtang.xml"), "/JMlcjiangtang/jiangtang[@title='" + name + "']", "Url"));
                main.Dispose();
                DateTime end = DateTime.Now.AddSeconds(2);
                // A second window watched for 2 seconds must not list Frm_MsgWeb, so the same news
                // shows only once.
                Assert.DoesNotContain("Frm_MsgWeb", Open("", null, () => DateTime.Now > end));
            }
            finally
            {
                // The news row lives on the shared service, so it is removed even when an assert
                // fails.
                new Service().UpdateUserInfo("delete from News where nTitle='" + name + "'");
            }
        }

        [Fact]
        public void SharedMailAddressIsVerifiedByTheMailedCode()
        {
            string email = name + "@163.com";
            // Registering a second account with the same address first makes the address shared.
            TestData.Registered("o" + name, email);
            LoggedIn(email);
            // EmailYZ '0' marks the address unverified. It is set before each Open.
            string unverified = "update Userinfo set EmailYZ='0' where Username='" + name + "'";
            new Service().UpdateUserInfo(unverified);
            Open("", f =>
            {
                if (!(f is FrmVerifyEMail)) return false;
                // The code is taken from the mail, as the digits after 验证码：, and typed into the
                // form.
                UI.Get<TextBox>(f, "jm_txt_ma").Text = Regex.Match(MailTo(email, "验证码"), @"验证码：(\d+)").Groups[1].Value;
                UI.Click(f, "ok_Click");
                return true;
            });
            // A correct code sets EmailYZ to 1 and the main window stays shown.
            Assert.Equal("1", new Service().GetScalar("select EmailYZ from Userinfo where Username='" + name + "'").ToString());
            Assert.True(main.Visible);
            main.Dispose();
            new Service().UpdateUserInfo(unverified);
            // When the verification window is left unanswered, the main window ends disposed.
            Assert.Contains("FrmVerifyEMail", Open(""));
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void TrayShowsAboutOpensTheLogAndChangesThePassword()
        {
            LoggedIn(name + "@163.com");
            Open("");
            string about = null;
            // Returning false leaves the about box in the list. Only its single label's text is
            // kept.
            UI.Windows(() => UI.Click(main, "关于ToolStripMenuItem_Click"), f =>
            {
                about = f.Controls.OfType<Label>().Single().Text;
                return false;
            });
            // Expected text: the window title, then the version after 版本：, then the main window's
            // label2 text, each part separated by blank lines.
            Assert.Equal(main.Text + "\n\n版本：" + typeof(Frm_PDA).Assembly.GetName().Version + "\n\n" + UI.Get<Label>(main, "label2").Text, about);
            // 日志管理 opens the log with the desktop's opener (here one that writes down what it was given).
            string opened = Path.Combine(keep, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            // The script writes its first argument to `opened`. chmod makes it runnable, and
            // prepending `keep` to PATH makes it the xdg-open that is found first. PATH is
            // restored in finally.
            File.WriteAllText(Path.Combine(keep, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(keep, "xdg-open")).WaitForExit();
            RiZhiGuanLi.RiZhi("登录");
            Environment.SetEnvironmentVariable("PATH", keep + ":" + path);
            // `until` waits for the script's output file to appear.
            try { UI.Windows(() => UI.Click(main, "日志管理ToolStripMenuItem_Click"), null, () => File.Exists(opened)); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            // The opener must be given the full path of 日志管理.txt in the startup folder.
            Assert.Equal(Program("日志管理.txt"), File.ReadAllText(opened).Trim());
            List<string> seen = UI.Windows(() => UI.Click(main, "密码设置ToolStripMenuItem_Click"), f =>
            {
                if (!(f is FrmUpPwd)) return false;
                // The entries are queued with BeginInvoke so they run from the form's own message
                // loop after the answer has returned.
                f.BeginInvoke((Action)delegate
                {
                    // Two tries of old, new and confirm: first a wrong old password, then the
                    // right one (123456).
                    string[] entries = { "654321", "abcdef", "abcdef", "123456", "abcdef", "abcdef" };
                    // i takes the values 0 and 3. Each pass fills the three boxes from
                    // entries[i..i+2] and then clicks once.
                    for (int i = 0; i < entries.Length; i += 3)
                    {
                        for (int k = 0; k < 3; k++)
                            UI.Get<TextBox>(f, "jmTextBox" + (k + 1)).Text = entries[i + k];
                        UI.Click(f, "jmButton1_Click");
                    }
                    f.Close();
                });
                return true;
            });
            // The wrong old password gives the first message, and the second try gives success.
            Assert.Equal(new[] { "旧密码输入错误，请重新输入!", "修改密码成功!" }, seen);
            // The stored password equals jiami of the new one, for the user id set by the
            // download.
            Assert.Equal(jj.jiami("abcdef"), new User().GetName("dengluPwd", "where bianhao='" + DebugFoldClass.Userid + "'"));
        }

        // FrmExit's buttons by text, with "remember" ticked.
        Func<Form, bool> ExitAnswer(string choice)
        {
            // Each exit prompt handled adds one to `asked`, ticks the remember box, then clicks
            // the button with the given text.
            return f =>
            {
                if (!(f is qd.FrmExit)) return false;
                asked++;
                f.Controls.OfType<CheckBox>().Single().Checked = true;
                Button(f, choice).PerformClick();
                return true;
            };
        }

        [Fact]
        public void ExitAskedAndRememberedClosesWithAGoodbye()
        {
            LoggedIn(name + "@163.com");
            Open("");
            // Choosing 退出程序 shows FrmExitTips and disposes the window. caozuo is stored as "2"
            // because the choice was remembered.
            List<string> seen = UI.Windows(() => main.Close(), ExitAnswer("退出程序"));
            Assert.Equal(new[] { "FrmExitTips" }, seen);
            Assert.Equal(1, asked);
            Assert.True(main.IsDisposed);
            Assert.Equal("2", new BossDAL().GetName("caozuo", ""));
        }

        [Fact]
        public void RememberedExitChoiceIsFollowedWithoutAsking()
        {
            LoggedIn(name + "@163.com");
            Open("");
            // Cancel with remember ticked stores caozuo "0" and keeps the window visible.
            Assert.Empty(UI.Windows(() => main.Close(), ExitAnswer("取消")));
            Assert.Equal("1 0", asked + " " + new BossDAL().GetName("caozuo", ""));
            Assert.True(main.Visible);
            // caozuo '1' closes without asking and only hides the window.
            new BossDAL().UpdateBoss("update Boss set caozuo='1'");
            Assert.Empty(UI.Windows(() => main.Close()));
            Assert.False(main.IsDisposed || main.Visible);
            // caozuo '3' opens Frm_beifen and disposes the window, again without asking.
            new BossDAL().UpdateBoss("update Boss set caozuo='3'");
            Assert.Equal(new[] { "Frm_beifen" }, UI.Windows(() => main.Close()));
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void WelcomeChoiceOpensItsPageAndTheMicroNoteIsSavedOnExit()
        {
            LoggedIn(name + "@163.com");
            string jump = null;
            using (qd.FrmWelcome welcome = new qd.FrmWelcome())
            {
                // The handler keeps the text of the chosen item. Open then uses it as the page
                // name.
                welcome.WelcomeJump += t => jump = t;
                UI.Windows(() => welcome.ShowDialog(), f =>
                {
                    Button(f, "微记").PerformClick();
                    return true;
                });
            }
            Open(jump);
            // The first control in panel1 is the page opened by the welcome choice.
            wj.UCWJ page = (wj.UCWJ)UI.Get<pdam.Main>(main, "main1").panel1.Controls[0];
            UI.Get<TextBox>(page, "jm_txt_neirong").Text = "今天学会了写测试";
            // 退出 in the tray menu shows FrmExitTips, and the typed note is written to the WeiJi
            // table.
            Assert.Equal(new[] { "FrmExitTips" }, UI.Windows(() => UI.Click(main, "退出ToolStripMenuItem_Click")));
            Assert.True(main.IsDisposed);
            Assert.Equal("今天学会了写测试", DbHeapPer.DbHelPerFactory.GetSqlControl().GetScalar("select neirong from WeiJi"));
        }

        [Fact]
        public void DiaryPageKeepsTodaysEntryWhenLeft()
        {
            // Today's diary file, Diary/yyyyMMdd.txt, is deleted so that the page starts empty.
            File.Delete(Path.Combine(Application.StartupPath, "Diary", DateTime.Today.ToString("yyyyMMdd") + ".txt"));
            // pdam.Main is built on its own, without a main window. Welcomeuse swaps the page
            // shown in panel1.
            pdam.Main m = new pdam.Main();
            m.Welcomeuse("日记");
            rj.DiaryLV diary = (rj.DiaryLV)m.panel1.Controls[0];
            UI.Get<TextBox>(diary, "jm_txt_zhuti").Text = "春游";
            UI.Get<TextBox>(diary, "jm_txt_neirong").Text = "去了南湖公园";
            UI.Get<ComboBox>(diary, "jm_cb_xinqing").SelectedIndex = 1;
            UI.Get<ComboBox>(diary, "jm_cb_tianqi").SelectedIndex = 2;
            m.Welcomeuse("首页");
            Assert.IsType<pdam.UC_Assets>(m.panel1.Controls[0]);
            // Coming back gives a new DiaryLV, which must show the text and choices typed before
            // leaving.
            m.Welcomeuse("日记");
            diary = (rj.DiaryLV)m.panel1.Controls[0];
            // Mood index 1 reads 平静 and weather index 2 reads 阴.
            Assert.Equal("春游|去了南湖公园|平静|阴", string.Join("|", UI.Get<TextBox>(diary, "jm_txt_zhuti").Text, UI.Get<TextBox>(diary, "jm_txt_neirong").Text,
                UI.Get<ComboBox>(diary, "jm_cb_xinqing").Text, UI.Get<ComboBox>(diary, "jm_cb_tianqi").Text));
            // The stored XinQing for mood index 1 is "0002".
            Assert.Equal("0002", new Diary().DiaryFill("XinQing", "").Rows[0][0]);
        }
    }
}
