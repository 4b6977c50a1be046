/*
 * A button that mirrors one PLC bit and writes another. ReadPlc reads the RType/RAddr bit into
 * Checked. A click is optionally confirmed, may toggle Checked, and writes the WType/WAddr bit.
 * OnPaint shows the state either as a full OnColor face or as a coloured stick bar. Checked drives
 * the text swap, the write value and the painting, so these stay consistent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;

namespace PLC.Control.Control
{
    /// <summary>
    /// A button bound to a PLC bit (read at RType/RAddr, written at WType/WAddr as SetType says);
    /// Checked is the state it shows.
    /// </summary>
    public class PLCButton : MyButton, IPLCControl
    {
        /// <summary>Ask AffirmStr before acting on a click.</summary>
        public bool Affirm { get; set; }
        public string AffirmStr { get; set; }
        /// <summary>A click toggles Checked.</summary>
        public bool AutoCheck { get; set; }
        /// <summary>Draw the whole button in OnColor while Checked, not only the stick.</summary>
        public bool CheckedProminent { get; set; }
        /// <summary>Show OnShowText while Checked and OffShowText otherwise.</summary>
        public bool CheckedTextDifferent { get; set; }
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public uint ImageKeyNum { get; set; }
        public string LogName { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public Color OffColor { get; set; } = Color.Gray;
        public Color OnColor { get; set; } = Color.Lime;
        public string OffShowText { get; set; }
        public string OnShowText { get; set; }
        public uint PressDownTime { get; set; }
        public double RAddr { get; set; }
        public PLC.Data.PLC.Bit_Type RType { get; set; }
        public double WAddr { get; set; }
        public PLC.Data.PLC.Bit_Type WType { get; set; }
        public bool Reverse { get; set; }
        public Base.SetType SetType { get; set; }
        public ContentAlignment StickAlign { get; set; } = ContentAlignment.BottomCenter;
        public int StickDistance { get; set; }
        public int StickHeight { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }

        /// <summary>
        /// ReadPlc and OnPaint read this field directly, so comparing or drawing does not set off
        /// the setter's text change and repaint.
        /// </summary>
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // The text is swapped only with CheckedTextDifferent set, and a null text keeps
                // the current Text.
                if (CheckedTextDifferent)
                {
                    string text = value ? OnShowText : OffShowText;
                    if (text != null)
                    {
                        Text = text;
                    }
                }
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A No answer returns before the toggle, the PLC write and base.OnClick, so Click
            // handlers do not run either.
            if (Affirm && MessageBox.Show(FindForm(), AffirmStr, Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            if (AutoCheck)
            {
                // The toggle comes before the write, so !Checked below uses the new state.
                // Example: with SetType other than 置, AutoCheck on and Checked false, Checked
                // becomes true and false is written.
                Checked = !Checked;
            }
            // 置 sets the bit; 选择改 writes the opposite of the state shown.
            new BoolClass(PLC.Data.PLC.Area(WType), WAddr).Value = SetType == Base.SetType.置 || !Checked;
            // Click handlers run only after the PLC bit has been written.
            base.OnClick(e);
        }

        /// <summary>Shows the bit at RAddr (inverted when Reverse is set).</summary>
        public void ReadPlc()
        {
            // Comparing with != Reverse inverts the bit when Reverse is set: bit true with Reverse
            // true shows false.
            bool value = new BoolClass(PLC.Data.PLC.Area(RType), RAddr).Value != Reverse;
            // Assigning only on a change avoids a repaint and text reset on every read that finds
            // the same state.
            if (value != isChecked) Checked = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (CheckedProminent && isChecked)
            {
                e.Graphics.Clear(OnColor);
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
            }
            else
            {
                base.OnPaint(e);
            }
            if (StickHeight > 0)
            {
                int width = ClientSize.Width - 2 * StickDistance;
                int y = StickDistance;
                // StickAlign is tested against flag groups. Any bottom alignment puts the bar at
                // the bottom, any middle one centres it, and the rest keep it StickDistance from
                // the top. Example: height 40, StickDistance 2, StickHeight 4 gives y = 34, 18 or
                // 2.
                if ((StickAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                {
                    y = ClientSize.Height - StickDistance - StickHeight;
                }
                else if ((StickAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                {
                    y = (ClientSize.Height - StickHeight) / 2;
                }
                // The bar shows the state even when CheckedProminent has already filled the face.
                using (SolidBrush brush = new SolidBrush(isChecked ? OnColor : OffColor))
                {
                    e.Graphics.FillRectangle(brush, StickDistance, y, width, StickHeight);
                }
            }
        }
    }
}
