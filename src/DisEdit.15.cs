using System;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Each handler maps one button to exactly one DJ_Type value and passes it to AddItem. The
        /// type is the only thing that differs between handlers, so the step added depends on it
        /// alone.
        /// </summary>
        private void BtnPoint_Click(object sender, EventArgs e)
        {
            // A CurrentID of 0 means no job is selected. Returning here means AddItem never runs
            // without a target job. Every handler below repeats this guard first, and a new button
            // handler should do the same.
            if (PLC.Data.PLC.CurrentID == 0) return;
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.Point);
        }

        private void BtnLine_Click(object sender, EventArgs e)
        {
            if (PLC.Data.PLC.CurrentID == 0) return;
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.Line);
        }

        /// <summary>
        /// Only the job check applies, so a syringe-start step can be added while Dis.Action is
        /// still empty. The end step further down is stricter.
        /// </summary>
        private void BtnSL_Click(object sender, EventArgs e)
        {
            if (PLC.Data.PLC.CurrentID == 0) return;
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.SyringeStart);
        }

        private void BtnSO_Click(object sender, EventArgs e)
        {
            // Adding a syringe-end step needs more than a selected job. It is also refused while
            // Dis.Action has no entries, so SyringeEnd is never added to an empty Dis.Action. The
            // syringe-start button has no such check.
            if (PLC.Data.PLC.CurrentID == 0 || Dis.Action.Count == 0) return;
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.SyringeEnd);
        }

        /// <summary>
        /// From here on the handlers call the sender e and the event args i. Neither is read, so
        /// the names have no effect on behaviour.
        /// </summary>
        private void BtnCurCurletD_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CurCurletD);
        }

        private void BtnCurConnectIn_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CurConnectIn);
        }

        private void BtnCurCurletAdd_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CurCurletAdd);
        }

        private void BtnTriggerCCDToShoot_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.TriggerCCDToShoot);
        }

        private void BtnCloseLight_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CloseLight);
        }

        private void BtnOpenLight_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.OpenLight);
        }

        private void BtnSPC_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.SPC);
        }

        private void BtnClearCAM_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.ClearCAM);
        }

        private void BtnGG_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.GG);
        }

        private void BtnCalibZAReCalFixCenter_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CalibZAReCalFixCenter);
        }

        private void BtnFocusRFixCenter_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.FocusRFixCenter);
        }

        private void BtnPointsInOut_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.PointsInOut);
        }

        private void BtnPointCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJPointCurlet);
        }

        private void BtnLineCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJLineCurlet);
        }

        private void BtnArcCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJArcCurlet);
        }

        private void BtnRouterCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DjRouterCurlet);
        }

        private void BtnCircleCurlet_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJCircleCurlet);
        }

        private void BtnSyringeStartChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJSyringeStartChange);
        }

        private void BtnSyringeEndChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJSyringeEndChange);
        }

        private void BtnPNUDChange_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJPNUDChange);
        }

        private void BtnUpFromPointGlueToLine_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJUpFromPointGlueToLine);
        }

        private void BtnPNSituation_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJPNSituation);
        }

        private void BtnRPMPSCSetting_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJRPMPSC_SETTING);
        }

        private void BtnUPNS_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJUPNS);
        }

        private void BtnLightOn_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJLightOn);
        }

        private void BtnLightOff_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJLightOff);
        }

        private void BtnEjectorTriggerOffset_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.DJEjectorTriggerOffset);
        }

        private void BtnCircleSmall_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CircleSmall);
        }

        private void BtnIsAOI_Click(object e, EventArgs i)
        {
            // Besides the job check, IsAOI is added only when Dis.AOI holds at least one entry. If
            // Dis.AOI is empty, the click silently does nothing.
            if (PLC.Data.PLC.CurrentID == 0 || Dis.AOI.Count == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.IsAOI);
        }

        private void BtnRectangleTrajectory_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.RectangleTrajectory);
        }

        private void BtnSector_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.Sector);
        }

        private void BtnCircleArrayPoint_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            // This handler has only the job check and none on Dis.Action or Dis.AOI. A click with
            // a selected job always reaches AddItem.
            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.CircleArrayPoint);
        }

        private void BtnSectorPoint_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0)
            {
                return;
            }

            AddItem(PLC.DispensingEx.DispensingEx.DJ_Type.SectorPoint);
        }

        protected override void Dispose(bool disposing)
        {
            // The field is released only on an explicit Dispose (disposing true) and only if it
            // was created. On the finalizer path other managed objects may already be collected,
            // so they are not touched.
            if (disposing && MrYVQL7IfS != null)
            {
                MrYVQL7IfS.Dispose();
            }
            // This runs on both paths so the base control still releases its window handle and its
            // own resources, whatever the field's state.
            base.Dispose(disposing);
        }
    }
}
