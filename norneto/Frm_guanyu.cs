/*
 * About box that copies its wording from the open form named Frm_PDA: that form's title, then the
 * program version, then the text of its label2 control. When Frm_PDA is not open it uses the
 * product name and leaves the last line empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 关于：主窗口的名称与版权文字，程序版本
    /// </summary>
    public class Frm_guanyu : Form
    {
        public Frm_guanyu()
        {
            Form zhu = Application.OpenForms["Frm_PDA"];
            // ContainsKey only looks at label2 among the form's direct children, not inside nested
            // containers.
            string banquan = zhu != null && zhu.Controls.ContainsKey("label2") ? zhu.Controls["label2"].Text : "";
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 150);
            Controls.Add(new Label
            {
                Text = (zhu != null ? zhu.Text : Application.ProductName) + "\n\n版本：" + Application.ProductVersion + "\n\n" + banquan,
                Location = new Point(20, 20),
                Size = new Size(280, 80)
            });
            Button ok = new Button { Text = "确定", Location = new Point(120, 110), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            // One button is both accept and cancel, so Enter and Esc each close the box with OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
