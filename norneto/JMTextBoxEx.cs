namespace norneto
{
    /// <summary>
    /// 本程序的文本框,即JMTextBox
    /// </summary>
    public class JMTextBoxEx : JMControls.JMTextBox
    {
    }
}
