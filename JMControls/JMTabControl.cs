using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Tab control with base and border colours; may be transparent.</summary>
    public class JMTabControl : TabControl
    {
        public JMTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
    }
}
