/*
 * A borderless-style skin for forms: OnPaint draws a caption band across the top of the client
 * area instead of relying on a window caption. Each Z property setter stores its value and
 * invalidates, so any change repaints the band. ZBaseColor also passes the new colour to the
 * virtual OnSetControlColor, letting subclasses recolour child controls. The band fill, the
 * lighter top gradient, the two images, the icon and the text are drawn in that order, so later
 * items appear on top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// Form that draws its caption band itself at the top of its client area: ZCapHeight high in
    /// ZBaseColor (lighter above ZBasePosition), top corners rounded by ZRadius, the two caption
    /// images at their locations and sizes, then the icon and the text when asked.
    /// Setting ZBaseColor hands the colour to OnSetControlColor for the child controls.
    /// </summary>
    public class JMForm : Form
    {
        private Color baseColor = Color.FromArgb(51, 161, 224);
        /// <summary>
        /// A radius of 0, the default, gives square corners.
        /// </summary>
        private int capHeight = 30, radius;
        private float basePosition = 0.5F;
        private bool drawIcon, drawText;
        private Image captionImage, captionImage1;
        private Point captionImageLocation, captionImageLocation1;
        private Size captionImageSize, captionImageSize1;

        public JMForm()
        {
            // ResizeRedraw is needed because the band's width follows ClientSize.Width. Double
            // buffering avoids flicker while the band repaints.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Color ZBaseColor
        {
            get { return baseColor; }
            // Only the form's direct Controls collection is passed. Any recursion into nested
            // controls is left to the override.
            set { baseColor = value; OnSetControlColor(Controls, value); Invalidate(); }
        }

        public int ZCapHeight { get { return capHeight; } set { capHeight = value; Invalidate(); } }
        public int ZRadius { get { return radius; } set { radius = value; Invalidate(); } }
        public float ZBasePosition { get { return basePosition; } set { basePosition = value; Invalidate(); } }
        public bool ZIsdrawIcon { get { return drawIcon; } set { drawIcon = value; Invalidate(); } }
        public bool ZIsdrawText { get { return drawText; } set { drawText = value; Invalidate(); } }
        public Image ZCaptionImage { get { return captionImage; } set { captionImage = value; Invalidate(); } }
        public Image ZCaptionImage1 { get { return captionImage1; } set { captionImage1 = value; Invalidate(); } }
        public Point ZCaptionImageLocation { get { return captionImageLocation; } set { captionImageLocation = value; Invalidate(); } }
        public Point ZCaptionImageLocation1 { get { return captionImageLocation1; } set { captionImageLocation1 = value; Invalidate(); } }
        public Size ZCaptionImageSize { get { return captionImageSize; } set { captionImageSize = value; Invalidate(); } }
        public Size ZCaptionImageSize1 { get { return captionImageSize1; } set { captionImageSize1 = value; Invalidate(); } }

        /// <summary>Recolours the given controls with the skin colour; the base does nothing.</summary>
        protected virtual void OnSetControlColor(Control.ControlCollection p_Controls, Color value)
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The caption text is painted by OnPaint, so any change to Text needs a repaint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = ClientSize.Width, h = capHeight;
            if (w <= 0 || h <= 0) return;
            Graphics g = e.Graphics;
            using (GraphicsPath band = new GraphicsPath())
            {
                // The corner diameter is capped by the band's size. For a 300×30 band, radius 8
                // gives 16 px arcs, and radius 50 is limited to 30.
                int d = Math.Min(2 * radius, Math.Min(w, h));
                if (d > 0)
                {
                    band.AddArc(0, 0, d, d, 180, 90);
                    band.AddArc(w - d, 0, d, d, 270, 90);
                    // The bottom edge is a straight line, so only the top corners are rounded.
                    band.AddLine(w, h, 0, h);
                    band.CloseFigure();
                }
                else
                    band.AddRectangle(new Rectangle(0, 0, w, h));
                using (SolidBrush b = new SolidBrush(baseColor))
                    g.FillPath(b, band);
                // basePosition is clamped to the 0–1 range. For h = 30 and 0.5, the top 15 px get
                // a gradient from the base colour lightened by 40 per channel down to the base
                // colour.
                int top = (int)(h * Math.Max(0F, Math.Min(1F, basePosition)));
                if (top > 0)
                {
                    // Clipping to the band keeps the gradient out of the rounded corners.
                    g.SetClip(band);
                    using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, w, top + 1), ColorClass.GetColor(baseColor, 0, 40, 40, 40), baseColor, 90F))
                        g.FillRectangle(b, 0, 0, w, top);
                    g.ResetClip();
                }
            }
            // The images are scaled to their given sizes and placed in client coordinates over the
            // band.
            if (captionImage != null) g.DrawImage(captionImage, new Rectangle(captionImageLocation, captionImageSize));
            if (captionImage1 != null) g.DrawImage(captionImage1, new Rectangle(captionImageLocation1, captionImageSize1));
            int x = 6;
            if (drawIcon && Icon != null)
            {
                int s = Math.Min(16, h);
                // The icon is at most 16 px and centred vertically in the band. The text then
                // starts 4 px to its right.
                g.DrawIcon(Icon, new Rectangle(x, (h - s) / 2, s, s));
                x += s + 4;
            }
            // The text is white, ellipsized to fit the band, and drawn with NoPrefix so that an &
            // appears literally.
            if (drawText)
                TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, Math.Max(0, w - x), h), Color.White,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }
}
