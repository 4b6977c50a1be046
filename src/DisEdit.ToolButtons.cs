/*
 * Connects the editor's toolbar buttons to InsertCommand, with each click handler passing one
 * fixed DJ_Type value, and releases the control's designer components when it is disposed. Every
 * handler first reads the shared PLC.Data.PLC.CurrentID and returns while it is 0, so
 * InsertCommand is only reached when a job is selected. Two handlers also need a non-empty
 * Dis.Action or Dis.AOI before they insert. The handlers keep no state of their own and pass
 * nothing but the enum value.
 */
using System;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Each handler maps one button to exactly one DJ_Type value and passes it to InsertCommand. The
        /// type is the only thing that differs between handlers, so the step added depends on it
        /// alone.
        /// </summary>
        private void BtnPoint_Click(object sender, EventArgs e)
        {
            // A CurrentID of 0 means no job is selected. Returning here means InsertCommand never runs
            // without a target job. Every handler below repeats this guard first, and a new button
            // handler should do the same.
            if (PLC.Data.PLC.CurrentID == 0) return;
            // InsertCommand gets only the DJ_Type. The sender, the event arguments and the
            // button's text are not passed along, so this enum value is the whole input from the
            // click.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Init);
        }

        /// <summary>
        /// The guard reads PLC.Data.PLC.CurrentID again on every click, so the same button can be
        /// refused while no job is selected and accepted after one is.
        /// </summary>
        private void BtnLine_Click(object sender, EventArgs e)
        {
            if (PLC.Data.PLC.CurrentID == 0) return;
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.SetMoveSelect);
        }

        private void BtnSL_Click(object sender, EventArgs e)
        {
            if (PLC.Data.PLC.CurrentID == 0) return;
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Delay);
        }

        private void BtnSO_Click(object sender, EventArgs e)
        {
            // Adding an action step needs more than a selected job. It is also refused while
            // Dis.Action has no entries, so Action is never added to an empty Dis.Action.
            if (PLC.Data.PLC.CurrentID == 0 || Dis.Action.Count == 0) return;
            // Reaching this line means CurrentID is nonzero and Dis.Action has at least one entry.
            // Because || stops at the first true test, Dis.Action.Count is read only when a job is
            // selected. Example: with CurrentID 5 and Dis.Action.Count 0, the first test is false
            // and the second is true, so the click returns without inserting.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Action);
        }

        /// <summary>
        /// From here on the handlers name their parameters e and i, not sender and e. Neither
        /// parameter is read, so the names have no effect on what is inserted.
        /// </summary>
        private void BtnCurCurletD_Click(object e, EventArgs i)
        {
            // This braced form of the guard behaves the same as the one-line form in the handlers
            // above.
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            // These handlers do not check the order in which Array, ArrayFollow and ArrayEnd are
            // added. Each is inserted on its own click, whatever was inserted before.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Array);
        }

        private void BtnCurConnectIn_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.ArrayFollow);
        }

        private void BtnCurCurletAdd_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.ArrayEnd);
        }

        private void BtnTriggerCCDToShoot_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Goto);
        }

        private void BtnCloseLight_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Pause);
        }

        private void BtnOpenLight_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            // As with the array types, Sub, SubEnd and CallSub are inserted independently, and no
            // pairing is checked here.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Sub);
        }

        private void BtnSPC_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.SubEnd);
        }

        private void BtnClearCAM_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.CallSub);
        }

        /// <summary>
        /// The step type comes only from the DJ_Type argument. The handler's name plays no part in
        /// it, so changing what a button adds means changing only that argument.
        /// </summary>
        private void BtnGG_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.ProEnd);
        }

        private void BtnCalibZAReCalFixCenter_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Clear);
        }

        private void BtnFocusRFixCenter_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.LineSpeed);
        }

        private void BtnPointsInOut_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Label);
        }

        private void BtnPointCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Move);
        }

        private void BtnLineCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            // Start and End are inserted by separate handlers with the same single guard. Nothing
            // here stops an End from being added without a Start.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Start);
        }

        private void BtnArcCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.End);
        }

        private void BtnRouterCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Line);
        }

        private void BtnCircleCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Lines);
        }

        private void BtnSyringeStartChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Pass);
        }

        private void BtnSyringeEndChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Cen);
        }

        private void BtnPNUDChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Curve);
        }

        private void BtnUpFromPointGlueToLine_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Dot);
        }

        private void BtnPNSituation_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.DotParameter);
        }

        private void BtnRPMPSCSetting_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.LineParameter);
        }

        private void BtnUPNS_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.GroupLine);
        }

        private void BtnLightOn_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Actuate);
        }

        private void BtnLightOff_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Out);
        }

        private void BtnEjectorTriggerOffset_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Vision);
        }

        private void BtnCircleSmall_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Calculate);
        }

        private void BtnIsAOI_Click(object e, EventArgs i)
        {
            // Besides the job check, AOI is added only when Dis.AOI holds at least one entry. If
            // Dis.AOI is empty, the click silently does nothing.
            if (PLC.Data.PLC.CurrentID == 0 || Dis.AOI.Count == 0)
            {
                return;
            }

            // Here CurrentID is nonzero and Dis.AOI.Count is at least 1. Because ||
            // short-circuits, Dis.AOI is read only when a job is selected.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.AOI);
        }

        private void BtnRectangleTrajectory_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.Altimetry);
        }

        private void BtnSector_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.In);
        }

        private void BtnCircleArrayPoint_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            // This handler has only the job check and none on Dis.Action or Dis.AOI. A click with
            // a selected job always reaches InsertCommand.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.AxisWait);
        }

        private void BtnSectorPoint_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            // This handler, like the AxisWait one, applies only the job check.
            InsertCommand(PLC.DispensingEx.DispensingEx.DJ_Type.AxisRun);
        }

        /// <summary>
        /// This is the standard Dispose override for a designer-backed UserControl. It frees the
        /// component container and then hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, that is, from an
            // explicit Dispose call and not from finalization. The null check covers a control
            // whose designer never created a components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so UserControl's own cleanup
            // always happens after the components are released.
            base.Dispose(disposing);
        }
    }
}
