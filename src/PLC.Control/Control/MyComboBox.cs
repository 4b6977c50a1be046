using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// The program's drop-down list, with the settings that tie it to the machine's state.
    /// </summary>
    public class MyComboBox : ComboBox, IPLCControl
    {
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public string LogName { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }
    }
}
