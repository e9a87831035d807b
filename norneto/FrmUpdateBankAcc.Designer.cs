namespace norneto
{
    partial class FrmUpdateBankAcc
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private JMControls.JMTextBox jm_txt_JiuGJPwd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox jm_pb_GJpwdOne;
        private JMControls.JMTextBox jm_txt_GJPassword;
        private System.Windows.Forms.PictureBox jm_pb_GJpwdYZ;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private JMControls.JMTextBox jm_txt_GJPasswordOne;
        private System.Windows.Forms.PictureBox jm_pb_JiuGJPwdYZ;
        private System.Windows.Forms.Label label4;
        private JMControls.JMButton jm_btn_OK;
        private JMControls.JMButton jm_btn_Exit;
        private System.Windows.Forms.GroupBox groupBox1;
        private JMControls.JMTextBox jm_txt_daan;
        private JMControls.JMButton jm_btn_fasong;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private JMControls.JMComboBox jm_combox_wenti;
        private JMControls.JMCheckBox jmCheckBox1;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.jm_txt_GJPassword = new JMControls.JMTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_txt_GJPasswordOne = new JMControls.JMTextBox();
            this.jm_txt_JiuGJPwd = new JMControls.JMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_btn_Exit = new JMControls.JMButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_txt_daan = new JMControls.JMTextBox();
            this.jm_btn_fasong = new JMControls.JMButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.jm_combox_wenti = new JMControls.JMComboBox();
            this.jmCheckBox1 = new JMControls.JMCheckBox();
            this.jm_pb_JiuGJPwdYZ = new System.Windows.Forms.PictureBox();
            this.jm_pb_GJpwdOne = new System.Windows.Forms.PictureBox();
            this.jm_pb_GJpwdYZ = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_JiuGJPwdYZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_GJpwdOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_GJpwdYZ)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.jmCheckBox1);
            this.panel1.Controls.Add(this.jm_btn_Exit);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_pb_JiuGJPwdYZ);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jm_txt_JiuGJPwd);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.jm_pb_GJpwdOne);
            this.panel1.Controls.Add(this.jm_txt_GJPassword);
            this.panel1.Controls.Add(this.jm_pb_GJpwdYZ);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.jm_txt_GJPasswordOne);
            this.panel1.Size = new System.Drawing.Size(586, 212);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(322, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 12);
            this.label9.TabIndex = 67;
            // 
            // jm_txt_GJPassword
            // 
            this.jm_txt_GJPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_GJPassword.Location = new System.Drawing.Point(112, 66);
            this.jm_txt_GJPassword.MaxLen = 20;
            this.jm_txt_GJPassword.MaxLength = 20;
            this.jm_txt_GJPassword.Name = "jm_txt_GJPassword";
            this.jm_txt_GJPassword.PasswordChar = '*';
            this.jm_txt_GJPassword.Size = new System.Drawing.Size(184, 21);
            this.jm_txt_GJPassword.TabIndex = 1;
            this.jm_txt_GJPassword.UseSystemPasswordChar = true;
            this.jm_txt_GJPassword.ZFormat = "yyyy-MM-dd";
            this.jm_txt_GJPassword.TextChanged += new System.EventHandler(this.jm_txt_GJPassword_TextChanged);
            this.jm_txt_GJPassword.Leave += new System.EventHandler(this.jm_txt_JiuGJPwd_Leave);
            this.jm_txt_GJPassword.Enter += new System.EventHandler(this.jm_txt_JiuGJPwd_Enter);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(360, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 64;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(322, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 63;
            this.label6.Text = "强度：";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(391, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(173, 41);
            this.label8.TabIndex = 62;
            this.label8.Text = "用于开启密码箱，6~20个字符，\r\n\r\n仅限字母、数字、下划线";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(50, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 61;
            this.label3.Text = "确认密码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(38, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 60;
            this.label2.Text = "新高级密码";
            // 
            // jm_txt_GJPasswordOne
            // 
            this.jm_txt_GJPasswordOne.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_GJPasswordOne.Location = new System.Drawing.Point(112, 113);
            this.jm_txt_GJPasswordOne.MaxLen = 20;
            this.jm_txt_GJPasswordOne.MaxLength = 20;
            this.jm_txt_GJPasswordOne.Name = "jm_txt_GJPasswordOne";
            this.jm_txt_GJPasswordOne.PasswordChar = '*';
            this.jm_txt_GJPasswordOne.Size = new System.Drawing.Size(184, 21);
            this.jm_txt_GJPasswordOne.TabIndex = 2;
            this.jm_txt_GJPasswordOne.UseSystemPasswordChar = true;
            this.jm_txt_GJPasswordOne.ZFormat = "yyyy-MM-dd";
            this.jm_txt_GJPasswordOne.Leave += new System.EventHandler(this.jm_txt_JiuGJPwd_Leave);
            this.jm_txt_GJPasswordOne.Enter += new System.EventHandler(this.jm_txt_JiuGJPwd_Enter);
            // 
            // jm_txt_JiuGJPwd
            // 
            this.jm_txt_JiuGJPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_JiuGJPwd.Location = new System.Drawing.Point(112, 22);
            this.jm_txt_JiuGJPwd.MaxLen = 20;
            this.jm_txt_JiuGJPwd.MaxLength = 20;
            this.jm_txt_JiuGJPwd.Name = "jm_txt_JiuGJPwd";
            this.jm_txt_JiuGJPwd.Size = new System.Drawing.Size(184, 21);
            this.jm_txt_JiuGJPwd.TabIndex = 0;
            this.jm_txt_JiuGJPwd.ZFormat = "yyyy-MM-dd";
            this.jm_txt_JiuGJPwd.Leave += new System.EventHandler(this.jm_txt_JiuGJPwd_Leave);
            this.jm_txt_JiuGJPwd.Enter += new System.EventHandler(this.jm_txt_JiuGJPwd_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "旧高级密码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(322, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 70;
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(112, 154);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(75, 23);
            this.jm_btn_OK.TabIndex = 3;
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Exit
            // 
            this.jm_btn_Exit.Location = new System.Drawing.Point(215, 154);
            this.jm_btn_Exit.Name = "jm_btn_Exit";
            this.jm_btn_Exit.Size = new System.Drawing.Size(75, 23);
            this.jm_btn_Exit.TabIndex = 4;
            this.jm_btn_Exit.Text = "退出";
            this.jm_btn_Exit.UseVisualStyleBackColor = true;
            this.jm_btn_Exit.Click += new System.EventHandler(this.jm_btn_Exit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.jm_txt_daan);
            this.groupBox1.Controls.Add(this.jm_btn_fasong);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.jm_combox_wenti);
            this.groupBox1.Location = new System.Drawing.Point(67, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 142);
            this.groupBox1.TabIndex = 73;
            this.groupBox1.TabStop = false;
            // 
            // jm_txt_daan
            // 
            this.jm_txt_daan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_daan.Location = new System.Drawing.Point(61, 63);
            this.jm_txt_daan.MaxLen = 50;
            this.jm_txt_daan.MaxLength = 50;
            this.jm_txt_daan.Name = "jm_txt_daan";
            this.jm_txt_daan.Size = new System.Drawing.Size(195, 21);
            this.jm_txt_daan.TabIndex = 1;
            this.jm_txt_daan.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_fasong
            // 
            this.jm_btn_fasong.Location = new System.Drawing.Point(81, 101);
            this.jm_btn_fasong.Name = "jm_btn_fasong";
            this.jm_btn_fasong.Size = new System.Drawing.Size(124, 23);
            this.jm_btn_fasong.TabIndex = 2;
            this.jm_btn_fasong.Text = "发送至注册邮箱";
            this.jm_btn_fasong.UseVisualStyleBackColor = true;
            this.jm_btn_fasong.Click += new System.EventHandler(this.jm_btn_fasong_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "答案";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "问题";
            // 
            // jm_combox_wenti
            // 
            this.jm_combox_wenti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_combox_wenti.FormattingEnabled = true;
            this.jm_combox_wenti.Location = new System.Drawing.Point(61, 27);
            this.jm_combox_wenti.Name = "jm_combox_wenti";
            this.jm_combox_wenti.Size = new System.Drawing.Size(195, 20);
            this.jm_combox_wenti.TabIndex = 0;
            // 
            // jmCheckBox1
            // 
            this.jmCheckBox1.AutoSize = true;
            this.jmCheckBox1.Location = new System.Drawing.Point(122, 188);
            this.jmCheckBox1.Name = "jmCheckBox1";
            this.jmCheckBox1.Size = new System.Drawing.Size(144, 16);
            this.jmCheckBox1.TabIndex = 72;
            this.jmCheckBox1.Text = "忘记高级密码？(找回)";
            this.jmCheckBox1.UseVisualStyleBackColor = true;
            this.jmCheckBox1.CheckedChanged += new System.EventHandler(this.jmCheckBox1_CheckedChanged);
            // 
            // jm_pb_JiuGJPwdYZ
            // 
            this.jm_pb_JiuGJPwdYZ.Image = global::norneto.Properties.Resources.成功;
            this.jm_pb_JiuGJPwdYZ.Location = new System.Drawing.Point(297, 22);
            this.jm_pb_JiuGJPwdYZ.Name = "jm_pb_JiuGJPwdYZ";
            this.jm_pb_JiuGJPwdYZ.Size = new System.Drawing.Size(22, 22);
            this.jm_pb_JiuGJPwdYZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_JiuGJPwdYZ.TabIndex = 71;
            this.jm_pb_JiuGJPwdYZ.TabStop = false;
            this.jm_pb_JiuGJPwdYZ.Visible = false;
            // 
            // jm_pb_GJpwdOne
            // 
            this.jm_pb_GJpwdOne.Image = global::norneto.Properties.Resources.成功;
            this.jm_pb_GJpwdOne.Location = new System.Drawing.Point(297, 113);
            this.jm_pb_GJpwdOne.Name = "jm_pb_GJpwdOne";
            this.jm_pb_GJpwdOne.Size = new System.Drawing.Size(22, 22);
            this.jm_pb_GJpwdOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_GJpwdOne.TabIndex = 66;
            this.jm_pb_GJpwdOne.TabStop = false;
            this.jm_pb_GJpwdOne.Visible = false;
            // 
            // jm_pb_GJpwdYZ
            // 
            this.jm_pb_GJpwdYZ.Image = global::norneto.Properties.Resources.成功;
            this.jm_pb_GJpwdYZ.Location = new System.Drawing.Point(297, 66);
            this.jm_pb_GJpwdYZ.Name = "jm_pb_GJpwdYZ";
            this.jm_pb_GJpwdYZ.Size = new System.Drawing.Size(22, 22);
            this.jm_pb_GJpwdYZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_GJpwdYZ.TabIndex = 65;
            this.jm_pb_GJpwdYZ.TabStop = false;
            this.jm_pb_GJpwdYZ.Visible = false;
            // 
            // FrmUpdateBankAcc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 270);
            this.Name = "FrmUpdateBankAcc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改高级密码";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmUpdateBankAcc_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_JiuGJPwdYZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_GJpwdOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_GJpwdYZ)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
