/*
 * Builds an account-creation form in code on norneto.FormFather's panel1, with a name box, a type
 * list filled from the 账户类型 dictionary on Load, and an opening balance that defaults to 0.00.
 * jm_btn_save_Click checks the three inputs in order and stops at the first failure with a
 * message. It then derives the next four-digit account ID and inserts the row through
 * account.AccountAdd. The form closes only when that insert succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using dal;
using JMControls;

namespace lc
{
    /// <summary>
    /// 账户创建：账户名称、账户类型（数据字典“账户类型”）、期初余额，存入 account
    /// </summary>
    public class FrmAccount : norneto.FormFather
    {
        private JMTextBox jm_txt_name = new JMTextBox();
        private JMComboBox jm_cmb_type = new JMComboBox();
        private JMTextBox jm_txt_yue = new JMTextBox();
        private JMButton jm_btn_save = new JMButton();
        private JMButton jm_btn_exit = new JMButton();

        public FrmAccount()
        {
            _isSaveData = true;
            Text = "账户创建";
            Name = "FrmAccount";
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(284, 200);
            panel1.Size = new System.Drawing.Size(280, 168);
            string[] biaoti = { "账户名称：", "账户类型：", "期初余额：" };
            Control[] kj = { jm_txt_name, jm_cmb_type, jm_txt_yue };
            // The rows are 35 pixels apart, and each box sits 3 pixels above its label's top:
            // label y is 20, 55 and 90, and box y is 17, 52 and 87.
            for (int i = 0; i < 3; i++)
            {
                Label lb = new Label();
                lb.Text = biaoti[i];
                lb.SetBounds(20, 20 + i * 35, 70, 20);
                kj[i].SetBounds(95, 17 + i * 35, 160, 21);
                panel1.Controls.Add(lb);
                panel1.Controls.Add(kj[i]);
            }
            jm_txt_name.Name = "jm_txt_name";
            jm_txt_name.MaxLength = 20;
            jm_cmb_type.Name = "jm_cmb_type";
            // DropDownList blocks free text, so SelectedValue is either a listed mxID or null.
            jm_cmb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            jm_txt_yue.Name = "jm_txt_yue";
            jm_txt_yue.Text = "0.00";
            jm_btn_save.Name = "jm_btn_save";
            jm_btn_save.Text = "保存";
            jm_btn_save.SetBounds(95, 125, 65, 23);
            jm_btn_save.Click += new EventHandler(jm_btn_save_Click);
            jm_btn_exit.Name = "jm_btn_exit";
            jm_btn_exit.Text = "退出";
            jm_btn_exit.SetBounds(190, 125, 65, 23);
            jm_btn_exit.Click += delegate { Close(); };
            panel1.Controls.Add(jm_btn_save);
            panel1.Controls.Add(jm_btn_exit);
            Load += delegate
            {
                // DisplayMember makes the list show the name column, and ValueMember makes
                // SelectedValue return mxID.
                jm_cmb_type.DataSource = new DataZDMX().FillZD("账户类型", "", true);
                jm_cmb_type.DisplayMember = "name";
                jm_cmb_type.ValueMember = "mxID";
            };
        }

        private void jm_btn_save_Click(object sender, EventArgs e)
        {
            decimal yue;
            if (jm_txt_name.Text.Trim() == "")
            {
                MessageBox.Show("账户名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This is null when the dictionary returned no rows and nothing could be selected.
            if (jm_cmb_type.SelectedValue == null)
            {
                MessageBox.Show("请选择账户类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // TryParse uses the current culture, so input such as "1,000.50" is accepted where the
            // comma groups thousands. Negative balances also pass.
            if (!decimal.TryParse(jm_txt_yue.Text.Trim(), out yue))
            {
                MessageBox.Show("请录入正确的期初余额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            account acc = new account();
            string max = acc.AccountZD("max(accountID)", "");
            // For example, max "0041" becomes 41 + 1 = 42, padded to "0042", and an empty table
            // gives "" and starts at 0001. A non-numeric existing ID makes Convert.ToInt64 throw.
            string id = max == "" ? "0001" : (Convert.ToInt64(max) + 1).ToString().PadLeft(4, '0');
            // If AccountAdd returns false, no message appears and the form stays open with the
            // inputs intact.
            if (acc.AccountAdd(id, jm_txt_name.Text.Trim(), jm_cmb_type.SelectedValue.ToString(), yue))
            {
                MessageBox.Show("账户创建成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }
    }
}
