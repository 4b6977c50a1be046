namespace PLC.Control.Control
{
    /// <summary>
    /// A check box bound to a PLC bit; its changes are logged under LogName.
    /// </summary>
    public class PLCCheckBox : MyCheckBox
    {
        public string LogName { get; set; }
    }
}
