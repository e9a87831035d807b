using norneto;
using JMControls;

namespace qd
{
    partial class FrmJmGuide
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jmPanelStep1 = new JMControls.JMPanelStep();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pn1_label2 = new System.Windows.Forms.Label();
            this.pn1_label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.jm_dgv = new JMControls.JMDataGridView();
            this.bianhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xingbie = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.homeShengRi = new DGVDateTimePicker();
            this.Age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeGuanXi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pn2_label2 = new System.Windows.Forms.Label();
            this.pn2_label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pn3_txtbox = new JMControls.JMTextBox();
            this.pn3_label1 = new System.Windows.Forms.Label();
            this.pn3_groupBox1 = new System.Windows.Forms.GroupBox();
            this.pn3_rdbtn1 = new JMControls.JMRadioButton();
            this.pn3_label2 = new System.Windows.Forms.Label();
            this.pn3_groupBox2 = new System.Windows.Forms.GroupBox();
            this.pn3_rdbtn2 = new JMControls.JMRadioButton();
            this.pn3_label3 = new System.Windows.Forms.Label();
            this.pn3_label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pn4_label2 = new System.Windows.Forms.Label();
            this.jm_btn_zhanghu = new JMControls.JMButton();
            this.pn4_label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pn5_btn2 = new JMControls.JMButton();
            this.pn5_btn1 = new JMControls.JMButton();
            this.pn5_label2 = new System.Windows.Forms.Label();
            this.pn5_label1 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDateTimePicker1 = new DGVDateTimePicker();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_tou = new System.Windows.Forms.Panel();
            this.lb_pntou = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.jmPanelStep1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.panel4.SuspendLayout();
            this.pn3_groupBox1.SuspendLayout();
            this.pn3_groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel_tou.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jmPanelStep1);
            this.panel1.Controls.Add(this.panel_tou);
            this.panel1.Size = new System.Drawing.Size(681, 605);
            // 
            // jmPanelStep1
            // 
            this.jmPanelStep1.Controls.Add(this.panel6);
            this.jmPanelStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmPanelStep1.Items.Add(this.panel2);
            this.jmPanelStep1.Items.Add(this.panel3);
            this.jmPanelStep1.Items.Add(this.panel4);
            this.jmPanelStep1.Items.Add(this.panel5);
            this.jmPanelStep1.Items.Add(this.panel6);
            this.jmPanelStep1.Location = new System.Drawing.Point(0, 94);
            this.jmPanelStep1.Name = "jmPanelStep1";
            this.jmPanelStep1.Selectindex = 4;
            this.jmPanelStep1.Size = new System.Drawing.Size(681, 511);
            this.jmPanelStep1.TabIndex = 3;
            this.jmPanelStep1.Text = "jmPanelStep1";
            this.jmPanelStep1.ZBaseBtnClolr = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jmPanelStep1.ExitButtonClick += new System.EventHandler(this.jmPanelStep1_ExitButtonClick);
            this.jmPanelStep1.FinishButtonClick += new System.EventHandler(this.jmPanelStep1_FinishButtonClick);
            this.jmPanelStep1.NextButtonClick += new JMControls.JMPanelStep.WizardClickEventHandler(this.jmPanelStep1_NextButtonClick);
            this.jmPanelStep1.IndexChanged += new JMControls.JMPanelStep.IndexChangedEventHandler(this.jmPanelStep1_IndexChanged);
            this.jmPanelStep1.BackButtonClick += new JMControls.JMPanelStep.WizardClickEventHandler(this.jmPanelStep1_BackButtonClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.pn1_label2);
            this.panel2.Controls.Add(this.pn1_label1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(681, 473);
            this.panel2.TabIndex = 3;
            // 
            // pn1_label2
            // 
            this.pn1_label2.AutoSize = true;
            this.pn1_label2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn1_label2.Location = new System.Drawing.Point(20, 138);
            this.pn1_label2.Name = "pn1_label2";
            this.pn1_label2.Size = new System.Drawing.Size(244, 117);
            this.pn1_label2.TabIndex = 3;
            this.pn1_label2.Text = "步骤：\r\n\r\n    1.添加家庭成员；\r\n\r\n    2.快速设置系统选项与个人格言；\r\n\r\n    3.创建我的账户；\r\n\r\n    4.进入学习教程或跳过进入主界面。";
            // 
            // pn1_label1
            // 
            this.pn1_label1.AutoSize = true;
            this.pn1_label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.pn1_label1.Location = new System.Drawing.Point(20, 33);
            this.pn1_label1.Name = "pn1_label1";
            this.pn1_label1.Size = new System.Drawing.Size(651, 70);
            this.pn1_label1.TabIndex = 2;
            this.pn1_label1.Text = "欢迎使用Contoso个人信息管理软件，为了让软件更好地符合您的使用习惯，以及快速完成必要的初始设置。\r\n\r\n请您通过以下4个步骤完成这些设置。\r\n\r\n如果您未能完成这些设置，不必担心，它们可以在使用中再进行设置。";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.jm_dgv);
            this.panel3.Controls.Add(this.pn2_label2);
            this.panel3.Controls.Add(this.pn2_label1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(681, 473);
            this.panel3.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::qd.Properties.Resources.TANHAO011;
            this.pictureBox2.Location = new System.Drawing.Point(16, 67);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 26);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 113;
            this.pictureBox2.TabStop = false;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bianhao,
            this.zsname,
            this.xingbie,
            this.homeShengRi,
            this.Age,
            this.homeGuanXi});
            this.jm_dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv.Location = new System.Drawing.Point(16, 124);
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.jm_dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv.RowTemplate.Height = 23;
            this.jm_dgv.SecondaryLength = 2;
            this.jm_dgv.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(254)))));
            this.jm_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new System.Drawing.Size(646, 303);
            this.jm_dgv.SxColumnsIndex = null;
            this.jm_dgv.SxColumnsIndexLen = null;
            this.jm_dgv.TabIndex = 112;
            this.jm_dgv.Zxmlname = "";
            this.jm_dgv.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.jm_dgv_gjszdqjr_CellBeginEdit);
            this.jm_dgv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.jm_dgv_jtcy_MouseClick);
            this.jm_dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.jm_dgv_gjszdqjr_CellEndEdit);
            // 
            // bianhao
            // 
            this.bianhao.HeaderText = "编号";
            this.bianhao.Name = "bianhao";
            this.bianhao.ReadOnly = true;
            this.bianhao.Width = 55;
            // 
            // zsname
            // 
            this.zsname.HeaderText = "姓名";
            this.zsname.MaxInputLength = 10;
            this.zsname.Name = "zsname";
            this.zsname.Width = 143;
            // 
            // xingbie
            // 
            this.xingbie.HeaderText = "性别";
            this.xingbie.Items.AddRange(new object[] {
            "男",
            "女"});
            this.xingbie.Name = "xingbie";
            // 
            // homeShengRi
            // 
            this.homeShengRi.HeaderText = "生日";
            this.homeShengRi.Name = "homeShengRi";
            this.homeShengRi.ShowUpDown = false;
            // 
            // Age
            // 
            this.Age.HeaderText = "年龄";
            this.Age.MaxInputLength = 4;
            this.Age.Name = "Age";
            // 
            // homeGuanXi
            // 
            this.homeGuanXi.HeaderText = "关系";
            this.homeGuanXi.MaxInputLength = 10;
            this.homeGuanXi.Name = "homeGuanXi";
            this.homeGuanXi.Width = 145;
            // 
            // pn2_label2
            // 
            this.pn2_label2.AutoSize = true;
            this.pn2_label2.Location = new System.Drawing.Point(54, 70);
            this.pn2_label2.Name = "pn2_label2";
            this.pn2_label2.Size = new System.Drawing.Size(605, 36);
            this.pn2_label2.TabIndex = 111;
            this.pn2_label2.Text = "操作提示：单击也可以直接录入；单击鼠标右键可获取“右键菜单”进行新增或删除某行的操作；在以后的使用中\r\n\r\n大部分列表操作都可以通过“鼠标右键菜单”进行操作；列表中的“关系”和“年龄”为非必录项。";
            // 
            // pn2_label1
            // 
            this.pn2_label1.AutoSize = true;
            this.pn2_label1.BackColor = System.Drawing.Color.Transparent;
            this.pn2_label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn2_label1.Location = new System.Drawing.Point(13, 21);
            this.pn2_label1.Name = "pn2_label1";
            this.pn2_label1.Size = new System.Drawing.Size(97, 14);
            this.pn2_label1.TabIndex = 110;
            this.pn2_label1.Text = "添加家庭成员";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.pn3_txtbox);
            this.panel4.Controls.Add(this.pn3_label1);
            this.panel4.Controls.Add(this.pn3_groupBox1);
            this.panel4.Controls.Add(this.pn3_groupBox2);
            this.panel4.Controls.Add(this.pn3_label4);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(681, 473);
            this.panel4.TabIndex = 0;
            // 
            // pn3_txtbox
            // 
            this.pn3_txtbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn3_txtbox.Location = new System.Drawing.Point(93, 368);
            this.pn3_txtbox.MaxLen = 40;
            this.pn3_txtbox.MaxLength = 40;
            this.pn3_txtbox.Name = "pn3_txtbox";
            this.pn3_txtbox.Size = new System.Drawing.Size(441, 21);
            this.pn3_txtbox.TabIndex = 129;
            this.pn3_txtbox.ZEmptyTextTip = "--请输入(限40个汉字内)--";
            this.pn3_txtbox.ZFormat = "yyyy-MM-dd";
            // 
            // pn3_label1
            // 
            this.pn3_label1.AutoSize = true;
            this.pn3_label1.BackColor = System.Drawing.Color.Transparent;
            this.pn3_label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn3_label1.Location = new System.Drawing.Point(25, 21);
            this.pn3_label1.Name = "pn3_label1";
            this.pn3_label1.Size = new System.Drawing.Size(63, 14);
            this.pn3_label1.TabIndex = 123;
            this.pn3_label1.Text = "系统设置";
            // 
            // pn3_groupBox1
            // 
            this.pn3_groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.pn3_groupBox1.Controls.Add(this.pn3_rdbtn1);
            this.pn3_groupBox1.Controls.Add(this.pn3_label2);
            this.pn3_groupBox1.Location = new System.Drawing.Point(34, 48);
            this.pn3_groupBox1.Name = "pn3_groupBox1";
            this.pn3_groupBox1.Size = new System.Drawing.Size(300, 301);
            this.pn3_groupBox1.TabIndex = 127;
            this.pn3_groupBox1.TabStop = false;
            // 
            // pn3_rdbtn1
            // 
            this.pn3_rdbtn1.AutoSize = true;
            this.pn3_rdbtn1.BackColor = System.Drawing.Color.White;
            this.pn3_rdbtn1.Checked = true;
            this.pn3_rdbtn1.Location = new System.Drawing.Point(10, 0);
            this.pn3_rdbtn1.Name = "pn3_rdbtn1";
            this.pn3_rdbtn1.Size = new System.Drawing.Size(71, 16);
            this.pn3_rdbtn1.TabIndex = 129;
            this.pn3_rdbtn1.TabStop = true;
            this.pn3_rdbtn1.Text = "完全设置";
            this.pn3_rdbtn1.UseVisualStyleBackColor = false;
            // 
            // pn3_label2
            // 
            this.pn3_label2.AutoSize = true;
            this.pn3_label2.Location = new System.Drawing.Point(23, 28);
            this.pn3_label2.Name = "pn3_label2";
            this.pn3_label2.Size = new System.Drawing.Size(215, 252);
            this.pn3_label2.TabIndex = 0;
            this.pn3_label2.Text = "开启选项：\r\n\r\n   *开机启动本程序（推荐）\r\n\r\n   *登录时需要账号密码\r\n\r\n   *启动后进入托盘\r\n\r\n   *启动时加载天气预报\r\n\r\n   *开机启动日程任务提醒\r\n\r\n   *按时发送生日问候邮件（10:00）\r\n\r\n   *启动后开启欢迎界面\r\n\r\n   *开启自动推荐好友\r\n\r\n   *开启窗口（关闭/退出）操作的警示\r\n\r\n提前提醒：全部按（3）天提前期。";
            // 
            // pn3_groupBox2
            // 
            this.pn3_groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.pn3_groupBox2.Controls.Add(this.pn3_rdbtn2);
            this.pn3_groupBox2.Controls.Add(this.pn3_label3);
            this.pn3_groupBox2.Location = new System.Drawing.Point(345, 48);
            this.pn3_groupBox2.Name = "pn3_groupBox2";
            this.pn3_groupBox2.Size = new System.Drawing.Size(300, 301);
            this.pn3_groupBox2.TabIndex = 128;
            this.pn3_groupBox2.TabStop = false;
            // 
            // pn3_rdbtn2
            // 
            this.pn3_rdbtn2.AutoSize = true;
            this.pn3_rdbtn2.BackColor = System.Drawing.Color.White;
            this.pn3_rdbtn2.Location = new System.Drawing.Point(11, 0);
            this.pn3_rdbtn2.Name = "pn3_rdbtn2";
            this.pn3_rdbtn2.Size = new System.Drawing.Size(71, 16);
            this.pn3_rdbtn2.TabIndex = 129;
            this.pn3_rdbtn2.TabStop = true;
            this.pn3_rdbtn2.Text = "一般设置";
            this.pn3_rdbtn2.UseVisualStyleBackColor = false;
            // 
            // pn3_label3
            // 
            this.pn3_label3.AutoSize = true;
            this.pn3_label3.Location = new System.Drawing.Point(22, 28);
            this.pn3_label3.Name = "pn3_label3";
            this.pn3_label3.Size = new System.Drawing.Size(191, 132);
            this.pn3_label3.TabIndex = 0;
            this.pn3_label3.Text = "开启选项：\r\n\r\n   *开机启动本程序（推荐）\r\n\r\n   *登录时需要账号密码\r\n\r\n   *开机启动任务提醒\r\n\r\n   *启动后开启欢迎界面\r\n\r\n提前提醒：全部按（3）天提前期。";
            // 
            // pn3_label4
            // 
            this.pn3_label4.AutoSize = true;
            this.pn3_label4.BackColor = System.Drawing.Color.Transparent;
            this.pn3_label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn3_label4.Location = new System.Drawing.Point(24, 370);
            this.pn3_label4.Name = "pn3_label4";
            this.pn3_label4.Size = new System.Drawing.Size(63, 14);
            this.pn3_label4.TabIndex = 122;
            this.pn3_label4.Text = "个人格言";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.pn4_label2);
            this.panel5.Controls.Add(this.jm_btn_zhanghu);
            this.panel5.Controls.Add(this.pn4_label1);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(681, 473);
            this.panel5.TabIndex = 0;
            // 
            // pn4_label2
            // 
            this.pn4_label2.AutoSize = true;
            this.pn4_label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.pn4_label2.Location = new System.Drawing.Point(51, 99);
            this.pn4_label2.Name = "pn4_label2";
            this.pn4_label2.Size = new System.Drawing.Size(385, 42);
            this.pn4_label2.TabIndex = 126;
            this.pn4_label2.Text = "理财新手必须进入创建账户,点击【账户创建】按钮进入。\r\n\r\n如您不使用收支记账、理财等功能，可跳过，点击【下一步】";
            // 
            // jm_btn_zhanghu
            // 
            this.jm_btn_zhanghu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_btn_zhanghu.Location = new System.Drawing.Point(447, 95);
            this.jm_btn_zhanghu.Name = "jm_btn_zhanghu";
            this.jm_btn_zhanghu.Size = new System.Drawing.Size(110, 40);
            this.jm_btn_zhanghu.TabIndex = 9;
            this.jm_btn_zhanghu.Text = "账户创建";
            this.jm_btn_zhanghu.UseVisualStyleBackColor = true;
            this.jm_btn_zhanghu.Click += new System.EventHandler(this.jm_btn_zhanghu_Click);
            // 
            // pn4_label1
            // 
            this.pn4_label1.AutoSize = true;
            this.pn4_label1.BackColor = System.Drawing.Color.Transparent;
            this.pn4_label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn4_label1.Location = new System.Drawing.Point(51, 59);
            this.pn4_label1.Name = "pn4_label1";
            this.pn4_label1.Size = new System.Drawing.Size(172, 14);
            this.pn4_label1.TabIndex = 8;
            this.pn4_label1.Text = "我的账户创建（初始化）";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.pn5_btn2);
            this.panel6.Controls.Add(this.pn5_btn1);
            this.panel6.Controls.Add(this.pn5_label2);
            this.panel6.Controls.Add(this.pn5_label1);
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(681, 473);
            this.panel6.TabIndex = 3;
            // 
            // pn5_btn2
            // 
            this.pn5_btn2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn5_btn2.Location = new System.Drawing.Point(491, 224);
            this.pn5_btn2.Name = "pn5_btn2";
            this.pn5_btn2.Size = new System.Drawing.Size(110, 40);
            this.pn5_btn2.TabIndex = 163;
            this.pn5_btn2.Text = "进入主界面";
            this.pn5_btn2.UseVisualStyleBackColor = true;
            this.pn5_btn2.Click += new System.EventHandler(this.pn5_btn2_Click);
            // 
            // pn5_btn1
            // 
            this.pn5_btn1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pn5_btn1.Location = new System.Drawing.Point(491, 87);
            this.pn5_btn1.Name = "pn5_btn1";
            this.pn5_btn1.Size = new System.Drawing.Size(110, 40);
            this.pn5_btn1.TabIndex = 163;
            this.pn5_btn1.Text = "进入新手教程";
            this.pn5_btn1.UseVisualStyleBackColor = true;
            this.pn5_btn1.Click += new System.EventHandler(this.pn5_btn1_Click);
            // 
            // pn5_label2
            // 
            this.pn5_label2.AutoSize = true;
            this.pn5_label2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.pn5_label2.Location = new System.Drawing.Point(46, 226);
            this.pn5_label2.Name = "pn5_label2";
            this.pn5_label2.Size = new System.Drawing.Size(343, 14);
            this.pn5_label2.TabIndex = 162;
            this.pn5_label2.Text = "或者按“进入主界面”和“完成”，进入软件主界面。";
            // 
            // pn5_label1
            // 
            this.pn5_label1.AutoSize = true;
            this.pn5_label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.pn5_label1.Location = new System.Drawing.Point(46, 89);
            this.pn5_label1.Name = "pn5_label1";
            this.pn5_label1.Size = new System.Drawing.Size(434, 14);
            this.pn5_label1.TabIndex = 161;
            this.pn5_label1.Text = "全新的Flash动画教程，简单快速地掌握软件的日常操作和操作技巧。";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "姓名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dgvDateTimePicker1
            // 
            this.dgvDateTimePicker1.HeaderText = "生日";
            this.dgvDateTimePicker1.Name = "dgvDateTimePicker1";
            this.dgvDateTimePicker1.ShowUpDown = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "年龄";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "关系";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // panel_tou
            // 
            this.panel_tou.BackgroundImage = global::qd.Properties.Resources.ping_1;
            this.panel_tou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_tou.Controls.Add(this.lb_pntou);
            this.panel_tou.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tou.Location = new System.Drawing.Point(0, 0);
            this.panel_tou.Name = "panel_tou";
            this.panel_tou.Size = new System.Drawing.Size(681, 94);
            this.panel_tou.TabIndex = 2;
            // 
            // lb_pntou
            // 
            this.lb_pntou.AutoSize = true;
            this.lb_pntou.BackColor = System.Drawing.Color.Transparent;
            this.lb_pntou.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_pntou.ForeColor = System.Drawing.Color.AliceBlue;
            this.lb_pntou.Location = new System.Drawing.Point(578, 57);
            this.lb_pntou.Name = "lb_pntou";
            this.lb_pntou.Size = new System.Drawing.Size(93, 20);
            this.lb_pntou.TabIndex = 0;
            this.lb_pntou.Text = "新手向导";
            // 
            // FrmJmGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 638);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmJmGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新手向导";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmJmGuide_Load);
            this.panel1.ResumeLayout(false);
            this.jmPanelStep1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pn3_groupBox1.ResumeLayout(false);
            this.pn3_groupBox1.PerformLayout();
            this.pn3_groupBox2.ResumeLayout(false);
            this.pn3_groupBox2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel_tou.ResumeLayout(false);
            this.panel_tou.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_tou;
        private System.Windows.Forms.Label lb_pntou;
        private JMControls.JMPanelStep jmPanelStep1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label pn2_label2;
        private System.Windows.Forms.Label pn2_label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label pn1_label2;
        private System.Windows.Forms.Label pn1_label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private JMControls.JMDataGridView jm_dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DGVDateTimePicker dgvDateTimePicker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private JMControls.JMTextBox pn3_txtbox;
        private System.Windows.Forms.Label pn3_label1;
        private System.Windows.Forms.GroupBox pn3_groupBox1;
        private JMControls.JMRadioButton pn3_rdbtn1;
        private System.Windows.Forms.Label pn3_label2;
        private System.Windows.Forms.GroupBox pn3_groupBox2;
        private JMControls.JMRadioButton pn3_rdbtn2;
        private System.Windows.Forms.Label pn3_label3;
        private System.Windows.Forms.Label pn3_label4;
        private System.Windows.Forms.Label pn4_label1;
        private JMControls.JMButton jm_btn_zhanghu;
        private System.Windows.Forms.Label pn4_label2;
        private System.Windows.Forms.Panel panel6;
        private JMControls.JMButton pn5_btn2;
        private JMControls.JMButton pn5_btn1;
        private System.Windows.Forms.Label pn5_label2;
        private System.Windows.Forms.Label pn5_label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn bianhao;
        private System.Windows.Forms.DataGridViewTextBoxColumn zsname;
        private System.Windows.Forms.DataGridViewComboBoxColumn xingbie;
        private DGVDateTimePicker homeShengRi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Age;
        private System.Windows.Forms.DataGridViewTextBoxColumn homeGuanXi;
    }
}
