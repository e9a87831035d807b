/*
 * A button that can overlay the shared KaiJiQD.JMNew image on its face whenever JMSFNew is true.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;

namespace norneto
{
    public class JMButtonEx : JMControls.JMButton
    {
        //新标识相关
        private bool _JMSFNew;
        private int _JMNewPointX;
        public bool JMSFNew
        {
            get { return this._JMSFNew; }
            set
            {
                this._JMSFNew = value;
                // Invalidate repaints at once, so the marker appears or disappears without
                // waiting.
                this.Invalidate();
            }
        }
        public int JMNewPointX
        {
            get { return this._JMNewPointX; }
            set
            {
                this._JMNewPointX = value;
                this.Invalidate();
            }
        }
        public JMButtonEx()
        {
            this._JMSFNew = false;//默认不提示
            this._JMNewPointX = 0;
        }
        #region 绘图
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_JMSFNew)
            {
                // The marker is drawn after base.OnPaint so it sits on top. The 10x10 box is
                // vertically centred: Height 27 gives 27/2-5 = 8, so it spans rows 8 to 18.
                e.Graphics.DrawImage(norneto.KaiJiQD.JMNew, new Rectangle(_JMNewPointX, this.Height / 2 - 5, 10, 10));
            }
        }
        #endregion
    }
}
