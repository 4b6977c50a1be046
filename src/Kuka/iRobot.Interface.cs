/*
 * Declares the robot state that implementations expose as read-write properties: boolean flags,
 * six float joint values, an XYZABCPosition point, three float Base values, the ints PathNum and
 * MoveOV, and a float Speed. The interface has no methods, so when these values are read or
 * written, and in what order, is left to implementers and callers.
 */
using PLC.Data.Main.BaseStructure;

namespace PLC.Dispensing.Kuka
{
  public interface iRobot
  {
    bool IsIdel { get; set; }

    bool InterLock { get; set; }

    bool IsHomed { get; set; }

    bool IsManual { get; set; }

    bool IsVision { get; set; }

    bool IsClean { get; set; }

    bool IsCal { get; set; }

    bool IsDispensing { get; set; }

    bool DispensingEn { get; set; }

    bool RVision1 { get; set; }

    bool RVision2 { get; set; }

    bool RVisionTrigger { get; set; }

    /// <summary>
    /// The joints are six separate properties rather than an array, so code that selects a joint by
    /// number must map that number to one of these names.
    /// </summary>
    float joint1 { get; set; }

    float joint2 { get; set; }

    float joint3 { get; set; }

    float joint4 { get; set; }

    float joint5 { get; set; }

    float joint6 { get; set; }

    XYZABCPosition Point { get; set; }

    float BaseA { get; set; }

    float BaseB { get; set; }

    float BaseC { get; set; }

    bool EmStop { get; set; }

    bool Reset { get; set; }

    bool Vision1 { get; set; }

    bool Vision2 { get; set; }

    bool VisionRun { get; set; }

    bool VisionOK { get; set; }

    bool VisionNG { get; set; }

    bool Clean { get; set; }

    bool Cal { get; set; }

    bool PathOK { get; set; }

    bool PathNG { get; set; }

    bool PathPass { get; set; }

    bool PathReset { get; set; }

    bool Valve { get; set; }

    int PathNum { get; set; }

    int MoveOV { get; set; }

    float Speed { get; set; }
  }
}
