namespace qd
{
    partial class FrmZHpwd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.jm_txt_youxiang = new JMControls.JMTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_txt_dengluming = new JMControls.JMTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.jm_txt_name = new JMControls.JMTextBox();
            this.jm_btn_ok = new JMControls.JMButton();
            this.jm_btn_exit = new JMControls.JMButton();
            this.jm_tiaokuan = new JMControls.JMCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.jm_tiaokuan);
            this.panel1.Controls.Add(this.jm_btn_exit);
            this.panel1.Controls.Add(this.jm_btn_ok);
            this.panel1.Controls.Add(this.jm_txt_name);
            this.panel1.Controls.Add(this.jm_txt_dengluming);
            this.panel1.Controls.Add(this.jm_txt_youxiang);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(2, 24);
            this.panel1.Size = new System.Drawing.Size(384, 236);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "真实姓名";
            // 
            // jm_txt_youxiang
            // 
            this.jm_txt_youxiang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_youxiang.Location = new System.Drawing.Point(138, 38);
            this.jm_txt_youxiang.MaxLen = 50;
            this.jm_txt_youxiang.MaxLength = 50;
            this.jm_txt_youxiang.Name = "jm_txt_youxiang";
            this.jm_txt_youxiang.Size = new System.Drawing.Size(178, 21);
            this.jm_txt_youxiang.TabIndex = 0;
            this.jm_txt_youxiang.ZFormat = "yyyy-MM-dd";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "账号";
            // 
            // jm_txt_dengluming
            // 
            this.jm_txt_dengluming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_dengluming.Location = new System.Drawing.Point(138, 75);
            this.jm_txt_dengluming.MaxLen = 20;
            this.jm_txt_dengluming.MaxLength = 20;
            this.jm_txt_dengluming.Name = "jm_txt_dengluming";
            this.jm_txt_dengluming.Size = new System.Drawing.Size(178, 21);
            this.jm_txt_dengluming.TabIndex = 1;
            this.jm_txt_dengluming.ZFormat = "yyyy-MM-dd";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "注册邮箱";
            // 
            // jm_txt_name
            // 
            this.jm_txt_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_name.Location = new System.Drawing.Point(138, 113);
            this.jm_txt_name.MaxLen = 20;
            this.jm_txt_name.MaxLength = 20;
            this.jm_txt_name.Name = "jm_txt_name";
            this.jm_txt_name.Size = new System.Drawing.Size(178, 21);
            this.jm_txt_name.TabIndex = 2;
            this.jm_txt_name.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_ok
            // 
            this.jm_btn_ok.Location = new System.Drawing.Point(138, 185);
            this.jm_btn_ok.Name = "jm_btn_ok";
            this.jm_btn_ok.Size = new System.Drawing.Size(68, 27);
            this.jm_btn_ok.TabIndex = 3;
            this.jm_btn_ok.Text = "确定";
            this.jm_btn_ok.UseVisualStyleBackColor = true;
            this.jm_btn_ok.Click += new System.EventHandler(this.jm_btn_ok_Click);
            // 
            // jm_btn_exit
            // 
            this.jm_btn_exit.Location = new System.Drawing.Point(231, 185);
            this.jm_btn_exit.Name = "jm_btn_exit";
            this.jm_btn_exit.Size = new System.Drawing.Size(68, 27);
            this.jm_btn_exit.TabIndex = 4;
            this.jm_btn_exit.Text = "退出";
            this.jm_btn_exit.UseVisualStyleBackColor = true;
            this.jm_btn_exit.Click += new System.EventHandler(this.jm_btn_exit_Click);
            // 
            // jm_tiaokuan
            // 
            this.jm_tiaokuan.AutoSize = true;
            this.jm_tiaokuan.ForeColor = System.Drawing.Color.Gray;
            this.jm_tiaokuan.Location = new System.Drawing.Point(68, 152);
            this.jm_tiaokuan.Name = "jm_tiaokuan";
            this.jm_tiaokuan.Size = new System.Drawing.Size(120, 16);
            this.jm_tiaokuan.TabIndex = 8;
            this.jm_tiaokuan.Text = "我已阅读并接受《";
            this.jm_tiaokuan.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(25, 83, 180);
            this.label4.Location = new System.Drawing.Point(183, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "用户账号申诉服务协议";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(306, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "》";
            // 
            // FrmZHpwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 283);
            this.MaximizeBox = false;
            this.Name = "FrmZHpwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录密码找回";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmZHpwd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private JMControls.JMTextBox jm_txt_youxiang;
        private System.Windows.Forms.Label label1;
        private JMControls.JMButton jm_btn_exit;
        private JMControls.JMButton jm_btn_ok;
        private JMControls.JMTextBox jm_txt_name;
        private JMControls.JMTextBox jm_txt_dengluming;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private JMControls.JMCheckBox jm_tiaokuan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
