using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Grid of images with border and base colours.</summary>
    public class JMImageGrid : Control
    {
        public Color ZBorderColor { get; set; }
        public Color ZBaseColor { get; set; }
    }
}
