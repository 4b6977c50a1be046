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
