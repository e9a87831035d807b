/*
 * Pops up two clickable labels. A click closes the popup and then raises MenuClick with that
 * label's control name, tlsp_add or tlsp_delete, and losing activation also closes it.
 * StartPosition is Manual, so the caller sets Location before showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qd
{
    /// <summary>
    /// 右键菜单：新增(tlsp_add)、删除(tlsp_delete)，以 MenuClick 回报所点项，失去焦点即关闭
    /// </summary>
    public class RightKey_shezhi : Form
    {
        public delegate void ClickEventHandler(string labname);
        public event ClickEventHandler MenuClick;
        public JMControls.ShowType Stype { get; set; }

        public RightKey_shezhi()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Text = "";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ClientSize = new Size(80, 48);
            Xiang("tlsp_add", "新增", 0);
            Xiang("tlsp_delete", "删除", 24);
            Deactivate += delegate { Close(); };
        }

        private void Xiang(string name, string text, int y)
        {
            Label l = new Label { Name = name, Text = text, Bounds = new Rectangle(0, y, 80, 24), TextAlign = ContentAlignment.MiddleCenter };
            l.MouseEnter += delegate { l.BackColor = SystemColors.Highlight; };
            // BackColor here is the form's, so leaving a label restores the menu background.
            l.MouseLeave += delegate { l.BackColor = BackColor; };
            l.Click += delegate
            {
                // Closing comes first, so the handler runs with the popup already gone.
                Close();
                if (MenuClick != null)
                    MenuClick(name);
            };
            Controls.Add(l);
        }
    }
}
