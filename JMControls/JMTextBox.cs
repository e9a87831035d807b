using System;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// Text box that shows ZEmptyTextTip in grey while it is empty (the tip never goes into Text)
    /// and lets the user type at most MaxLen characters (0 = no limit; text the program assigns is kept whole).
    /// </summary>
    public class JMTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string emptyTextTip = "";

        public int MaxLen { get; set; }
        public string ZFormat { get; set; }
        public Color ZBorderColor { get; set; }
        public string ZEmptyTextTip { get { return emptyTextTip; } set { emptyTextTip = value; Invalidate(); } }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (MaxLen > 0 && !char.IsControl(e.KeyChar) && TextLength - SelectionLength >= MaxLen)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && !string.IsNullOrEmpty(emptyTextTip))
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, emptyTextTip, Font, new Point(1, 1), SystemColors.GrayText, TextFormatFlags.NoPrefix);
        }
    }
}
