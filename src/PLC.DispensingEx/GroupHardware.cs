using System.Collections.Generic;
using PLC.YKM;

namespace PLC.DispensingEx
{
    /// <summary>
    /// The card axes of a dispensing group. A group's axes are the card axes listed in
    /// YK_Controler.Groups[group].Axiss; a group that needs more axes than are listed takes the
    /// next card axes no group lists yet.
    /// </summary>
    internal static class GroupHardware
    {
        internal static List<MotorAxel> Axes(uint group, int count)
        {
            List<uint> axiss = YK_Controler.Groups[group].Axiss;
            List<MotorAxel> card = YK_Controler.Card.Axis;
            for (int n = 0; axiss.Count < count && n < card.Count; n++)
            {
                if (!IsListed(card[n].Num)) axiss.Add(card[n].Num);
            }
            List<MotorAxel> axes = new List<MotorAxel>();
            foreach (uint num in axiss)
            {
                axes.Add(card.Find(a => a.Num == num));
            }
            return axes;
        }

        /// <summary>
        /// The editor's go-to for one group, on the PLC cycle: while go is set each axis is point-moved
        /// to its target at its point-move speed, sent again only when the target changes; once go
        /// drops, each axis is sent to where it stands, which stops it. sent is what the last call
        /// returned: the targets sent, null while not going.
        /// </summary>
        internal static double[] GoTo(bool go, MotorAxel[] axes, double[] targets, double[] sent)
        {
            for (int i = 0; i < axes.Length; i++)
            {
                if (axes[i] == null) continue;
                if (go && (sent == null || sent[i] != targets[i])) Move(axes[i], targets[i]);
                else if (!go && sent != null) Move(axes[i], axes[i].Position);
            }
            return go ? targets : null;
        }

        private static unsafe void Move(MotorAxel axis, double position)
        {
            PLC.Data.PLC.ErrProcess("GoTo", YK_Controler.PMove(axis, *axis.DotMaxVel, position, axis.Acc, YK_Controler.Posi_Mode.Absolute_Mode), false);
        }

        private static bool IsListed(uint num)
        {
            foreach (YK_Group group in YK_Controler.Groups)
            {
                if (group.Axiss.Contains(num)) return true;
            }
            return false;
        }
    }
}
