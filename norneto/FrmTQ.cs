/*
 * Shows the rows of a query in a grid so the user can pick one. The user can narrow the rows by a
 * prefix on one column. A row is picked with the extract button or a double-click, which raises
 * ClickGD and closes the form. The add button opens another form through RefFS, then reloads the
 * unfiltered query. Every reload goes through xianshi, which binds the grid to TQSelect().WLDW.
 */
using dal;
using JMControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    public class FrmTQ : FormFather
    {
        /// <summary>
        /// Receives the control name given as _KZM, then cell 1 and cell 0 of the chosen row.
        /// </summary>
        public delegate void HandleGD(string sender, string name, string id);

        /// <summary>
        /// Base query. Filtering rebuilds from it, so filters never stack.
        /// </summary>
        private string tsql = "";
        /// <summary>
        /// Column that the search prefix is matched against.
        /// </summary>
        private string zhiduan = "";
        /// <summary>
        /// Text placed after " order by " in filtered queries.
        /// </summary>
        private string paixu = "";
        private string kongjianName = "";
        private string m_fName = "";
        private string m_dllname = "";
        private object[] m_args = null;

        private JMDataGridView jm_dgv_TQ;
        private ToolStrip toolStrip1;
        private ToolStripButton jm_tsbtn_tiqu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton jm_btn_Add;
        private ToolStripLabel jm_tss_Name;
        private ToolStripTextBox jm_txt_Select;
        private ToolStripButton jm_tsbtn_OK;
        private ToolStripButton jm_tsbtn_Exit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;

        private IContainer components = null;

        public event HandleGD ClickGD;

        public FrmTQ()
        {
            base._isSaveData = true;
            InitializeComponent();
        }

        /// <summary>
        /// Runs _zhi at once. fname, dllName and _args are kept only for the add button.
        /// </summary>
        public FrmTQ(string _zhi, string _name, string _zhiduan, string _ming, string _CTM, string _KZM, string fname, string dllName, params object[] _args)
        {
            base._isSaveData = true;
            InitializeComponent();
            tsql = _zhi;
            zhiduan = _zhiduan;
            paixu = _ming;
            Text = _CTM;
            kongjianName = _KZM;
            jm_tss_Name.Text = _name;
            m_fName = fname;
            m_dllname = dllName;
            m_args = _args;
            // For this title and control pair, the add button and its separator are hidden.
            if (_CTM == "提取目标" && _KZM == "jm_txt_TargetID")
            {
                jm_btn_Add.Visible = false;
                toolStripSeparator2.Visible = false;
            }
            xianshi(_zhi);
        }

        private void xianshi(string tsql)
        {
            jm_dgv_TQ.DataSource = new TQSelect().WLDW(tsql);
        }

        private void jm_tsbtn_tiqu_Click(object sender, EventArgs e)
        {
            // Exactly one selected row is required. The form closes even when nothing handles
            // ClickGD.
            if (jm_dgv_TQ.SelectedRows.Count == 1)
            {
                if (ClickGD != null)
                {
                    ClickGD(kongjianName, jm_dgv_TQ.SelectedRows[0].Cells[1].Value.ToString(), jm_dgv_TQ.SelectedRows[0].Cells[0].Value.ToString());
                }
                Close();
            }
            else
            {
                MessageBox.Show("请选择一项!");
            }
        }

        /// <summary>
        /// Example: base "select id,name from t where a=1 order by id", column "name", order "id",
        /// text "ab". This gives "select id,name from t where name like 'ab%' and a=1  order by
        /// id".
        /// </summary>
        private void jm_tsbtn_OK_Click(object sender, EventArgs e)
        {
            string sql = "";
            if (!(jm_txt_Select.Text.Trim() == ""))
            {
                // Single quotes are doubled, so "O'B" becomes "O''B" inside the literal.
                string keyword = jm_txt_Select.Text.Replace("'", "''");
                string tsql = this.tsql;
                // Lowercase "order by" and "where" are matched only at index above 0.
                int orderByAt = this.tsql.IndexOf("order by");
                if (orderByAt > 0)
                {
                    tsql = this.tsql.Substring(0, orderByAt);
                }
                if (tsql.IndexOf("where") > 0)
                {
                    int whereAt = tsql.IndexOf("where");
                    // whereAt + 6 keeps "where" and its following space before the inserted
                    // condition.
                    string upToWhere = tsql.Substring(0, whereAt + 6);
                    string conditions = tsql.Substring(whereAt + 6);
                    tsql = upToWhere + zhiduan + " like '" + keyword + "%' and " + conditions;
                }
                else
                {
                    tsql = tsql + " where " + zhiduan + " like '" + keyword + "%'";
                }
                sql = tsql + " order by " + paixu;
            }
            else
            {
                // Empty or blank text shows the base query unchanged.
                sql = tsql;
            }
            xianshi(sql);
        }

        private void jm_tsbtn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void jm_dgv_TQ_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            jm_tsbtn_tiqu_Click(sender, e);
        }

        private void jm_btn_Add_Click(object sender, EventArgs e)
        {
            new RefFS().showForm(m_dllname, m_fName, m_args);
            // Reloads the base query, so any active filter is dropped.
            xianshi(tsql);
        }

        private void FrmTQ_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the panel below the 25 px toolstrip. It is read-only, selects whole rows,
        /// and routes a double-click to the extract handler.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            jm_dgv_TQ = new JMDataGridView();
            toolStrip1 = new ToolStrip();
            jm_tsbtn_tiqu = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            jm_btn_Add = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            jm_tss_Name = new ToolStripLabel();
            jm_txt_Select = new ToolStripTextBox();
            toolStripSeparator4 = new ToolStripSeparator();
            jm_tsbtn_OK = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            jm_tsbtn_Exit = new ToolStripButton();
            panel1.SuspendLayout();
            ((ISupportInitialize)jm_dgv_TQ).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            panel1.Controls.Add(jm_dgv_TQ);
            panel1.Controls.Add(toolStrip1);
            panel1.Location = new Point(3, 23);
            panel1.Size = new Size(429, 341);
            jm_dgv_TQ.AllowUserToAddRows = false;
            jm_dgv_TQ.AllowUserToDeleteRows = false;
            jm_dgv_TQ.AllowUserToOrderColumns = true;
            jm_dgv_TQ.AllowUserToResizeColumns = false;
            jm_dgv_TQ.AllowUserToResizeRows = false;
            jm_dgv_TQ.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            jm_dgv_TQ.BackgroundColor = Color.White;
            jm_dgv_TQ.ColumnHeaderColorBegin = Color.White;
            jm_dgv_TQ.ColumnHeaderColorEnd = Color.FromArgb(51, 161, 224);
            jm_dgv_TQ.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            jm_dgv_TQ.Dock = DockStyle.Fill;
            jm_dgv_TQ.EditMode = DataGridViewEditMode.EditOnEnter;
            jm_dgv_TQ.Location = new Point(0, 25);
            jm_dgv_TQ.Name = "jm_dgv_TQ";
            jm_dgv_TQ.PrimaryRowcolorBegin = Color.White;
            jm_dgv_TQ.PrimaryRowcolorEnd = Color.FromArgb(255, 249, 232);
            jm_dgv_TQ.ReadOnly = true;
            jm_dgv_TQ.RowHeadersVisible = false;
            dataGridViewCellStyle.BackColor = Color.Transparent;
            dataGridViewCellStyle.SelectionBackColor = Color.Transparent;
            jm_dgv_TQ.RowsDefaultCellStyle = dataGridViewCellStyle;
            jm_dgv_TQ.RowTemplate.DefaultCellStyle.BackColor = Color.Transparent;
            jm_dgv_TQ.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            jm_dgv_TQ.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            jm_dgv_TQ.RowTemplate.Height = 23;
            jm_dgv_TQ.SecondaryLength = 2;
            jm_dgv_TQ.SecondaryRowColorBegin = Color.White;
            jm_dgv_TQ.SecondaryRowColorEnd = Color.White;
            jm_dgv_TQ.SelectedRowColor1 = Color.White;
            jm_dgv_TQ.SelectedRowColor2 = Color.FromArgb(171, 217, 254);
            jm_dgv_TQ.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            jm_dgv_TQ.Size = new Size(429, 316);
            jm_dgv_TQ.SxColumnsIndex = null;
            jm_dgv_TQ.SxColumnsIndexLen = null;
            jm_dgv_TQ.TabIndex = 4;
            jm_dgv_TQ.Zxmlname = null;
            jm_dgv_TQ.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(jm_dgv_TQ_CellMouseDoubleClick);
            toolStrip1.BackColor = Color.White;
            toolStrip1.Items.AddRange(new ToolStripItem[10]
            {
                jm_tsbtn_tiqu,
                toolStripSeparator1,
                jm_btn_Add,
                toolStripSeparator2,
                jm_tss_Name,
                jm_txt_Select,
                toolStripSeparator4,
                jm_tsbtn_OK,
                toolStripSeparator3,
                jm_tsbtn_Exit
            });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(429, 25);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            jm_tsbtn_tiqu.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            jm_tsbtn_tiqu.ImageTransparentColor = Color.Magenta;
            jm_tsbtn_tiqu.Name = "jm_tsbtn_tiqu";
            jm_tsbtn_tiqu.Size = new Size(33, 22);
            jm_tsbtn_tiqu.Text = "提取";
            jm_tsbtn_tiqu.Click += new EventHandler(jm_tsbtn_tiqu_Click);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            jm_btn_Add.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            jm_btn_Add.ImageTransparentColor = Color.Magenta;
            jm_btn_Add.Name = "jm_btn_Add";
            jm_btn_Add.Size = new Size(33, 22);
            jm_btn_Add.Text = "新增";
            jm_btn_Add.Click += new EventHandler(jm_btn_Add_Click);
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            jm_tss_Name.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            jm_tss_Name.Name = "jm_tss_Name";
            jm_tss_Name.Size = new Size(65, 22);
            jm_tss_Name.Text = "目标名称：";
            jm_txt_Select.Name = "jm_txt_Select";
            jm_txt_Select.Size = new Size(100, 25);
            // Mono lays a hosted text box out at its preferred width, 0; its minimum keeps it 100 px wide.
            jm_txt_Select.TextBox.MinimumSize = new Size(100, 0);
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);
            jm_tsbtn_OK.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            jm_tsbtn_OK.ImageTransparentColor = Color.Magenta;
            jm_tsbtn_OK.Name = "jm_tsbtn_OK";
            jm_tsbtn_OK.Size = new Size(33, 22);
            jm_tsbtn_OK.Text = "查找";
            jm_tsbtn_OK.Click += new EventHandler(jm_tsbtn_OK_Click);
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            jm_tsbtn_Exit.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            jm_tsbtn_Exit.ImageTransparentColor = Color.Magenta;
            jm_tsbtn_Exit.Name = "jm_tsbtn_Exit";
            jm_tsbtn_Exit.Size = new Size(33, 22);
            jm_tsbtn_Exit.Text = "退出";
            jm_tsbtn_Exit.Click += new EventHandler(jm_tsbtn_Exit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(435, 395);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmTQ";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "提取";
            base.ZIsdrawIcon = true;
            base.ZIsdrawText = true;
            Load += new EventHandler(FrmTQ_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)jm_dgv_TQ).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
