using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Month calendar with a base colour.</summary>
    public class JMCalendar : MonthCalendar
    {
        public Color ZBaseColor { get; set; }
    }
}
