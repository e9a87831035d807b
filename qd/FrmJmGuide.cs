/*
 * A first-run wizard that edits the family-member list, applies a preset of system settings plus a
 * personal motto, and links to account creation and a tutorial. On load the grid is filled from
 * the user table and the motto box from the Boss settings. Grid rows are saved one at a time as
 * cell edits end, using the row index recorded when the edit began. The wizard's Next handler
 * blocks leaving the family page while any row fails validation, and writes the settings when
 * leaving the settings page.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dal;
using norneto;
using JMControls;

namespace qd
{
    public partial class FrmJmGuide : norneto.FormFather
    {
        /// <summary>
        /// The two radio buttons sit in different group boxes, so they do not exclude each other by
        /// themselves; each handler forces the other to the opposite state. This does not loop:
        /// checking rdbtn2 sets rdbtn1 to false, whose handler then sets rdbtn2 to true, which it
        /// already is, so no further change event fires. editrowindex stays -1 until the first cell
        /// edit begins.
        /// </summary>
        public FrmJmGuide()
        {
            _isSaveData = true;
            InitializeComponent();
            editrowindex = -1;
            pn3_rdbtn1.CheckedChanged += delegate { pn3_rdbtn2.Checked = !pn3_rdbtn1.Checked; };
            pn3_rdbtn2.CheckedChanged += delegate { pn3_rdbtn1.Checked = !pn3_rdbtn2.Checked; };
        }

        /// <summary>
        /// Selectindex follows the Items order set in the designer: 1 is the family-member page and
        /// 2 is the settings page. A non-empty message from ynbitian sets args.Cancel to refuse the
        /// step.
        /// </summary>
        private void jmPanelStep1_NextButtonClick(JMPanelStep sender, WizardClickEventArgs args)
        {
            if (jmPanelStep1.Selectindex == 1)
            {
                string tips = ynbitian();
                if (tips != "")
                {
                    MessageBox.Show(tips);
                    args.Cancel = true;
                }
            }
            if (jmPanelStep1.Selectindex == 2)
            {
                xtszsave();
            }
        }

        /// <summary>
        /// Fills the family grid and the motto box.
        /// </summary>
        private void FrmJmGuide_Load(object sender, EventArgs e)
        {
            jtcydgvfill();
            geyanfill();
        }

        #region 家庭成员
        /// <summary>
        /// Loads every user row except bianhao '9999' and rows with pdadmin='0'. It adds all the
        /// blank rows in one call and then fills them by index. The birthday is parsed and
        /// rewritten as yyyy-MM-dd, so the grid always shows one date format.
        /// </summary>
        private void jtcydgvfill()
        {
            User us = new User();
            DataTable dt = us.UserFill("*", "where bianhao<>'9999' and pdadmin='0'");
            jm_dgv.Rows.Clear();
            if (dt.Rows.Count != 0)
            {
                jm_dgv.Rows.Add(dt.Rows.Count);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jm_dgv.Rows[i].Cells["bianhao"].Value = dt.Rows[i]["bianhao"].ToString();
                    jm_dgv.Rows[i].Cells["zsname"].Value = dt.Rows[i]["zsname"].ToString();
                    jm_dgv.Rows[i].Cells["xingbie"].Value = dt.Rows[i]["xingbie"].ToString();
                    jm_dgv.Rows[i].Cells["homeShengRi"].Value = Convert.ToDateTime(dt.Rows[i]["homeShengRi"].ToString()).ToString("yyyy-MM-dd");
                    jm_dgv.Rows[i].Cells["Age"].Value = dt.Rows[i]["Age"].ToString();
                    jm_dgv.Rows[i].Cells["homeGuanXi"].Value = dt.Rows[i]["homeGuanXi"].ToString();
                }
            }
        }

        /// <summary>
        /// Clicks inside the column-header band are ignored. Any open edit is committed before the
        /// menu appears. The menu opens 5 px right of the pointer and is clamped to the primary
        /// screen's working area. For example, with a 1040 px working height, a 60 px menu and the
        /// mouse at Y=1000, 1060 exceeds 1040, so the menu is placed at Y=980.
        /// </summary>
        private void jm_dgv_jtcy_MouseClick(object sender, MouseEventArgs e)
        {
            if (jm_dgv.ColumnHeadersHeight > e.Y)
            {
                return;
            }
            if (e.Button.ToString() == "Right")
            {
                jm_dgv.Focus();
                stopedit(jm_dgv);
                RightKey_shezhi r4k = new RightKey_shezhi();
                r4k.MenuClick += new RightKey_shezhi.ClickEventHandler(RightKey_shezhi_MenuClick);
                r4k.Stype = JMControls.ShowType.MouseClick;
                Screen Screen_Primary = System.Windows.Forms.Screen.PrimaryScreen;
                int wx = Control.MousePosition.X + 5;
                int hx = Control.MousePosition.Y;
                if (r4k.Height + Control.MousePosition.Y > Screen_Primary.WorkingArea.Height)
                    hx = Screen_Primary.WorkingArea.Height - r4k.Height;
                if (r4k.Width + Control.MousePosition.X + 5 > Screen_Primary.WorkingArea.Width)
                    wx = Screen_Primary.WorkingArea.Width - r4k.Width - 5;

                r4k.Location = new Point(wx, hx);
                r4k.Show();
            }
        }

        /// <summary>
        /// Maps the menu item names to the add-row and delete-rows actions. Any other name does
        /// nothing.
        /// </summary>
        private void RightKey_shezhi_MenuClick(string labname)
        {
            switch (labname)
            {
                case "tlsp_add":
                    insertshezhi();
                    break;
                case "tlsp_delete":
                    deletejtcy();
                    break;
            }
        }
        /// <summary>
        /// Holds the row whose edit last began. stopedit and savejtcy both depend on it, and it is
        /// never reset after a save.
        /// </summary>
        private int editrowindex;
        private void jm_dgv_gjszdqjr_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editrowindex = e.RowIndex;
        }

        /// <summary>
        /// The whole row is checked and saved after every cell edit, so a validation message can
        /// appear while a new row is still only partly filled.
        /// </summary>
        private void jm_dgv_gjszdqjr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            savejtcy();//保存
        }

        /// <summary>
        /// Ends an active edit by moving the current cell to the read-only bianhao cell of the
        /// edited row, which commits the value and raises CellEndEdit, and with it a save. The
        /// column is shown for a moment if it is hidden, because a DataGridView cannot make a cell
        /// in a hidden column current.
        /// </summary>
        private void stopedit(JMDataGridView dgv)
        {
            if (!(dgv.CurrentCell == null || !dgv.CurrentCell.IsInEditMode))
            {
                bool isvisi = dgv.Columns["bianhao"].Visible;
                if (!isvisi)
                {
                    dgv.Columns["bianhao"].Visible = true;
                }
                dgv.CurrentCell = dgv.Rows[editrowindex].Cells["bianhao"];
                if (!isvisi)
                {
                    dgv.Columns["bianhao"].Visible = false;
                }
            }
        }
        /// <summary>
        /// 保存成员信息
        /// </summary>
        private void savejtcy()
        {
            // A row is saved only if it passes these checks in order: the name is set and not
            // blank, it has enough length by namelen, and no stored user with a different bianhao
            // has the same name. Apostrophes are doubled so the values can sit inside SQL string
            // literals.
            if (jm_dgv.Rows[editrowindex].Cells["zsname"].Value == null)
            {
                MessageBox.Show("姓名不能为空保存失败！");
                return;
            }
            if (jm_dgv.Rows[editrowindex].Cells["zsname"].Value.ToString().Trim() == "")
            {
                MessageBox.Show("姓名不能为空保存失败！");
                return;
            }

            if (!namelen(jm_dgv.Rows[editrowindex].Cells["zsname"].Value.ToString().Trim()))
            {
                MessageBox.Show("姓名长度不能少于4个字符保存失败！");
                return;
            }
            User us = new User();
            if (us.GetName("count(*)", "where bianhao<>'" + jm_dgv.Rows[editrowindex].Cells["bianhao"].Value.ToString().Replace("'", "''") + "' and zsname='" + jm_dgv.Rows[editrowindex].Cells["zsname"].Value.ToString().Replace("'", "''") + "'") != "0")
            {
                MessageBox.Show("姓名不能重复保存失败！");
                return;
            }
            // Age is optional. A non-empty value must convert to an int that is zero or more. For
            // example, "abc" throws and is caught, and "-2" fails the check. In both cases the
            // cell is cleared and nothing is saved.
            string Age = "";
            if (jm_dgv.Rows[editrowindex].Cells["Age"].Value != null)
            {
                if (jm_dgv.Rows[editrowindex].Cells["Age"].Value.ToString() != "")
                {
                    try
                    {
                        if (Convert.ToInt32(jm_dgv.Rows[editrowindex].Cells["Age"].Value) < 0)
                        {
                            MessageBox.Show("请录入正确的年龄！");
                            jm_dgv.Rows[editrowindex].Cells["Age"].Value = "";
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("请录入正确的年龄！");
                        jm_dgv.Rows[editrowindex].Cells["Age"].Value = "";
                        return;
                    }
                }
                Age = jm_dgv.Rows[editrowindex].Cells["Age"].Value.ToString();
            }
            // The birthday is required and must parse as a date; it is stored as yyyy-MM-dd.
            DateTime ShengRi;
            if (jm_dgv.Rows[editrowindex].Cells["homeShengRi"].Value == null || !DateTime.TryParse(jm_dgv.Rows[editrowindex].Cells["homeShengRi"].Value.ToString(), out ShengRi))
            {
                MessageBox.Show("请录入正确的生日！");
                return;
            }
            string homeGuanXi = "";
            if (jm_dgv.Rows[editrowindex].Cells["homeGuanXi"].Value != null)
            {
                homeGuanXi = jm_dgv.Rows[editrowindex].Cells["homeGuanXi"].Value.ToString();
            }
            // Inserts when no stored row has this bianhao, and updates otherwise.
            if (us.GetName("count(*)", "where bianhao='" + jm_dgv.Rows[editrowindex].Cells["bianhao"].Value.ToString().Replace("'", "''") + "'") == "0")
            {
                us.insertus(jm_dgv.Rows[editrowindex].Cells["bianhao"].Value.ToString(),
                                     jm_dgv.Rows[editrowindex].Cells["zsname"].Value.ToString(),
                                     jm_dgv.Rows[editrowindex].Cells["xingbie"].Value.ToString(),
                                     Age,
                                    ShengRi.ToString("yyyy-MM-dd"),
                                     homeGuanXi,
                                    "");
            }
            else
            {
                us.updateus(jm_dgv.Rows[editrowindex].Cells["bianhao"].Value.ToString(),
                                     jm_dgv.Rows[editrowindex].Cells["zsname"].Value.ToString(),
                                     jm_dgv.Rows[editrowindex].Cells["xingbie"].Value.ToString(),
                                     Age,
                                    ShengRi.ToString("yyyy-MM-dd"),
                                     homeGuanXi,
                                    "");

            }
        }

        /// <summary>
        /// Counts each CJK unified ideograph from U+4E00 to U+9FA5 as 2 and every other character
        /// as 1, and needs a total of at least 4. For example, "张三" gives 4 and passes, "Tom" gives
        /// 3 and fails, and "李a" gives 3 and fails.
        /// </summary>
        private bool namelen(string name)
        {
            int len = 0;
            char[] na = name.ToCharArray();
            foreach (char c in na)
            {
                if (c >= 0x4e00 && c <= 0x9fa5)
                {
                    len += 2;
                }
                else
                {
                    len++;
                }
            }
            if (len >= 4)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// All existing rows are validated first, so no new row is added while another is invalid.
        /// The new row gets a key from autoid, the default gender 男 and today's date. Its name is
        /// left empty, so further adds and Next are refused until the name is filled in.
        /// </summary>
        private void insertshezhi()
        {
            string tips = ynbitian();
            if (tips != "")
            {
                MessageBox.Show(tips);
                return;
            }
            User us = new User();
            jm_dgv.Rows.Add();
            jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["bianhao"].Value = us.autoid();
            jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["xingbie"].Value = "男";
            jm_dgv.Rows[jm_dgv.Rows.Count - 1].Cells["homeShengRi"].Value = DateTime.Now.ToString("yyyy-MM-dd");

        }
        /// <summary>
        /// Collects the selected names for the confirmation prompt and skips rows that have no
        /// name.
        /// </summary>
        private void deletejtcy()
        {
            if (jm_dgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择所要删除的数据！");
                return;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < jm_dgv.SelectedRows.Count; i++)
            {
                if (jm_dgv.SelectedRows[i].Cells["zsname"].Value != null)
                {
                    sb.Append(jm_dgv.SelectedRows[i].Cells["zsname"].Value.ToString() + ",");
                }
            }
            if (MessageBox.Show("是否删除" + (sb.ToString()).TrimEnd(new char[] { ',' }) + "？", "系统提示", MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            sb = new StringBuilder();
            User us = new User();
            // Selected rows are removed from the last to the first, so removing one does not shift
            // the entries still to be read. Their keys are quoted, joined with commas and deleted
            // in a single deleteus call.
            for (int i = jm_dgv.SelectedRows.Count - 1; i >= 0; i--)
            {
                sb.Append("'" + jm_dgv.SelectedRows[i].Cells["bianhao"].Value.ToString() + "',");
                jm_dgv.Rows.RemoveAt(jm_dgv.SelectedRows[i].Index);
            }
            us.deleteus(sb.ToString().TrimEnd(new char[] { ',' }));
        }

        /// <summary>
        /// Returns the first problem found, or "" when every row passes; an empty grid also returns
        /// "". Duplicate names are checked only against stored rows with a different bianhao, not
        /// against other unsaved rows in the grid.
        /// </summary>
        private string ynbitian()
        {
            User us = new User();
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                if (jm_dgv.Rows[i].Cells["zsname"].Value == null)
                {
                    return "姓名不能为空！";
                }
                if (jm_dgv.Rows[i].Cells["zsname"].Value.ToString().Trim() == "")
                {
                    return "姓名不能为空！";
                }
                if (!namelen(jm_dgv.Rows[i].Cells["zsname"].Value.ToString().Trim()))
                {
                    return "姓名长度不能少于4个字符";
                }
                if (us.GetName("count(*)", "where bianhao<>'" + jm_dgv.Rows[i].Cells["bianhao"].Value.ToString().Replace("'", "''") + "' and zsname='" + jm_dgv.Rows[i].Cells["zsname"].Value.ToString().Replace("'", "''") + "'") != "0")
                {
                    return "姓名不能重复！";
                }
            }
            return "";
        }
        #endregion

        #region 系统设置和个人格言
        /// <summary>
        /// Reads the geyan column with an empty condition.
        /// </summary>
        private void geyanfill()
        {
            BossDAL daoBoss = new BossDAL();
            pn3_txtbox.Text = daoBoss.GetName("geyan", "");
        }

        /// <summary>
        /// The full preset also turns on zuixiaohua and tianqi and sets jishifasong to '10:00'. The
        /// general preset leaves those columns as they are. Both presets set the three reminder
        /// lead times to 3 days. The update statements have no where clause, so they change every
        /// Boss row. The motto is written separately, with apostrophes doubled.
        /// </summary>
        private void xtszsave()
        {
            BossDAL daoBoss = new BossDAL();
            if (pn3_rdbtn1.Checked)
            {
                daoBoss.UpdateBoss("update Boss set kaijiqidong='1',denglu='1',zuixiaohua='1',tianqi='1',qidongtask='1',jishifasong='10:00',shengritiqian='3',richengtiqian='3',jieritiqian='3'");
            }
            else
            {
                daoBoss.UpdateBoss("update Boss set kaijiqidong='1',denglu='1',qidongtask='1',shengritiqian='3',richengtiqian='3',jieritiqian='3'");
            }
            daoBoss.UpdateBoss("update Boss set geyan='" + pn3_txtbox.Text.Replace("'", "''") + "'");
        }
        #endregion

        #region 账户创建和新手教程
        /// <summary>
        /// Opens lc.FrmAccount from lc.dll through RefFS, passing an empty argument array.
        /// </summary>
        private void jm_btn_zhanghu_Click(object sender, EventArgs e)
        {
            RefFS LF = new RefFS();
            LF.showForm("lc.dll", "lc.FrmAccount", new object[0]);
        }

        private void pn5_btn2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts XXJC.exe from the application's startup folder. The guide stays open.
        /// </summary>
        private void pn5_btn1_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "\\XXJC.exe");
        }
        #endregion

        /// <summary>
        /// Exit and Finish both simply close the form; neither saves anything itself.
        /// </summary>
        private void jmPanelStep1_ExitButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void jmPanelStep1_FinishButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Going back is always allowed, with no checks.
        /// </summary>
        private void jmPanelStep1_BackButtonClick(JMPanelStep sender, WizardClickEventArgs args)
        {
        }

        /// <summary>
        /// On every page change, reapplies ZBaseColor to all controls on the form through
        /// OnSetControlColor.
        /// </summary>
        private void jmPanelStep1_IndexChanged(JMPanelStep sender, int index)
        {
            this.OnSetControlColor(this.Controls, this.ZBaseColor);
        }
    }
}
