using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Combo box with border and base colours.</summary>
    public class JMComboBox : ComboBox
    {
        public Color ZBorderColor { get; set; }
        public Color ZBaseColor { get; set; }
    }
}
