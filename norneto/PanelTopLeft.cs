/*
 * Custom-painted header panel: each text or image is drawn at its own settable point, and OnPaint
 * records the rectangle each one covers. OnMouseClick and OnMouseMove test the pointer against
 * those stored rectangles, so hit areas follow the last paint, not the current property values.
 * Clicks on the level image, greeting or link raise ItemClick. Hovering the greeting or the day
 * text shows a tooltip.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using System.Drawing.Design;

namespace norneto
{
    /// <summary>
    /// Header panel that draws the greeting, membership level, expiry icon, renewal link and day
    /// text. Clicking a drawn region raises ItemClick with that region's CType.
    /// </summary>
    public class PanelTopLeft : Panel
    {

        public delegate void ClickTypeHandle(CType tp);

        /// <summary>
        /// Backing delegate for ItemClick; it stays null until a handler subscribes, which
        /// OnMouseClick checks before raising.
        /// </summary>
        private ClickTypeHandle   itemClick = null;
        public event ClickTypeHandle ItemClick
        {
            add { itemClick += value; }
            remove { itemClick -= value; }
        }

        /// <summary>
        /// Zp6 is not set here, so the day text is drawn at the panel origin until a caller sets
        /// it.
        /// </summary>
        public PanelTopLeft()
        {
            BackColor = Color.Transparent;
            Size = new Size(162, 76);
            zp1 = new Point(10, 10);
            zp2 = new Point(10, 10);
            zp3 = new Point(10, 10);
            zp4 = new Point(10, 10);
            zp5 = new Point(10, 10);
            _zxf = false;
            imgVip = null;
            imgXF = null;
            Zimgsize = new Size(30, 16);
            day = "";
        }
        /// <summary>
        /// Overridden to invalidate, so a new Text redraws the greeting that OnPaint builds from
        /// it.
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                Invalidate();
            }
        }
        private string daytxt;
        private string day;
        private Point zp1, zp2, zp3, zp4, zp5, zp6;
        private bool _zxf;     //true "加入会员"
        private Image imgVip,imgXF;



        public string ZDaytxt
        {
            get
            {
                return daytxt;
            }
            set
            {
                daytxt = value;
                Invalidate();
            }
        }
        /// <summary>
        /// No Invalidate here: the value is never painted, only shown as the tooltip over the day
        /// text.
        /// </summary>
        public string ZDay
        {
            get
            {
                return day;
            }
            set
            {
                day = value;
            }
        }
        public Point Zp1
        {
            get
            {
                return zp1;
            }
            set
            {
                zp1 = value;
                Invalidate();
            }
        }
        public Point Zp2
        {
            get
            {
                return zp2;
            }
            set
            {
                zp2 = value;
                Invalidate();
            }
        }
        public Point Zp3
        {
            get
            {
                return zp3;
            }
            set
            {
                zp3 = value;
                Invalidate();
            }
        }
        public Point Zp4
        {
            get
            {
                return zp4;
            }
            set
            {
                zp4 = value;
                Invalidate();
            }
        }
        public Point Zp5
        {
            get
            {
                return zp5;
            }
            set
            {
                zp5 = value;
                Invalidate();
            }
        }
        public Point Zp6
        {
            get
            {
                return zp6;
            }
            set
            {
                zp6 = value;
                Invalidate();
            }
        }
        public bool Zxf
        {
            get
            {
                return _zxf;
            }
            set
            {
                _zxf = value;
                Invalidate();
            }
        }

        public Image ZImgVip
        {
            get
            {
                return imgVip;
            }
            set
            {
                imgVip = value;
                Invalidate();
            }
        }
        public Image ZImgXF
        {
            get
            {
                return imgXF;
            }
            set
            {
                imgXF = value;
                Invalidate();
            }
        }

        private Size imgsize;

        /// <summary>
        /// Changing the size does not repaint; the new size applies at the next paint.
        /// </summary>
        public Size Zimgsize { get => imgsize; set => imgsize = value; }


        #region 显示点

     
        /// <summary>
        /// These stay Empty until the first paint, and Empty contains no point, so clicks and
        /// hovers before then do nothing.
        /// </summary>
        private Rectangle yonghuRect = Rectangle.Empty;
        private Rectangle vipRect = Rectangle.Empty;
        private Rectangle yearRect = Rectangle.Empty;
        private Rectangle xfRect = Rectangle.Empty;
        private Rectangle dayRect = Rectangle.Empty;

        /// <summary>
        /// Two tooltips are kept so that clearing one region's tip with RemoveAll does not remove
        /// the other's.
        /// </summary>
        ToolTip tt = new ToolTip();

        ToolTip tt_uname = new ToolTip();

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            SolidBrush brush = new SolidBrush(this.ForeColor);

            //绘制欢迎语
            string kehu = Text.Length > 9 ? Text.Substring(0, 9) + "..." : Text;
            yonghuRect = new Rectangle(zp1, g.MeasureString("尊敬的 " + kehu + " 您好", this.Font).ToSize());
            g.DrawString("尊敬的 " + kehu + " 您好", this.Font, brush, zp1);
            //绘制会员级别
            g.DrawString("会员级别：", this.Font, brush, zp2);
            //绘制会员级别图片
            vipRect = Rectangle.Empty;
            if (imgVip != null)
            {
                vipRect = new Rectangle(zp3, Zimgsize);
                g.DrawImage(imgVip, vipRect);
            }
            //绘制到期时间图片
            if (imgXF != null)
            {
                // Always 16 by 16, independent of Zimgsize; this rectangle is only drawn into and
                // never hit-tested.
                yearRect = new Rectangle(zp4, new Size(16, 16));
                g.DrawImage(imgXF, yearRect);
            }
            //绘制续费按钮
            Font myfnt = new Font("宋体", 9, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
            // The link text depends on Zxf, so its hit rectangle is re-measured on every paint to
            // match whichever label is shown.
            xfRect = new Rectangle(zp5, g.MeasureString(_zxf ? "加入会员" : "点击续费", myfnt).ToSize());
            g.DrawString(_zxf ? "加入会员" : "点击续费", myfnt, brush, zp5);
            //绘制天数
            dayRect = new Rectangle(zp6, g.MeasureString(daytxt, this.Font).ToSize());
            g.DrawString(daytxt, this.Font, brush, zp6);
            brush.Dispose();
            myfnt.Dispose();
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (itemClick == null) return;
            // Checked in this order, so where rectangles overlap the level image wins over the
            // greeting, and the greeting wins over the link.
            if (vipRect.Contains(e.Location))
            {
                itemClick(CType.VIP);
            }
            else if (yonghuRect.Contains(e.Location))
            {
                itemClick(CType.YHM);
            }
            else if (xfRect.Contains(e.Location))
            {
                itemClick(CType.XF);
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (yonghuRect.Contains(e.Location))
            {
                tt_uname.SetToolTip(this, Text);
            }
            else
            {
                tt_uname.RemoveAll();
            }
         
            // The day text only shows a tooltip; it is not among the click targets and gets no
            // hand cursor.
            if (dayRect.Contains(e.Location))
            {
                tt.SetToolTip(this, ZDay);
            }
            else
            {
                tt.RemoveAll();
            }
            if (vipRect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
            }
            else if (yonghuRect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
            }
    
            else if (xfRect.Contains(e.Location))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }
           
        }

    }
}
