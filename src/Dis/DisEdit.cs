/*
 * Part of the dispensing editor control: it hands the move-offset choice to the dispenser and
 * builds a taught point's target pose, either copied from the point or converted to axis values
 * depending on the table mode.
 */
using Garretor.Motion.TrajectoryPlanning;
using PLC.DispensingEx;
using System;
using System.Windows.Forms;
using static PLC.Dispensing.Dispensing;
using PLC.Dispensing.Dis;
using PLC.Viewport;
using System.Drawing.Imaging;
using PLC.DispensingEx.Dis;
using static PLC.DispensingEx.DispensingEx;
using System.Xml.Linq;
using PLC.Data;
using Garretor.VisionandPlc.Uitl;
using System.Net.Sockets;
using static PLC.DispensingEx.DispensingEx.DispensePara;

namespace PLC.Dispensing.Dis
{
    public partial class DisEdit : UserControl
    {
        private void MoveOffsetSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored as is, so an empty selection passes -1 on.
            this.Dispenser.Go_MoveOffsetSelect = MoveOffsetSelector.SelectedIndex;
        }
        private XYZABC GetTargetPose(DJ_Position point)
        {
            XYZABC pose = default(XYZABC);
            var mode = this.Dispenser.Mode;
            // Coord and Flow modes use the point's own X, Y, Z and A, B, C unchanged, and every
            // other mode falls through to the conversion.
            if (mode == DispensingEx.DispensingEx.TableMode.Coord || mode == DispensingEx.DispensingEx.TableMode.Flow)
            {
                pose.X = point.Position.X;
                pose.Y = point.Position.Y;
                pose.Z = point.Position.Z;
                pose.A = point.A;
                pose.B = point.B;
                pose.C = point.C;
                return pose;
            }
            pose = this.Dispenser.Coord_to_Axis(point, true);
            return pose;
        }
    }
}
