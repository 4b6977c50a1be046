using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Control.Main
{
    public static class WrenchmanMachine
    {
        /// <summary>
        /// When the form loads, scales it by the ratio of its owner's DPI to its own, so a dialog
        /// matches the window that opened it.
        /// </summary>
        public static void YUAutoSizeFormOnParentFormDPI(Form form)
        {
            form.Load += (sender, e) =>
            {
                Form parent = form.Owner;
                if (parent == null)
                {
                    return;
                }
                float parentDpi, formDpi;
                using (Graphics graphics = parent.CreateGraphics())
                {
                    parentDpi = graphics.DpiX;
                }
                using (Graphics graphics = form.CreateGraphics())
                {
                    formDpi = graphics.DpiX;
                }
                if (Math.Abs(parentDpi - formDpi) > 0.5f)
                {
                    form.Scale(new SizeF(parentDpi / formDpi, parentDpi / formDpi));
                }
            };
        }
    }
}
