namespace norneto
{
    partial class FrmXinQing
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXinQing));
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.jm_pb_xinqing = new System.Windows.Forms.PictureBox();
            this.jm_txt_Name = new JMControls.JMTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_txt_path = new JMControls.JMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_btn_liulan = new JMControls.JMButton();
            this.jm_txt_ID = new JMControls.JMTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Cancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_xinqing)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.jm_txt_Name);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.jm_txt_path);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jm_btn_liulan);
            this.panel1.Controls.Add(this.jm_txt_ID);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(448, 352);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(24, 116);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 213);
            this.panel2.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.panel3.Controls.Add(this.jm_pb_xinqing);
            this.panel3.Location = new System.Drawing.Point(23, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(64, 64);
            this.panel3.TabIndex = 25;
            // 
            // jm_pb_xinqing
            // 
            this.jm_pb_xinqing.BackColor = System.Drawing.Color.White;
            this.jm_pb_xinqing.Location = new System.Drawing.Point(2, 2);
            this.jm_pb_xinqing.Name = "jm_pb_xinqing";
            this.jm_pb_xinqing.Size = new System.Drawing.Size(60, 60);
            this.jm_pb_xinqing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_xinqing.TabIndex = 0;
            this.jm_pb_xinqing.TabStop = false;
            // 
            // jm_txt_Name
            // 
            this.jm_txt_Name.BackColor = System.Drawing.Color.White;
            this.jm_txt_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_Name.Enabled = false;
            this.jm_txt_Name.Location = new System.Drawing.Point(162, 82);
            this.jm_txt_Name.MaxLen = 30;
            this.jm_txt_Name.MaxLength = 48;
            this.jm_txt_Name.Name = "jm_txt_Name";
            this.jm_txt_Name.Size = new System.Drawing.Size(196, 21);
            this.jm_txt_Name.TabIndex = 3;
            this.jm_txt_Name.ZEmptyTextTip = "";
            this.jm_txt_Name.ZFormat = "yyyy-MM-dd";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "心情名称";
            // 
            // jm_txt_path
            // 
            this.jm_txt_path.BackColor = System.Drawing.Color.White;
            this.jm_txt_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_path.Location = new System.Drawing.Point(162, 44);
            this.jm_txt_path.MaxLen = 30;
            this.jm_txt_path.Name = "jm_txt_path";
            this.jm_txt_path.ReadOnly = true;
            this.jm_txt_path.Size = new System.Drawing.Size(196, 21);
            this.jm_txt_path.TabIndex = 1;
            this.jm_txt_path.ZEmptyTextTip = "";
            this.jm_txt_path.ZFormat = "yyyy-MM-dd";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "心情图片";
            // 
            // jm_btn_liulan
            // 
            this.jm_btn_liulan.Enabled = false;
            this.jm_btn_liulan.Location = new System.Drawing.Point(367, 43);
            this.jm_btn_liulan.Name = "jm_btn_liulan";
            this.jm_btn_liulan.Size = new System.Drawing.Size(57, 23);
            this.jm_btn_liulan.TabIndex = 2;
            this.jm_btn_liulan.Text = "浏览";
            this.jm_btn_liulan.UseVisualStyleBackColor = true;
            this.jm_btn_liulan.Click += new System.EventHandler(this.jm_btn_liulan_Click);
            // 
            // jm_txt_ID
            // 
            this.jm_txt_ID.BackColor = System.Drawing.Color.White;
            this.jm_txt_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_ID.Location = new System.Drawing.Point(367, 82);
            this.jm_txt_ID.MaxLen = 30;
            this.jm_txt_ID.Name = "jm_txt_ID";
            this.jm_txt_ID.ReadOnly = true;
            this.jm_txt_ID.Size = new System.Drawing.Size(57, 21);
            this.jm_txt_ID.TabIndex = 18;
            this.jm_txt_ID.Visible = false;
            this.jm_txt_ID.ZEmptyTextTip = "";
            this.jm_txt_ID.ZFormat = "yyyy-MM-dd";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Add,
            this.toolStripSeparator1,
            this.jm_tsbtn_Update,
            this.toolStripSeparator2,
            this.jm_tsbtn_Delete,
            this.toolStripSeparator3,
            this.jm_tsbtn_Save,
            this.toolStripSeparator4,
            this.jm_tsbtn_Cancel,
            this.toolStripSeparator5,
            this.jm_tsbtn_Exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(448, 25);
            this.toolStrip1.TabIndex = 26;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Add.Image")));
            this.jm_tsbtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Add.Name = "jm_tsbtn_Add";
            this.jm_tsbtn_Add.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Add.Text = "增加";
            this.jm_tsbtn_Add.Click += new System.EventHandler(this.jm_tsbtn_Add_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Update
            // 
            this.jm_tsbtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Update.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Update.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Update.Image")));
            this.jm_tsbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Update.Text = "修改";
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Delete.Image")));
            this.jm_tsbtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Delete.Text = "删除";
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Save
            // 
            this.jm_tsbtn_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Save.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Save.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Save.Image")));
            this.jm_tsbtn_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Save.Name = "jm_tsbtn_Save";
            this.jm_tsbtn_Save.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Save.Text = "保存";
            this.jm_tsbtn_Save.Click += new System.EventHandler(this.jm_tsbtn_Save_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Cancel
            // 
            this.jm_tsbtn_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Cancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Cancel.Image")));
            this.jm_tsbtn_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Cancel.Name = "jm_tsbtn_Cancel";
            this.jm_tsbtn_Cancel.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Cancel.Text = "取消";
            this.jm_tsbtn_Cancel.Click += new System.EventHandler(this.jm_tsbtn_Cancel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Exit
            // 
            this.jm_tsbtn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Exit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Exit.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Exit.Image")));
            this.jm_tsbtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Exit.Name = "jm_tsbtn_Exit";
            this.jm_tsbtn_Exit.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Exit.Text = "退出";
            this.jm_tsbtn_Exit.Click += new System.EventHandler(this.jm_tsbtn_Exit_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel4.Location = new System.Drawing.Point(413, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(32, 17);
            this.panel4.TabIndex = 1;
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // FrmXinQing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(453, 414);
            this.Controls.Add(this.panel4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXinQing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "心情维护";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmXinQing_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmXinQing_FormClosing);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_xinqing)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Exit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox jm_pb_xinqing;
        private JMControls.JMTextBox jm_txt_Name;
        private System.Windows.Forms.Label label2;
        private JMControls.JMTextBox jm_txt_path;
        private System.Windows.Forms.Label label1;
        private JMControls.JMButton jm_btn_liulan;
        private JMControls.JMTextBox jm_txt_ID;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Cancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel4;
    }
}
