/*
 * Declares settable robot state: connection flag, an XYZABC point, three float base values and two
 * path-result flags.
 */
using PLC.Data.Main.BaseStructure;

namespace PLC.Dispensing.Kuka
{
    public interface IRobot
    {
        bool R_IsConnect { get; set; }
        XYZABCPosition R_Point { get; set; }
        float R_BaseA { get; set; }
        float R_BaseB { get; set; }
        float R_BaseC { get; set; }
        /// <summary>
        /// Both path flags are independent; nothing here keeps them mutually exclusive.
        /// </summary>
        bool S_PathOK { get; set; }
        bool S_PathNG { get; set; }
    }
}
