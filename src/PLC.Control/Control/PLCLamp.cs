using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// A lamp showing a PLC bit (Type/Addr); Checked is the state it shows.
    /// </summary>
    public class PLCLamp : RadioButton, IPLCControl
    {
        public double Addr { get; set; }
        public PLC.Data.PLC.Bit_Type Type { get; set; }
        public bool Reverse { get; set; }
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public string LogName { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }
        /// <summary>Text shown while on; null keeps Text.</summary>
        public string OnShowText { get; set; }
        /// <summary>Text shown while off; null keeps Text.</summary>
        public string OffShowText { get; set; }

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

        protected override void OnCheckedChanged(EventArgs e)
        {
            string text = Checked ? OnShowText : OffShowText;
            if (text != null)
            {
                Text = text;
            }
            base.OnCheckedChanged(e);
        }
    }
}
