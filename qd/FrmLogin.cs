/*
 * Runs the login window in one of two modes chosen by SFJZ. When SFJZ is true, Load starts
 * backgroundWorker1, which checks for updates, syncs user data and may log in from saved
 * credentials; its completion handler then closes the form with Retry or OK, or reveals the manual
 * login panel. When SFJZ is false, the login panel (panel5) is shown at once. Manual login runs
 * through backgroundWorker2, which checks the input off the UI thread and then invokes UpdateXML
 * back on it to save the checkbox choices and close with OK. The field ZhiXing carries the outcome
 * between the workers and handlers, while Config.xml and the Boss table's denglu column carry the
 * auto-login choice from one run to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace qd
{
    public partial class FrmLogin : Form
    {
        /// <summary>
        /// The parameterless constructor leaves SFJZ at its initializer value true, so the startup
        /// pipeline runs on Load.
        /// </summary>
        public FrmLogin()
        {
            InitializeComponent();
            // A skin is applied only when the current skin name differs from "默认"; otherwise the
            // designer's background and logo stay in place.
            if (dal.DebugFoldClass.Dqskin != "默认")
            {
                this.LoadSkin(dal.DebugFoldClass.Dqskin);
            }
        }
        /// <summary>
        /// 是否进行自动登录 true启动  false不启动
        /// </summary>
        /// <param name="_SFJZ"></param>
        public FrmLogin(bool _SFJZ)
        {
            InitializeComponent();
            if (dal.DebugFoldClass.Dqskin != "默认")
            {
                this.LoadSkin(dal.DebugFoldClass.Dqskin);
            }
            // SFJZ is assigned after InitializeComponent but before the form is shown, so
            // FrmLogin_Load sees the value passed in. This mode also disables the register link.
            this.label4.Enabled = false;
            this.SFJZ = _SFJZ;
        }
        
        //加载皮肤
        private void LoadSkin(string skin)
        {
            // Any non-default skin gets one of two logos: "个性" has its own image, and every other
            // name uses the second one.
            if (skin == "个性")
            {
                jm_pb_logo.Image = Properties.Resources.gexinglogo;
            }
            else
            {
                jm_pb_logo.Image = Properties.Resources.nvxinglogo;
            }
            // The form takes its size from the skin folder's Login.jpg, so that file must exist;
            // Image.FromFile throws if it is missing.
            string onePath = System.IO.Path.Combine(Application.StartupPath, "JMSkins", skin, "Login.jpg");
            System.Drawing.Image backgroundimage = Image.FromFile(onePath);
            this.Size = backgroundimage.Size;
            this.BackgroundImage = backgroundimage;
            // Skinned layouts show the btnHFDate button in place of the 数据恢复 link and its two
            // separator labels. Both the button and the link are wired to label5_Click.
            btnHFDate.Visible = true;
            label5.Visible = false;
            label6.Visible = false;
            label7.Visible = false;
            string locationPath = Application.StartupPath + "\\JMSkins" + "\\" + skin + "\\" + "skinlocation.xml";
            // Each top-level control (the three corner hotspot panels, the loading picture and
            // panel1) is sized and placed from the XML entry whose name attribute equals
            // Control.Name, using its Width, Height, LocationX and LocationY values. Renaming a
            // control in the designer therefore loses the match.
            foreach (Control control in this.Controls)
            {
                control.Width = Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/Width", "value"));
                control.Height = Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/Height", "value"));
                control.Location = new Point(Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/LocationX", "value")), Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/LocationY", "value")));
            }
            // Children of panel5 are placed the same way, except the three hidden labels, which
            // need no entries in the file. panel4 is a child of panel1, so its children keep their
            // designer positions.
            foreach (Control control in this.panel5.Controls)
            {
                if (control.Name != "label5" && control.Name != "label6" && control.Name != "label7")
                {
                    control.Width = Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/Width", "value"));
                    control.Height = Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/Height", "value"));
                    control.Location = new Point(Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/LocationX", "value")), Convert.ToInt32(norneto.XmlHelper.Read(locationPath, "/Controls/Control[@name='" + control.Name + "']/LocationY", "value")));
                }
            }
        }
        /// <summary>
        /// 判断是否没有vip信息  没有为True 否则为false
        /// </summary>
        private bool SelectVipxinxi()
        {
            // Returns true when the vipname value read through VIPxinxi.selectstr is null or
            // empty, and false otherwise.
            dal.VIPxinxi vipxinxi = new dal.VIPxinxi();
            string vipname = vipxinxi.selectstr("vipname", "");
            if (string.IsNullOrEmpty(vipname))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 读取登录配置
        /// </summary>
        private void getup()
        {
            norneto.jiajiemi jmJj = new norneto.jiajiemi();

            // The comparisons ignore case, so both the "TRUE" written by UpdateXML and "true" tick
            // a checkbox. Callers on background paths wrap this method in try/catch and ignore its
            // failures.
            string dj = norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Auto']", "value");
            this.jmCheckBox1.Checked = dj.ToLower() == "true";
            dj = norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Save']", "value");
            if (dj.ToLower() == "true")
            {
                this.jmCheckBox2.Checked = true;

                // The saved name is decrypted with jiemi into txtName. The saved password is never
                // filled back into the form.
                string param = norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='User']", "value");
                if (!string.IsNullOrEmpty(param))
                {
                    this.txtName.Text = jmJj.jiemi(param);
                }
            }
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // File.Delete does nothing when the file is absent, so this line is harmless on every
            // start. The test1 marker is checked only in the pipeline mode.
            System.IO.File.Delete(Application.StartupPath + "\\test");
            if (SFJZ)
            {
                dal.DebugFoldClass._isTest = System.IO.File.Exists(Application.StartupPath + "\\test1");
                this.panel4.Visible = true;//加载程序信息
                if (!this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.RunWorkerAsync();
                }
            }
            else
            {
                // Without the pipeline, ZhiXing must already be "登录" when the user presses login,
                // because backgroundWorker2 uses it to pick the local-database branch.
                this.ZhiXing = "登录";//判断页面是否为已登录状态：登录；正在登录：空

                getup();
                this.panel5.Visible = true;//登录信息
            }
        }
        
        /// <summary>
        /// Runs on the UI thread through Invoke from backgroundWorker2, because it reads the text
        /// boxes and sets DialogResult. The Boss table's denglu column gets '0' for auto-login and
        /// '1' otherwise, and backgroundWorker1 reads it on the next start.
        /// </summary>
        private void UpdateXML()
        {
            dal.User user = new dal.User();
            norneto.jiajiemi jmJj = new norneto.jiajiemi();

            if (this.jmCheckBox1.Checked)
            {
                new dal.BossDAL().UpdateBoss("update [Boss] set [denglu]='0'");
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Auto']", "", "value", "TRUE");
            }
            else
            {
                new dal.BossDAL().UpdateBoss("update [Boss] set [denglu]='1'");
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Auto']", "", "value", "False");
            }

            // With Save on, User and Pass are stored through jiami. The auto-login path later
            // decrypts User with jiemi but sends Pass to the server still in its jiami form. With
            // Save off, only the flag is rewritten and the old User and Pass values stay in the
            // file.
            if (this.jmCheckBox2.Checked)
            {
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Save']", "", "value", "TRUE");
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='User']", "", "value", jmJj.jiami(this.txtName.Text.Trim()));
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Pass']", "", "value", jmJj.jiami(this.txtPwd.Text.Trim()));
            }
            else
            {
                norneto.XmlHelper.Insert(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Save']", "", "value", "False");
            }

            // Userid is looked up by name and the jiami form of the password, the same form
            // backgroundWorker2 compares. Doubling each ' keeps quotes inside the SQL literals.
            // Setting DialogResult last closes the form when it was shown with ShowDialog.
            dal.DebugFoldClass.Userid = user.GetName("bianhao", " where YongName='" + this.txtName.Text.Trim().Replace("'", "''") + "' and dengluPwd='" + jmJj.jiami(this.txtPwd.Text.Trim()).Replace("'", "''") + "'");
            norneto.RiZhiGuanLi.RiZhi("登录");
            this.DialogResult = DialogResult.OK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a check is running. The trimmed name and password are
            // captured here, on the UI thread, so the worker never reads the text boxes itself.
            if (!this.backgroundWorker2.IsBusy)
            {
                this.backgroundWorker2.RunWorkerAsync(new string[] { this.txtName.Text.Trim(), this.txtPwd.Text.Trim() });
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            FrmZHpwd frm = new FrmZHpwd();
            frm.ShowDialog();
        }
        /// <summary>
        /// 控制账号和密码长度
        /// </summary>
        /// <param name="val"></param>
        /// <param name="minlen"></param>
        /// <param name="maxlen"></param>
        private bool CheckLen(string val, int minlen, int maxlen)
        {
            // Measures length with each character in 0x4E00–0x9FA5, the main CJK ideograph block,
            // counting as 2 and every other character as 1. For example, "张三ab" gives 2+2+1+1 = 6.
            // Both bounds are inclusive, so a name of two ideographs (length 4) passes the 4–20
            // rule.
            int olen = 0;
            char[] ctmp = val.ToCharArray();
            
            for (int i = 0; i < ctmp.Length; i++)
            {
                char ch = ctmp[i];
                if (ch >= 0x4E00 && ch <= 0x9FA5)
                {
                    olen += 2;
                    continue;
                }
                olen++;
            }
            if ((olen < minlen) || (olen > maxlen))
            {
                return false;
            }
            return true;
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits (48–57), codes 65 through 122, the ideograph block counted by
            // CheckLen, backspace (8) and underscore, and swallows every other key. The 65–122
            // span covers A–Z and a–z plus the six symbols between them, one of which is
            // underscore.
            if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
                || (e.KeyChar >= (char)65 && e.KeyChar <= (char)122) || (e.KeyChar >= 0x4E00 && e.KeyChar <= 0x9FA5) || e.KeyChar == (char)8 || e.KeyChar == '_')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;//禁用其它按键
            }
        }

        /// <summary>
        /// Uses the same filter as txtName without the ideograph range, so typed passwords are
        /// limited to ASCII letters, digits, the symbols between Z and a, underscore and backspace.
        /// </summary>
        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入字符或数字
            if ((e.KeyChar >= (char)48 && e.KeyChar <= (char)57)
                || (e.KeyChar >= (char)65 && e.KeyChar <= (char)122)  || e.KeyChar == (char)8 || e.KeyChar == '_')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;//禁用其它按键
            }
        }

        /// <summary>
        /// Opens norneto.Frm_DaiLiSheZhi modally from the third top-right hotspot panel.
        /// </summary>
        private void panel6_Click(object sender, EventArgs e)
        { 
            norneto.Frm_DaiLiSheZhi frm = new norneto.Frm_DaiLiSheZhi();
            frm.ShowDialog();
        }

        /// <summary>
        /// panel3 and panel2 are transparent hotspots over the background image that act as
        /// minimize and close on this borderless form.
        /// </summary>
        private void panel3_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without a login.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A shared hover handler for label3, label4 and label5: it turns the sender red, and the
        /// leave handler restores black. Because of the cast, only Label controls can be wired to
        /// it.
        /// </summary>
        private void label3_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.Red;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.Black;
        }

        private void FrmLogin_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so each mouse press on its own surface releases capture and
            // sends a message to the window handle through the Win32 wrappers.
            norneto.Win32_API.ReleaseCapture();
            norneto.Win32_API.SendMessage(this.Handle, 274, 0xf012, 0);
        }

        private void jmCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking auto-login forces the save-account box on, and the handler below turns
            // auto-login off when saving is unchecked. Together they keep auto-login from being on
            // while saving is off.
            if (this.jmCheckBox1.Checked) this.jmCheckBox2.Checked = true;
        }

        private void jmCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.jmCheckBox2.Checked) this.jmCheckBox1.Checked = false;
        }
        /// <summary>
        /// 注册账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label4_Click(object sender, EventArgs e)
        {
            // The form hides while registration runs. An OK from FrmZhuCe closes this form with
            // OK, as a successful login would; any other result shows the form again.
            this.Hide();
            FrmZhuCe Frm = new FrmZhuCe();
            if (Frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                Show();
        }
        /// <summary>
        /// 数据恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label5_Click(object sender, EventArgs e)
        {
            // Reached from label5 and, in skinned layouts, from btnHFDate. A Yes from the restore
            // dialog restarts the whole application instead of returning to this form.
            this.Hide();
            xtfw.Frm_huifu frm = new xtfw.Frm_huifu();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
            {
                Application.Restart();
            }
            else
            {
                this.Show();
            }
        }

        #region 方法
        /// <summary>
        /// 活跃用户日志整理
        /// </summary>
        private void huoyyh()
        {
            // Mails the active-user log text through norneto.SendEmail, using the StatUser and
            // StatPass entries of Config.xml, and then deletes the log. An exception skips the
            // delete, so the log is kept, and it is swallowed so startup continues. An empty log
            // sends nothing.
            norneto.jiajiemi jj = new norneto.jiajiemi();
            string hy = norneto.RiZhiGuanLi.gethuoyueyonghu();
            if (!string.IsNullOrEmpty(hy))
            {
                try
                {
                    norneto.SendEmail.SendTEmail("statsender@mailbox.example", " statreceiver@mailbox.example", "活跃用户统计表", hy, "smtp.163.com", 25, ReadXml("StatUser"), jj.jiami(ReadXml("StatPass")), "");
                    norneto.RiZhiGuanLi.Deletehy();
                }
                catch { }
            }
        }

        /// <summary>
        /// 自动备份
        /// </summary>
        private void AutoBackUp()
        {
            // A BiaoJi flag of "2" means a backup date is waiting. The date is copied into
            // Boss.beifenriqi, and then both XML keys are reset to "0" and an empty value, so the
            // date is applied once. Any other flag leaves everything unchanged.
            string BiaoJi = norneto.XmlHelper.Read(Application.StartupPath + "\\BackUpInfo.xml", "BackInfo/add[@key='BiaoJi']", "value");
            if (BiaoJi == "2")
            {
                string backupdate = norneto.XmlHelper.Read(Application.StartupPath + "\\BackUpInfo.xml", "BackInfo/add[@key='BackDate']", "value");
                new dal.BossDAL().UpdateBoss("update Boss set beifenriqi='" + (backupdate ?? "").Replace("'", "''") + "'");
                norneto.XmlHelper.Update(Application.StartupPath + "\\BackUpInfo.xml", "BackInfo/add[@key='BiaoJi']", "value", "0");
                norneto.XmlHelper.Update(Application.StartupPath + "\\BackUpInfo.xml", "BackInfo/add[@key='BackDate']", "value", "");
            }
        }

        /// <summary>
        /// 比较上传或下载同步用户信息
        /// </summary>
        private void Fun_UpDownUserInfo(string _userID)
        {
            // Tries the upload first and downloads this user's data only when UpUserUpdateInfo
            // returns false. Every exception is swallowed, so the startup pipeline carries on.
            try
            {
                norneto.Service service = new norneto.Service();

                if (!service.UpUserUpdateInfo(Application.StartupPath))
                {
                    new norneto.Service().DownXinxi(_userID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下载同步用户信息
        /// </summary>
        private void Fun_UpDownUserInfo(string userName, string userPwd)
        {
            // Unlike the one-argument overload, this lets exceptions reach the caller;
            // backgroundWorker2 and Fun_DownAndLogin both catch and report them.
            norneto.Service service = new norneto.Service();
            service.DownXinxi(userName, userPwd);
        }

        /// <summary>
        /// 读取XML信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string ReadXml(string name)
        {
            // Returns the value attribute of the appSettings add element whose key equals name, in
            // the Config.xml under Debugfole. The name is inserted into the XPath unescaped, so it
            // must not contain a quote.
            return norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml",
                "/configuration/appSettings/add[@key='" + name + "']", "value");
        }

        /// <summary>
        /// 设置登录日期
        /// </summary>
        private void SetLoginDate()
        {
            // Increments the stored login count, starting at 1 when none is stored; for example
            // "5" becomes 6. A non-numeric count makes Convert.ToInt32 throw, which inside
            // backgroundWorker1 sets ZhiXing to "错误".
            dal.VIPxinxi vip = new dal.VIPxinxi();
            string dlcs = vip.selectstr("denglucishu", "");
            int denglucishu = string.IsNullOrEmpty(dlcs) ? 1 : Convert.ToInt32(dlcs) + 1;
            vip.update("update VIPxinxi set denglucishu='" + denglucishu + "',"
                + "shangcidengludate='" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
        }

        /// <summary>
        /// Holds the exception text saved by backgroundWorker1's catch, for MessageTiShi to show
        /// once the UI thread takes over.
        /// </summary>
        string MessageNR = "";
        /// <summary>
        /// 弹出消息
        /// </summary>
        private void MessageTiShi()
        {
            // Runs on the UI thread from the completion handler. After the warning it swaps the
            // loading panel for the login panel, so the user can still log in by hand.
            MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(MessageNR), "系统提示",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.panel5.Visible = true;//登录信息
            this.panel4.Visible = false;//加载程序信息
        }

        /// <summary>
        /// 第三方登陆时下载同步用户信息并登陆
        /// </summary>
        /// <returns>成功为真，失败为假</returns>
        private bool Fun_DownAndLogin()
        {
            // backgroundWorker3 only reports progress 1, which shows the loading picture. The
            // download and the Userid lookup then run synchronously on the UI thread, using the
            // username and userpwd held in DebugFoldClass. That password is compared with
            // dengluPwd as is, without a further jiami call.
            try
            {
                if (!this.backgroundWorker3.IsBusy)
                {
                    this.backgroundWorker3.RunWorkerAsync();
                }

                Fun_UpDownUserInfo(dal.DebugFoldClass.username, dal.DebugFoldClass.userpwd);
                dal.User user = new dal.User();
                dal.DebugFoldClass.Userid = user.GetName("bianhao", " where YongName='" + (dal.DebugFoldClass.username ?? "").Replace("'", "''") + "' and dengluPwd='" + (dal.DebugFoldClass.userpwd ?? "").Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {
                // On any failure the error is reported, the loading picture hidden and false
                // returned, so the calling click handler leaves the form open.
                MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(ex.Message), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.pictureBox1.Visible = false;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Outcome code read by the completion handler and by backgroundWorker2: "更新", "登录", "自动登录"
        /// or "错误". It stays empty until Load or backgroundWorker1 sets it.
        /// </summary>
        private string ZhiXing = "";//已登录：登录；正在登录：""，自动登录：自动登录
        /// <summary>
        /// Set only by the bool constructor; when true, Load runs the startup pipeline.
        /// </summary>
        private bool SFJZ = true;//是否进行自动登录
        /// <summary>
        /// 后台线程 检测服务器更新  同步用户信息  加载数据资料  自动登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each early return leaves a code in ZhiXing for the completion handler. Any exception
            // sets "错误" and keeps the message in MessageNR.
            try
            {
                this.backgroundWorker1.ReportProgress(0, "检查服务器是否有更新...");
                //检测更新
                if (new norneto.gengxin().jianchagengxin())
                {
                    // An available update ends the pipeline here, and the completion handler
                    // closes the form with Retry.
                    this.ZhiXing = "更新";
                    return;
                }
                //自动备份
                AutoBackUp();
                // Userid is first set to the admin row (pdadmin='1'). With no admin row the
                // pipeline stops and the login panel is shown.
                dal.DebugFoldClass.Userid = new dal.User().GetName("bianhao", " where pdadmin='1'");
                if (string.IsNullOrEmpty(dal.DebugFoldClass.Userid))
                {
                    this.ZhiXing = "登录";
                    return;
                }
              
                // Progress 2 disables the register link once an admin account exists.
                this.backgroundWorker1.ReportProgress(2);
                //发送并删除活跃用户日志
                huoyyh();
                this.backgroundWorker1.ReportProgress(0, "同步用户信息");
                //向服务器上传用户信息
                Fun_UpDownUserInfo(dal.DebugFoldClass.Userid);
                new norneto.VIPShengYuTianShu().VIPJiShi();

                // When SFHY returns true and sets zhuangtai below 1, the kongzhi and FWSZ columns
                // are cleared in the account and DiaryType tables.
                int zhuangtai = 0;
                if (new norneto.VIPShengYuTianShu().SFHY(ref zhuangtai))
                {
                    if (zhuangtai < 1)
                    {
                        dal.account account = new dal.account();
                        dal.DiaryType diatype = new dal.DiaryType();
                        account.AccountUpdate("update account set kongzhi='0'");
                        diatype.DiaryTypeUpdate("update DiaryType set FWSZ='0'");
                    }
                }

                this.backgroundWorker1.ReportProgress(0, "加载程序");
                dal.BossDAL boss = new dal.BossDAL();
                // Progress 1 makes the UI thread run getup, filling the checkboxes and the saved
                // name while loading continues. A denglu value of "1", written by UpdateXML when
                // auto-login was off, stops the pipeline here at the login panel.
                this.backgroundWorker1.ReportProgress(1);
                if (boss.GetName("denglu", "") == "1")
                {
                    this.ZhiXing = "登录";
                    return;
                }
                dal.User user = new dal.User();
                norneto.Service service = new norneto.Service();

                this.backgroundWorker1.ReportProgress(0, "自动登录");
                norneto.jiajiemi jmJj = new norneto.jiajiemi();
                // Auto-login needs two matches: the decrypted saved name must exist in the local
                // User table, and the name with the still-encrypted saved password must match a
                // row in the server's Userinfo table. A local miss falls back to the login panel
                // quietly; a server mismatch warns first.
                string yoNa = jmJj.jiemi(ReadXml("User"));
                string yoPw = ReadXml("Pass");
                string coun = user.GetName("count(*)", "where YongName='" + yoNa.Replace("'", "''") + "'");
                if (Convert.ToInt32(coun) > 0)
                {
                    string counn = service.GetScalar("select count(*) from Userinfo where Username='" + yoNa.Replace("'", "''") + "' and Password='" + yoPw.Replace("'", "''") + "'").ToString();
                    if (Convert.ToInt32(counn) > 0)
                    {
                        // On success Userid switches from the admin row to this user's bianhao,
                        // and the login is logged and counted before the form closes with OK.
                        dal.DebugFoldClass.Userid = new dal.User().GetName("bianhao", " where YongName='" + yoNa.Replace("'", "''") + "'");
                        norneto.RiZhiGuanLi.RiZhi("登录");
                        SetLoginDate();
                        ZhiXing = "自动登录";
                    }
                    else
                    {
                        ZhiXing = "登录";
                        MessageBox.Show("账号或密码错误，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    ZhiXing = "登录";
                }
                
                this.backgroundWorker1.ReportProgress(0, "初始化完成");
            }
            catch (Exception ex)
            {
                this.ZhiXing = "错误";
                MessageNR = ex.Message;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress 1 loads the saved settings, 2 disables the register link, and any other
            // value carries a status text in UserState for label9. getup failures are ignored so
            // loading is not interrupted.
            if (e.ProgressPercentage == 1)
            {
                try
                {
                    getup();
                }
                catch { }
            }
            else if (e.ProgressPercentage == 2)
            {
                label4.Enabled = false;
            }
            else
            {
                this.label9.Text = e.UserState.ToString();
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty code leaves the form as it is.
            if (!string.IsNullOrEmpty(this.ZhiXing))
            {
                if (this.ZhiXing == "更新")
                {
                    // Retry tells the caller that an update is pending. No panel is shown, because
                    // the form closes.
                    this.DialogResult = DialogResult.Retry;
                }
                else if (this.ZhiXing == "自动登录")
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                else if (this.ZhiXing == "登录")
                {
                    this.panel5.Visible = true;//登录信息
                    this.panel4.Visible = false;//加载程序信息
                    // Focus goes to the password box when getup has already filled in a saved
                    // name.
                    if (this.txtName.Text != "")
                    {
                        this.txtPwd.Focus();
                    }
                    else
                    {
                        this.txtName.Focus();
                    }
                }
                else if (this.ZhiXing == "错误")
                {
                    // On error the saved settings are loaded if possible, and then MessageTiShi
                    // shows the message and the login panel.
                    try
                    {
                        getup();
                    }
                    catch { }
                    MessageTiShi();
                }
            }
        }
        /// <summary>
        /// 后台线程 登录验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the two-element array from btnOK_Click: the trimmed name at index 0
            // and the trimmed password at index 1. Each failed check reports a code whose handler
            // moves focus: 2 to the name box, and 3 to 5 to the password box.
            string[] account = (string[])e.Argument;//界面线程取得的账号、密码
            if (account[0] == "")
            {
                MessageBox.Show("账号不能为空", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.backgroundWorker2.ReportProgress(2);
                return;
            }
            if (account[1] == "")
            {
                MessageBox.Show("密码不能为空", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.backgroundWorker2.ReportProgress(3);
                return;
            }

            //验证账户名,密码是否合法
            if (!this.CheckLen(account[0], 4, 20))
            {
                MessageBox.Show("账号长度必须在4~20个字符范围中!", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.backgroundWorker2.ReportProgress(4);
                return;
            }
            if (!this.CheckLen(account[1], 6, 20))
            {
                MessageBox.Show("密码长度必须在6~20个字符范围中!", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.backgroundWorker2.ReportProgress(5);
                return;
            }
            // Progress 0 shows the loading picture; failure paths after this point report 1 to
            // hide it again.
            this.backgroundWorker2.ReportProgress(0);

            string yonghuName = account[0];
            // Only the jiami form of the password is compared, so the dengluPwd column must hold
            // that form.
            string yonghuPwd = new norneto.jiajiemi().jiami(account[1]);

            dal.DebugFoldClass.Userid = new dal.User().GetName("bianhao", " where pdadmin='1'");

            // With an admin row present and ZhiXing at "登录", the login is checked against the
            // local User table alone.
            if (!string.IsNullOrEmpty(dal.DebugFoldClass.Userid) && this.ZhiXing == "登录")
            {
                dal.User user = new dal.User();
                if (user.LoginOK(" where YongName='" + yonghuName.Replace("'", "''") + "' and dengluPwd='" + yonghuPwd.Replace("'", "''") + "'"))
                {
                    this.Invoke(new MethodInvoker(UpdateXML));
                }
                else
                {
                    this.backgroundWorker2.ReportProgress(1);
                    MessageBox.Show("账号或密码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // In every other case, a local match is replaced by the admin's own name and
                // stored password before the download. Without a match, the typed name and
                // encrypted password go to the download unchanged, and only an exception from it
                // stops the login.
                try
                {
                    dal.User user = new dal.User();
                    if (user.LoginOK(" where YongName='" + yonghuName.Replace("'", "''") + "' and dengluPwd='" + yonghuPwd.Replace("'", "''") + "'"))
                    {
                        //取管理员账户
                        yonghuName = new dal.User().GetName("YongName", " where bianhao='" + dal.DebugFoldClass.Userid.Replace("'", "''") + "'");
                        yonghuPwd = new dal.User().GetName("dengluPwd", " where bianhao='" + dal.DebugFoldClass.Userid.Replace("'", "''") + "'");
                    }
                    Fun_UpDownUserInfo(yonghuName, yonghuPwd);
                }
                catch (Exception ea)
                {
                    this.backgroundWorker2.ReportProgress(1);
                    MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(ea.Message), "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reaching this point runs UpdateXML, which closes the form with OK.
                this.Invoke(new MethodInvoker(UpdateXML));
            }
        }

        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Maps the worker's codes to UI actions on the UI thread; codes 3, 4 and 5 all focus
            // the password box.
            if (e.ProgressPercentage == 0)
            {
                this.pictureBox1.Visible = true;
            }
            else if (e.ProgressPercentage == 1)
            {
                this.pictureBox1.Visible = false;
            }
            else if (e.ProgressPercentage == 2)
            {
                this.txtName.Focus();
            }
            else if (e.ProgressPercentage == 3)
            {
                this.txtPwd.Focus();
            }
            else if (e.ProgressPercentage == 4)
            {
                this.txtPwd.Focus();
            }
            else if (e.ProgressPercentage == 5)
            {
                this.txtPwd.Focus();
            }
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only exceptions left unhandled in DoWork arrive here, such as one from LoginOK in
            // the local branch. The loading picture is hidden and the message shown.
            if (e.Error != null)
            {
                this.pictureBox1.Visible = false;
                MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(e.Error.Message), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void jm_pb_QQ_Click(object sender, EventArgs e)
        {
            // FrmThirdLogin reports its outcome through DialogResult: Yes for a successful login,
            // and No or Retry for the two binding conflicts. Any other result does nothing.
            FrmThirdLogin fl = new FrmThirdLogin("QQ");
            DialogResult result = fl.ShowDialog();
            if (result == DialogResult.Yes)//登录成功
            {
                if (Fun_DownAndLogin())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (result == DialogResult.No)
            {
                MessageBox.Show("绑定失败，此账号已绑定其他QQ号");
            }
            else if (result == DialogResult.Retry)
            {
                MessageBox.Show("绑定失败，此QQ号已绑定其他账号");
            }
        }

        private void jm_pb_xlwb_Click(object sender, EventArgs e)
        {
            // Follows the same flow as jm_pb_QQ_Click, with the provider string "xinlang".
            FrmThirdLogin fl = new FrmThirdLogin("xinlang");
            DialogResult result = fl.ShowDialog();
            if (result == DialogResult.Yes)//登录成功
            {
                if (Fun_DownAndLogin())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (result == DialogResult.No)
            {
                MessageBox.Show("绑定失败，此账号已绑定其他新浪微博帐号");
            }
            else if (result == DialogResult.Retry)
            {
                MessageBox.Show("绑定失败，此新浪微博帐号已绑定其他账号");
            }
        }

        private void jm_pb_baidu_Click(object sender, EventArgs e)
        {
            // Follows the same flow as jm_pb_QQ_Click, with the provider string "baidu".
            FrmThirdLogin fl = new FrmThirdLogin("baidu");
            DialogResult result = fl.ShowDialog();
            if (result == DialogResult.Yes)//登录成功
            {
                if (Fun_DownAndLogin())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (result == DialogResult.No)
            {
                MessageBox.Show("绑定失败，此账号已绑定其他百度帐号");
            }
            else if (result == DialogResult.Retry)
            {
                MessageBox.Show("绑定失败，此百度帐号已绑定其他账号");
            }
        }

        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            // Does no work of its own; its single progress report is raised on the UI thread and
            // shows the loading picture for Fun_DownAndLogin.
            this.backgroundWorker3.ReportProgress(1);
        }

        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                this.pictureBox1.Visible = true;
            }
        }

        /// <summary>
        /// Has nothing to do on completion; Fun_DownAndLogin hides the picture itself when it
        /// fails.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
