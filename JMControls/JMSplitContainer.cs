using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>Split container with a base colour.</summary>
    public class JMSplitContainer : SplitContainer
    {
        public Color ZBaseColor { get; set; }
    }
}
