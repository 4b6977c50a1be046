/*
 * A PLC number box that opens the shared number pad on a click, starting from the value currently
 * shown. On OK it writes the pad's result through Value and appends a comma-separated log line
 * with the login name, LogName, the pad's cause string, the old value and the new text.
 */
using System;
using System.Globalization;
using PLC.Control.Main;

namespace PLC.Control.Control
{
    /// <summary>
    /// A PLC number the operator changes: a click opens the number pad within Minimum..Maximum,
    /// and the change is logged under LogName.
    /// </summary>
    public class PLCNumInput : PLCNumShow
    {
        public int AddrMaxMin { get; set; } = -1;
        public double Maximum { get; set; } = 100;
        public double Minimum { get; set; }
        public double MaxDifferent { get; set; }
        public string LogName { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // If Text does not parse, source stays 0 and the pad starts from 0.
            double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double source);
            Base.NumPad.InputControl = this;
            Base.NumPad.InputControlOffset = new System.Drawing.Point(0, Height);
            Base.NumPad.CauseEN = Base.CauseEN;
            Base.NumPad.MAX = Maximum;
            Base.NumPad.MIN = Minimum;
            Base.NumPad.AddrMaxMin = AddrMaxMin;
            Base.NumPad.Float_Num = DecimalPlaces;
            Base.NumPad.MaxDifferent = MaxDifferent;
            // Rounding to the shown decimals means the pad starts from the number the operator saw
            // and measures MaxDifferent from it.
            Base.NumPad.SourceValue = Math.Round(source, DecimalPlaces);
            if (Base.NumPad.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                string format = "F" + DecimalPlaces;
                // The Value setter writes to the PLC and then runs ReadPlc, so Text already holds
                // the value read back when the log line uses it.
                Value = Base.NumPad.NumOutput;
                // Both old and new values use the same decimals, for example "…,12.50,13.00".
                Base.AddLog(Base.LoginName + "," + LogName + "," + Base.NumPad.CauseString + ","
                    + Base.NumPad.SourceValue.ToString(format, CultureInfo.InvariantCulture) + "," + Text);
            }
        }
    }
}
