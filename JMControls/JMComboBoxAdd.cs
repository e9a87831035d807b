using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Combo box with an add entry.</summary>
    public class JMComboBoxAdd : ComboBox
    {
        public Color ZBorderColor { get; set; }
    }
}
