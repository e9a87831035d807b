/*
 * Runs an email verification dialog. The constructor finds the signed-in user's name and stored
 * email by matching bianhao against dal.DebugFoldClass.Userid, passes a random six-digit code to
 * norneto.SendEmail.SendTEmail, and then builds the form. ok_Click checks the typed code, sets
 * EmailYZ for the user through norneto.Service and records "OK". However the form closes,
 * FormClosed raises VerifyEMailClick with jieguo, so subscribers get "OK" only after a correct
 * code and an empty string otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PDA
{
    /// <summary>
    /// 邮箱验证：向用户的邮箱发验证码，输入正确则服务端 Userinfo.EmailYZ=1 并以 VerifyEMailClick("OK") 回报；未验证就关闭则回报其它
    /// </summary>
    public class FrmVerifyEMail : Form
    {
        public event norneto.DelegatePDA.JumpEventHandle VerifyEMailClick;
        /// <summary>
        /// Random.Next has an exclusive upper bound, so the code is always six digits, from 100000
        /// to 999999.
        /// </summary>
        private string yanzhengma = new Random().Next(100000, 1000000).ToString();
        private string jieguo = "";
        private string name = "";
        private TextBox jm_txt_ma = new TextBox();

        public FrmVerifyEMail()
        {
            norneto.jiajiemi jj = new norneto.jiajiemi();
            string email = "";
            // Every row is scanned and the last match wins. If no row matches, name stays empty
            // and the later update targets Username ''.
            foreach (DataRow r in new dal.User().UserFill("bianhao,YongName", "").Rows)
                if (r["bianhao"].ToString() == dal.DebugFoldClass.Userid)
                    name = r["YongName"].ToString();
            // With no matching row, email stays empty, and SendTEmail is still called with it.
            foreach (DataRow r in new dal.MailDAL().FillZD("bianhao,Email", "").Rows)
                if (r["bianhao"].ToString() == dal.DebugFoldClass.Userid)
                    email = jj.jiemi(r["Email"].ToString());
            // Mail settings are read from Config.xml in the dal.DebugFoldClass.Debugfole folder.
            // The send happens during construction, before the form is ever shown.
            norneto.SendEmail.SendTEmail("sender@mail.example", email, "邮箱验证", "您的邮箱验证码：" + yanzhengma, "smtp.163.com", 25, norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='MailUser']", "value"), jj.jiami(norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='MailPass']", "value")), "");
            Text = "邮箱验证";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 120);
            Controls.Add(new Label { Text = "您的邮箱也被其他账号使用，请验证。\n验证码已发送到 " + email, Location = new Point(15, 12), Size = new Size(300, 36) });
            Controls.Add(new Label { Text = "验证码", Location = new Point(15, 58), AutoSize = true });
            jm_txt_ma.SetBounds(70, 55, 120, 21);
            Button ok = new Button { Text = "验证", Location = new Point(145, 85) };
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button { Text = "关闭", Location = new Point(235, 85), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { jm_txt_ma, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // This fires on every close path, whether a correct code, the 关闭 button, Esc or the
            // title-bar X, so a subscriber hears back once per dialog.
            FormClosed += delegate { if (VerifyEMailClick != null) VerifyEMailClick(jieguo); };
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // The trimmed input must equal the code exactly. A wrong code leaves the dialog open
            // for another try with the same code.
            if (jm_txt_ma.Text.Trim() != yanzhengma)
            {
                MessageBox.Show("验证码错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Single quotes in the name are doubled so the name stays inside the SQL string
            // literal.
            new norneto.Service().UpdateUserInfo("update Userinfo set EmailYZ='1' where Username='" + name.Replace("'", "''") + "'");
            jieguo = "OK";
            // Under ShowDialog, setting DialogResult closes the form, and FormClosed then reports
            // jieguo already set to "OK".
            DialogResult = DialogResult.OK;
        }
    }
}
