using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// Shows a PLC number (Type, DTType at Addr) with DecimalPlaces decimals.
    /// </summary>
    public class PLCNumShow : TextBox, IPLCControl
    {
        public int Addr { get; set; }
        public PLC.Data.PLC.DT_Type DTType { get; set; }
        public PLC.Data.PLC.Data_Type Type { get; set; }
        public PLC.Data.PLC.ShowModeEnum ShowMode { get; set; }
        public ushort DecimalPlaces { get; set; }
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }

        public PLCNumShow()
        {
            ReadOnly = true;
        }
    }
}
