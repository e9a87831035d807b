using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Combo box whose drop-down is a tree.</summary>
    public class JMTreeComboBox : ComboBox
    {
        public Color ZBorderColor { get; set; }
    }
}
