namespace PLC.Control.Control
{
    /// <summary>
    /// A control whose use is tied to one manual-mode number (see Base.SetManualNum).
    /// </summary>
    public interface IPLCControl
    {
        uint ManualNum { get; set; }
    }
}
