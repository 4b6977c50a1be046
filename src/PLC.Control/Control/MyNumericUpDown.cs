/*
 * A NumericUpDown that, with ClickEdit set, opens the shared number pad on a click. It hands the
 * pad its range, decimals, MaxDifferent and current value, and on OK takes the pad's result as
 * Value.
 */
using System;
using System.Windows.Forms;
using PLC.Control.Main;

namespace PLC.Control.Control
{
    /// <summary>
    /// A number box; with ClickEdit a click opens the number pad within Minimum..Maximum.
    /// </summary>
    public class MyNumericUpDown : NumericUpDown, IPLCControl
    {
        public bool ClickEdit { get; set; }
        /// <summary>Largest change the pad accepts at once; 0: no limit.</summary>
        public double MaxDifferent { get; set; }
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }

        public MyNumericUpDown()
        {
            // NumericUpDown is made of child controls (edit box and arrow buttons) that take the
            // clicks themselves. Forwarding their Click to OnClick lets a click anywhere open the
            // pad.
            foreach (System.Windows.Forms.Control child in Controls)
            {
                child.Click += (s, e) => OnClick(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!ClickEdit)
            {
                return;
            }
            Base.NumPad.InputControl = this;
            Base.NumPad.InputControlOffset = new System.Drawing.Point(0, Height);
            Base.NumPad.CauseEN = false;
            Base.NumPad.MAX = (double)Maximum;
            Base.NumPad.MIN = (double)Minimum;
            // -1 is passed because the limits given here are Minimum and Maximum themselves.
            Base.NumPad.AddrMaxMin = -1;
            Base.NumPad.Float_Num = DecimalPlaces;
            Base.NumPad.MaxDifferent = MaxDifferent;
            Base.NumPad.SourceValue = (double)Value;
            if (Base.NumPad.ShowDialog(FindForm()) == DialogResult.OK)
            {
                // Only OK changes Value; closing the pad any other way leaves the number as it
                // was.
                Value = (decimal)Base.NumPad.NumOutput;
            }
        }
    }
}
