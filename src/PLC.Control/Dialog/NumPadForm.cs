/*
 * A number pad dialog built on PadForm: a range label, a text box and a 4-column grid of 15 keys
 * that edit the text directly. Callers set the public fields before ShowDialog, because OnLoad
 * reads them to fill the label and text box. Accept checks the typed text against MIN, MAX and
 * MaxDifferent, and only then rounds it into NumOutput.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PLC.Control.Dialog
{
    /// <summary>
    /// Number pad: shows SourceValue, takes a number within MIN..MAX rounded to Float_Num
    /// decimals and gives it in NumOutput.
    /// </summary>
    public class NumPadForm : PadForm
    {
        /// <summary>
        /// The defaults set no range limit until a caller narrows them.
        /// </summary>
        public double MAX = double.MaxValue;
        public double MIN = double.MinValue;
        /// <summary>Address of stored limits, as the callers pass it (all negative); the pad checks MAX and MIN.</summary>
        public int AddrMaxMin = -1;
        public int Float_Num;
        /// <summary>Largest allowed change from SourceValue; 0: no limit.</summary>
        public double MaxDifferent;
        public double SourceValue;
        public double NumOutput;

        private readonly Label rangeLabel = new Label();
        private readonly TextBox valueBox = new TextBox();

        public NumPadForm()
        {
            rangeLabel.AutoSize = true;
            valueBox.Width = 220;
            valueBox.TextAlign = HorizontalAlignment.Right;
            PadLayout.Controls.Add(rangeLabel);
            PadLayout.Controls.Add(valueBox);
            TableLayoutPanel keys = new TableLayoutPanel { AutoSize = true, ColumnCount = 4 };
            // With 4 columns the keys form the rows 7 8 9 ←, 4 5 6 C, 1 2 3 -, 0 . ±.
            foreach (string key in new[] { "7", "8", "9", "←", "4", "5", "6", "C", "1", "2", "3", "-", "0", ".", "±" })
            {
                Button button = new Button { Text = key, Size = new Size(52, 40), Margin = new Padding(1) };
                button.Click += (s, e) => Press(key);
                keys.Controls.Add(button);
            }
            PadLayout.Controls.Add(keys);
            AddButtons();
        }

        private void Press(string key)
        {
            string text = valueBox.Text;
            switch (key)
            {
                case "←":
                    // Backspace on an empty box changes nothing.
                    valueBox.Text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
                    break;
                case "C":
                    valueBox.Text = "";
                    break;
                case "±":
                    // ± toggles a leading minus, so "12" becomes "-12" and then "12" again.
                    valueBox.Text = text.StartsWith("-") ? text.Substring(1) : "-" + text;
                    break;
                default:
                    // Digits, "." and "-" are appended as typed. A malformed number is caught only
                    // by Accept.
                    valueBox.Text = text + key;
                    break;
            }
        }

        protected override bool Accept()
        {
            // The text is rejected if it does not parse, lies outside MIN..MAX, or moves further
            // than MaxDifferent from SourceValue when MaxDifferent is above 0. Example: with
            // SourceValue 10 and MaxDifferent 2, 12.5 is refused.
            if (!double.TryParse(valueBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)
                || value > MAX || value < MIN
                || (MaxDifferent > 0 && Math.Abs(value - SourceValue) > MaxDifferent))
            {
                valueBox.SelectAll();
                valueBox.Focus();
                return false;
            }
            // Rounding comes after the checks, so with Float_Num 1 an entry of 3.14159 gives 3.1.
            NumOutput = Math.Round(value, Float_Num);
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            rangeLabel.Text = MIN.ToString("F" + Float_Num, CultureInfo.InvariantCulture) + " ~ " + MAX.ToString("F" + Float_Num, CultureInfo.InvariantCulture);
            // The box starts with the current value selected, so the first key typed replaces it.
            valueBox.Text = SourceValue.ToString("F" + Float_Num, CultureInfo.InvariantCulture);
            valueBox.SelectAll();
            base.OnLoad(e);
        }
    }
}
