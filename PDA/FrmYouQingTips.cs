/*
 * Shows a tips window at the bottom-right of the primary screen's working area. When the window
 * closes with "不再显示" ticked, FrmYouQingTips_FormClosed writes youqingtip=1 into Config.xml in the
 * dal.DebugFoldClass.Debugfole folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDA
{
    /// <summary>
    /// 友情提示；勾选“不再显示”后关闭时写 Config.xml 的 youqingtip=1
    /// </summary>
    public class FrmYouQingTips : Form
    {
        private CheckBox jm_cb_buxian = new CheckBox();

        public FrmYouQingTips()
        {
            Text = "友情提示";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 150);
            // Width and Height already include the border around the ClientSize set above. That
            // puts the window's outer edge flush with the working area's right and bottom edges,
            // so it sits above the taskbar.
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
            Controls.Add(new Label
            {
                Text = "1. 托盘图标的右键菜单可修改密码、更换账号、查看日志。\n2. 右上角的配色图标可更换皮肤。\n3. 退出时可备份数据，登录窗口可恢复数据。",
                Location = new Point(12, 12),
                Size = new Size(280, 80)
            });
            jm_cb_buxian.Text = "不再显示";
            jm_cb_buxian.SetBounds(12, 115, 120, 20);
            Button ok = new Button { Text = "关闭", Location = new Point(210, 112) };
            ok.Click += delegate { Close(); };
            Controls.Add(jm_cb_buxian);
            Controls.Add(ok);
            FormClosed += new FormClosedEventHandler(FrmYouQingTips_FormClosed);
        }

        private void FrmYouQingTips_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on any close, the title-bar X included. An unticked box leaves the file
            // untouched rather than writing 0.
            if (jm_cb_buxian.Checked)
                norneto.XmlHelper.Update(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='youqingtip']", "value", "1");
        }
    }
}
