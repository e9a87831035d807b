/*
 * Shows a borderless, topmost popup that fades in at the bottom-right of the screen without taking
 * focus and tells the user how many days of membership or trial remain. On load it reads stored,
 * encrypted values through the dal classes, decrypts them with jiajiemi, and shows one of two
 * overlapping panels: the trial panel when no first-recharge date is stored, otherwise the member
 * panel. Fillvip and Fillsy fill placeholders in label texts set by InitializeComponent, so they
 * must run after it. One timer drives both the fade-in and the fade-out, and the state field picks
 * the direction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using dal;
using System.Threading;

namespace norneto
{
    public class Frm_VIPdaoqitishi : Form
    {
        private PictureBox ptbox_Close;
        private System.Windows.Forms.Timer timer1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private JMControls.JMButton jm_btn_xf;
        private Label label5;
        private Panel jm_pn_vip;
        private Panel jm_pn_sy;
        private JMControls.JMButton jm_btn_cz;
        private Label label8;
        private Label label6;
        private Label label7;
        private Label label9;
        private IContainer components = null;

        public Frm_VIPdaoqitishi()
        {
            InitializeComponent();
        }
        #region 属性函数
        //显示窗体时不激活窗体
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
        #endregion

        private void Frm_VIPdaoqitishi_Load(object sender, EventArgs e)
        {
            //设置窗体显示的位置
            Rectangle r = Screen.FromControl(this).WorkingArea;
            // Places the popup at the bottom-right of the working area, e.g. a 1920x1040 area at
            // (0, 0) and a 300x200 form give (1620, 840).
            Location = new Point(r.Right - Width, r.Bottom - Height);
            VIPxinxi xinxin = new VIPxinxi();
            jiajiemi jia = new jiajiemi();
            // Stored values are encrypted and decrypted before use. An empty value counts as 0,
            // and a non-numeric decrypted value makes Convert.ToInt32 throw.
            string shiyongtiaojian = xinxin.selectstr("vipleijidate", "");
            shiyongtiaojian = string.IsNullOrEmpty(shiyongtiaojian) ? "0" : jia.jiemi(shiyongtiaojian);
            // label9 sits inside jm_pn_vip, so even when made visible here it only shows if the
            // member panel is chosen below.
            if (Convert.ToInt32(shiyongtiaojian) >= 6) { label9.Visible = true; }
            //会员时间
            //会员试用时间
            if (string.IsNullOrEmpty(xinxin.selectstr("shoucichongzhidate", "")))
            {
                // Both panels cover the same 300x200 area at (0, 0), so only the one made visible
                // here is seen.
                jm_pn_sy.Visible = true;
                Fillsy();
            }
            else
            {
                jm_pn_vip.Visible = true;
                Fillvip();
            }
            // Starting at opacity 0 with state 0 makes the timer fade the popup in. At 0.05 per
            // tick this takes 20 ticks, about 2 s at the default 100 ms interval.
            state = 0;
            timer1.Enabled = true;
            // Setting opacity after enabling the timer is fine, because WinForms timer ticks run
            // on the UI thread only after Load returns.
            this.Opacity = 0;
        }
        /// <summary>
        /// Fade direction: zero or above fades in, and a negative value fades out. Load sets it to
        /// 0 and ptbox_Close_Click sets it to -1.
        /// </summary>
        int state = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (state >= 0)
            {
                Opacity = Opacity + 0.05;
                // Form.Opacity is clamped to the range 0 to 1, so the repeated additions end at
                // exactly 1 and the timer stops.
                if (Opacity == 1)
                {
                    timer1.Enabled = false;
                }
            }
            else if (state < 0)
            {
                Opacity = Opacity - 0.05;
                // The same clamping lets the fade-out reach exactly 0, and then the form closes.
                if (Opacity == 0)
                {
                    this.Close();
                    timer1.Enabled = false;
                }
            }
        }

        private void ptbox_Close_Click(object sender, EventArgs e)
        {
            // A negative state makes the next ticks fade out and then close the form.
            state = -1;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Also handles label4 and label8. Only label5 runs yanqi, and the others open the
        /// member-centre URL.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            VIPgongneng gg = new VIPgongneng();
            // The wired labels are told apart by their Name property, so renaming label5 would
            // send its clicks to the URL branch.
            if ((sender as Label).Name == "label5")
            {
                if (gg.yanqi())
                {
                    return;
                }
            }
            else
            {
                Service service = new Service();
                string gywm = service.GetUrl("VIPzhongxin", true,false);
                // When the service returns no URL, a message is shown and no process is started.
                if (string.IsNullOrEmpty(gywm))
                {
                    MessageBox.Show("无法访问连接！");
                    return;
                }
                Process.Start(gywm);
            }
        }

        /// <summary>
        /// Also wired to jm_btn_cz, so both buttons open the same dialog.
        /// </summary>
        private void jm_btn_xf_Click(object sender, EventArgs e)
        {
            FrmHuiYuanTeQuan dlg = new FrmHuiYuanTeQuan();
            dlg.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the modal call returns.
            dlg.Dispose();
        }

        void Fillvip()
        {
            VIPxinxi xinxi = new VIPxinxi();
            // Assumes at least one row. An empty table throws here.
            DataTable dt = xinxi.selectdt("*", "");
            jiajiemi jia = new jiajiemi();
            // Only the first row of the table is read.
            string shiyongtiaojian = dt.Rows[0]["vipjishi"].ToString();//剩余天数
            shiyongtiaojian = string.IsNullOrEmpty(shiyongtiaojian) ? "0" : jia.jiemi(shiyongtiaojian);
            // Below 1 day the whole template is replaced. The label texts are format templates, so
            // each fill can run only once.
            if (Convert.ToInt32(shiyongtiaojian) < 1)
            {
                label2.Text = "您的会员服务已到期，为保障您的特权和服务不\r\n受影响，请尽快续费。";
            }
            else
            {
                label2.Text = string.Format(label2.Text, shiyongtiaojian);
            }
            // The level is decrypted like the day count, while the two dates are put into the text
            // exactly as stored.
            string dangqianjinji = dt.Rows[0]["vipdangqianjibie"].ToString();//当前级别
            dangqianjinji = string.IsNullOrEmpty(dangqianjinji) ? "0" : jia.jiemi(dangqianjinji);
            string jihuoriqi = dt.Rows[0]["jihuodate"].ToString();//日期
            string daoqishijian = dt.Rows[0]["daoqidate"].ToString();//日期
            label3.Text = string.Format(label3.Text, dangqianjinji, jihuoriqi, daoqishijian);
        }
        //数据
        void Fillsy()
        {
            // The same filter picks a non-empty riqi from both the shiyongzongshu and shiyong
            // tables.
            string sql = "where riqi<>'' and riqi is not null";
            shiyongzongshu shiyongzongshu = new shiyongzongshu();
            string value = shiyongzongshu.selectstr("riqi", sql);
            jiajiemi jia = new jiajiemi();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            value = jia.jiemi(value);
            shiyong shiyong = new shiyong();
            string value2 = shiyong.selectstr("riqi", sql);
            // A missing second value counts as 0, so the full first value is shown.
            value2 = string.IsNullOrEmpty(value2) ? "0" : jia.jiemi(value2);
            // Shows the first decrypted value minus the second, e.g. 30 - 12 gives 18. With no
            // first value, label7 keeps its placeholder.
            label7.Text = string.Format(label7.Text, Convert.ToInt32(value) - Convert.ToInt32(value2));
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes timer1, because the timer was created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close picture box is added to the form before both panels, so it stays in front of
        /// them. The three link labels share label5_Click, and both buttons share jm_btn_xf_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ptbox_Close = new PictureBox();
            timer1 = new System.Windows.Forms.Timer(components);
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            jm_btn_xf = new JMControls.JMButton();
            label5 = new Label();
            jm_pn_vip = new Panel();
            label9 = new Label();
            jm_pn_sy = new Panel();
            jm_btn_cz = new JMControls.JMButton();
            label8 = new Label();
            label6 = new Label();
            label7 = new Label();
            ((ISupportInitialize)ptbox_Close).BeginInit();
            jm_pn_vip.SuspendLayout();
            jm_pn_sy.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptbox_Close
            // 
            ptbox_Close.BackColor = Color.Transparent;
            ptbox_Close.Cursor = Cursors.Hand;
            ptbox_Close.Image = norneto.Properties.Resources.xinwenClose;
            ptbox_Close.Location = new Point(270, 0);
            ptbox_Close.Name = "ptbox_Close";
            ptbox_Close.Size = new Size(30, 20);
            ptbox_Close.TabIndex = 5;
            ptbox_Close.TabStop = false;
            ptbox_Close.Click += new EventHandler(ptbox_Close_Click);
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.DarkRed;
            label1.Location = new Point(12, 34);
            label1.Name = "label1";
            label1.Size = new Size(77, 14);
            label1.TabIndex = 6;
            label1.Text = "温馨提示！";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(13, 62);
            label2.Name = "label2";
            label2.Size = new Size(263, 24);
            label2.TabIndex = 7;
            label2.Text = "您的会员到期时间还有({0}日)，为保障您的特权\r\n和服务不受影响，请尽快续费。";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.ForeColor = Color.DarkOliveGreen;
            label3.Location = new Point(17, 126);
            label3.Name = "label3";
            label3.Size = new Size(101, 60);
            label3.TabIndex = 8;
            label3.Text = "当前级别：VIP{0}\r\n\r\n开通时间：{1}\r\n\r\n到期时间：{2}";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Cursor = Cursors.Hand;
            label4.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label4.ForeColor = SystemColors.HotTrack;
            label4.Location = new Point(206, 135);
            label4.Name = "label4";
            label4.Size = new Size(77, 12);
            label4.TabIndex = 9;
            label4.Text = "进入会员中心";
            label4.Click += new EventHandler(label5_Click);
            // 
            // jm_btn_xf
            // 
            jm_btn_xf.ForeColor = Color.White;
            jm_btn_xf.Location = new Point(206, 160);
            jm_btn_xf.Name = "jm_btn_xf";
            jm_btn_xf.Size = new Size(75, 23);
            jm_btn_xf.TabIndex = 10;
            jm_btn_xf.Text = "立即续费";
            jm_btn_xf.UseVisualStyleBackColor = true;
            jm_btn_xf.ZBaseColor = Color.Red;
            jm_btn_xf.Click += new EventHandler(jm_btn_xf_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Cursor = Cursors.Hand;
            label5.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label5.ForeColor = SystemColors.HotTrack;
            label5.Location = new Point(206, 34);
            label5.Name = "label5";
            label5.Size = new Size(53, 12);
            label5.TabIndex = 11;
            label5.Text = "申请延期";
            label5.Visible = false;
            label5.Click += new EventHandler(label5_Click);
            // 
            // jm_pn_vip
            // 
            jm_pn_vip.BackColor = Color.Transparent;
            jm_pn_vip.Controls.Add(label1);
            jm_pn_vip.Controls.Add(label5);
            jm_pn_vip.Controls.Add(label2);
            jm_pn_vip.Controls.Add(jm_btn_xf);
            jm_pn_vip.Controls.Add(label3);
            jm_pn_vip.Controls.Add(label4);
            jm_pn_vip.Controls.Add(label9);
            jm_pn_vip.Location = new Point(0, 0);
            jm_pn_vip.Name = "jm_pn_vip";
            jm_pn_vip.Size = new Size(300, 200);
            jm_pn_vip.TabIndex = 12;
            jm_pn_vip.Visible = false;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(13, 92);
            label9.Name = "label9";
            label9.Size = new Size(257, 24);
            label9.TabIndex = 12;
            label9.Text = "若会员到期您不能及时续费但想继续使用会员特\r\n权，请到会员特权介绍进行申请延期。";
            label9.Visible = false;
            // 
            // jm_pn_sy
            // 
            jm_pn_sy.BackColor = Color.Transparent;
            jm_pn_sy.Controls.Add(jm_btn_cz);
            jm_pn_sy.Controls.Add(label8);
            jm_pn_sy.Controls.Add(label6);
            jm_pn_sy.Controls.Add(label7);
            jm_pn_sy.Location = new Point(0, 0);
            jm_pn_sy.Name = "jm_pn_sy";
            jm_pn_sy.Size = new Size(300, 200);
            jm_pn_sy.TabIndex = 13;
            jm_pn_sy.Visible = false;
            // 
            // jm_btn_cz
            // 
            jm_btn_cz.ForeColor = Color.White;
            jm_btn_cz.Location = new Point(113, 153);
            jm_btn_cz.Name = "jm_btn_cz";
            jm_btn_cz.Size = new Size(75, 23);
            jm_btn_cz.TabIndex = 12;
            jm_btn_cz.Text = "会员充值";
            jm_btn_cz.UseVisualStyleBackColor = true;
            jm_btn_cz.ZBaseColor = Color.Red;
            jm_btn_cz.Click += new EventHandler(jm_btn_xf_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Cursor = Cursors.Hand;
            label8.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label8.ForeColor = SystemColors.HotTrack;
            label8.Location = new Point(113, 128);
            label8.Name = "label8";
            label8.Size = new Size(77, 12);
            label8.TabIndex = 11;
            label8.Text = "进入会员中心";
            label8.Click += new EventHandler(label5_Click);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label6.ForeColor = Color.DarkRed;
            label6.Location = new Point(19, 46);
            label6.Name = "label6";
            label6.Size = new Size(77, 14);
            label6.TabIndex = 8;
            label6.Text = "温馨提示！";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 74);
            label7.Name = "label7";
            label7.Size = new Size(263, 24);
            label7.TabIndex = 9;
            label7.Text = "您的试用到期时间还有({0}日)，为保障您的特权\r\n和服务不受影响，请尽快充值。";
            // 
            // Frm_VIPdaoqitishi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = norneto.Properties.Resources.rightfrm;
            this.ClientSize = new Size(300, 200);
            this.Controls.Add(ptbox_Close);
            this.Controls.Add(jm_pn_vip);
            this.Controls.Add(jm_pn_sy);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_VIPdaoqitishi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new EventHandler(Frm_VIPdaoqitishi_Load);
            ((ISupportInitialize)ptbox_Close).EndInit();
            jm_pn_vip.ResumeLayout(false);
            jm_pn_vip.PerformLayout();
            jm_pn_sy.ResumeLayout(false);
            jm_pn_sy.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
