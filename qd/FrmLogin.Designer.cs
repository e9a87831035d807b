namespace qd
{
    partial class FrmLogin
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private norneto.JMTextBoxEx txtPwd;
        private System.Windows.Forms.Label label1;
        private norneto.JMTextBoxEx txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private JMControls.JMButton btnOK;
        private JMControls.JMCheckBox jmCheckBox2;
        private JMControls.JMCheckBox jmCheckBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox jm_pb_logo;
        private System.Windows.Forms.Label label8;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox jm_pb_baidu;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox jm_pb_xlwb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox jm_pb_QQ;
        private JMControls.JMButton btnHFDate;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnHFDate = new JMControls.JMButton();
            this.jm_pb_baidu = new System.Windows.Forms.PictureBox();
            this.jm_pb_xlwb = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.jm_pb_QQ = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.jmCheckBox1 = new JMControls.JMCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.jmCheckBox2 = new JMControls.JMCheckBox();
            this.txtPwd = new norneto.JMTextBoxEx();
            this.btnOK = new JMControls.JMButton();
            this.txtName = new norneto.JMTextBoxEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.jm_pb_logo = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.panel6 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_baidu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_xlwb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QQ)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(279, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "找回密码";
            this.label3.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.label3.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(22, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "账  号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(22, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "密  码";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Location = new System.Drawing.Point(350, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 139);
            this.panel1.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.btnHFDate);
            this.panel5.Controls.Add(this.jm_pb_baidu);
            this.panel5.Controls.Add(this.jm_pb_xlwb);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.jm_pb_QQ);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.jmCheckBox1);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.jmCheckBox2);
            this.panel5.Controls.Add(this.txtPwd);
            this.panel5.Controls.Add(this.btnOK);
            this.panel5.Controls.Add(this.txtName);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(450, 139);
            this.panel5.TabIndex = 6;
            this.panel5.Visible = false;
            // 
            // btnHFDate
            // 
            this.btnHFDate.Font = new System.Drawing.Font("宋体", 14F);
            this.btnHFDate.Location = new System.Drawing.Point(317, 77);
            this.btnHFDate.Name = "btnHFDate";
            this.btnHFDate.Size = new System.Drawing.Size(93, 18);
            this.btnHFDate.TabIndex = 11;
            this.btnHFDate.Text = "数据恢复";
            this.btnHFDate.UseVisualStyleBackColor = true;
            this.btnHFDate.Visible = false;
            this.btnHFDate.ZBaseColor = System.Drawing.Color.LightGray;
            this.btnHFDate.Click += new System.EventHandler(this.label5_Click);
            // 
            // jm_pb_baidu
            // 
            this.jm_pb_baidu.BackColor = System.Drawing.Color.Transparent;
            this.jm_pb_baidu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_baidu.Image = global::qd.Properties.Resources.baidu_logo;
            this.jm_pb_baidu.Location = new System.Drawing.Point(183, 114);
            this.jm_pb_baidu.Name = "jm_pb_baidu";
            this.jm_pb_baidu.Size = new System.Drawing.Size(16, 16);
            this.jm_pb_baidu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_baidu.TabIndex = 20;
            this.jm_pb_baidu.TabStop = false;
            this.toolTip1.SetToolTip(this.jm_pb_baidu, "使用百度帐号登录");
            this.jm_pb_baidu.Click += new System.EventHandler(this.jm_pb_baidu_Click);
            // 
            // jm_pb_xlwb
            // 
            this.jm_pb_xlwb.BackColor = System.Drawing.Color.Transparent;
            this.jm_pb_xlwb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_xlwb.Image = global::qd.Properties.Resources.xlwb_logo;
            this.jm_pb_xlwb.Location = new System.Drawing.Point(161, 114);
            this.jm_pb_xlwb.Name = "jm_pb_xlwb";
            this.jm_pb_xlwb.Size = new System.Drawing.Size(16, 16);
            this.jm_pb_xlwb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_xlwb.TabIndex = 19;
            this.jm_pb_xlwb.TabStop = false;
            this.toolTip1.SetToolTip(this.jm_pb_xlwb, "使用新浪微博帐号登录");
            this.jm_pb_xlwb.Click += new System.EventHandler(this.jm_pb_xlwb_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 17;
            this.label11.Text = "使用其他帐号登陆：";
            // 
            // jm_pb_QQ
            // 
            this.jm_pb_QQ.BackColor = System.Drawing.Color.Transparent;
            this.jm_pb_QQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_QQ.Image = global::qd.Properties.Resources.QQ_logo;
            this.jm_pb_QQ.Location = new System.Drawing.Point(139, 114);
            this.jm_pb_QQ.Name = "jm_pb_QQ";
            this.jm_pb_QQ.Size = new System.Drawing.Size(16, 16);
            this.jm_pb_QQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_QQ.TabIndex = 18;
            this.jm_pb_QQ.TabStop = false;
            this.toolTip1.SetToolTip(this.jm_pb_QQ, "使用QQ帐号登录");
            this.jm_pb_QQ.Click += new System.EventHandler(this.jm_pb_QQ_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(344, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "|";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "|";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.75F);
            this.label5.Location = new System.Drawing.Point(361, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "数据恢复";
            this.label5.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            this.label5.Click += new System.EventHandler(this.label5_Click);
            this.label5.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            // 
            // jmCheckBox1
            // 
            this.jmCheckBox1.AutoSize = true;
            this.jmCheckBox1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jmCheckBox1.ForeColor = System.Drawing.Color.Black;
            this.jmCheckBox1.Location = new System.Drawing.Point(25, 89);
            this.jmCheckBox1.Name = "jmCheckBox1";
            this.jmCheckBox1.Size = new System.Drawing.Size(78, 17);
            this.jmCheckBox1.TabIndex = 8;
            this.jmCheckBox1.Text = "自动登录";
            this.jmCheckBox1.UseVisualStyleBackColor = true;
            this.jmCheckBox1.ZBorderColor = System.Drawing.Color.Black;
            this.jmCheckBox1.CheckedChanged += new System.EventHandler(this.jmCheckBox1_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9.75F);
            this.label4.Location = new System.Drawing.Point(197, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "注册账号";
            this.label4.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            this.label4.Click += new System.EventHandler(this.label4_Click);
            this.label4.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            // 
            // jmCheckBox2
            // 
            this.jmCheckBox2.AutoSize = true;
            this.jmCheckBox2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jmCheckBox2.ForeColor = System.Drawing.Color.Black;
            this.jmCheckBox2.Location = new System.Drawing.Point(111, 89);
            this.jmCheckBox2.Name = "jmCheckBox2";
            this.jmCheckBox2.Size = new System.Drawing.Size(78, 17);
            this.jmCheckBox2.TabIndex = 9;
            this.jmCheckBox2.Text = "保留账号";
            this.jmCheckBox2.UseVisualStyleBackColor = true;
            this.jmCheckBox2.ZBorderColor = System.Drawing.Color.Black;
            this.jmCheckBox2.CheckedChanged += new System.EventHandler(this.jmCheckBox2_CheckedChanged);
            // 
            // txtPwd
            // 
            this.txtPwd.ForeColor = System.Drawing.Color.Black;
            this.txtPwd.Location = new System.Drawing.Point(83, 55);
            this.txtPwd.MaxLength = 255;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(210, 21);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(345, 19);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 57);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "登录";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.ZBaseColor = System.Drawing.Color.LightGray;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtName
            // 
            this.txtName.ForeColor = System.Drawing.Color.Black;
            this.txtName.Location = new System.Drawing.Point(83, 16);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(210, 21);
            this.txtName.TabIndex = 1;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.jm_pb_logo);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(450, 139);
            this.panel4.TabIndex = 5;
            this.panel4.Visible = false;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(147, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "加载程序";
            // 
            // jm_pb_logo
            // 
            this.jm_pb_logo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.jm_pb_logo.Image = global::qd.Properties.Resources.morenlogo;
            this.jm_pb_logo.Location = new System.Drawing.Point(97, 20);
            this.jm_pb_logo.Name = "jm_pb_logo";
            this.jm_pb_logo.Size = new System.Drawing.Size(270, 70);
            this.jm_pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_logo.TabIndex = 2;
            this.jm_pb_logo.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 12);
            this.label9.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Location = new System.Drawing.Point(770, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(22, 24);
            this.panel2.TabIndex = 2;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel3.Location = new System.Drawing.Point(729, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(22, 24);
            this.panel3.TabIndex = 3;
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::qd.Properties.Resources.dlloading;
            this.pictureBox1.Location = new System.Drawing.Point(225, 200);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(350, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel6.Location = new System.Drawing.Point(689, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(22, 24);
            this.panel6.TabIndex = 4;
            this.panel6.Click += new System.EventHandler(this.panel6_Click);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            this.backgroundWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker3_ProgressChanged);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::qd.Properties.Resources.Login1;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*登录*";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmLogin_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_baidu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_xlwb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QQ)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
