/*
 * Borderless 220×60 window, kept off the taskbar and centred on screen, whose only content is a
 * fill-docked label with a centred please-wait text; it has no logic, so callers show and close
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 加载等待窗体
    /// </summary>
    public class Frm_DLloading : Form
    {
        public Frm_DLloading()
        {
            Label label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.Text = "正在加载，请稍候...";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            ClientSize = new Size(220, 60);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
