/*
 * Builds a small centred farewell window in code that closes itself 1.5 seconds after
 * construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDA
{
    /// <summary>
    /// 退出时的告别窗口，片刻后自行关闭
    /// </summary>
    public class FrmExitTips : Form
    {
        private Timer timer1 = new Timer();

        public FrmExitTips()
        {
            Text = "再见";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 80);
            Controls.Add(new Label { Text = "感谢您的使用，再见！", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            timer1.Interval = 1500;
            // Stopping the timer before Close keeps the tick from firing again on a closing form.
            timer1.Tick += delegate { timer1.Stop(); Close(); };
            timer1.Start();
            // The timer is a plain field and sits in no components container, so the form disposes
            // it itself.
            Disposed += delegate { timer1.Dispose(); };
        }
    }
}
