/*
 * Shows a grid that pairs the same Chinese text with each candidate full-pinyin spelling, so the
 * user can pick one reading of a multi-reading character. Double-clicking a data row closes the
 * form, and closing copies that row's pinyin into the public qp field, which the caller reads
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace norneto
{
    public class Frm_pinyinxuanze : FormFather
    {
        private Panel panel2;
        private Label label1;
        private JMControls.JMDataGridView jm_dgv;
        private DataGridViewTextBoxColumn zhongwen;
        private DataGridViewTextBoxColumn quanpin;
        private IContainer components = null;

        /// <summary>
        /// Each entry of lst becomes one row, in list order, with zw repeated beside it.
        /// </summary>
        public Frm_pinyinxuanze(List<string> lst, string zw)
        {
            qp = "";
            _isSaveData = true;
            InitializeComponent();
            jm_dgv.Rows.Add(lst.Count);
            //将zw和qp放入DataGridView
            for (int i = 0; i < lst.Count; i++)
            {
                jm_dgv.Rows[i].Cells["zhongwen"].Value = zw;
                jm_dgv.Rows[i].Cells["quanpin"].Value = lst[i];
            }
        }

        private void jm_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the column header was double-clicked, so the form stays
            // open.
            if (e.RowIndex < 0)
            {
                return;
            }
            this.Close();
        }

        //关闭前记录全拼
        private void Frm_pinyinxuanze_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close path. Because the grid uses FullRowSelect, the clicked row
            // is the selected one.
            qp = jm_dgv.SelectedRows[0].Cells["quanpin"].Value.ToString();
        }
        public string qp = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            panel2 = new Panel();
            label1 = new Label();
            jm_dgv = new JMControls.JMDataGridView();
            zhongwen = new DataGridViewTextBoxColumn();
            quanpin = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)jm_dgv).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(jm_dgv);
            panel1.Controls.Add(panel2);
            // 
            // panel2
            // 
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(450, 45);
            panel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.DimGray;
            label1.Location = new Point(4, 16);
            label1.Name = "label1";
            label1.Size = new Size(269, 12);
            label1.TabIndex = 4;
            label1.Text = "注：生成注记码时，遇到多音字，请您选择一项。";
            // 
            // jm_dgv
            // 
            jm_dgv.AllowUserToAddRows = false;
            jm_dgv.AllowUserToDeleteRows = false;
            jm_dgv.AllowUserToOrderColumns = true;
            jm_dgv.AllowUserToResizeRows = false;
            jm_dgv.BackgroundColor = Color.White;
            jm_dgv.ColumnHeaderColorBegin = Color.White;
            jm_dgv.ColumnHeaderColorEnd = Color.FromArgb(51, 161, 224);
            jm_dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            jm_dgv.Columns.AddRange(new DataGridViewColumn[] {
            zhongwen,
            quanpin});
            jm_dgv.Dock = DockStyle.Fill;
            jm_dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            jm_dgv.Location = new Point(0, 45);
            jm_dgv.Name = "jm_dgv";
            jm_dgv.PrimaryRowcolorBegin = Color.White;
            jm_dgv.PrimaryRowcolorEnd = Color.FromArgb(255, 249, 232);
            jm_dgv.ReadOnly = true;
            jm_dgv.RowHeadersVisible = false;
            rowsStyle.BackColor = Color.Transparent;
            rowsStyle.SelectionBackColor = Color.Transparent;
            jm_dgv.RowsDefaultCellStyle = rowsStyle;
            jm_dgv.RowTemplate.DefaultCellStyle.BackColor = Color.Transparent;
            jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            jm_dgv.RowTemplate.Height = 23;
            jm_dgv.SecondaryLength = 2;
            jm_dgv.SecondaryRowColorBegin = Color.White;
            jm_dgv.SecondaryRowColorEnd = Color.White;
            jm_dgv.SelectedRowColor1 = Color.White;
            jm_dgv.SelectedRowColor2 = Color.FromArgb(171, 217, 254);
            jm_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            jm_dgv.Size = new Size(450, 246);
            jm_dgv.SxColumnsIndex = null;
            jm_dgv.SxColumnsIndexLen = null;
            jm_dgv.TabIndex = 3;
            jm_dgv.Zxmlname = null;
            jm_dgv.CellDoubleClick += new DataGridViewCellEventHandler(jm_dgv_CellDoubleClick);
            // 
            // zhongwen
            // 
            zhongwen.HeaderText = "中文";
            zhongwen.Name = "zhongwen";
            zhongwen.ReadOnly = true;
            zhongwen.Width = 290;
            // 
            // quanpin
            // 
            quanpin.HeaderText = "全拼";
            quanpin.Name = "quanpin";
            quanpin.ReadOnly = true;
            quanpin.Width = 150;
            // 
            // Frm_pinyinxuanze
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(454, 349);
            this.MaximizeBox = false;
            this.Name = "Frm_pinyinxuanze";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择全拼";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.FormClosing += new FormClosingEventHandler(Frm_pinyinxuanze_FormClosing);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)jm_dgv).EndInit();
            this.ResumeLayout(false);
        }
    }
}
