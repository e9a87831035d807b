using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Panel holding a list of PanelHeadListItem entries.</summary>
    public class JMPanelHeadList : Panel
    {
    }
}
