/*
 * Holds one header-list entry's colour settings as plain auto-properties. The constructor only
 * turns on SupportsTransparentBackColor, so BackColor can be set to a transparent colour without
 * the Control base throwing. Nothing here draws, so the colours matter only where other code reads
 * them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Entry of a JMPanelHeadList, with its normal, pressed and hover colours; may be transparent.</summary>
    public class PanelHeadListItem : Control
    {
        public PanelHeadListItem()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color PanelColorBegin { get; set; }
        public Color PanelColorEnd { get; set; }
        public Color BorderColor { get; set; }
        public Color CaptionForeColor { get; set; }
        public Color CaptionColorBegin { get; set; }
        public Color CaptionColorEnd { get; set; }
        public Color CaptionDownColorBegin { get; set; }
        public Color CaptionDownColorEnd { get; set; }
        public Color CaptionMoveColorBegin { get; set; }
        public Color CaptionMoveColorEnd { get; set; }
    }
}
