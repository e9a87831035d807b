namespace norneto
{
    partial class fuwuqishezhi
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fuwuqishezhi));
            this.jm_dgv = new JMControls.JMDataGridView();
            this.bianhaoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smtp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.server = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.jm_txt_duankou = new JMControls.JMTextBox();
            this.jm_txt_smtp = new JMControls.JMTextBox();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_gerenadd = new System.Windows.Forms.ToolStripButton();
            this.CSHUpdate = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_gerendelete = new System.Windows.Forms.ToolStripButton();
            this.CSHSave = new System.Windows.Forms.ToolStripButton();
            this.CSHCancel = new System.Windows.Forms.ToolStripButton();
            this.tiqu = new System.Windows.Forms.ToolStripButton();
            this.CSHExit = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_txt_id = new JMControls.JMTextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.toolStrip8.SuspendLayout();
            this.SuspendLayout();
            // 
            // jm_dgv
            // 
            this.jm_dgv.AllowUserToAddRows = false;
            this.jm_dgv.AllowUserToDeleteRows = false;
            this.jm_dgv.AllowUserToOrderColumns = true;
            this.jm_dgv.AllowUserToResizeRows = false;
            this.jm_dgv.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bianhaoID,
            this.smtp,
            this.server});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.jm_dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.jm_dgv.Dock = System.Windows.Forms.DockStyle.Right;
            this.jm_dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv.Location = new System.Drawing.Point(288, 25);
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.jm_dgv.ReadOnly = true;
            this.jm_dgv.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.jm_dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv.RowTemplate.Height = 23;
            this.jm_dgv.SecondaryLength = 2;
            this.jm_dgv.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(254)))));
            this.jm_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new System.Drawing.Size(380, 170);
            this.jm_dgv.SxColumnsIndex = null;
            this.jm_dgv.SxColumnsIndexLen = null;
            this.jm_dgv.TabIndex = 4;
            this.jm_dgv.Zxmlname = "";
            this.jm_dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jm_dgv_CellClick);
            // 
            // bianhaoID
            // 
            this.bianhaoID.HeaderText = "编号";
            this.bianhaoID.Name = "bianhaoID";
            this.bianhaoID.ReadOnly = true;
            this.bianhaoID.Width = 60;
            // 
            // smtp
            // 
            this.smtp.HeaderText = "服务器(SMTP)";
            this.smtp.Name = "smtp";
            this.smtp.ReadOnly = true;
            this.smtp.Width = 158;
            // 
            // server
            // 
            this.server.HeaderText = "服务器端口";
            this.server.Name = "server";
            this.server.ReadOnly = true;
            this.server.Width = 158;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(17, 144);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(65, 12);
            this.label87.TabIndex = 7;
            this.label87.Text = "服务器端口";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(17, 96);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(77, 12);
            this.label88.TabIndex = 6;
            this.label88.Text = "服务器(SMTP)";
            // 
            // jm_txt_duankou
            // 
            this.jm_txt_duankou.BackColor = System.Drawing.Color.White;
            this.jm_txt_duankou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_duankou.Enabled = false;
            this.jm_txt_duankou.Location = new System.Drawing.Point(100, 140);
            this.jm_txt_duankou.MaxLen = 6;
            this.jm_txt_duankou.MaxLength = 6;
            this.jm_txt_duankou.Name = "jm_txt_duankou";
            this.jm_txt_duankou.Size = new System.Drawing.Size(168, 21);
            this.jm_txt_duankou.TabIndex = 3;
            this.jm_txt_duankou.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_smtp
            // 
            this.jm_txt_smtp.BackColor = System.Drawing.Color.White;
            this.jm_txt_smtp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_smtp.Enabled = false;
            this.jm_txt_smtp.Location = new System.Drawing.Point(100, 92);
            this.jm_txt_smtp.MaxLen = 50;
            this.jm_txt_smtp.MaxLength = 50;
            this.jm_txt_smtp.Name = "jm_txt_smtp";
            this.jm_txt_smtp.Size = new System.Drawing.Size(168, 21);
            this.jm_txt_smtp.TabIndex = 2;
            this.jm_txt_smtp.ZFormat = "yyyy-MM-dd";
            // 
            // toolStrip8
            // 
            this.toolStrip8.AutoSize = false;
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_gerenadd,
            this.CSHUpdate,
            this.jm_tsbtn_gerendelete,
            this.CSHSave,
            this.CSHCancel,
            this.tiqu,
            this.CSHExit});
            this.toolStrip8.Location = new System.Drawing.Point(0, 0);
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.Size = new System.Drawing.Size(668, 25);
            this.toolStrip8.TabIndex = 0;
            this.toolStrip8.Text = "toolStrip8";
            // 
            // jm_tsbtn_gerenadd
            // 
            this.jm_tsbtn_gerenadd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_gerenadd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_gerenadd.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_gerenadd.Image")));
            this.jm_tsbtn_gerenadd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_gerenadd.Name = "jm_tsbtn_gerenadd";
            this.jm_tsbtn_gerenadd.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_gerenadd.Text = "增加";
            this.jm_tsbtn_gerenadd.Click += new System.EventHandler(this.jm_tsbtn_gerenadd_Click);
            // 
            // CSHUpdate
            // 
            this.CSHUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CSHUpdate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSHUpdate.Image = ((System.Drawing.Image)(resources.GetObject("CSHUpdate.Image")));
            this.CSHUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CSHUpdate.Name = "CSHUpdate";
            this.CSHUpdate.Size = new System.Drawing.Size(33, 22);
            this.CSHUpdate.Text = "修改";
            this.CSHUpdate.Click += new System.EventHandler(this.CSHUpdate_Click);
            // 
            // jm_tsbtn_gerendelete
            // 
            this.jm_tsbtn_gerendelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_gerendelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_gerendelete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_gerendelete.Image")));
            this.jm_tsbtn_gerendelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_gerendelete.Name = "jm_tsbtn_gerendelete";
            this.jm_tsbtn_gerendelete.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_gerendelete.Text = "删除";
            this.jm_tsbtn_gerendelete.Click += new System.EventHandler(this.jm_tsbtn_gerendelete_Click);
            // 
            // CSHSave
            // 
            this.CSHSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CSHSave.Enabled = false;
            this.CSHSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSHSave.Image = ((System.Drawing.Image)(resources.GetObject("CSHSave.Image")));
            this.CSHSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CSHSave.Name = "CSHSave";
            this.CSHSave.Size = new System.Drawing.Size(33, 22);
            this.CSHSave.Text = "保存";
            this.CSHSave.Click += new System.EventHandler(this.CSHSave_Click);
            // 
            // CSHCancel
            // 
            this.CSHCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CSHCancel.Enabled = false;
            this.CSHCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSHCancel.Image = ((System.Drawing.Image)(resources.GetObject("CSHCancel.Image")));
            this.CSHCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CSHCancel.Name = "CSHCancel";
            this.CSHCancel.Size = new System.Drawing.Size(33, 22);
            this.CSHCancel.Text = "取消";
            this.CSHCancel.Click += new System.EventHandler(this.CSHCancel_Click);
            // 
            // tiqu
            // 
            this.tiqu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tiqu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tiqu.Image = ((System.Drawing.Image)(resources.GetObject("tiqu.Image")));
            this.tiqu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tiqu.Name = "tiqu";
            this.tiqu.Size = new System.Drawing.Size(33, 22);
            this.tiqu.Text = "提取";
            this.tiqu.Click += new System.EventHandler(this.tiqu_Click);
            // 
            // CSHExit
            // 
            this.CSHExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CSHExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CSHExit.Image = ((System.Drawing.Image)(resources.GetObject("CSHExit.Image")));
            this.CSHExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CSHExit.Name = "CSHExit";
            this.CSHExit.Size = new System.Drawing.Size(33, 22);
            this.CSHExit.Text = "退出";
            this.CSHExit.Click += new System.EventHandler(this.CSHExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "编号";
            // 
            // jm_txt_id
            // 
            this.jm_txt_id.BackColor = System.Drawing.Color.White;
            this.jm_txt_id.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_id.Enabled = false;
            this.jm_txt_id.Location = new System.Drawing.Point(100, 44);
            this.jm_txt_id.MaxLen = 2;
            this.jm_txt_id.MaxLength = 2;
            this.jm_txt_id.Name = "jm_txt_id";
            this.jm_txt_id.ReadOnly = true;
            this.jm_txt_id.Size = new System.Drawing.Size(168, 21);
            this.jm_txt_id.TabIndex = 1;
            this.jm_txt_id.ZFormat = "yyyy-MM-dd";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "服务器(SMTP)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 158;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "服务器端口";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 158;
            // 
            // fuwuqishezhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.jm_dgv);
            this.Controls.Add(this.toolStrip8);
            this.Controls.Add(this.jm_txt_duankou);
            this.Controls.Add(this.jm_txt_id);
            this.Controls.Add(this.jm_txt_smtp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.label88);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "fuwuqishezhi";
            this.Size = new System.Drawing.Size(668, 195);
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JMControls.JMDataGridView jm_dgv;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private JMControls.JMTextBox jm_txt_duankou;
        private JMControls.JMTextBox jm_txt_smtp;
        private System.Windows.Forms.ToolStrip toolStrip8;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_gerenadd;
        private System.Windows.Forms.ToolStripButton CSHUpdate;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_gerendelete;
        private System.Windows.Forms.ToolStripButton CSHSave;
        private System.Windows.Forms.ToolStripButton CSHCancel;
        private System.Windows.Forms.ToolStripButton CSHExit;
        private System.Windows.Forms.Label label1;
        private JMControls.JMTextBox jm_txt_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn bianhaoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn smtp;
        private System.Windows.Forms.DataGridViewTextBoxColumn server;
        private System.Windows.Forms.ToolStripButton tiqu;
    }
}
