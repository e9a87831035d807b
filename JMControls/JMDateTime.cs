using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Date picker with border colours for the box and its month drop-down; may be transparent.</summary>
    public class JMDateTime : DateTimePicker
    {
        public JMDateTime()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }
        public Color MonthBorderColor { get; set; }
    }
}
