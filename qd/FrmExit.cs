/*
 * Close-choice dialog whose four buttons each set a DialogResult for the caller to act on. Anniu
 * builds every button; when the remember box is ticked, clicking any button except Cancel first
 * stores its code in Boss.caozuo through dal.BossDAL, then closes the dialog.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 退出询问：最小化到托盘(OK)、退出程序(Abort)、备份并退出(Retry)、取消(Cancel)；
    /// 勾选“记住选择”时写 Boss.caozuo（1 托盘、2 退出、3 备份并退出），Frm_PDA 以后不再询问
    /// </summary>
    public class FrmExit : Form
    {
        private CheckBox jm_cb_jizhu = new CheckBox();

        public FrmExit()
        {
            Text = "退出提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            Controls.Add(new Label { Text = "您要关闭主窗口，请选择：", Location = new Point(15, 15), AutoSize = true });
            Anniu("最小化到托盘", DialogResult.OK, "1", 15);
            Anniu("退出程序", DialogResult.Abort, "2", 110);
            Anniu("备份并退出", DialogResult.Retry, "3", 205);
            Anniu("取消", DialogResult.Cancel, null, 300);
            jm_cb_jizhu.Text = "记住我的选择，下次不再询问";
            jm_cb_jizhu.SetBounds(15, 80, 300, 20);
            Controls.Add(jm_cb_jizhu);
        }

        /// <summary>
        /// x is the left edge; at 15, 110, 205 and 300 with width 85 the buttons have 10-pixel gaps
        /// and end at 385 inside the 400-wide client area.
        /// </summary>
        private void Anniu(string text, DialogResult dr, string caozuo, int x)
        {
            Button b = new Button { Text = text, Location = new Point(x, 45), Size = new Size(85, 25) };
            b.Click += delegate
            {
                // A null caozuo marks Cancel, which is never remembered.
                if (jm_cb_jizhu.Checked && caozuo != null)
                {
                    Hashtable ht = new Hashtable();
                    // The update has no WHERE clause, so every Boss row gets the code.
                    ht.Add("update Boss set caozuo=@caozuo", new OleDbParameter[] { new OleDbParameter("@caozuo", caozuo) });
                    new dal.BossDAL().ExTran(ht);
                }
                // Setting DialogResult closes the modal dialog with that result.
                DialogResult = dr;
            };
            Controls.Add(b);
            // Making the Cancel button the CancelButton lets Esc choose it too.
            if (dr == DialogResult.Cancel)
                CancelButton = b;
        }
    }
}
