/*
 * Drives the program's WinForms screens in-process. Opened registers an account, downloads it and
 * shows Frm_PDA. Strip and Press click a button on a strip, and Run watches each window that click
 * opens. Run answers 是否 questions with Yes and records them in asked, and hands windows whose type
 * name is a key of drive to the test body registered for them. Other windows go back to
 * UI.Windows, so each test asserts on the sequence of messages, on grid contents and on SQL
 * results read back through One. The example tests use examples.FrmExample instead of the main
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The screens joined to the running program, and the membership reminder.
    public class JoinTests : IDisposable
    {
        /// <summary>
        /// A user name distinct for each test instance: "j" followed by ten hex digits.
        /// </summary>
        readonly string name = "j" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Per-instance scratch folder for the icon and export files; Dispose deletes it with
        /// everything in it.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "jm-join-" + Guid.NewGuid().ToString("N"));
        readonly string news = Path.Combine(Application.StartupPath, "JMlcjiangtang.xml");
        readonly jiajiemi jj = new jiajiemi();
        /// <summary>
        /// Questions answered Yes, in the order they were shown.
        /// </summary>
        readonly List<string> asked = new List<string>();
        /// <summary>
        /// Keyed by the window's type name. A test can replace an entry between two strip clicks,
        /// so the same window type can be driven differently the second time.
        /// </summary>
        readonly Dictionary<string, Action<Form>> drive = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Only the first exception thrown by a drive body is kept; later ones are dropped.
        /// </summary>
        Exception failed;
        /// <summary>
        /// Set only by Opened; Dispose writes these bytes back to the news file.
        /// </summary>
        byte[] newsKept;
        Frm_PDA pda;
        pdam.Main main;
        examples.FrmExample example;

        public JoinTests()
        {
            TestData.FreshDatabase();
            // Userid is assigned through the class name, so it is shared across tests. Clearing it
            // keeps one test's signed-in user out of the next.
            DebugFoldClass.Userid = "";
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            // Both windows are disposed before the news file is restored and the scratch folder is
            // removed.
            if (pda != null)
                pda.Dispose();
            if (example != null)
                example.Dispose();
            if (newsKept != null)
                File.WriteAllBytes(news, newsKept);
            Directory.Delete(temp, true);
        }

        static void Sql(string sql)
        {
            // Insert on the program's own data layer runs any statement, so updates and deletes
            // also go through here.
            DbHeapPer.DbHelPerFactory.GetSqlControl().Insert(sql);
        }

        static string One(string sql)
        {
            // Convert.ToString turns a null or DBNull result into "", so an empty result reads as
            // "".
            return Convert.ToString(DbHeapPer.DbHelPerFactory.GetSqlControl().GetScalar(sql));
        }

        // A registered user's main window, shown as Program.Main shows it after the first login (without
        // JMlcjiangtang.xml it asks for no news, which another run may be adding).
        void Opened()
        {
            newsKept = File.ReadAllBytes(news);
            File.Delete(news);
            // DownXinxi loads the account into the local database, using the password that
            // Registered returns.
            new Service().DownXinxi(name, TestData.Registered(name, name + "@163.com"));
            // The predicate returns true only for Frm_PDA, so that window is kept open while any
            // other window shown at start-up is treated as unhandled.
            UI.Windows(() => { pda = new Frm_PDA(false, ""); pda.Show(); }, f => f is Frm_PDA);
            main = UI.Get<pdam.Main>(pda, "main1");
        }

        // Runs the action: a window whose type is in drive is given to its body once shown (and closed after it), a
        // question ("是否…") is answered Yes and listed in asked, any other window is closed and its text returned.
        List<string> Run(Action action)
        {
            List<string> seen = UI.Windows(action, f =>
            {
                // Text is read only from message boxes. Other windows get "" and are never taken
                // for questions.
                string text = f.GetType().Name == "MessageBoxForm" ? UI.Get<string>(f, "msgbox_text") : "";
                if (text.StartsWith("是否"))
                {
                    asked.Add(text);
                    // Setting DialogResult on the modal box closes it as if Yes had been clicked.
                    f.DialogResult = DialogResult.Yes;
                    return true;
                }
                Action<Form> body;
                // Returning false leaves the window to UI.Windows, which closes it and collects
                // its text.
                if (!drive.TryGetValue(f.GetType().Name, out body)) return false;
                // The body is queued on the window's message loop so it runs after the predicate
                // returns and the window is up. A body that throws still reaches Close.
                f.BeginInvoke((Action)delegate
                {
                    try { body(f); }
                    catch (Exception e) { failed = failed ?? e; }
                    f.Close();
                });
                return true;
            });
            // ExceptionDispatchInfo rethrows the body's exception with its original stack trace,
            // on the test thread.
            if (failed != null) ExceptionDispatchInfo.Capture(failed).Throw();
            return seen;
        }

        // The Main strip's button.
        List<string> Strip(string text)
        {
            // Single throws unless exactly one strip button carries this text.
            Button b = UI.Get<FlowLayoutPanel>(main, "caidan").Controls.OfType<Button>().Single(x => x.Text == text);
            // The button is passed as sender to Main's own handler, just as a real click would
            // pass it.
            return Run(() => UI.Call(main, "caidan_Click", b, EventArgs.Empty));
        }

        static void Pick(DataGridView grid, int row, Control page = null)
        {
            grid.ClearSelection();
            // Exactly one row is left selected.
            grid.Rows[row].Selected = true;
            if (page != null)
                UI.Call(page, "jm_dgv_CellClick", grid, new DataGridViewCellEventArgs(0, row));
        }

        static int Row(DataGridView grid, string column, string value)
        {
            // Single throws when no row, or more than one row, has this value in the column.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value).Index;
        }

        [Fact]
        public void MailServerListAddsEditsAndDeletesButKeepsTheServerInUse()
        {
            Opened();
            Strip("邮件服务器");
            fuwuqishezhi page = (fuwuqishezhi)main.panel1.Controls[0];
            DataGridView grid = UI.Get<DataGridView>(page, "jm_dgv");
            // When opened from the strip, the page hides its extract button.
            Assert.False(page.ShowTiQuBtn);
            Assert.Equal(new[] { "01 smtp.163.com 25", "06 smtp.live.com 25" }, new[] { 0, 5 }.Select(i => string.Join(" ", grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            Assert.Equal(6, grid.Rows.Count);
            List<string> seen = new List<string>();
            Action<string> click = handler => seen.AddRange(Run(() => UI.Click(page, handler)));
            click("jm_tsbtn_gerenadd_Click");
            // Add proposes the next id: six rows, numbered 01 to 06, give 07.
            Assert.Equal("07", UI.Get<TextBox>(page, "jm_txt_id").Text);
            UI.Get<TextBox>(page, "jm_txt_smtp").Text = "smtp.example.com";
            // The first save has no port, so it fails with the port message and adds no row; the
            // second save succeeds.
            click("CSHSave_Click");
            UI.Get<TextBox>(page, "jm_txt_duankou").Text = "25";
            click("CSHSave_Click");
            Assert.Equal(7, grid.Rows.Count);
            // The new row's position is looked up rather than assumed, because the grid's order is
            // not fixed here.
            Pick(grid, Row(grid, "bianhaoID", "07"), page);
            click("CSHUpdate_Click");
            UI.Get<TextBox>(page, "jm_txt_duankou").Text = "465";
            click("CSHSave_Click");
            // SQL joins the host and the port with ||, giving "host port".
            Assert.Equal("smtp.example.com 465", One("select smtp||' '||server from duankou where bianhaoID='07'"));
            Pick(grid, Row(grid, "bianhaoID", "07"));
            // Rows 07 and 01 are selected together without a cell click, so a single Delete
            // handles both.
            grid.Rows[0].Selected = true;
            click("jm_tsbtn_gerendelete_Click");
            // Only message boxes that are not questions end up in seen; the delete question goes
            // to asked.
            Assert.Equal(new[] { "服务器端口不能为空！", "编号为01的服务器有关联，不可删除！" }, seen);
            Assert.Equal(new[] { "是否需要删除？" }, asked);
            // 07 is gone; 01 is still there because it is in use.
            Assert.Equal("0 1", One("select count(*) from duankou where bianhaoID='07'") + " " + One("select count(*) from duankou where bianhaoID='01'"));
            Assert.Equal(6, grid.Rows.Count);
            click("CSHExit_Click");
            // Exit puts the home page (UC_Assets) back in panel1 and disposes the server page.
            Assert.IsType<pdam.UC_Assets>(main.panel1.Controls[0]);
            Assert.True(page.IsDisposed);
        }

        [Fact]
        public void MoodIconsAreAddedRenamedAndDeletedButBuiltInOrUsedOnesKept()
        {
            Opened();
            string png = Path.Combine(temp, "期待.png");
            // A small valid PNG for the new icon; its bytes are compared with the stored picture
            // below.
            using (Bitmap b = new Bitmap(8, 8)) b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            List<string> seen = new List<string>();
            drive["FrmXinQing"] = f =>
            {
                Control icons = UI.Get<Panel>(f, "panel2");
                Func<string, PictureBox> icon = id => icons.Controls.OfType<PictureBox>().Single(p => (string)p.Tag == id);
                // The built-in icons are tagged 0001 to 0005, in order.
                Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005" }, icons.Controls.Cast<Control>().Select(c => c.Tag));
                UI.Click(f, "jm_tsbtn_Add_Click");
                UI.Get<TextBox>(f, "jm_txt_Name").Text = "期待";
                UI.Get<TextBox>(f, "jm_txt_path").Text = png;
                UI.Click(f, "jm_tsbtn_Save_Click");
                // The saved icon gets id 0006 and moren '0', and Photos holds the file's bytes
                // unchanged.
                Assert.Equal(File.ReadAllBytes(png), DbHeapPer.DbHelPerFactory.GetSqlControl().GetScalar("select Photos from xinqing where xinqingID='0006' and moren='0'"));
                // pb_Click selects an icon; Update and Delete act on the icon selected.
                UI.Call(f, "pb_Click", icon("0006"), EventArgs.Empty);
                UI.Click(f, "jm_tsbtn_Update_Click");
                UI.Get<TextBox>(f, "jm_txt_Name").Text = "兴奋";
                UI.Click(f, "jm_tsbtn_Save_Click");
                Assert.Equal("兴奋", UI.Get<ToolTip>(f, "toolTip1").GetToolTip(icon("0006")));
                Assert.Equal("兴奋", One("select xinqingname from xinqing where xinqingID='0006'"));
                // A diary entry that uses 0006 makes that icon in use.
                Sql("insert into Diary(DiaryID,XinQing) values('d1','0006')");
                // 0001 is refused as built-in. The first try on 0006 is refused because the diary
                // uses it. The delete at the end of that pass frees 0006, so the second try
                // removes it.
                foreach (string id in new[] { "0001", "0006", "0006" })
                {
                    UI.Call(f, "pb_Click", icon(id), EventArgs.Empty);
                    UI.Click(f, "jm_tsbtn_Delete_Click");
                    Sql("delete from Diary where XinQing='" + id + "'");
                }
                // Back to five icons, with the built-ins untouched.
                Assert.Equal(5, icons.Controls.Count);
            };
            seen.AddRange(Strip("心情图标"));
            // The weather strip button opens the same window type, so the entry is replaced.
            // pb1_Click selects the first weather icon, which is built-in.
            drive["FrmXinQing"] = f =>
            {
                UI.Call(f, "pb1_Click", UI.Get<Panel>(f, "panel2").Controls[0], EventArgs.Empty);
                UI.Click(f, "jm_tsbtn_Delete_Click");
            };
            seen.AddRange(Strip("天气图标"));
            Assert.Equal(new[] { "系统默认不能删除！", "此心情已被占用，不能删除！", "系统默认不能删除！" }, seen);
            // Four questions in all, answered across the two windows.
            Assert.Equal(4, asked.Count);
            // The expected result "0 5 5": icon 0006 is gone, five mood icons remain, and five
            // weather icons remain.
            Assert.Equal("0 5 5", One("select count(*) from xinqing where xinqingID='0006'") + " " + One("select count(*) from xinqing") + " " + One("select count(*) from tianqi"));
        }

        [Fact]
        public void AdvancedPasswordIsChangedAndMailedBackThroughTheListedServer()
        {
            Opened();
            drive["FrmUpdateBankAcc"] = f =>
            {
                // Triples of old password, new password and confirmation. The first triple has the
                // wrong old password, the second has a confirmation that differs, and only the
                // third is accepted.
                string[] entries = { "111111", "abc123", "abc123", "654321", "abc123", "abc124", "654321", "abc123", "abc123" };
                for (int i = 0; i < entries.Length; i += 3)
                {
                    UI.Get<TextBox>(f, "jm_txt_JiuGJPwd").Text = entries[i];
                    UI.Get<TextBox>(f, "jm_txt_GJPassword").Text = entries[i + 1];
                    UI.Get<TextBox>(f, "jm_txt_GJPasswordOne").Text = entries[i + 2];
                    UI.Click(f, "jm_btn_OK_Click");
                    if (i < 6)
                        Assert.Equal(i == 0 ? "旧高级密码错误，请重新录入" : "两次密码不一致，请重新录入", UI.Get<Label>(f, i == 0 ? "label4" : "label9").Text);
                }
            };
            Assert.Equal(new[] { "高级密码修改成功！" }, Strip("高级密码"));
            // The new password is compared in the encrypted form the program stores.
            string secret = jj.jiami("abc123");
            // The same encrypted value is in the local Users row and in the local VIP information.
            Assert.Equal(secret + " " + secret, new User().GetName("gjmm", "where bianhao='" + DebugFoldClass.Userid + "'") + " " + new VIPxinxi().selectstr("vipgaojipswd", ""));
            // It is also on the service, in the account's Userinfo row.
            Assert.Equal(secret, new Service().GetScalar("select Gjpassword from Userinfo where Username='" + name + "'").ToString());
            drive["FrmUpdateBankAcc"] = f =>
            {
                // The checkbox switches the window to mailing the password back through security
                // question 000001.
                UI.Get<CheckBox>(f, "jmCheckBox1").Checked = true;
                UI.Get<ComboBox>(f, "jm_combox_wenti").SelectedValue = "000001";
                for (int i = 0; i < 3; i++)
                {
                    // The first send uses a wrong answer. The second uses the right answer but
                    // fails for lack of a mailbox password. The third is sent after the password
                    // has been set.
                    UI.Get<TextBox>(f, "jm_txt_daan").Text = i == 0 ? "错的" : "答案";
                    if (i == 2)
                        Sql("update mail set MailPwd='" + jj.jiami("pw") + "'");
                    UI.Click(f, "jm_btn_fasong_Click");
                }
            };
            Assert.Equal(new[] { "问题或答案不正确！", "您未设置发件箱密码或者发件箱的smtp！", "发送成功,请注意查收！" }, Strip("高级密码"));
            // MailTo finds a message sent to the member's address that contains the password.
            Assert.NotNull(MainWindowTests.MailTo(name + "@163.com", "高级密码：abc123"));
        }

        [Fact]
        public void LookupCodesAskForTheReadingOfCharactersWithSeveralOrTakeTheFirst()
        {
            Opened();
            // 张长乐 contains 长 and 乐, each with more than one reading. Row 0002 already has a lookup
            // code, and 长城商行 is used for the company pass.
            Sql("insert into linkman(linkmanID,linkmanName,ming) values('0001','张','长乐')");
            Sql("insert into linkman(linkmanID,linkmanName,ming,linkmanNameZJM) values('0002','乐','天','LETIAN')");
            Sql("insert into kehu(kehuID,kehuName) values('0001','长城商行')");
            List<string> readings = new List<string>();
            // The default option asks for each character that has several readings.
            drive["Frm_zhujima"] = f => UI.Click(f, "jm_btn_z_Click");
            drive["Frm_pinyinxuanze"] = f =>
            {
                DataGridView grid = UI.Get<DataGridView>(f, "jm_dgv");
                string ask = grid.Rows[0].Cells["zhongwen"].Value.ToString();
                readings.Add(ask + " " + string.Join("/", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["quanpin"].Value)));
                // CHANG is chosen for 长 and YUE for 乐, so the code becomes ZHANGCHANGYUE.
                grid.Rows[Row(grid, "quanpin", ask.EndsWith("【长】") ? "CHANG" : "YUE")].Selected = true;
            };
            Strip("联系人助记码");
            Assert.Equal(new[] { "张长乐 【长】 ZHANG/CHANG", "张长乐 【乐】 LE/YUE" }, readings);
            // Row 0002 keeps its LETIAN code, so only rows without a code are filled.
            Assert.Equal("ZHANGCHANGYUE LETIAN", One("select group_concat(linkmanNameZJM,' ') from linkman"));
            drive["Frm_zhujima"] = f =>
            {
                // The automatic option takes the first reading without asking: 长 gets ZHANG, the
                // first reading listed for it earlier.
                UI.Get<RadioButton>(f, "jm_rdbt_auto").Checked = true;
                UI.Click(f, "jm_btn_z_Click");
            };
            Strip("单位助记码");
            // No new reading question was asked for the company.
            Assert.Equal(2, readings.Count);
            Assert.Equal("ZHANGCHENGSHANGXING", One("select kehuNameZJM from kehu"));
        }

        // Types into a cell of a shown grid as a user does; ending the edit saves the row.
        static void Type(DataGridView grid, int row, string column, string text)
        {
            // Setting CurrentCell and ending the edit raises the grid's own edit events, which
            // validate and save the row.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void NewUserWizardKeepsMembersSettingsMottoAndCreatesAnAccount()
        {
            Opened();
            // Non-admin members other than 9999, each as "name age", joined with |.
            string members = "select group_concat(zsname||' '||ifnull(Age,''),'|') from Users where pdadmin='0' and bianhao<>'9999'";
            drive["FrmAccount"] = f =>
            {
                ComboBox type = UI.Get<ComboBox>(f, "jm_cmb_type");
                // Row 0 of the account type list is 现金 and row 5 is 信用卡.
                Assert.Equal("现金 信用卡", ((DataTable)type.DataSource).Rows[0]["name"] + " " + ((DataTable)type.DataSource).Rows[5]["name"]);
                // The saves fail in turn on the empty name, the missing type and the non-numeric
                // balance 五千; only 5000 is accepted.
                UI.Click(f, "jm_btn_save_Click");
                UI.Get<TextBox>(f, "jm_txt_name").Text = "工资卡";
                type.SelectedIndex = -1;
                UI.Click(f, "jm_btn_save_Click");
                type.SelectedValue = "000002";
                UI.Get<TextBox>(f, "jm_txt_yue").Text = "五千";
                UI.Click(f, "jm_btn_save_Click");
                UI.Get<TextBox>(f, "jm_txt_yue").Text = "5000";
                UI.Click(f, "jm_btn_save_Click");
                // A successful save hides the account window.
                Assert.False(f.Visible);
            };
            drive["FrmJmGuide"] = f =>
            {
                JMControls.JMPanelStep step = UI.Get<JMControls.JMPanelStep>(f, "jmPanelStep1");
                Assert.Equal(0, step.Selectindex);
                Button next = UI.Get<Button>(step, "next");
                next.PerformClick();
                DataGridView grid = UI.Get<DataGridView>(f, "jm_dgv");
                UI.Call(f, "RightKey_shezhi_MenuClick", "tlsp_add");
                // 张 fails the name-length check and 张小明 is saved.
                Type(grid, 0, "zsname", "张");
                Type(grid, 0, "zsname", "张小明");
                // 八 is refused as an age and 8 is kept.
                Type(grid, 0, "Age", "八");
                Type(grid, 0, "Age", "8");
                grid.Rows[0].Cells["homeShengRi"].Value = null;
                // With the birthday cleared, age 9 is refused with the birthday message, so the
                // stored age stays 8.
                Type(grid, 0, "Age", "9");
                grid.Rows[0].Cells["homeShengRi"].Value = DateTime.Today.ToString("yyyy-MM-dd");
                UI.Call(f, "RightKey_shezhi_MenuClick", "tlsp_add");
                // A second member named 张小明 is refused as a duplicate, and 李小红 is saved with no
                // age.
                Type(grid, 1, "zsname", "张小明");
                Type(grid, 1, "zsname", "李小红");
                Assert.Equal("张小明 8|李小红 ", One(members));
                Pick(grid, 1);
                // Deleting asks 是否删除李小红？, which Run answers Yes.
                UI.Call(f, "RightKey_shezhi_MenuClick", "tlsp_delete");
                Assert.Equal("张小明 8", One(members));
                next.PerformClick();
                // The step index is now 2, after two clicks on next from step 0.
                Assert.Equal(2, step.Selectindex);
                RadioButton full = UI.Get<RadioButton>(f, "pn3_rdbtn1"), plain = UI.Get<RadioButton>(f, "pn3_rdbtn2");
                // The two options exclude each other both ways. The plain option is left checked.
                plain.Checked = true;
                Assert.False(full.Checked);
                full.Checked = true;
                Assert.False(plain.Checked);
                plain.Checked = true;
                UI.Get<TextBox>(f, "pn3_txtbox").Text = "天天向上";
                next.PerformClick();
                // This button opens FrmAccount, which the body above drives.
                UI.Click(f, "jm_btn_zhanghu_Click");
                next.PerformClick();
                UI.Click(f, "pn5_btn2_Click");
            };
            Assert.Equal(new[] { "姓名长度不能少于4个字符保存失败！", "请录入正确的年龄！", "请录入正确的生日！", "姓名不能重复保存失败！", "账户名称不能为空！", "请选择账户类型！", "请录入正确的期初余额！", "账户创建成功！" }, Strip("新手向导"));
            Assert.Equal(new[] { "是否删除李小红？" }, asked);
            // The settings saved by the plain option, followed by the motto.
            Assert.Equal("1 1 0 0 1 天天向上", One("select kaijiqidong||' '||denglu||' '||zuixiaohua||' '||tianqi||' '||qidongtask||' '||geyan from Boss"));
            Assert.Equal("0001 工资卡 000002 5000.0", One("select accountID||' '||accountname||' '||zhlx||' '||Vurrentbalance1 from account"));
        }

        // The example shown as its Main shows it (its Load adds 张长乐, 长城商行 and 钱包), on the rows of a kind.
        void Example(DRType kind, params string[] sql)
        {
            // The example stays open once shown. Its Load runs before the seed SQL, so the seeded
            // rows join the three that Load adds.
            UI.Windows(() => { example = new examples.FrmExample(); example.Show(); }, f => f == example);
            foreach (string s in sql)
                Sql(s);
            example.jm_cmb_kind.SelectedItem = kind;
            // Fill reloads the grid for the chosen kind, so it shows the seeded rows.
            example.Fill();
        }

        // A button of the example's strip.
        List<string> Press(string text)
        {
            // The example has one FlowLayoutPanel, and its buttons share strip_Click.
            Button b = example.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(x => x.Text == text);
            return Run(() => UI.Call(example, "strip_Click", b, EventArgs.Empty));
        }

        static void Wait(Func<bool> done)
        {
            // Pumps messages every 20 ms until done holds or 20 seconds have passed; a timeout
            // does not fail the wait itself.
            for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        [Fact]
        public void ExampleDeletesEachRowByItsOwnValuesAndNamesTheRowsInUse()
        {
            Example(DRType.联系人, "insert into linkman(linkmanID,linkmanName,ming) values('0002','李','四')", "insert into linkman(linkmanID,linkmanName,ming) values('0003','王','五')",
                "insert into task(taskID,linkman) values('t1','0002')", "insert into kehu(kehuID,kehuName) values('000002','在用公司')", "insert into Target(TargetID,mbdw) values('m1','000002')",
                "insert into account(accountID,accountname,zhlx,glID) values('0002','招行信用卡','000006','g1')", "insert into account(accountID,accountname,zhlx,glID) values('0003','招行美元卡','000006','g1')",
                "insert into account(accountID,accountname,zhlx) values('0004','工资卡','000002')", "insert into income(ID,account,typeID) values('1','0004','201')");
            drive["Frm_TiShi"] = f =>
            {
                UI.Click(f, "jm_btn_yes_Click");
                // The wait gives the deletion time to finish before the next kind is chosen.
                Wait(() => !f.Visible);
            };
            List<string> seen = new List<string>(), deleted = new List<string>();
            // Each kind is paired with the ids to select: 0002 is used by a task, 000002 by a
            // target, and account 0004 by an income row.
            foreach (var kind in new[] { Tuple.Create(DRType.联系人, "0001 0002 0003"), Tuple.Create(DRType.往来单位, "000001 000002"), Tuple.Create(DRType.账户, "0001 0002 0004") })
            {
                example.jm_cmb_kind.SelectedItem = kind.Item1;
                example.jm_dgv.ClearSelection();
                foreach (string id in kind.Item2.Split(' '))
                    example.jm_dgv.Rows[Row(example.jm_dgv, example.jm_dgv.Columns[0].Name, id)].Selected = true;
                seen.AddRange(Press("删除"));
                deleted.Add(example.jm_lab_jg.Text);
            }
            Assert.Equal(new[] { "李四有关联不可删除！", "在用公司有关联不可删除！", "请先删除与“工资卡”相关的业务记录！" }, seen);
            // Contacts go in the order '0003','0001'. The accounts line is left empty even though
            // accounts were removed.
            Assert.Equal(new[] { "已删除：'0003','0001'", "已删除：'000001'", "已删除：" }, deleted);
            // Contacts and companies are counted through shanchu='0', so deleted ones are only
            // marked.
            Assert.Equal("0002 000002", One("select group_concat(linkmanID) from linkman where shanchu='0'") + " " + One("select group_concat(kehuID) from kehu where shanchu='0'"));
            // Accounts 0001, 0002 and 0003 are removed, though only 0001 and 0002 were selected;
            // 0003 shares glID g1 with 0002.
            Assert.Equal("0004", One("select group_concat(accountID) from account"));
            Assert.Equal(new[] { "0004" }, example.jm_dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            // 债权债务 and 收支 (their module screens' grids): a row whose linked repayment cannot come off its account
            // (零钱 holds 0) is kept with it, and the selected rows after it are still deleted.
            Sql("insert into account(accountID,accountname,zhlx) values('0005','零钱','000001')");
            // r1 and d1 are linked by g2, and r2 and e1 by g3; e2 has no link.
            Sql("insert into income(ID,account,szlx,jhlx,incomemoney,glID) values('r1','0005','000010','000015',50,'g2')");
            Sql("insert into income(ID,account,szlx,jhlx,expensemoney,glID) values('d1','0004','000010','000013',50,'g2')");
            Sql("insert into income(ID,account,szlx,jhlx,incomemoney,glID) values('r2','0005','000010','000015',50,'g3')");
            Sql("insert into income(ID,account,szlx,expensemoney,glID) values('e1','0004','000008',10,'g3')");
            Sql("insert into income(ID,account,szlx,expensemoney) values('e2','0004','000008',10)");
            seen.Clear();
            foreach (var kind in new[] { Tuple.Create(DRType.债权债务, "d1"), Tuple.Create(DRType.收支, "e1 e2") })
            {
                // AllowUserToAddRows gives the grid a trailing empty row, as the module grids
                // have. The four columns carry id, type, id and direction.
                JMControls.JMDataGridView gv = new JMControls.JMDataGridView { AllowUserToAddRows = true };
                foreach (string c in new[] { "Column1", "Column3", "Column4", "Column8" })
                    gv.Columns.Add(c, c);
                foreach (string id in kind.Item2.Split(' '))
                    gv.Rows.Add(id, "他人向我借款", id, "支出");
                seen.AddRange(UI.Windows(() => new Frm_TiShi(gv, kind.Item1).ShowDialog(), f =>
                {
                    // The confirmation window gets its Yes once it is up, and questions that
                    // contain 是否删除 are answered Yes. Any other box is closed and collected into
                    // seen.
                    if (f is Frm_TiShi)
                        f.BeginInvoke((Action)delegate { UI.Click(f, "jm_btn_yes_Click"); });
                    else if (UI.Get<string>(f, "msgbox_text").Contains("是否删除"))
                        f.DialogResult = DialogResult.Yes;
                    else
                        return false;
                    return true;
                }));
            }
            Assert.Equal(new[] { "“零钱”账户余额不足无法删除！", "当前账户余额不足，无法删除！" }, seen);
            // d1 and e1 are kept with their linked rows r1 and r2, and e2 is deleted. The income
            // row '1' from the first part is left out of the check.
            Assert.Equal("d1 e1 r1 r2", One("select group_concat(ID,' ') from (select ID from income where ID<>'1' order by ID)"));
        }

        [Fact]
        public void ExampleExportsTheGridToCsvAndExcel()
        {
            Example(DRType.联系人, "insert into linkman(linkmanID,linkmanName,ming) values('0002','李','四')");
            foreach (string format in new[] { "CSV", "Excel" })
            {
                drive["FrmDC"] = f =>
                {
                    UI.Get<TextBox>(f, "jm_txt_path").Text = temp;
                    UI.Get<ComboBox>(f, "jm_combox_gs").Text = format;
                    UI.Click(f, "jm_btn_ok_Click");
                    UI.Get<TextBox>(f, "jm_txt_name").Text = "联系人";
                    // The first OK, with no file name, gives the only message. The second OK
                    // writes the file and hides the window.
                    UI.Click(f, "jm_btn_ok_Click");
                    Assert.False(f.Visible);
                };
                Assert.Equal(new[] { "请输入导出文件名称！" }, Press("导出"));
            }
            Assert.Equal(new[] { "编号,姓,名", "0001,张,长乐", "0002,李,四" }, File.ReadAllLines(Path.Combine(temp, "联系人.csv")));
            using (FileStream xls = File.OpenRead(Path.Combine(temp, "联系人.xls")))
            {
                // NPOI reads the .xls back; the export writes into a sheet named PDA.
                NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(xls).GetSheet("PDA");
                // The first row of both files is the header 编号 姓 名.
                Assert.Equal("编号 姓 名|0001 张 长乐|0002 李 四", string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => string.Join(" ", sheet.GetRow(i).Cells.Select(c => c.StringCellValue)))));
            }
        }

        [Fact]
        public void ExampleLooksUpAnAccountAddsOneAndExtractsTheChosen()
        {
            Example(DRType.账户, "insert into account(accountID,accountname,zhlx) values('0002','工资卡','000002')");
            drive["FrmAccount"] = f =>
            {
                UI.Get<TextBox>(f, "jm_txt_name").Text = "备用金";
                UI.Click(f, "jm_btn_save_Click");
            };
            drive["FrmTQ"] = f =>
            {
                DataGridView grid = UI.Get<DataGridView>(f, "jm_dgv_TQ");
                Func<string> rows = () => string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // The list shows 钱包, added by Load, and 工资卡, seeded above.
                Assert.Equal("钱包 工资卡", rows());
                Assert.Equal(100, UI.Get<ToolStripTextBox>(f, "jm_txt_Select").Bounds.Width);
                UI.Get<ToolStripTextBox>(f, "jm_txt_Select").Text = "工";
                UI.Click(f, "jm_tsbtn_OK_Click");
                Assert.Equal("工资卡", rows());
                // Add opens FrmAccount, which saves 备用金 and reports 账户创建成功！; the list reloads with
                // three rows.
                UI.Click(f, "jm_btn_Add_Click");
                Assert.Equal("钱包 工资卡 备用金", rows());
                grid.ClearSelection();
                // Extracting with nothing selected gives 请选择一项!. The second extract takes row 1
                // and hides the window.
                UI.Click(f, "jm_tsbtn_tiqu_Click");
                grid.Rows[1].Selected = true;
                UI.Click(f, "jm_tsbtn_tiqu_Click");
                Assert.False(f.Visible);
            };
            Assert.Equal(new[] { "账户创建成功！", "请选择一项!" }, Press("提取账户"));
            Assert.Equal("工资卡(0002)", example.jm_txt_tq.Text);
            // The new account gets id 0003, type 现金 and balance 0.
            Assert.Equal("0003 现金 备用金 0", string.Join(" ", example.jm_dgv.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
        }

        [Fact]
        public void ExamplePanelShowsTheHomePagesFigures()
        {
            // Assets are 123.45 + 5000.50 + 2000 = 7123.95. The -300 credit card balance counts as
            // 300 of debt, so the net is 6823.95.
            Example(DRType.账户, "delete from account", "insert into account(accountID,accountname,zhlx,Vurrentbalance1) values('0002','零钱','000001',123.45),('0003','工资卡','000002',5000.50),('0004','定期','000003',2000),('0005','信用卡','000006',-300)");
            pdam.UC_Assets home = new pdam.UC_Assets();
            home.Fun_FillAssets();
            Assert.Equal("7,123.95 300.00 6,823.95", example.panelje.Zhongzc + " " + example.panelje.Zhongfz + " " + example.panelje.Jingzc);
            // The net figure matches the home page's own label.
            Assert.Equal(UI.Get<Label>(home, "jm_lb_JingZC").Text, example.panelje.Jingzc);
            // A painted line takes the hand cursor and a click names it
            string clicked = null;
            example.panelje.ItemClicked += t => clicked = t;
            example.panelje.DrawToBitmap(new Bitmap(300, 160), new Rectangle(0, 0, 300, 160));
            // Moving the real cursor there first lets OnMouseMove find the line under it.
            Cursor.Position = example.panelje.PointToScreen(new Point(20, 16));
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, 20, 16, 0);
            UI.Call(example.panelje, "OnMouseMove", at);
            UI.Call(example.panelje, "OnMouseClick", at);
            Assert.Equal("总资产额：7,123.95元", clicked);
            // panelList painted from a plain list as from the example's table
            using (panelList list = new panelList { HeaderText = "心情", TextMember = "xinqingname", DataSource = new[] { new { xinqingname = "开心" } } })
                list.DrawToBitmap(new Bitmap(120, 100), new Rectangle(0, 0, 120, 100));
        }

        [Fact]
        public void ExampleAnswersForTheSignedInUserAndKeepsTheirUsageRow()
        {
            new Service().DownXinxi(name, TestData.Registered(name, name + "@163.com"));
            // Userid is cleared after the download, so the answers must come from the signed-in
            // account.
            DebugFoldClass.Userid = "";
            Example(DRType.联系人);
            Press("权限");
            Assert.Equal("权限：True", example.jm_lab_jg.Text);
            Press("使用记录");
            // Pressed twice, the usage count stays at 1, so the usage row is reused rather than
            // added again.
            Press("使用记录");
            Assert.Equal("使用记录：1", example.jm_lab_jg.Text);
        }

        [Fact]
        public void ExampleAutostartNamesTheProgramFile()
        {
            Example(DRType.联系人);
            string run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", entry = "佳盟个人信息管理软件";
            example.jm_chk_qd.Checked = true;
            // Checking the box writes a value under HKLM's Run key.
            string command = (string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(run).GetValue(entry);
            // The value is the quoted full path of PDAJ.exe in the program folder.
            Assert.Equal("\"" + Path.Combine(Application.StartupPath, "PDAJ.exe") + "\"", command);
            Assert.True(File.Exists(command.Trim('"')));
            example.jm_chk_qd.Checked = false;
            // Unchecking removes the value.
            Assert.Null(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(run).GetValue(entry));
        }

        [Fact]
        public void PayingMemberNearTheEndIsRemindedWithTheDaysLeft()
        {
            string pwd = TestData.Registered(name, name + "@163.com");
            string id = new Client.UserInfo("", "").GetScalarNO("select Userid from Userinfo where Username='" + name + "'").ToString();
            // An order placed 30 days ago for 40 days leaves about 10 days.
            ServiceTests.ServiceSql("insert into Orderlist(oldate,olprice,oljhm,olxlh,oldOver,vipid,pID,olday) values(date('now','localtime','-30 days'),30,'j','x','1'," + id + ",'0004',40)");
            ServiceTests.ServiceSql("insert into S_UserLog(Username,pID,shiyongdate,Vipjibie) values('" + name + "','0004',date('now','localtime','-60 days'),'1')");
            // The second download brings the order into the local VIP information.
            new Service().DownXinxi(name, pwd);
            Example(DRType.联系人);
            Frm_VIPdaoqitishi shown = null;
            // Only the first reminder window is kept open; any other window is closed.
            UI.Windows(() => Press("会员提醒"), f => { shown = shown ?? f as Frm_VIPdaoqitishi; return f == shown; });
            Assert.NotNull(shown);
            Assert.Equal("2", new VIPxinxi().selectstr("denglucishu", ""));
            string days = jj.jiemi(new VIPxinxi().selectstr("vipjishi", ""));
            // The range 9 to 11 allows for a day boundary falling between the service's date and
            // the local one.
            Assert.InRange(int.Parse(days), 9, 11);
            // The reminder shows the same number of days, in brackets followed by 日.
            Assert.Contains("(" + days + "日)", UI.Get<Label>(shown, "label2").Text);
            shown.Close();
        }
    }
}
