namespace norneto
{
    partial class FrmDC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.jm_combox_gs = new JMControls.JMComboBox();
            this.jm_txt_path = new JMControls.JMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_txt_name = new JMControls.JMTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.jm_btn_path = new JMControls.JMButton();
            this.jm_btn_ok = new JMControls.JMButton();
            this.jm_btn_exit = new JMControls.JMButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_btn_exit);
            this.panel1.Controls.Add(this.jm_btn_ok);
            this.panel1.Controls.Add(this.jm_btn_path);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jm_txt_name);
            this.panel1.Controls.Add(this.jm_txt_path);
            this.panel1.Controls.Add(this.jm_combox_gs);
            this.panel1.Size = new System.Drawing.Size(458, 237);
            // 
            // jm_combox_gs
            // 
            this.jm_combox_gs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_combox_gs.FormattingEnabled = true;
            this.jm_combox_gs.Items.AddRange(new object[] {
            "Excel",
            "CSV"});
            this.jm_combox_gs.Location = new System.Drawing.Point(108, 40);
            this.jm_combox_gs.Name = "jm_combox_gs";
            this.jm_combox_gs.Size = new System.Drawing.Size(296, 20);
            this.jm_combox_gs.TabIndex = 0;
            // 
            // jm_txt_path
            // 
            this.jm_txt_path.BackColor = System.Drawing.Color.White;
            this.jm_txt_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_path.Location = new System.Drawing.Point(108, 111);
            this.jm_txt_path.MaxLen = 30;
            this.jm_txt_path.Name = "jm_txt_path";
            this.jm_txt_path.ReadOnly = true;
            this.jm_txt_path.Size = new System.Drawing.Size(273, 21);
            this.jm_txt_path.TabIndex = 2;
            this.jm_txt_path.ZEmptyTextTip = "--请选择路径--";
            this.jm_txt_path.ZFormat = "yyyy-MM-dd";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "导出格式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "导出路径";
            // 
            // jm_txt_name
            // 
            this.jm_txt_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_name.Location = new System.Drawing.Point(108, 75);
            this.jm_txt_name.MaxLen = 30;
            this.jm_txt_name.MaxLength = 20;
            this.jm_txt_name.Name = "jm_txt_name";
            this.jm_txt_name.Size = new System.Drawing.Size(296, 21);
            this.jm_txt_name.TabIndex = 1;
            this.jm_txt_name.ZFormat = "yyyy-MM-dd";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "导出名称";
            // 
            // jm_btn_path
            // 
            this.jm_btn_path.Location = new System.Drawing.Point(383, 111);
            this.jm_btn_path.Name = "jm_btn_path";
            this.jm_btn_path.Size = new System.Drawing.Size(21, 21);
            this.jm_btn_path.TabIndex = 3;
            this.jm_btn_path.UseVisualStyleBackColor = true;
            this.jm_btn_path.Click += new System.EventHandler(this.jm_btn_path_Click);
            // 
            // jm_btn_ok
            // 
            this.jm_btn_ok.Location = new System.Drawing.Point(45, 160);
            this.jm_btn_ok.Name = "jm_btn_ok";
            this.jm_btn_ok.Size = new System.Drawing.Size(69, 27);
            this.jm_btn_ok.TabIndex = 4;
            this.jm_btn_ok.Text = "确定&s";
            this.jm_btn_ok.UseVisualStyleBackColor = true;
            this.jm_btn_ok.Click += new System.EventHandler(this.jm_btn_ok_Click);
            // 
            // jm_btn_exit
            // 
            this.jm_btn_exit.Location = new System.Drawing.Point(137, 160);
            this.jm_btn_exit.Name = "jm_btn_exit";
            this.jm_btn_exit.Size = new System.Drawing.Size(66, 27);
            this.jm_btn_exit.TabIndex = 5;
            this.jm_btn_exit.Text = "退出&e";
            this.jm_btn_exit.UseVisualStyleBackColor = true;
            this.jm_btn_exit.Click += new System.EventHandler(this.jm_btn_exit_Click);
            // 
            // FrmDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 298);
            this.MaximizeBox = false;
            this.Name = "FrmDC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmDC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataTable dgvdt;

        private JMControls.JMTextBox jm_txt_path;

        private JMControls.JMComboBox jm_combox_gs;

        private JMControls.JMButton jm_btn_path;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private JMControls.JMTextBox jm_txt_name;
        private JMControls.JMButton jm_btn_exit;
        private JMControls.JMButton jm_btn_ok;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

    }
}
