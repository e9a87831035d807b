using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>List view with a header colour.</summary>
    public class JMListView : ListView
    {
        public Color HeadColor { get; set; }
    }
}
