/*
 * Shows today's date and one button per page name; a click passes that button's text to
 * WelcomeJump and then closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 欢迎窗口：所点按钮的页面名（首页、日记、微记）经 WelcomeJump 交给主窗口
    /// </summary>
    public class FrmWelcome : Form
    {
        public event norneto.DelegatePDA.JumpEventHandle WelcomeJump;

        public FrmWelcome()
        {
            Text = "欢迎";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 110);
            Controls.Add(new Label { Text = "欢迎使用！今天是 " + DateTime.Today.ToString("yyyy-MM-dd dddd") + "，您想先去：", Location = new Point(15, 15), AutoSize = true });
            string[] ye = { "首页", "日记", "微记" };
            for (int i = 0; i < ye.Length; i++)
            {
                // Buttons sit 105 pixels apart, at x = 15, 120 and 225, and each is 90 wide.
                Button b = new Button { Text = ye[i], Location = new Point(15 + 105 * i, 55), Size = new Size(90, 30) };
                b.Click += new EventHandler(ye_Click);
                Controls.Add(b);
            }
        }

        private void ye_Click(object sender, EventArgs e)
        {
            // With no handler attached, a click only closes the window; otherwise the handler runs
            // before Close.
            if (WelcomeJump != null)
                WelcomeJump(((Button)sender).Text);
            Close();
        }
    }
}
