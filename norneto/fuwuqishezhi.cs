/*
 * Lists SMTP server entries (number, host, port) in a grid and edits them through duankouDAL, with
 * a toolbar that switches between browse and edit modes. Clicking a row copies its cells into the
 * three text boxes. Add and Update both enter edit mode, and Save then either inserts or updates,
 * depending on whether the number already exists. Save mirrors the change into the grid and raises
 * ClickSave. Delete keeps any server still referenced by mail records. The constructor only builds
 * the controls, so the host must call FillDGV to load rows.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using static norneto.DelegatePDA;

namespace norneto
{
    public partial class fuwuqishezhi : UCFather
    {
        public fuwuqishezhi()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  获取或设置退出按钮是否显示
        /// </summary>
        public bool ShowExitBtn
        {
            get
            {
                return CSHExit.Visible;
            }
            set
            {
                this.CSHExit.Visible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        ///  获取或设置提取按钮是否显示
        /// </summary>
        public bool ShowTiQuBtn
        {
            get
            {
                return tiqu.Visible;
            }
            set
            {
                tiqu.Visible = value;
                this.Invalidate();
            }
        }

        //退出
        public event EventHandleNew ClickExit;
        //保存
        public event EventHandleNew ClickSave;
        //删除
        public event EventHandleNew ClickDelete;
        //提取
        public event JumpEventHandle ClickTiQu;

         #region 控件事件

        //增加按钮事件
        private void jm_tsbtn_gerenadd_Click(object sender, EventArgs e)
        {
            dal.duankouDAL dk = new dal.duankouDAL();
            // autoid supplies the next server number as a string; the number box accepts at most
            // two characters, and a result of "99" is treated as no room left.
            string id = dk.autoid();
            if (id == "99")
            {
                MessageBox.Show("服务器数量超出最大值不可新增！");
                return;
            }
            else
            {
                // The fresh number is one Save will not find in the table, so the later Save takes
                // the insert branch and appends a grid row.
                jm_txt_id.Text = id;
                jm_txt_smtp.Text = "";
                jm_txt_duankou.Text = "";
                btntf(true);
            }
        }

        //修改按钮事件
        private void CSHUpdate_Click(object sender, EventArgs e)
        {
            // Save reads the text boxes, not the selection, so a row must also have been loaded by
            // a click; after a Save or Cancel the id is cleared and another click is needed.
            if (jm_dgv.SelectedRows.Count == 0 || jm_txt_id.Text == "")
            {
                MessageBox.Show("请选择所要修改的数据！");
                return;
            }

          btntf(true);
        }

        //删除按钮事件
        private void jm_tsbtn_gerendelete_Click(object sender, EventArgs e)
        {
            if (jm_dgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择所要删除的数据！");
                return;
            }
            if (MessageBox.Show("是否需要删除？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder strnew = new StringBuilder();
            dal.MailDAL dm = new dal.MailDAL();
            // Walks backwards because RemoveAt also drops the row from SelectedRows; lower indices
            // stay valid while higher ones are removed.
            for (int i = jm_dgv.SelectedRows.Count - 1; i >= 0; i--)
            {
                // A non-zero count of mail records whose smtp column equals this server number
                // means it is in use, so it is only collected for the warning and kept in the
                // grid.
                if (dm.SelectEmail("count(*)", "where smtp='" + jm_dgv.SelectedRows[i].Cells["bianhaoID"].Value.ToString().Replace("'", "''") + "'") != "0")
                {
                    strnew.Append(jm_dgv.SelectedRows[i].Cells["bianhaoID"].Value.ToString() + ",");
                }
                else
                {
                    // Builds a quoted list for one deletedk call, e.g. selecting 01 (unused) and
                    // 02 (used) gives sb "'01'," and strnew "02,", so only 01 is deleted and 02 is
                    // reported.
                    sb.Append("'" + jm_dgv.SelectedRows[i].Cells["bianhaoID"].Value.ToString().Replace("'", "''") + "',");
                    jm_dgv.Rows.RemoveAt(jm_dgv.SelectedRows[i].Index);
                }
            }
            if (sb.ToString() != "")
            {
                dal.duankouDAL dk = new dal.duankouDAL();
                dk.deletedk(sb.ToString().TrimEnd(','));
                // The edit boxes may hold a deleted server, so a fresh row click is needed to edit.
                jm_txt_id.Text = "";
                jm_txt_smtp.Text = "";
                jm_txt_duankou.Text = "";
                //刷新一次邮件页面
                if (this.ClickDelete != null)
                    ClickDelete();
            }
            if (strnew.ToString() != "")
            {
                MessageBox.Show("编号为" + strnew.ToString().TrimEnd(',') + "的服务器有关联，不可删除！");
                return;
            }
        }

        //保存按钮事件
        private void CSHSave_Click(object sender, EventArgs e)
        {
            if (jm_txt_id.Text == "")
            {
                MessageBox.Show("编号不能为空！");
                return;
            }
            else if (jm_txt_smtp.Text.Trim() == "")
            {
                MessageBox.Show("服务器(SMTP)不能为空！");
                return;
            }
            else if (jm_txt_duankou.Text.Trim() == "")
            {
                MessageBox.Show("服务器端口不能为空！");
                return;
            }
            else
            {
                dal.duankouDAL dl = new dal.duankouDAL();
                // Existence by number decides between insert and update; rows from Add are new,
                // rows loaded by a click already exist.
                if (dl.SelectDuankou("count(*)", "and bianhaoID='" + jm_txt_id.Text.Replace("'", "''") + "'") == "0")
                {
                    dl.insertdk(jm_txt_id.Text,jm_txt_smtp.Text.Trim(),jm_txt_duankou.Text.Trim());

                    jm_dgv.Rows.Add();
                    jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["bianhaoID"].Value = jm_txt_id.Text;                   
                    jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["smtp"].Value = jm_txt_smtp.Text.Trim();
                    jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["server"].Value = jm_txt_duankou.Text.Trim();
                }
                else
                {
                    dl.updatedk(jm_txt_id.Text, jm_txt_smtp.Text.Trim(), jm_txt_duankou.Text.Trim());

                    // Writes into the first selected row, relying on the row clicked before Update
                    // still being selected.
                    jm_dgv.SelectedRows[0].Cells["bianhaoID"].Value = jm_txt_id.Text;
                    jm_dgv.SelectedRows[0].Cells["smtp"].Value = jm_txt_smtp.Text.Trim();
                    jm_dgv.SelectedRows[0].Cells["server"].Value = jm_txt_duankou.Text.Trim();
                }
                // Returns to browse mode and clears the boxes before notifying the host.
                btntf(false);
                jm_txt_id.Text = "";
                jm_txt_smtp.Text = "";
                jm_txt_duankou.Text = "";
                //刷新一次邮件页面
                if (this.ClickSave != null)
                    ClickSave();
            }
        }

        //取消按钮事件
        private void CSHCancel_Click(object sender, EventArgs e)
        {
            // Discards typed values only; nothing is written to the database.
            btntf(false);
            jm_txt_id.Text = "";
            jm_txt_smtp.Text = "";
            jm_txt_duankou.Text = "";
        }

        //提取按钮事件
        private void tiqu_Click(object sender, EventArgs e)
        {
            if (jm_dgv.SelectedRows.Count == 0 )
            {
                MessageBox.Show("请选择所要提取的数据！");
                return;
            }
            // Only the first selected row's number is passed, even when several rows are selected.
            if (ClickTiQu != null)
                ClickTiQu(jm_dgv.SelectedRows[0].Cells["bianhaoID"].Value.ToString());
        }

        //退出按钮事件
        private void CSHExit_Click(object sender, EventArgs e)
        {
            if (ClickExit != null)
                ClickExit();
        }

        /// <summary>
        /// true enables Save, Cancel and the host and port boxes and disables Add, Update and
        /// Delete; false does the reverse. The number box is never enabled here, so its value
        /// always comes from autoid or a row click.
        /// </summary>
        void btntf(bool bl)
        {
            if (bl)
            {
                jm_tsbtn_gerenadd.Enabled = false;
                CSHUpdate.Enabled = false;
                jm_tsbtn_gerendelete.Enabled = false;
                CSHSave.Enabled = true;
                CSHCancel.Enabled = true;
                jm_txt_smtp.Enabled = true;
                jm_txt_duankou.Enabled = true;
            }
            else
            {
                jm_tsbtn_gerenadd.Enabled = true;
                CSHUpdate.Enabled = true;
                jm_tsbtn_gerendelete.Enabled = true;
                CSHSave.Enabled = false;
                CSHCancel.Enabled = false;
                jm_txt_smtp.Enabled = false;
                jm_txt_duankou.Enabled = false;
            }
        }

        //dgv里选择行事件
        private void jm_dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks report a negative row index and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Clicking a row leaves edit mode without saving, and any unsaved typing is
            // overwritten with that row's values.
            btntf(false);
            jm_txt_id.Text = jm_dgv.Rows[e.RowIndex].Cells["bianhaoID"].Value.ToString();
            jm_txt_smtp.Text = jm_dgv.Rows[e.RowIndex].Cells["smtp"].Value.ToString();
            jm_txt_duankou.Text = jm_dgv.Rows[e.RowIndex].Cells["server"].Value.ToString();
        }
        #endregion
        public void FillDGV()
        {
            // Clearing first makes repeated calls reload instead of appending; an empty table
            // leaves the grid empty.
            jm_dgv.Rows.Clear();
            dal.duankouDAL dk = new dal.duankouDAL();
            DataTable dt = dk.SelectDuankou("");
            if (dt.Rows.Count == 0)
                return;
            // Adds all rows in one call and then fills them by index, so grid row i matches table
            // row i only because the grid was just cleared.
            jm_dgv.Rows.Add(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jm_dgv.Rows[i].Cells["bianhaoID"].Value = dt.Rows[i]["bianhaoID"].ToString();
                jm_dgv.Rows[i].Cells["smtp"].Value = dt.Rows[i]["smtp"].ToString();
                jm_dgv.Rows[i].Cells["server"].Value = dt.Rows[i]["server"].ToString();
            }
        }
    }
}
