/*
 * Runs the program's main window: before anything is shown it checks whether the user's e-mail is
 * shared with another account, then loads the chosen skin, hosts the pdam.Main control and keeps a
 * tray icon whose menu hides, restores, switches account or exits. Skin folders under JMSkins
 * become entries of contextMenuStrip2; picking one writes Skin.xml and dal.DebugFoldClass, which
 * LoadSkin reads back. Three flags steer closing: VerifyEMailExit bypasses all close logic, isExit
 * skips the close-behaviour choice, and isMainClosed forces the exit dialog. After Load, a
 * thread-pool job looks up today's news and shows each title once, back on the UI thread.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using JMControls;
using System.Threading;
using System.Diagnostics;
using System.IO;
using norneto;

namespace PDA
{
    public partial class Frm_PDA : JMForm
    {
        private Panel panel1;
        private pdam.Main main1;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem 设置ToolStripMenuItem;
        private ToolStripMenuItem 密码设置ToolStripMenuItem;
        private ToolStripMenuItem 更改用户ToolStripMenuItem;
        private ToolStripMenuItem 日志管理ToolStripMenuItem;
        private ToolStripMenuItem 最小化NToolStripMenuItem;
        private ToolStripMenuItem 最大化ToolStripMenuItem;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private PictureBox pictureBox1;
        private ContextMenuStrip contextMenuStrip2;
        private Label label2;
        private PictureBox pictureBox2;
        /// <summary>
        /// Set by main1_MainClose("c") so the next FormClosing treats the close as choice "4" and
        /// shows the exit dialog; FormClosing clears it again, so it affects one close only.
        /// </summary>
        private bool isMainClosed = false;
        /// <summary>
        /// Signature used to marshal the news popup from the worker thread onto the UI thread
        /// through Invoke.
        /// </summary>
        public delegate void ShowHandle(string title, string Text, string Url);
        /// <summary>
        /// True when the close was requested by the exit menu, a cancelled account change or a
        /// restart; FormClosing then only saves and skips the stored close behaviour.
        /// </summary>
        private bool isExit = false;
        private ToolTip toolTip1;
        /// <summary>
        /// Set when the e-mail verification dialog ends with anything but "OK"; the constructor
        /// then skips skin loading, Load closes the form at once, and FormClosing does nothing.
        /// </summary>
        private bool VerifyEMailExit = false;

        public Frm_PDA(bool minSize, string name)
        {
            InitializeComponent();
            // The user name is looked up first because both queries below key on it.
            string userName = new dal.User().GetName("YongName", "where bianhao='" + dal.DebugFoldClass.Userid + "'");

            try
            {
                object obj = new Service().GetScalar("select EmailYZ from userinfo where Username='" + SqlText(userName) + "'");
                // A value other than "1" in EmailYZ, including null or empty, means the address is
                // unverified, so the duplicate check runs.
                if (JMExtendFun.ExJM_ToString(obj) != "1")
                {
                    string email = new dal.MailDAL().SelectEmail("Email", "where bianhao='" + dal.DebugFoldClass.Userid + "'");

                    string sql = "select count(*) from userinfo where email='" + SqlText(email) + "' and Username<>'" + SqlText(userName) + "'";
                    object oj = new Service().GetScalar(sql);
                    // The dialog appears only when a different user name holds the same address;
                    // its answer reaches frm_VerifyEMailClick before ShowDialog returns.
                    if (Convert.ToInt32(oj) > 0)
                    {
                        FrmVerifyEMail frmve = new FrmVerifyEMail();
                        frmve.VerifyEMailClick += new norneto.DelegatePDA.JumpEventHandle(frm_VerifyEMailClick);
                        frmve.ShowDialog();
                    }
                }
            }
            catch { }

            // Any exception in the check above leaves VerifyEMailExit false, so startup continues
            // normally.
            if (!VerifyEMailExit)
            {
                LoadSkin(dal.DebugFoldClass.Dqskin);
                main1.Welcomeuse(name);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 换肤
        private void Fill_Skin()
        {
            // Each subdirectory name under JMSkins becomes one menu entry; LoadSkin later expects
            // CaptionLeft.jpg and CaptionRight.jpg inside the chosen folder.
            string[] str = Directory.GetDirectories(Path.Combine(Application.StartupPath, "JMSkins"));
            foreach (string ss in str)
            {
                string m = Path.GetFileName(ss);
                AddMenu(m);
            }
        }

        private void AddMenu(string name)
        {
            ToolStripMenuItem MenuItem = new ToolStripMenuItem();
            // Every skin entry gets the same Name; tsp_Click tells them apart by Text only.
            MenuItem.Name = "toolStripMenuItem1";
            MenuItem.Text = name;
            MenuItem.Click += new System.EventHandler(tsp_Click);
            contextMenuStrip2.Items.Add(MenuItem);
        }
        private string ReadXml(string name)
        {
            return XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='" + name + "']", "value");
        }

        private void tsp_Click(object sender, EventArgs e)
        {
            // Only ToolStripMenuItem entries are ever added to contextMenuStrip2, so this cast
            // holds; unchecking all first leaves just the clicked skin checked.
            foreach (ToolStripMenuItem tsp in contextMenuStrip2.Items)
            {
                tsp.Checked = false;
            }
            (sender as ToolStripMenuItem).Checked = true;
            string skin = (sender as ToolStripMenuItem).Text;
            Color c = dal.DebugFoldClass.Colorskin;
            XmlHelper.Update(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='MainSkin']", "value", skin);

            dal.DebugFoldClass.Dqskin = skin;
            // The three named skins get fixed colours; any other folder name keeps the current
            // Colorskin. For "女性" the stored components are A=255, R=255, G=134, B=192, since
            // FromArgb with three arguments sets alpha to 255.
            if (skin == "默认")
            {
                c = Color.FromArgb(51, 161, 224);
            }
            else if (skin == "女性")
            {
                c = Color.FromArgb(255, 134, 192);

            }
            else if (skin == "个性")
            {
                c = Color.FromArgb(147, 209, 66);
            }

            // Each colour channel is written as a separate key so it can be read back as four
            // numbers.
            XmlHelper.Update(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorA']", "value", c.A.ToString());
            XmlHelper.Update(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorR']", "value", c.R.ToString());
            XmlHelper.Update(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorG']", "value", c.G.ToString());
            XmlHelper.Update(Application.StartupPath + "\\Skin.xml", "/skin/add[@key='FormColorB']", "value", c.B.ToString());
            dal.DebugFoldClass.Colorskin = c;
            main1.xtgl_ChangeSkin();
        }
        private void LoadSkin(string skin)
        {
            // Image.FromFile throws if the skin folder lacks either caption image, so a skin
            // folder must contain both files.
            this.ZCaptionImage = Image.FromFile(Path.Combine(Application.StartupPath, "JMSkins", skin, "CaptionLeft.jpg"));
            this.ZCaptionImage1 = Image.FromFile(Path.Combine(Application.StartupPath, "JMSkins", skin, "CaptionRight.jpg"));
            main1.mainLoadSkin(skin);

            // The form colour comes from DebugFoldClass.Colorskin, so tsp_Click must update it
            // before a reload for the new colour to appear.
            this.ZBaseColor = dal.DebugFoldClass.Colorskin;
        }
        #endregion

        private void main1_ChangeSkin()
        {
            LoadSkin(dal.DebugFoldClass.Dqskin);
        }

        private void Frm_PDA_Resize(object sender, EventArgs e)
        {
            // The right caption fills the width left over by the left caption plus one pixel, with
            // 89 as a floor. Example: width 1040 with a 935-wide left caption gives 106; width
            // 1000 gives 65, so 89 is used.
            if (Size.Width - ZCaptionImageSize.Width > 89)
                ZCaptionImageSize1 = new Size(Size.Width - ZCaptionImageSize.Width + 1, 86);
            else
                ZCaptionImageSize1 = new Size(89, 86);
        }
        private void ExitSave()
        {
            // Only the first control hosted in main1.panel1 is considered, and only DiaryLV and
            // UCWJ have anything to save; an empty panel or any other view saves nothing.
            if (main1.panel1.Controls == null)
                return;
            if (main1.panel1.Controls.Count < 1)
            {
            }
            else
            {
                if (main1.panel1.Controls[0].Name == "DiaryLV")
                {
                    ((rj.DiaryLV)main1.panel1.Controls[0]).ExitSave();
                }
                else if (main1.panel1.Controls[0].Name == "UCWJ")
                {
                    ((wj.UCWJ)main1.panel1.Controls[0]).ExitSave();
                }
            }
        }
        private void Frm_PDA_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!VerifyEMailExit)
            {
                // A Windows shutdown only saves; no dialog is shown and the close is never
                // cancelled.
                if (e.CloseReason == CloseReason.WindowsShutDown)
                {
                    ExitSave();
                }
                else
                {
                    dal.BossDAL gm = new dal.BossDAL();
                    bool done = false;
                    if (!isExit)
                    {
                        // The stored "caozuo" setting picks the close behaviour: "1" hide to tray,
                        // "2" save and exit, "3" save then back up; anything else, including the
                        // forced "4", asks through FrmExit.
                        string clic = isMainClosed ? "4" : new dal.BossDAL().GetName("caozuo", "");
                        isMainClosed = false;
                        switch (clic)
                        {
                            case "1":
                                e.Cancel = true;
                                // done marks branches that cancel the close or already showed the
                                // backup dialog, so the tail below does not add a second dialog.
                                done = true;
                                最小化NToolStripMenuItem_Click(sender, e);
                                break;
                            case "2":
                                ExitSave();
                                break;
                            case "3":
                                done = true;
                                ExitSave();
                                new xtfw.Frm_beifen(true).ShowDialog();
                                break;
                            default:
                                qd.FrmExit exitAsk = new qd.FrmExit();
                                switch (exitAsk.ShowDialog())
                                {
                                    // Cancel still keeps the form open but saves the current view
                                    // first.
                                    case DialogResult.Cancel:
                                        e.Cancel = true;
                                        done = true;
                                        ExitSave();
                                        break;
                                    case DialogResult.OK:
                                        e.Cancel = true;
                                        done = true;
                                        最小化NToolStripMenuItem_Click(sender, e);
                                        break;
                                    case DialogResult.Retry:
                                        done = true;
                                        ExitSave();
                                        new xtfw.Frm_beifen(true).ShowDialog();
                                        break;
                                    default:
                                        ExitSave();
                                        break;
                                }
                                break;
                        }
                    }
                    else
                    {
                        ExitSave();
                    }
                    // Reached when the form really closes without a backup dialog, including every
                    // isExit close. Example: "caozuo" is "2" and "backupxx" is "1", so the view is
                    // saved and the backup dialog opens before the form closes.
                    if (!done)
                    {
                        if (gm.GetName("backupxx", "") == "1")
                        {
                            new xtfw.Frm_beifen(true).ShowDialog();
                        }
                        else
                        {
                            new FrmExitTips() { TopMost = true }.ShowDialog();
                        }
                    }
                }
            }
        }

        private void Frm_PDA_FormClosed(object sender, FormClosedEventArgs e)
        {
            RiZhiGuanLi.RiZhi("退出软件");
            // Disposing the tray icon removes it from the notification area as the form goes away.
            notifyIcon1.Dispose();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting isExit before Close makes FormClosing skip the close-behaviour choice; its
            // isExit branch calls ExitSave again and then runs the backup or tips step.
            ExitSave();
            isExit = true;
            Close();
        }

        private void 更改用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The account switch starts only when no window with this title is found, so a login
            // window already open is not joined by a second one.
            IntPtr ptrList = Win32_API.FindWindow(null, "*登录*");


            if (ptrList == IntPtr.Zero)
            {
                RiZhiGuanLi.RiZhi("更换账号");
                // A successful login saves the current view, shows the optional welcome screen and
                // refreshes the account panel; cancelling the login exits the program.
                if (DialogResult.OK == new qd.FrmLogin(false).ShowDialog())
                {
                    ExitSave();
                    dal.BossDAL g = new dal.BossDAL();
                    if (g.GetName("huanying", "") == "1")
                    {
                        qd.FrmWelcome fwl = new qd.FrmWelcome();
                        fwl.WelcomeJump += new norneto.DelegatePDA.JumpEventHandle(fwl_WelcomeJump);
                        fwl.ShowDialog();
                    }
                    main1.Fillzhanghaoxinxi();
                }
                else
                {
                    ExitSave();
                    isExit = true;
                    Close();
                }
            }
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new norneto.Frm_guanyu().ShowDialog();
        }

        private void 密码设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new norneto.FrmUpPwd().ShowDialog();
        }

        private void 日志管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string txtpath = Path.Combine(Application.StartupPath, "日志管理.txt");
            if (File.Exists(txtpath))
            {
                // Mono does not hand a document to the desktop's opener; xdg-open does.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + txtpath + "\""); else Process.Start(txtpath);
            }
        }

        private void 最小化NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A maximized window is set back to Normal before hiding, so restoring shows it at
            // normal size.
            if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
            // Disabling this item fires EnabledChanged, which enables the restore item.
            最小化NToolStripMenuItem.Enabled = false;
            Win32_API.ShowWindow(Handle, 0);
        }

        private void 最大化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Re-enabling this item disables the restore item through EnabledChanged; the account
            // panel is refreshed as the window reappears.
            最小化NToolStripMenuItem.Enabled = true;
            Win32_API.ShowWindow(Handle, 1);
            main1.Fillzhanghaoxinxi();
        }

        private void fwl_WelcomeJump(string text)
        {
            main1.Welcomeuse(text);
        }

        private void 最小化NToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the hide and restore items mutually exclusive; the restore item starts
            // disabled, matching a visible window.
            最大化ToolStripMenuItem.Enabled = !最小化NToolStripMenuItem.Enabled;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the tray icon restores only while the window is hidden; at other
            // times it does nothing.
            if (最大化ToolStripMenuItem.Enabled)
            {
                最大化ToolStripMenuItem_Click(sender, e);
            }
        }

        private void main1_MainClose(string text)
        {
            // "c" closes through the exit dialog; "r" marks the close as explicit and restarts the
            // application, so FormClosing only saves. Any other text is ignored.
            if (text == "c")
            {
                isMainClosed = true;
                Close();
            }
            else if (text == "r")
            {
                isExit = true;
                Application.Restart();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The skin menu opens at offset 15, just below the 16-pixel icon.
            contextMenuStrip2.Show(pictureBox1, 0, 15);
        }

        private void Frm_PDA_Load(object sender, EventArgs e)
        {
            if (VerifyEMailExit)
            {
                // Closing here ends a start whose e-mail check was declined; FormClosing skips all
                // save and dialog logic in that case.
                Close();
            }
            else
            {
                main1.Fillzhanghaoxinxi();
                Fill_Skin();
                string tiping = XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='youqingtip']", "value");
                // The tips window appears when "youqingtip" is missing, empty or "0".
                if (String.IsNullOrEmpty(tiping) || tiping == "0")
                {
                    new FrmYouQingTips() { TopMost = true }.Show();
                }
                // The news lookup runs last, on a pool thread, so the form finishes loading
                // without waiting for the database.
                CreateThreadPools();
            }
        }

        private void frm_VerifyEMailClick(string text)
        {
            try
            {
                // Only the exact text "OK" lets startup go on and downloads the user's data; any
                // other text, an empty string included, marks the start as declined.
                if (text == "OK")
                {
                    Show();
                    new Service().DownXinxi(dal.DebugFoldClass.Userid);
                }
                else
                {
                    VerifyEMailExit = true;
                }
            }
            catch { }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            FrmHuiYuanTeQuan vip = new norneto.FrmHuiYuanTeQuan();
            vip.ShowDialog();
            main1.Fillzhanghaoxinxi();
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(pictureBox2, "会员特权功能");
        }

        private void CreateThreadPools()
        {
            // Fun_GetWebMsg runs once per Load; it must marshal back through Invoke before
            // touching any form.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Fun_GetWebMsg));
        }

        private void Fun_GetWebMsg(object obj)
        {
            try
            {
                string xmlpath = Application.StartupPath + "\\JMlcjiangtang.xml";
                // The news check runs only when the local JMlcjiangtang.xml record file exists.
                if (File.Exists(xmlpath))
                {
                    DataTable dt;
                    Service service = new Service();
                    // Style 102 renders dates as text without the time, so this matches news from
                    // today whatever the hour; top 1 with descending nDate takes the latest one.
                    dt = service.GetData("select top 1 nTitle,nDate,nJJ,nID from News where CONVERT(varchar(12),nDate,102)=CONVERT(varchar(12),getdate(),102) and bs=3 order by nDate desc");
                    if (dt == null)
                    {
                        return;
                    }
                    if (dt.Rows.Count < 1)
                    {
                        return;
                    }
                    string title = dt.Rows[0]["nTitle"].ToString();
                    // The quote around the title in the XPath is switched to double quotes when
                    // the title holds an apostrophe, so the predicate stays well formed.
                    string q = title.Contains("'") ? "\"" : "'";//标题含单引号时 XPath 用双引号
                    // A Date attribute already recorded under this title means the news was shown
                    // before, so each title pops up only once.
                    if (!String.IsNullOrEmpty(XmlHelper.Read(xmlpath, "/JMlcjiangtang/jiangtang[@title=" + q + title + q + "]", "Date")))
                    {
                        return;
                    }
                    string text = dt.Rows[0]["nJJ"].ToString();
                    string url = service.GetUrl("", false, false);
                    // The link is built from the service base URL and the row id; for example id
                    // 42 gives the base followed by news/42.html.
                    string newsUrl = url + "news/" + dt.Rows[0]["nID"].ToString() + ".html";
                    string nDate = Convert.ToDateTime(dt.Rows[0]["nDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    // The entry is written with title, Text, Url and Date before the popup is
                    // shown, so a second run the same day finds it and returns early.
                    XmlHelper.Insert(xmlpath, "JMlcjiangtang", "jiangtang", "title", title);
                    XmlHelper.Insert(xmlpath, "JMlcjiangtang/jiangtang[@title=" + q + title + q + "]", "", "Text", text);
                    XmlHelper.Insert(xmlpath, "JMlcjiangtang/jiangtang[@title=" + q + title + q + "]", "", "Url", newsUrl);
                    XmlHelper.Insert(xmlpath, "JMlcjiangtang/jiangtang[@title=" + q + title + q + "]", "", "Date", nDate);
                    // Invoke blocks the pool thread until the popup is created on the UI thread;
                    // the delegate uses the captured locals rather than its parameters.
                    this.Invoke(new ShowHandle(delegate(string msgTitle, string msgText, string msgUrl)
                    {
                        Frm_MsgWeb fmw = new Frm_MsgWeb(title, text, newsUrl);
                        fmw.Show();
                    }), new object[] { title, text, newsUrl });
                }
            }
            catch { }
        }
    }
}
