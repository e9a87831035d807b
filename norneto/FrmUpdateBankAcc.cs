/*
 * Changes the stored advanced password for the current user and offers a recovery path that mails
 * it out. Enter and Leave handlers shared by the three password boxes clear, then set, per-field
 * icons and messages. TextChanged on the new-password box feeds pswdqiangdu, which rates its
 * strength in label7. jm_btn_OK_Click repeats every field check in order, because the Leave checks
 * only advise, and then writes the jiami value of the new password to userinfo, Users and
 * VIPxinxi. Ticking jmCheckBox1 enlarges the form to show the question-and-answer group, which
 * GetGJWenTi fills on Load; its send button checks the answer against the stored record and emails
 * the stored password to the configured initial mailbox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using JMControls;

namespace norneto
{
    public partial class FrmUpdateBankAcc : FormFather
    {
        /// <summary>
        /// Reads the stored gjmm value for the old-password comparison and the recovery mail, and
        /// performs the Users update.
        /// </summary>
        dal.User us = new dal.User();
        jiajiemi jiami = new jiajiemi();
        /// <summary>
        /// Assigned only in GetGJWenTi, each time it runs.
        /// </summary>
        dal.DataSJZDMX zdmx;
        /// <summary>
        /// Used only when UpdateUserInfo returns less than 1, to record the new value through
        /// CreatTongBu.
        /// </summary>
        dal.xinxitongbu xxtb = new dal.xinxitongbu();

        dal.VIPxinxi vip = new dal.VIPxinxi();
        public FrmUpdateBankAcc()
        {
            _isSaveData = true;
            InitializeComponent();
        }
        /// <summary>
        /// Rates a password in three tiers by testing regexes in order. dMima, which needs adjacent
        /// runs of digits, letters and symbols in any order, gives 强 in green. Any of the six
        /// medium patterns gives 中 in orange; otherwise the result is 弱 in red. IsMatch is
        /// unanchored, so a match anywhere counts. Examples: "a1!" hits dMima's
        /// letters-digits-symbols branch and is strong; "abc123" matches only dzMimaB, at "c1", and
        /// is medium; "123456" matches nothing and is weak.
        /// </summary>
        private void pswdqiangdu(string _txt, Label lb)
        {
            string dMima = @"[-\da-zA-Z`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*((\d+[a-zA-Z]+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+)|(\d+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+[a-zA-Z]+)|([a-zA-Z]+\d+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+)|([a-zA-Z]+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+\d+)|([-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+\d+[a-zA-Z]+)|([-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+[a-zA-Z]+\d+))[-\da-zA-Z`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*";
            string zMima = @"[-a-zA-Z`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*[a-zA-Z]+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+[-a-zA-Z`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*";
            string zFMima = @"[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+[a-zA-Z]";
            string sMima = @"[-\d`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*\d+[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+[-\d`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]*";
            string sFMima = @"[-`=\\\[\];',./~!@#$%^&*()_+|{}:""<>?]+\d";
            string dzMimaA = @"[\da-zA-Z]*\d+[a-zA-Z]+[\da-zA-Z]*";
            string dzMimaB = @"[a-zA-Z]+\d";
            // Below six characters the label is hidden, but its text and color are still updated,
            // so the current rating appears as soon as the length reaches six.
            if (_txt.Length < 6)
            {
                lb.Visible = false;
            }
            else
            {
                lb.Visible = true;
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(_txt, dMima))
            {
                lb.Text = "强";
                lb.ForeColor = Color.Green;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(_txt, zMima) || System.Text.RegularExpressions.Regex.IsMatch(_txt, zFMima) || System.Text.RegularExpressions.Regex.IsMatch(_txt, sMima) || System.Text.RegularExpressions.Regex.IsMatch(_txt, sFMima) || System.Text.RegularExpressions.Regex.IsMatch(_txt, dzMimaA) || System.Text.RegularExpressions.Regex.IsMatch(_txt, dzMimaB))
            {
                lb.Text = "中";
                lb.ForeColor = Color.DarkOrange;
            }
            else
            {
                lb.Text = "弱";
                lb.ForeColor = Color.Red;
            }

        }
        /// <summary>
        /// Binds the question combo to the 高级问题 dictionary rows, showing name and returning mxID as
        /// SelectedValue; mxID is what jm_btn_fasong_Click matches against mmwt.
        /// </summary>
        private void GetGJWenTi()
        {
            zdmx = new dal.DataSJZDMX();
            DataTable wenti = zdmx.FillZD("高级问题", "", true);
            jm_combox_wenti.DataSource = wenti;
            jm_combox_wenti.DisplayMember = "name";
            jm_combox_wenti.ValueMember = "mxID";
            // Clears the automatic first-row selection so the combo's Text starts empty, which is
            // how jm_btn_fasong_Click detects that no question was chosen.
            jm_combox_wenti.SelectedIndex = -1;  
        }
        private void FrmUpdateBankAcc_Load(object sender, EventArgs e)
        {
            GetGJWenTi();
        }
        /// <summary>
        /// Shared Enter handler for the three password boxes, dispatched on the control's Name, so
        /// renaming a box in the designer leaves it unhandled. It hides the box's result icon and
        /// clears its message; for the new-password box it restores the gray hint text that a
        /// failed check replaced.
        /// </summary>
        private void jm_txt_JiuGJPwd_Enter(object sender, EventArgs e)
        {
            switch (((JMTextBox)sender).Name)
            {
                case "jm_txt_JiuGJPwd":
                    jm_pb_JiuGJPwdYZ.Visible = false;
                    label4.Text = "";
                    break;
                case "jm_txt_GJPassword":
                    jm_pb_GJpwdYZ.Visible = false;
                    label8.Text = "用于开启密码箱，6~20个字符，仅限字母、数字、下划线";
                    label8.ForeColor = Color.DimGray;
                    break;
                case "jm_txt_GJPasswordOne":
                    jm_pb_GJpwdOne.Visible = false;
                    label9.Text = "";
                    break;
            }
        }
        /// <summary>
        /// Shared Leave handler that gives immediate feedback for each box; it blocks nothing,
        /// since jm_btn_OK_Click rechecks everything. Each case first shows the icon, then sets it
        /// to 失败 with a red message on the first failed rule, or to 成功 with an empty message.
        /// </summary>
        private void jm_txt_JiuGJPwd_Leave(object sender, EventArgs e)
        {
            switch (((JMTextBox)sender).Name)
            {
                case "jm_txt_JiuGJPwd":
                    jm_pb_JiuGJPwdYZ.Visible = true;
                    if (jm_txt_JiuGJPwd.Text.Trim() == "")
                    {
                        jm_pb_JiuGJPwdYZ.Image = Properties.Resources.失败;
                        label4.Text = "旧高级密码不能为空";
                        label4.ForeColor = Color.Red;
                        return;
                    }
                    // The old password passes only when the jiami value of the trimmed input
                    // equals the gjmm stored for the Users row whose bianhao is
                    // dal.DebugFoldClass.Userid.
                    if (us.GetName("gjmm", "where bianhao='" + dal.DebugFoldClass.Userid + "'") != jiami.jiami(jm_txt_JiuGJPwd.Text.Trim()))
                    {
                        jm_pb_JiuGJPwdYZ.Image = Properties.Resources.失败;
                        label4.Text = "旧高级密码错误，请重新录入";
                        label4.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
                        jm_pb_JiuGJPwdYZ.Image = Properties.Resources.成功;
                        label4.Text = "";
                    }
                    break;
                case "jm_txt_GJPassword":
                    jm_pb_GJpwdYZ.Visible = true;
                    if (jm_txt_GJPassword.Text.Trim() == "")
                    {
                        jm_pb_GJpwdYZ.Image = Properties.Resources.失败;
                        label8.Text = "高级密码不能为空";
                        label8.ForeColor = Color.Red;
                        return;
                    }
                    else if (jm_txt_GJPassword.Text.Length < 6)
                    {
                        // The length test uses the untrimmed Text while the empty test trims, so
                        // surrounding spaces count toward the six characters; "  abcd" passes
                        // here.
                        jm_pb_GJpwdYZ.Image = Properties.Resources.失败;
                        label8.Text = "高级密码不能小于6位";
                        label8.ForeColor = Color.Red;
                        return;
                    }
                    else
                    {
                        jm_pb_GJpwdYZ.Image = Properties.Resources.成功;
                        label8.Text = "";
                    }
                    break;
                case "jm_txt_GJPasswordOne":
                    jm_pb_GJpwdOne.Visible = true;
                    if (jm_txt_GJPasswordOne.Text.Trim() == "")
                    {
                        jm_pb_GJpwdOne.Image = Properties.Resources.失败;
                        label9.Text = "密码不能为空";
                        label9.ForeColor = Color.Red;
                        return;
                    }
                    else if (jm_txt_GJPassword.Text.Trim() != jm_txt_GJPasswordOne.Text.Trim())
                    {
                        jm_pb_GJpwdOne.Image = Properties.Resources.失败;
                        label9.Text = "两次密码不一致，请重新录入";
                        label9.ForeColor = Color.Red;
                    }
                    else
                    {
                        jm_pb_GJpwdOne.Image = Properties.Resources.成功;
                        label9.Text = "";
                    }
                    break;

            }
        }

        /// <summary>
        /// Rates the trimmed text on every change; label7 is designed with transparent text until
        /// the first rating sets a color.
        /// </summary>
        private void jm_txt_GJPassword_TextChanged(object sender, EventArgs e)
        {
            pswdqiangdu(jm_txt_GJPassword.Text.Trim(),label7);
        }

        /// <summary>
        /// Validates in field order. At the first failure it shows that box's icon and message,
        /// moves focus to the box and returns, so only one error is reported per click.
        /// </summary>
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            if (jm_txt_JiuGJPwd.Text.Trim() == "")
            {
                jm_pb_JiuGJPwdYZ.Visible = true;
                jm_pb_JiuGJPwdYZ.Image = Properties.Resources.失败;
                label4.Text = "旧高级密码不能为空";
                label4.ForeColor = Color.Red;
                jm_txt_JiuGJPwd.Focus();
                return;
            }

            //旧高级密码是否正确
            if (us.GetName("gjmm", "where bianhao='" + dal.DebugFoldClass.Userid + "'") != jiami.jiami(jm_txt_JiuGJPwd.Text.Trim()))
            {
                jm_pb_JiuGJPwdYZ.Visible = true;
                jm_pb_JiuGJPwdYZ.Image = Properties.Resources.失败;
                label4.Text = "旧高级密码错误，请重新录入";
                label4.ForeColor = Color.Red;
                jm_txt_JiuGJPwd.Focus();
                return;
            }

            //高级密码是否为空
            if (jm_txt_GJPassword.Text.Trim() == "")
            {
                jm_pb_GJpwdYZ.Visible = true;
                jm_pb_GJpwdYZ.Image = Properties.Resources.失败;
                label8.Text = "高级密码不能为空";
                label8.ForeColor = Color.Red;
                jm_txt_GJPassword.Focus();
                return;
            }

            if (jm_txt_GJPassword.Text.Length < 6)
            {
                jm_pb_GJpwdYZ.Visible = true;
                jm_pb_GJpwdYZ.Image = Properties.Resources.失败;
                label8.Text = "高级密码不能小于6位";
                label8.ForeColor = Color.Red;
                jm_txt_GJPassword.Focus();
                return;
            }
            if (jm_txt_GJPasswordOne.Text.Trim() == "")
            {
                jm_pb_GJpwdOne.Visible = true;
                jm_pb_GJpwdOne.Image = Properties.Resources.失败;
                label9.Text = "确认密码不能为空";
                label9.ForeColor = Color.Red;
                jm_txt_GJPasswordOne.Focus();
                return;
            }
            if (jm_txt_GJPassword.Text.Trim() != jm_txt_GJPasswordOne.Text.Trim())//验证确认密码框
            {
                jm_pb_GJpwdOne.Visible = true;
                jm_pb_GJpwdOne.Image = Properties.Resources.失败;
                label9.Text = "两次密码不一致，请重新录入";
                label9.ForeColor = Color.Red;
                // A mismatch clears both new-password boxes so they are typed again from the
                // start, with focus on the first one.
                jm_txt_GJPassword.Text = "";
                jm_txt_GJPasswordOne.Text = "";
                jm_txt_GJPassword.Focus();
                return;
            }
            // The userinfo row updated is the one whose Username equals the YongName of the Users
            // row with pdadmin='1', not necessarily the current user.
            Service s = new Service();
            if (s.UpdateUserInfo("update userinfo set Gjpassword='" + jiami.jiami(jm_txt_GJPassword.Text.Trim()) + "',AlterDate=getdate() where Username='" + us.GetName("YongName", " where pdadmin='1'") + "'") < 1)
            {
                // When UpdateUserInfo returns less than 1, the new value is recorded through
                // CreatTongBu for the userinfo table; the Users and VIPxinxi updates below run
                // either way.
                xxtb.CreatTongBu(dal.xinxitongbu.TongbuType.Gjpassword, jiami.jiami(jm_txt_GJPassword.Text.Trim()), dal.xinxitongbu.GuanLianType.VIP, dal.xinxitongbu.TableNameType.userinfo);
            }
            // Users is updated by bianhao and VIPxinxi by vipid, both matched to
            // dal.DebugFoldClass.Userid, each storing the jiami value of the trimmed new password.
            us.UpdateUser("update Users set gjmm='" + jiami.jiami(jm_txt_GJPassword.Text.Trim()) + "' where bianhao='" + dal.DebugFoldClass.Userid + "'");

            //VIP信息
            vip.update("update VIPxinxi set vipgaojipswd='" + jiami.jiami(jm_txt_GJPassword.Text.Trim()) + "' where vipid='" + dal.DebugFoldClass.Userid + "'");
            MessageBox.Show("高级密码修改成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.Close();

        }

        private void jm_btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Grows or shrinks the form by the group's height plus 6 pixels (142 + 6 = 148), so
        /// checking and then unchecking restores the original height. groupBox1 starts at y=212,
        /// the bottom of panel1's designed 212-pixel height.
        /// </summary>
        private void jmCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (jmCheckBox1.Checked)
            {
                this.Height += groupBox1.Height + 6;
            }
            else
            {
                this.Height -= groupBox1.Height + 6;
            }
        }

        /// <summary>
        /// Requires a chosen question and an answer, confirms that a Users row with pdadmin='1'
        /// matches both, then mails the stored gjmm, passed through jm.jiemi, using the first
        /// initial mailbox.
        /// </summary>
        private void jm_btn_fasong_Click(object sender, EventArgs e)
        {
            dal.User user = new dal.User();
            jiajiemi jm = new jiajiemi();
            if (jm_combox_wenti.Text == "")
            {
                MessageBox.Show("请选择问题！");
                return;
            }
            if (jm_txt_daan.Text == "")
            {
                MessageBox.Show("请输入答案！");
                return;
            }
            // The answer goes to jm.jiami untrimmed, unlike the passwords, so it must match the
            // stored wtda exactly, spaces included; the count comes back as text, and "0" means no
            // match.
            if (user.GetName("count(*)", "where pdadmin='1' and mmwt='" + jm_combox_wenti.SelectedValue.ToString().Trim() + "' and wtda='"+jm.jiami(this.jm_txt_daan.Text)+"'") == "0")
            {
                MessageBox.Show("问题或答案不正确！");
                return;
            }
            dal.MailDAL mailDal = new dal.MailDAL();
            //从邮箱表里查出用户写的邮箱
            DataTable dataMail = new VIPgongneng().JieMiTransform(mailDal.SelectEmail("where chushiEMail='1'"), "Email", "MailName", "", "", "");
            // Only the first row flagged chushiEMail='1' is used; if there is none, nothing is
            // sent.
            if (dataMail.Rows.Count == 0)
            {
                MessageBox.Show("请先设置初始邮箱！");
                return;
            }
            // Both the sender password and the "duankou.smtp" column must be non-empty before any
            // address or port is read.
            if (string.IsNullOrEmpty(dataMail.Rows[0]["MailPwd"].ToString()) || string.IsNullOrEmpty(dataMail.Rows[0]["duankou.smtp"].ToString()))
            {
                MessageBox.Show("您未设置发件箱密码或者发件箱的smtp！");
                return;
            }
            string from = dataMail.Rows[0]["Email"].ToString();
            // Sender and recipient are the same mailbox.
            string to = dataMail.Rows[0]["Email"].ToString();
            string subject = "高级密码找回";
            string body = "您通过佳盟个人助理软件高级密码找回功能。高级密码："+ jm.jiemi(us.GetName("gjmm", "where pdadmin='1' and mmwt='" + jm_combox_wenti.SelectedValue.ToString().Trim() + "' and wtda='" + jm.jiami(this.jm_txt_daan.Text) + "'"));
            string smtp = dataMail.Rows[0]["duankou.smtp"].ToString();
            // This conversion runs before the try block, so a non-numeric "server" value throws
            // from this handler instead of showing the send-failure message.
            int port = Convert.ToInt32(dataMail.Rows[0]["server"].ToString());
            string userName = dataMail.Rows[0]["MailName"].ToString();
            string pwd = dataMail.Rows[0]["MailPwd"].ToString();
            string attachmentPath = "";
            // On success the form closes; any exception from sending shows one generic message and
            // leaves the form open for another try.
            try
            {
                SendEmail.SendTEmail(from, to, subject, body, smtp, port, userName, pwd, attachmentPath);
                MessageBox.Show("发送成功,请注意查收！");
                this.Close();
            }
            catch
            {
                MessageBox.Show("发送失败，请检查网络是否畅通或收发件箱设置是否正确！");
            }
        }
    }
}
