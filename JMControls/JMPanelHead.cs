using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Panel with a caption strip, with panel, border and caption colours.</summary>
    public class JMPanelHead : Panel
    {
        public bool ShowPanelCaption { get; set; }
        public Color PanelColorBegin { get; set; }
        public Color PanelColorEnd { get; set; }
        public Color BorderColor { get; set; }
        public Color CaptionColorBegin { get; set; }
        public Color CaptionColorEnd { get; set; }
        public Color CaptionForeColor { get; set; }
    }
}
