using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Number box with border and base colours.</summary>
    public class JMNumericUpDown : NumericUpDown
    {
        public Color ZBorderColor { get; set; }
        public Color ZBaseColor { get; set; }
    }
}
