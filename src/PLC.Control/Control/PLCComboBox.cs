namespace PLC.Control.Control
{
    /// <summary>
    /// A drop-down list whose selected index is the PLC value at Addr.
    /// </summary>
    public class PLCComboBox : MyComboBox
    {
        public int Addr { get; set; }
    }
}
