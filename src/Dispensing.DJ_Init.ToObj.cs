/*
 * Loads dispensing speed, glue-timing and backtrack settings from a named tree node into a DJ_Init
 * value, and adds helpers for DJ_Position and path segments. ToObj calls Init on the passed
 * Dispensing first, then walks the child nodes by name and casts each node's Value to the matching
 * field's type; unknown names are skipped. DJ_Position.ToInitAxisPos converts a point through
 * Coord_to_Axis and writes five axes into the shared InitAxisPos on Dis, and Changed moves a point
 * from the offset slot it last used to the current slot. PathObject groups two or three points
 * with a segment type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PLC.Data.Main.BaseStructure;
using PLC.DispensingEx;
using static PlaneAlogrithm.Trajectory;


namespace PLC.Dispensing;

public partial class Dispensing : PLC.DispensingEx.DispensingEx
{
    public partial struct DJ_Position
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToInitAxisPos(Dispensing Dis)
        {
            // Coord is dynamic, so the X, Y, Z, C and B members are bound at runtime, and a result
            // lacking one of them throws when it is read.
            dynamic Coord = Dis.Coord_to_Axis(this, false);
            // Overwrites InitAxisPos held on Dis, so the last point converted sets all five axes.
            Dis.InitAxisPos.X = Coord.X;
            Dis.InitAxisPos.Y = Coord.Y;
            Dis.InitAxisPos.Z = Coord.Z;
            Dis.InitAxisPos.C = Coord.C;
            Dis.InitAxisPos.B = Coord.B;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Changed(Dispensing Dis)
        {
            // Adds the slot at MoveSelect and subtracts the slot at Num. For example, with
            // MoveSelect 1 holding an X offset of 5 and Num 2 holding 3, X grows by 2. MoveSelect
            // and Num must both be valid indexes into each offset array.
            Position.X += Dis.MoveOffset.X[MoveSelect] - Dis.MoveOffset.X[Dis.MoveOffset.Num];
            Position.Y += Dis.MoveOffset.Y[MoveSelect] - Dis.MoveOffset.Y[Dis.MoveOffset.Num];
            Position.Z += Dis.MoveOffset.Z[MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
            // Recording Num means a second call adds zero until Num changes; without this line the
            // difference would be applied again on every call.
            MoveSelect = Dis.MoveOffset.Num;
        }
    }

    /// <summary>
    /// Path segment: the two-point constructor builds a line, the three-point one defaults to an
    /// arc, and the type-only one starts with no points.
    /// </summary>
    internal struct PathObject
    {
        public EndObj_Type ObjType;

        public List<DJ_Position> Points;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PathObject(DJ_Position start, DJ_Position end)
        {
            // The two-point form is always a Line, whatever the points are.
            ObjType = EndObj_Type.Line;
            Points = new List<DJ_Position>
            {
                start,
                end
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PathObject(DJ_Position start, DJ_Position middle, DJ_Position end, EndObj_Type type = EndObj_Type.Arc)
        {
            // The type argument lets a three-point segment be something other than Arc.
            ObjType = type;
            Points = new List<DJ_Position>
            {
                start,
                middle,
                end
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PathObject(EndObj_Type type)
        {
            ObjType = type;
            // The list starts empty but not null, so points can be added to it later.
            Points = new List<DJ_Position>();
        }
    }

    public partial struct DJ_Init
    {
        public double MaxSpeed;

        public double MoveSpeed;

        public double LineSpeed;

        public double AxixZSpeed;

        public double CornerDistance;

        public DataInit_Type DataInti;

        public int MoveSelect;

        public int OnTime;

        public int OffTime;

        public int DotCount;

        public int ON_Delay;

        public int Up_Delay;

        public double Slow;

        public double Slow_L;

        public double WaitPosZ;

        public double BacktrackLength;

        public double BacktrackGap;

        public double BacktrackSpeed;

        public BacktrackType BacktrackType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ToObj(TreeListNode Node, Dispensing Dis)
        {
            // When the name differs or the node has no children, the method returns false without
            // calling Init or changing any field.
            if (Node.Name == "XYZ_Speed_Control_Parameter" && Node.Nodes.Count > 0)
            {
                // Init runs before any child is read, so matching children then override what it
                // set, and fields without a child keep the values from Init.
                Init(Dis);
                foreach (TreeListNode node in Node.Nodes)
                {
                    switch (node.Name)
                    {
                        case "MaxSpeed":
                            // Each case uses an explicit cast, so a Value that cannot be cast to
                            // the field's type throws and leaves the remaining children unread.
                            MaxSpeed = (double)node.Value;
                            break;
                        case "MoveSpeed":
                            MoveSpeed = (double)node.Value;
                            break;
                        case "LineSpeed":
                            LineSpeed = (double)node.Value;
                            break;
                        // The tree key AxisZSpeed fills the field AxixZSpeed; renaming either side
                        // breaks the match.
                        case "AxisZSpeed":
                            AxixZSpeed = (double)node.Value;
                            break;
                        case "CornerDistance":
                            CornerDistance = (double)node.Value;
                            break;
                        case "DataInitTree":
                            // DataInti is read only when CameraNum is zero or more; otherwise the
                            // tree value is ignored and the field keeps its prior value.
                            if (Dis.CameraNum >= 0)
                            {
                                DataInti = (DataInit_Type)node.Value;
                            }
                            break;
                        case "MoveSelectTree":
                            MoveSelect = (int)node.Value;
                            // Negative selections clamp to 0, so -3 becomes 0. There is no upper
                            // bound check here.
                            if (MoveSelect < 0)
                            {
                                MoveSelect = 0;
                            }
                            break;
                        case "GlueControlParameters":
                            {
                                // Nested group: only the listed child names are read, and other
                                // names are skipped.
                                foreach (TreeListNode node2 in node.Nodes)
                                {
                                    switch (node2.Name)
                                    {
                                        case "OnTimeTree":
                                            OnTime = (int)node2.Value;
                                            break;
                                        case "OffTimeTree":
                                            OffTime = (int)node2.Value;
                                            break;
                                        case "DotCountTree":
                                            DotCount = (int)node2.Value;
                                            break;
                                        case "ON_DelayTree":
                                            ON_Delay = (int)node2.Value;
                                            break;
                                        case "Up_DelayTree":
                                            Up_Delay = (int)node2.Value;
                                            break;
                                        case "SlowTree":
                                            Slow = (double)node2.Value;
                                            break;
                                        // Keys must match exactly, including their suffixes, or
                                        // the field stays as it was.
                                        case "Slow_LTreeTree":
                                            Slow_L = (double)node2.Value;
                                            break;
                                        case "WaitPosZTreeTree":
                                            WaitPosZ = (double)node2.Value;
                                            break;
                                    }
                                }

                                break;
                            }
                        case "BacktrackTree":
                            {
                                // Backtrack settings sit in their own nested group and are read
                                // the same way.
                                foreach (TreeListNode node3 in node.Nodes)
                                {
                                    switch (node3.Name)
                                    {
                                        case "BacktrackDistanceTree":
                                            BacktrackLength = (double)node3.Value;
                                            break;
                                        case "BacktrackGapTree":
                                            BacktrackGap = (double)node3.Value;
                                            break;
                                        case "BacktrackSpeedTree":
                                            BacktrackSpeed = (double)node3.Value;
                                            break;
                                        case "BacktrakeTypeTree":
                                            BacktrackType = (BacktrackType)node3.Value;
                                            break;
                                    }
                                }

                                break;
                            }
                    }
                }

                // Returns true once the node is accepted, even if no child name matched.
                return true;
            }

            return false;
        }
    }
}
