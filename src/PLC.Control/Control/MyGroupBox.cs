/*
 * Paints the whole group box itself, without calling the base paint. It clears to BackColor, draws
 * a one-pixel BorderColor frame, then blanks the frame behind the caption and draws the caption
 * text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// A group box drawn with a flat border in BorderColor.
    /// </summary>
    public class MyGroupBox : GroupBox, IPLCControl
    {
        public Color BorderColor { get; set; } = Color.Gray;
        public bool Door { get; set; }
        public uint DoorNum { get; set; }
        public bool EEnabled { get; set; } = true;
        public bool Home { get; set; }
        public bool Man { get; set; }
        public uint ManualNum { get; set; }
        public PLC.Data.PLC.UserClass UserClass { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(Text, Font);
            // The frame's top edge runs through the middle of the caption, so an 18 px high text
            // puts it at y = 9.
            int top = textSize.Height / 2;
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.Clear(BackColor);
                // Width − 1 and Height − top − 1 keep the right and bottom edges inside the
                // control, because DrawRectangle covers one pixel more than the given size.
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            if (Text.Length > 0)
            {
                Rectangle textRect = new Rectangle(6, 0, textSize.Width, textSize.Height);
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    // Filling with BackColor erases the frame line under the caption before the
                    // text is drawn.
                    e.Graphics.FillRectangle(brush, textRect);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor);
            }
        }
    }
}
