/*
 * Draws a five-row striped summary of assets, liabilities and net worth inside a Panel and makes
 * each drawn line clickable. OnPaint formats the string value properties into lines of text and
 * draws them. It also records each line's measured rectangle in ListRect. OnMouseMove hit-tests
 * the pointer against those rectangles, setting a hand cursor and selectText. OnMouseClick then
 * raises ItemClicked with that text, so clicks only work after at least one paint has filled
 * ListRect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using norneto;

namespace norneto
{
    /// <summary>
    /// Makes ItemClicked the event the Windows Forms designer wires up by default for this control.
    /// </summary>
    [System.ComponentModel.DefaultEvent("ItemClicked")]
    public class Panelje : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Shifts every row down one pixel so the fills start below the top border line drawn at
        /// y=0.
        /// </summary>
        private const int headerheight = 1;                 //标题的高度
        /// <summary>
        /// Used both as the x indent of the total lines and as the gap added below each row top for
        /// text, e.g. row 3 text at y = 2*30+10+1 = 71 with the default row height.
        /// </summary>
        private const int cjj = 10;                      //距离中间线距离
        private const int cjjs = 15;                      //距离中间线距离
        /// <summary>
        /// The handler receives the full drawn line, such as "总资产额：0.00元", not a property name.
        /// </summary>
        public delegate void EventHand(string name);
        public event EventHand ItemClicked;//单项单击事件
        /// <summary>
        /// Rebuilt on every paint in drawing order; OnMouseMove takes the first rectangle that
        /// contains the pointer.
        /// </summary>
        System.Collections.Generic.List<ClickItem> ListRect = new System.Collections.Generic.List<ClickItem>();

        /// <summary>
        /// Empty means no line is under the pointer, which OnMouseClick treats as nothing to
        /// report.
        /// </summary>
        string selectText = "";
        Font fontDefault = new Font("宋体", 9);
        Font fontDefaultM = new Font("宋体", 9);

        /// <summary>
        /// Green for the asset and net-worth lines, red for the liability lines; these live as long
        /// as the control, unlike the per-paint brushes in OnPaint.
        /// </summary>
        SolidBrush Fbrush = new SolidBrush(Color.Green);
        SolidBrush Rbrush = new SolidBrush(Color.Red);


        public Panelje()
        {
            // With 30 the five rows span y=1 to y=151.
            this._rowHeight = 30;                 //行高
            this._borderColor = Color.FromArgb(211, 223, 238);  //边框颜色
            _rowColorJ = Color.FromArgb(211, 223, 238);
            this._rowColorO = Color.White;
            this._headerText = "我的信息简报";
        }
        private int _rowHeight;
        /// <summary>
        /// 行高
        /// </summary>
        [System.ComponentModel.Description("行高")]
        public int ZRowHeight
        {
            get { return _rowHeight; }
            // Does not invalidate, so a new height shows only on the next paint; the color and
            // value setters below behave the same way.
            set { _rowHeight = value; }
        }
        private Color _borderColor;
        /// <summary>
        /// 边框颜色
        /// </summary>
        [System.ComponentModel.Description("边框颜色")]
        public Color ZBorderColor
        {
            get { return _borderColor; }
            set { this._borderColor = value; }
        }

        private Color _rowColorO;
        /// <summary>
        /// 偶行颜色
        /// </summary>
        [System.ComponentModel.Description("偶行颜色")]
        public Color ZRowColorO
        {
            get { return this._rowColorO; }
            set { this._rowColorO = value; }
        }
        private Color _rowColorJ;
        /// <summary>
        /// 奇行颜色
        /// </summary>
        [System.ComponentModel.Description("奇行颜色")]
        public Color ZRowColorJ
        {
            get { return this._rowColorJ; }
            set { this._rowColorJ = value; }
        }

        private string _headerText;
        /// <summary>
        /// 表头内容
        /// </summary>
        [System.ComponentModel.Description("表头内容")]
        public string HeaderText
        {
            get { return this._headerText; }
            set
            {
                this._headerText = value;
                // Repaints only the band from y=42 to y=100 across the full width, not the whole
                // control.
                Rectangle ret = new Rectangle(0, 42, this.Width, 30 + 28);
                this.Invalidate(ret);
            }
        }
        private Image _headerimage = null;
        /// <summary>
        /// 表头图片
        /// </summary>
        [System.ComponentModel.Description("表头图片")]
        public System.Drawing.Image Headerimage
        {
            get { return this._headerimage; }
            set { this._headerimage = value; }
        }
        private Image _noIntimage = null;
        /// <summary>
        /// 不加载网页时显示的图片
        /// </summary>
        [System.ComponentModel.Description("不加载网页时显示的图片")]
        public System.Drawing.Image NoIntimage
        {
            get { return this._noIntimage; }
            set { this._noIntimage = value; }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Invalidates the whole control because the border and row widths depend on Width.
            this.Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Reads the screen cursor position and converts it to client coordinates so it can be
            // compared with the rectangles stored during OnPaint.
            Point p = this.PointToClient(Cursor.Position);
            foreach (var v in ListRect)
            {
                if (v.Rect.Contains(p))
                {
                    // OnMouseClick checks this Hand cursor, so it must stay in step with
                    // selectText.
                    this.Cursor = Cursors.Hand;
                    this.selectText = v.Text;
                    return;
                }
            }
            this.Cursor = Cursors.Default;
            this.selectText = "";
        }//mousemove
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click with the pointer off every line, or with no subscribers, does nothing.
            if (this.Cursor == Cursors.Hand && !string.IsNullOrEmpty(this.selectText))
            {
                if (this.ItemClicked != null) this.ItemClicked(this.selectText);
            }
        }
        /// <summary>
        /// The value strings are inserted into the drawn text as-is, never parsed, so any text is
        /// shown; Browsable(false) hides them from the property grid.
        /// </summary>
        private string _zhongzc = "0.00";
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("设置或获取<总资产>")]
        public string Zhongzc
        {
            get { return _zhongzc; }
            set { _zhongzc = value; }
        }
        private string _zhongfz = "0.00";
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("设置或获取<总负责>")]
        public string Zhongfz
        {
            get { return _zhongfz; }
            set { _zhongfz = value; }
        }
        private string _jingzc = "0.00";
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("设置或获取<净资产>")]
        public string Jingzc
        {
            get { return _jingzc; }
            set { _jingzc = value; }
        }
        private string _xianj = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Description("设置或获取<现金>")]
        [System.ComponentModel.Browsable(false)]
        public string Xianj
        {
            get { return _xianj; }
            set { _xianj = value; }
        }
        private string _yinhck = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Description("设置或获取<银行存款>")]
        [System.ComponentModel.Browsable(false)]
        public string Yinhck
        {
            get { return _yinhck; }
            set { _yinhck = value; }
        }
        private string _shiwzc = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("设置或获取<实物资产>")]
        public string Shiwzc
        {
            get { return _shiwzc; }
            set { _shiwzc = value; }
        }
        private string _zhaiq = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Description("设置或获取<债权>")]
        [System.ComponentModel.Browsable(false)]
        public string Zhaiq
        {
            get { return _zhaiq; }
            set { _zhaiq = value; }
        }
        private string _fuz = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Description("设置或获取<负责>")]
        [System.ComponentModel.Browsable(false)]
        public string Fuz
        {
            get { return _fuz; }
            set { _fuz = value; }
        }
        private string _xinyk = "0.00";
        /// <summary>
        /// 值
        /// </summary>
        [System.ComponentModel.Description("设置或获取<信用卡>")]
        [System.ComponentModel.Browsable(false)]
        public string Xinyk
        {
            get { return _xinyk; }
            set { _xinyk = value; }
        }
        protected override void OnPaint(PaintEventArgs e)//绘画
        {
            // Cleared first so rectangles from an earlier layout or size cannot stay clickable.
            this.ListRect.Clear();
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            using (Pen pen = new Pen(_borderColor)) g.DrawRectangle(pen, new Rectangle(1, 0, this.Width - 2, this.Height - 1));

            // Rows 1, 3 and 5 use ZRowColorJ and rows 2 and 4 use ZRowColorO; row i starts at
            // (i-1)*_rowHeight+1, e.g. i=3 with height 30 gives y=61.
            for (int i = 1; i <= 5; i++)
            {
                if (i % 2 == 0)
                {
                    using (SolidBrush brush = new System.Drawing.SolidBrush(_rowColorO)) g.FillRectangle(brush, new Rectangle(2, (i - 1) * _rowHeight + headerheight, this.Width - 3, _rowHeight));
                }
                else
                {
                    using (SolidBrush brush = new System.Drawing.SolidBrush(_rowColorJ)) g.FillRectangle(brush, new Rectangle(2, (i - 1) * _rowHeight + headerheight, this.Width - 3, _rowHeight));
                }


            }
            #region   文字行
            string ss = string.Format("总资产额：{0}元", Zhongzc);
            // Drawn at a fixed point rather than from _rowHeight; with height 30 this matches the
            // cjj+1 offset of the other lines.
            g.DrawString(ss, fontDefault, Fbrush, new Point( 10, 11));
            // The hit area is only the measured text size at the drawn origin, so blank parts of a
            // row are not clickable.
            CreateRect(ss, new RectangleF(new Point(10, 11), g.MeasureString(ss, fontDefault)));

            string s = "(现金：{0}元，银行存款：{1}元，实物资产：{2}元，债权：{3}元)";
            object[] si = { Xianj, Yinhck, Shiwzc, Zhaiq };
            ss = string.Format(s, si);

            // Detail lines are indented to x=50, under their total line at x=10.
            g.DrawString(ss, fontDefault, Fbrush, new Point(50, _rowHeight + cjj + 1));
            CreateRect(ss, new RectangleF(new Point(50, _rowHeight + cjj + 1), g.MeasureString(ss, fontDefault)));


            // Reads the backing fields directly, which hold the same values as the Zhongfz, Fuz,
            // Xinyk and Jingzc properties.
            ss = string.Format("总负债额：{0}元", _zhongfz);
            g.DrawString(ss, fontDefault, Rbrush, new Point(cjj, _rowHeight * 2 + cjj + 1));
            CreateRect(ss, new RectangleF(new Point(cjj, _rowHeight * 2 + cjj + 1), g.MeasureString(ss, fontDefault)));

            s = "(负债：{0}元，信用卡(透支额)：{1}元)";
            si = new object[] { _fuz, _xinyk };
            ss = string.Format(s, si);
            g.DrawString(ss, fontDefault, Rbrush, new Point(50, _rowHeight * 3 + cjj + 1));
            CreateRect(ss, new RectangleF(new Point(50, _rowHeight * 3 + cjj + 1), g.MeasureString(ss, fontDefault)));


            ss = string.Format("净资产额：{0}元", _jingzc);
            g.DrawString(ss, fontDefault, Fbrush, new Point(cjj, _rowHeight * 4 + cjj + 1));
            CreateRect(ss, new RectangleF(new Point(cjj, _rowHeight * 4 + cjj + 1), g.MeasureString(ss, fontDefault)));
            #endregion
        }
        /// <summary>
        /// Appends one hit rectangle per drawn line; ListRect is emptied at the start of OnPaint.
        /// </summary>
        void CreateRect(string text, RectangleF rec)
        {
            ClickItem ci = new ClickItem();
            ci.Text = text;
            ci.Rect = rec;
            this.ListRect.Add(ci);
        }
        class ClickItem
        {
            string text;
            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }
            RectangleF _rect;
            public RectangleF Rect
            {
                get { return this._rect; }
                set { this._rect = value; }
            }
        }
    }
}
