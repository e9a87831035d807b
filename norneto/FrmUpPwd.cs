/*
 * A password-change dialog for the current user. The constructor shows the user's name, looked up
 * by dal.DebugFoldClass.Userid. The confirm button runs a fixed chain of checks, then writes the
 * new password back to the same row. Only the first failing check is reported: it shows its
 * message, clears its box and focuses it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace norneto
{
	public class FrmUpPwd : FormFather
	{
		private Label label4;

		private Label label1;

		private Label label2;

		private Label label3;

		private JMControls.JMButton jmButton1;

		private JMTextBoxEx jmTextBox3;

		private JMTextBoxEx jmTextBox2;

		private JMTextBoxEx jmTextBox1;

		private Label jmlabUname;

		private JMControls.JMButton jmButton2;

		private IContainer components = null;

		public FrmUpPwd()
		{
			_isSaveData = true;
			InitializeComponent();
			// Single quotes in the user id are doubled so the id stays inside the quoted literal,
			// and a null id becomes an empty string.
			jmlabUname.Text = new dal.User().GetName("YongName", " where bianhao='" + (dal.DebugFoldClass.Userid ?? "").Replace("'", "''") + "'");
		}

		private void jmButton2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void jmButton1_Click(object sender, EventArgs e)
		{
			// The checks run in order: old password present, old password matches the stored value
			// decoded by jiemi, new present, confirm present, new length, then confirm equals new.
			if (jmTextBox1.Text.Trim() == "")
			{
				MessageBox.Show("请输入旧密码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox1.Text = "";
				jmTextBox1.Focus();
			}
			else if (jmTextBox1.Text.Trim() != new norneto.jiajiemi().jiemi(new dal.User().GetName("dengluPwd", " where bianhao='" + (dal.DebugFoldClass.Userid ?? "").Replace("'", "''") + "'")))
			{
				MessageBox.Show("旧密码输入错误，请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox1.Text = "";
				jmTextBox1.Focus();
			}
			else if (jmTextBox2.Text.Trim() == "")
			{
				MessageBox.Show("请输入新密码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox2.Text = "";
				jmTextBox2.Focus();
			}
			else if (jmTextBox3.Text.Trim() == "")
			{
				MessageBox.Show("请输入确认密码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox3.Text = "";
				jmTextBox3.Focus();
			}
			else if (jmTextBox2.Text.Trim().Length < 4)
			{
				// Length is measured after Trim, so " abc " counts as 3 characters and is
				// rejected.
				MessageBox.Show("新密码不能小于4位!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox2.Text = "";
				jmTextBox2.Focus();
			}
			else if (jmTextBox3.Text.Trim() != jmTextBox2.Text.Trim())
			{
				MessageBox.Show("新密码与确认密码不一致!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox3.Text = "";
				jmTextBox3.Focus();
			}
			else
			{
				// The trimmed new text is encoded by jiami and written with quotes doubled, the
				// same way the old value is read back for comparison.
				new dal.User().UpdateUser("update users set dengluPwd='" + (new norneto.jiajiemi().jiami(jmTextBox2.Text.Trim()) ?? "").Replace("'", "''") + "' where bianhao='" + (dal.DebugFoldClass.Userid ?? "").Replace("'", "''") + "'");
				RiZhiGuanLi.RiZhi("修改密码");
				MessageBox.Show("修改密码成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				jmTextBox1.Text = "";
				jmTextBox2.Text = "";
				jmTextBox3.Text = "";
			}
		}

		private void jmTextBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// All three boxes share this filter. 'A' to 'z' also admits the characters between 'Z'
			// and 'a', such as '[' and '^'. Backspace passes so editing still works.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'A' && e.KeyChar <= 'z') || e.KeyChar == '\b' || e.KeyChar == '_')
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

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
			label4 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			jmlabUname = new System.Windows.Forms.Label();
			jmTextBox1 = new norneto.JMTextBoxEx();
			jmTextBox2 = new norneto.JMTextBoxEx();
			jmTextBox3 = new norneto.JMTextBoxEx();
			jmButton1 = new JMControls.JMButton();
			jmButton2 = new JMControls.JMButton();
			panel1.SuspendLayout();
			SuspendLayout();
			panel1.Controls.Add(jmButton2);
			panel1.Controls.Add(jmButton1);
			panel1.Controls.Add(jmTextBox3);
			panel1.Controls.Add(jmTextBox2);
			panel1.Controls.Add(jmTextBox1);
			panel1.Controls.Add(jmlabUname);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label3);
			panel1.Size = new System.Drawing.Size(261, 225);
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.ForeColor = System.Drawing.Color.Red;
			label4.Location = new System.Drawing.Point(36, 121);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(53, 12);
			label4.TabIndex = 30;
			label4.Text = "确认密码";
			label1.AutoSize = true;
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.Black;
			label1.Location = new System.Drawing.Point(36, 22);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(29, 12);
			label1.TabIndex = 21;
			label1.Text = "账号";
			label2.AutoSize = true;
			label2.BackColor = System.Drawing.Color.Transparent;
			label2.ForeColor = System.Drawing.Color.Red;
			label2.Location = new System.Drawing.Point(36, 55);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(41, 12);
			label2.TabIndex = 22;
			label2.Text = "旧密码";
			label3.AutoSize = true;
			label3.BackColor = System.Drawing.Color.Transparent;
			label3.ForeColor = System.Drawing.Color.Red;
			label3.Location = new System.Drawing.Point(36, 88);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(41, 12);
			label3.TabIndex = 23;
			label3.Text = "新密码";
			jmlabUname.AutoSize = true;
			jmlabUname.Location = new System.Drawing.Point(95, 22);
			jmlabUname.Name = "jmlabUname";
			jmlabUname.Size = new System.Drawing.Size(41, 12);
			jmlabUname.TabIndex = 32;
			jmlabUname.Text = "label6";
			jmTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			jmTextBox1.Location = new System.Drawing.Point(95, 48);
			jmTextBox1.MaxLen = 16;
			jmTextBox1.MaxLength = 20;
			jmTextBox1.Name = "jmTextBox1";
			jmTextBox1.PasswordChar = '*';
			jmTextBox1.Size = new System.Drawing.Size(133, 21);
			jmTextBox1.TabIndex = 1;
			jmTextBox1.ZEmptyTextTip = "--请输入4~16位--";
			jmTextBox1.ZFormat = "yyyy-MM-dd";
			jmTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(jmTextBox3_KeyPress);
			jmTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			jmTextBox2.Location = new System.Drawing.Point(95, 83);
			jmTextBox2.MaxLen = 16;
			jmTextBox2.MaxLength = 20;
			jmTextBox2.Name = "jmTextBox2";
			jmTextBox2.PasswordChar = '*';
			jmTextBox2.Size = new System.Drawing.Size(133, 21);
			jmTextBox2.TabIndex = 2;
			jmTextBox2.ZEmptyTextTip = "--请输入4~16位--";
			jmTextBox2.ZFormat = "yyyy-MM-dd";
			jmTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(jmTextBox3_KeyPress);
			jmTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			jmTextBox3.Location = new System.Drawing.Point(95, 117);
			jmTextBox3.MaxLen = 16;
			jmTextBox3.MaxLength = 20;
			jmTextBox3.Name = "jmTextBox3";
			jmTextBox3.PasswordChar = '*';
			jmTextBox3.Size = new System.Drawing.Size(133, 21);
			jmTextBox3.TabIndex = 3;
			jmTextBox3.ZEmptyTextTip = "--请输入4~16位--";
			jmTextBox3.ZFormat = "yyyy-MM-dd";
			jmTextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(jmTextBox3_KeyPress);
			jmButton1.Location = new System.Drawing.Point(59, 174);
			jmButton1.Name = "jmButton1";
			jmButton1.Size = new System.Drawing.Size(63, 27);
			jmButton1.TabIndex = 4;
			jmButton1.Text = "确定&z";
			jmButton1.UseVisualStyleBackColor = true;
			jmButton1.Click += new System.EventHandler(jmButton1_Click);
			jmButton2.Location = new System.Drawing.Point(142, 174);
			jmButton2.Name = "jmButton2";
			jmButton2.Size = new System.Drawing.Size(63, 27);
			jmButton2.TabIndex = 5;
			jmButton2.Text = "退出&e";
			jmButton2.UseVisualStyleBackColor = true;
			jmButton2.Click += new System.EventHandler(jmButton2_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(265, 286);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmUpPwd";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "修改密码";
			base.ZIsdrawIcon = true;
			base.ZIsdrawText = true;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
