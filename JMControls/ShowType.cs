namespace JMControls
{
    /// <summary>How a pop-up menu is brought up.</summary>
    public enum ShowType
    {
        MouseClick
    }
}
