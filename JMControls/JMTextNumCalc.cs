using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Text box for numbers with a calculator.</summary>
    public class JMTextNumCalc : TextBox
    {
        public Color ZBorderColor { get; set; }
    }
}
