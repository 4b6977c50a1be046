using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// The program's check box, with the settings that tie it to the machine's state.
    /// </summary>
    public class MyCheckBox : CheckBox, IPLCControl
    {
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }

        /// <summary>Text colour; Color.Empty keeps ForeColor.</summary>
        public Color CustomForeColor
        {
            get { return customForeColor; }
            set
            {
                customForeColor = value;
                if (!value.IsEmpty)
                {
                    ForeColor = value;
                }
            }
        }

        private Color customForeColor = Color.Empty;
    }
}
