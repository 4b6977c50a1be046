/*
 * Draws each tab header itself, through OnDrawItem, which WinForms raises only when DrawMode is
 * owner-drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Control
{
    /// <summary>
    /// A tab control whose owner-drawn tab headers use CustomBackColor and CustomForeColor.
    /// </summary>
    public class MyTabControl : TabControl
    {
        public Color CustomBackColor { get; set; } = SystemColors.Control;
        public Color CustomForeColor { get; set; } = SystemColors.ControlText;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle bounds = GetTabRect(e.Index);
            // The selected tab swaps the two colours, giving a CustomForeColor fill with
            // CustomBackColor text, so it stands out from the others.
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush brush = new SolidBrush(selected ? CustomForeColor : CustomBackColor))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, bounds, selected ? CustomBackColor : CustomForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
