/*
 * Builds the form from the ming table as thirteen label and control pairs. Indexes 4 (question)
 * and 7 (sex) are drop-down lists and the rest are text boxes, so later code reaches each field by
 * its index in jm. ok_Click validates the input and encrypts the password, advanced password,
 * answer and e-mail with jiajiemi.jiami. It then registers and downloads the account, and only if
 * DebugFoldClass.Userid is non-empty afterwards does it mark the Boss row as logged in, rewrite
 * the Config.xml settings and close with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 注册账号：填写 Service.Register 所需各项（账号、密码按登录的规则检查），注册后下载账号（Service.DownXinxi）并登录
    /// </summary>
    public class FrmZhuCe : Form
    {
        private static readonly string[] ming = { "账号*", "密码*", "确认密码*", "高级密码*", "密码问题*", "答案*", "真实姓名", "性别", "行业", "地区", "收入情况", "邮箱*", "手机" };
        /// <summary>
        /// Kept in the same order as ming, so inserting a label shifts every jm[n] index used
        /// below.
        /// </summary>
        private Control[] jm = new Control[ming.Length];

        public FrmZhuCe()
        {
            Text = "注册账号";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 430);
            for (int i = 0; i < ming.Length; i++)
            {
                Controls.Add(new Label { Text = ming[i], Location = new Point(15, 15 + 28 * i), AutoSize = true });
                jm[i] = i == 4 || i == 7 ? (Control)new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList } : new TextBox { MaxLength = 50 };
                // Rows are 28 pixels apart and each control sits 3 pixels above its label: row 11
                // (e-mail) has its label at y=323 and its box at y=320.
                jm[i].SetBounds(90, 12 + 28 * i, 220, 21);
                Controls.Add(jm[i]);
            }
            ((TextBox)jm[0]).MaxLength = 20;
            // The account box allows CJK characters and the three password boxes (indexes 1 to 3)
            // do not; all of them allow backspace.
            jm[0].KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !Yunxu(e.KeyChar, true); };
            for (int i = 1; i <= 3; i++)
            {
                ((TextBox)jm[i]).PasswordChar = '*';
                ((TextBox)jm[i]).MaxLength = 20;
                jm[i].KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !Yunxu(e.KeyChar, false); };
            }
            ComboBox wenti = (ComboBox)jm[4];
            wenti.DisplayMember = "name";
            wenti.ValueMember = "mxID";
            // The list is bound to dictionary items of kind 高级问题, so SelectedValue is the row's
            // mxID, which Register receives as text.
            wenti.DataSource = new dal.DataSJZDMX().FillZD("高级问题", "", true);
            ((ComboBox)jm[7]).Items.AddRange(new object[] { "男", "女" });
            ((ComboBox)jm[7]).SelectedIndex = 0;
            Button ok = new Button { Text = "注册", Location = new Point(140, 392) };
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button { Text = "取消", Location = new Point(235, 392), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// 与登录窗口相同：数字、字母、下划线、退格，账号另可输入汉字
        /// </summary>
        private static bool Yunxu(char c, bool hanzi)
        {
            // 48–57 are the digits, 0x4E00–0x9FA5 is the basic CJK block and 8 is backspace.
            // 65–122 runs from 'A' to 'z', so it also takes the six characters between 'Z' and
            // 'a', underscore among them.
            return (c >= (char)48 && c <= (char)57) || (c >= (char)65 && c <= (char)122) || (hanzi && c >= 0x4E00 && c <= 0x9FA5) || c == (char)8 || c == '_';
        }

        /// <summary>
        /// 与登录窗口相同：汉字计 2 个字符
        /// </summary>
        private static bool CheckLen(string val, int minlen, int maxlen)
        {
            // Example: "张三ab" counts 2+2+1+1 = 6 and passes the 4–20 account check, while "abc"
            // counts 3 and fails it.
            int olen = 0;
            foreach (char ch in val)
                olen += ch >= 0x4E00 && ch <= 0x9FA5 ? 2 : 1;
            return olen >= minlen && olen <= maxlen;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string name = jm[0].Text.Trim();
            string pwd = jm[1].Text.Trim();
            string email = jm[11].Text.Trim();
            string xiaoxi = name == "" ? "账号不能为空"
                : pwd == "" ? "密码不能为空"
                : !CheckLen(name, 4, 20) ? "账号长度必须在4~20个字符范围中!"
                : !CheckLen(pwd, 6, 20) ? "密码长度必须在6~20个字符范围中!"
                : pwd != jm[2].Text.Trim() ? "两次输入的密码不一致"
                : jm[3].Text.Trim() == "" ? "高级密码不能为空"
                : ((ComboBox)jm[4]).SelectedValue == null ? "请选择密码问题"
                : jm[5].Text.Trim() == "" ? "答案不能为空"
                : !Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$") ? "请输入正确的邮箱"
                : "";
            if (xiaoxi != "")
            {
                MessageBox.Show(xiaoxi, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            norneto.jiajiemi jj = new norneto.jiajiemi();
            string mima = jj.jiami(pwd);
            string alterdate = "";
            try
            {
                int sv = new norneto.Service().Register(name, mima, jj.jiami(jm[3].Text.Trim()), ((ComboBox)jm[4]).SelectedValue.ToString(), jj.jiami(jm[5].Text.Trim()),
                    jm[6].Text.Trim(), jm[7].Text, jm[8].Text.Trim(), jm[9].Text.Trim(), jm[10].Text.Trim(), jj.jiami(email), jm[12].Text.Trim(), "PDA", ref alterdate, dal.DebugFoldClass.PID);
                // A result below 1 is a failure, with -1 meaning the name is already taken.
                if (sv < 1)
                {
                    MessageBox.Show(sv == -1 ? "该账号已被注册，请更换账号！" : "注册失败，请稍后再试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // DownXinxi receives the encrypted password. Its success is judged below by
                // whether DebugFoldClass.Userid is non-empty, not by a return value.
                new norneto.Service().DownXinxi(name, mima);
            }
            catch (Exception ex)
            {
                MessageBox.Show(new norneto.ExceptionMessage().Fun_MessageTS(ex.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This point is reached only after a successful Register, so even when this warning
            // shows, the account already exists on the service.
            if (string.IsNullOrEmpty(dal.DebugFoldClass.Userid))
            {
                MessageBox.Show("账号下载失败，请稍后登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 登录：保留账号，下次启动输入密码
            new dal.BossDAL().UpdateBoss("update [Boss] set [denglu]='1'");
            string config = dal.DebugFoldClass.Debugfole + "//Config.xml";
            norneto.XmlHelper.Update(config, "/configuration/appSettings/add[@key='Auto']", "value", "False");
            norneto.XmlHelper.Update(config, "/configuration/appSettings/add[@key='Save']", "value", "TRUE");
            norneto.XmlHelper.Update(config, "/configuration/appSettings/add[@key='User']", "value", jj.jiami(name));
            norneto.RiZhiGuanLi.RiZhi("登录");
            DialogResult = DialogResult.OK;
        }
    }
}
