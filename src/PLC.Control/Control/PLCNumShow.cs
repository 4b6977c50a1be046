using System.Globalization;
using System.Windows.Forms;
using PLC.Data.Main.BaseStructure;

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

        /// <summary>The number in PLC.DTBase at Addr: a Float control holds a 32-bit float, others are stored as DTType.</summary>
        public double Value
        {
            get { return Number.Value; }
            set { Number.Value = value; ReadPlc(); }
        }

        private DoubleClass Number => new DoubleClass(PLC.Data.PLC.DTBase, Type == PLC.Data.PLC.Data_Type.Float ? PLC.Data.PLC.DT_Type.FLOAT : DTType, (ushort)Addr, DecimalPlaces);

        /// <summary>Shows the number at Addr.</summary>
        public void ReadPlc()
        {
            string text = Value.ToString("F" + DecimalPlaces, CultureInfo.InvariantCulture);
            if (text != Text) Text = text;
        }
    }
}
