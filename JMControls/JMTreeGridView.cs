using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Grid showing rows as a tree; the header takes the skin colour.</summary>
    public class JMTreeGridView : DataGridView
    {
        public Color ColumnHeaderColorEnd { get; set; }
    }
}
