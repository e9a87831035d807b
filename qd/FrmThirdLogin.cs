/*
 * Asks for the account name and password bound to a third-party login, encrypts the password with
 * jiajiemi.jiami and asks Service.UserExists whether a user with that name and encrypted password
 * exists. Only when that check passes does it store both values in DebugFoldClass and close with
 * DialogResult.Yes. Empty fields, a failed check or a service error show a warning and leave the
 * dialog open, and the cancel button closes it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 第三方登录（QQ、新浪微博、百度）的替身窗口：这些登录服务在此不重建。输入该服务会返回的本软件账号与密码，
    /// 经服务核对后设 DebugFoldClass.username/userpwd（加密的密码），回答 Yes，其余由 FrmLogin 完成
    /// </summary>
    public class FrmThirdLogin : Form
    {
        private TextBox jm_txt_name = new TextBox();
        private TextBox jm_txt_pwd = new TextBox();

        public FrmThirdLogin(string _leixing)
        {
            // Any kind other than "QQ" or "xinlang" is shown as 百度.
            string ming = _leixing == "QQ" ? "QQ" : _leixing == "xinlang" ? "新浪微博" : "百度";
            Text = "使用" + ming + "帐号登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 150);
            Controls.Add(new Label { Text = "（替身窗口）请输入" + ming + "帐号所绑定的账号：", Location = new Point(15, 12), AutoSize = true });
            Controls.Add(new Label { Text = "账号", Location = new Point(15, 45), AutoSize = true });
            Controls.Add(new Label { Text = "密码", Location = new Point(15, 75), AutoSize = true });
            jm_txt_name.SetBounds(60, 42, 220, 21);
            jm_txt_pwd.SetBounds(60, 72, 220, 21);
            jm_txt_pwd.PasswordChar = '*';
            Button ok = new Button { Text = "登录", Location = new Point(110, 110) };
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button { Text = "取消", Location = new Point(200, 110), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { jm_txt_name, jm_txt_pwd, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string name = jm_txt_name.Text.Trim();
            string pwd = new norneto.jiajiemi().jiami(jm_txt_pwd.Text.Trim());
            if (name == "" || pwd == "")
            {
                MessageBox.Show("账号和密码不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Single quotes in the name and in the encrypted password are doubled, so each
                // value stays inside its quoted literal in the where clause.
                if (!new norneto.Service().UserExists("where Username='" + name.Replace("'", "''") + "' and Password='" + pwd.Replace("'", "''") + "'"))
                {
                    MessageBox.Show("账号或密码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both fields are written before DialogResult is set, and setting it closes the modal
            // dialog, so they already hold the new values when ShowDialog returns Yes.
            dal.DebugFoldClass.username = name;
            dal.DebugFoldClass.userpwd = pwd;
            DialogResult = DialogResult.Yes;
        }
    }
}
