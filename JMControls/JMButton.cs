/*
 * Paints the button itself once ZBaseColor is set: a vertical gradient from a lighter shade down
 * to the base colour, a darker border and centred text; otherwise the standard painting runs.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// Button painted in ZBaseColor (lighter at the top, darker border); until a colour is set it
    /// looks like a plain button.
    /// </summary>
    public class JMButton : Button
    {
        private Color baseColor = Color.Empty;

        /// <summary>
        /// Invalidate makes a new colour show at once.
        /// </summary>
        public Color ZBaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (baseColor.IsEmpty || r.Width <= 1 || r.Height <= 1)
            {
                base.OnPaint(e);
                return;
            }
            // Angle 90 runs the gradient top to bottom; base (100,150,200) starts at
            // (160,210,255), the blue channel clamped.
            using (LinearGradientBrush b = new LinearGradientBrush(r, ColorClass.GetColor(baseColor, 0, 60, 60, 60), baseColor, 90F))
                e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(ColorClass.GetColor(baseColor, 0, -50, -50, -50)))
                e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
