using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Panel with a caption above split content.</summary>
    public class JMPanelHeadSplit : Panel
    {
        public Color CaptionColorEnd { get; set; }
    }
}
