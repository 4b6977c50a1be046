/*
 * Holds the event handlers and helpers of a user control: a redraw handler that repaints it, an
 * Enter handler that sets a toggle button from the shared camera's per-image vision settings, a
 * recursive helper that prefixes the log names of nested input controls, and disposal of its
 * designer components.
 */
namespace PLC.Dispensing
{
    using PLC.Control;
    using PLC.Control.Control;
    using PLC.Dispensing.Camera;
    using System;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class DisArcControl : UserControl
    {
        /// <summary>
        /// Invalidate only queues a repaint, so several redraw requests before the next paint
        /// produce a single redraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RedrawRequested(object e, EventArgs i) => base.Invalidate();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisArcControl_Enter(object e, EventArgs i)
        {
            // The designer has no machine or camera, so entering stops here before any camera state
            // is read.
            if (base.DesignMode)
            {
                return;
            }
            if ((!base.DesignMode && (global::PLC.Dispensing.Camera.Camera.Cam != null)))
            {
                // TextStr is used as a one-based image number, so a value of 1 reads
                // visionOperates[0].
                this.plcButton6.Checked = global::PLC.Dispensing.Camera.Camera.Cam.cloneobject.visionOperates[this.c_NdividualImage1.TextStr - 1].Cambool;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogNameEx(Control parent, string Name)
        {
            foreach (Control con in parent.Controls)
            {
                // A control with children is searched but never renamed itself, so only leaf
                // controls get the prefix.
                if (con.HasChildren)
                {
                    LogNameEx((Control)con, Name);
                }
                else
                {
                    PLCButton button = con as PLCButton;
                    if (button != null)
                    {
                        // With Name "Arc" and LogName "Start" the result is "Arc_Start"; calling
                        // the helper again on the same parent prefixes again, giving
                        // "Arc_Arc_Start".
                        button.LogName = Name + "_" + button.LogName;
                    }
                    else
                    {
                        PLCNumInput txtbox = con as PLCNumInput;
                        if (txtbox != null)
                        {
                            txtbox.LogName = Name + "_" + txtbox.LogName;
                        }
                        else
                        {
                            // The combo box's LogName is reached through a cast to MyComboBox.
                            PLCComboBox cbox = con as PLCComboBox;
                            if (cbox != null)
                            {
                                ((MyComboBox)cbox).LogName = Name + "_" + ((MyComboBox)cbox).LogName;
                            }
                            else
                            {
                                PLCCheckBox chkbox = con as PLCCheckBox;
                                if (chkbox != null)
                                {
                                    chkbox.LogName = Name + "_" + chkbox.LogName;
                                }
                            }
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when disposing is
            // false.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
