using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Radio button with a border colour for its circle.</summary>
    public class JMRadioButton : RadioButton
    {
        public Color ZBorderColor { get; set; }
    }
}
