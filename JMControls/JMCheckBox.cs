using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Check box with a border colour for its box.</summary>
    public class JMCheckBox : CheckBox
    {
        public Color ZBorderColor { get; set; }
    }
}
