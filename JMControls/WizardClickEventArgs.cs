using System.ComponentModel;

namespace JMControls
{
    /// <summary>Arguments of a wizard button click; Cancel keeps the current page.</summary>
    public class WizardClickEventArgs : CancelEventArgs
    {
    }
}
