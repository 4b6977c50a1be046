/*
 * Two nested structs of the dispensing program handle the end of a dispensing path and store one
 * point command. DJ_End.Run moves the current position to the stored start dot and issues a delay.
 * It can then derive retract points along the last drawn element, and queues moves that back off
 * and raise Z to the wait height. Every move goes through Conti_Line or Conti_Helix_Pass using the
 * shared Dis.CurrentPos, which is changed in place between calls, so the order of field writes and
 * calls matters. DJ_Line holds a point's coordinates, speed, smoothing flag and end delay. Its
 * ToNode builds an editor tree node from those fields, and ToObj reads them back by matching child
 * names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PlaneAlogrithm;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        public partial struct DJ_End

        {
            /// <summary>
            /// Run takes the command index i and the owning Dispensing instance, whose CurrentPos,
            /// StartDot, LastEndObj and DJINIT settings it reads and writes; i is cast to uint and
            /// passed to every output, delay and motion call. The order is valve output, delay,
            /// optional retract along the last element, then Z lift; the XYZBC and XYZABC modes
            /// lift through the trajectory-planning helpers instead of replaying the retract.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(int i, Dispensing Dis)
            {
                // The valve call is made only when ValveEN is set; with it off, Run goes straight
                // to positioning.
                if (Dis.ValveEN) Dis.Output_Valve(0, -1, (uint)i);
                // CurrentPos starts at the start dot for X, Y and Z only, while A, B and C keep
                // what CurrentPos already held; the no-backtrack retract point and the non-rotary
                // lift both build on this position.
                Dis.CurrentPos.Type = DJ_Type.End;
                Dis.CurrentPos.Position.X = Dis.StartDot.Position.X;
                Dis.CurrentPos.Position.Y = Dis.StartDot.Position.Y;
                Dis.CurrentPos.Position.Z = Dis.StartDot.Position.Z;
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;

                // The Up_Delay wait is issued with index i before any retract or lift move.
                Dis.BufDelay(Up_Delay, (uint)i);

                // P1 receives the last element's points with their A, B, C and P2 receives the
                // retract points; both start empty, so when LastEndObj is None no retract move is
                // made and Run goes to the lift.
                var P1 = new List<Trajectory.XYZABC>();
                var P2 = new List<Trajectory.XYZABC>();
                if (Dis.LastEndObj.ObjType != EndObj_Type.None)
                {
                    for (var k = 0; k < Dis.LastEndObj.Points.Count; k++)
                        P1.Add(new Trajectory.XYZABC
                        {
                            X = Dis.LastEndObj.Points[k].Position.X,
                            Y = Dis.LastEndObj.Points[k].Position.Y,
                            Z = Dis.LastEndObj.Points[k].Position.Z,
                            A = Dis.LastEndObj.Points[k].A,
                            B = Dis.LastEndObj.Points[k].B,
                            C = Dis.LastEndObj.Points[k].C
                        });
                    // With a backtrack type set, GetThePointByDistance derives P2 from P1 using
                    // the backtrack length and the gap negated. With BacktrackType None, P2 gets
                    // one point at the current X and Y with Z reduced by the gap, e.g. Z 12.0 and
                    // gap 0.5 give a retract point at Z 11.5.
                    if (Dis.DJINIT.BacktrackType != Trajectory.BacktrackType.None)
                        switch (Dis.LastEndObj.ObjType)
                        {
                            case EndObj_Type.Line:
                                Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength, -Dis.DJINIT.BacktrackGap,
                                    out P2, Dis.DJINIT.BacktrackType, radius: 1);

                                break;
                            case EndObj_Type.Arc:
                                Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength, -Dis.DJINIT.BacktrackGap,
                                    out P2, Dis.DJINIT.BacktrackType, radius: 1);

                                break;
                            // ArcCen is the only element type that also passes
                            // CircleType.Condition; Line, Arc and the curve cases with two or more
                            // points make the same call without it.
                            case EndObj_Type.ArcCen:
                                Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength, -Dis.DJINIT.BacktrackGap,
                                    out P2, Dis.DJINIT.BacktrackType, radius: 1, circle: Trajectory.CircleType.Condition);

                                break;
                            case EndObj_Type.Curve:
                                switch (Dis.LastEndObj.Points.Count)
                                {
                                    // A curve with zero or one point gets no call, so P2 stays
                                    // empty and only the Z lift follows.
                                    case 0:
                                    case 1:
                                        break;
                                    case 2:
                                        Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength,
                                            -Dis.DJINIT.BacktrackGap, out P2, Dis.DJINIT.BacktrackType, radius: 1);

                                        break;
                                    case 3:
                                        Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength,
                                            -Dis.DJINIT.BacktrackGap, out P2, Dis.DJINIT.BacktrackType, radius: 1);

                                        break;
                                    default:
                                        Trajectory.GetThePointByDistance(P1, Dis.DJINIT.BacktrackLength,
                                            -Dis.DJINIT.BacktrackGap, out P2, Dis.DJINIT.BacktrackType, radius: 1);

                                        break;
                                }

                                break;
                        }
                    else
                        P2.Add(new Trajectory.XYZABC(Dis.CurrentPos.Position.X, Dis.CurrentPos.Position.Y,
                            Dis.CurrentPos.Position.Z - Dis.DJINIT.BacktrackGap));
                }

                // XYZBC and XYZABC tables lift through the trajectory-planning helpers starting
                // from the start dot with its A, B, C; every other mode replays the retract points
                // in P2 and then lifts Z directly in Dis.CurrentPos.
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                    case TableMode.XYZABC:
                        {
                            var xyz1 = new Garretor.Motion.TrajectoryPlanning.XYZABC();
                            xyz1.X = Dis.StartDot.Position.X;
                            // Y and Z are negated going into the planning frame and negated again
                            // when results are copied back into CurrentPos, so dropping either
                            // negation would flip the sign of those axes in the move.
                            xyz1.Y = -Dis.StartDot.Position.Y;
                            xyz1.Z = -Dis.StartDot.Position.Z;
                            xyz1.A = Dis.StartDot.A;
                            xyz1.B = Dis.StartDot.B;
                            xyz1.C = Dis.StartDot.C;

                            // With Slow_L positive, a raise of Slow_L along the tool's Z axis at
                            // speed Slow comes first, then the move to the wait height; otherwise
                            // only the wait-height move is made.
                            if (Slow_L > 0)
                            {
                                // Both AxisZ_Raise and the following AxisZ_ArriveTo start from
                                // xyz1, the start dot, so the wait-height target does not depend
                                // on the raised point.
                                var xyz2 = Garretor.Motion.TrajectoryPlanning.AxisZ_Raise(Dis.GroupIndex, xyz1, Slow_L);
                                Dis.CurrentPos.Type = DJ_Type.End;
                                Dis.CurrentPos.Position.X = xyz2.X;
                                Dis.CurrentPos.Position.Y = -xyz2.Y;
                                Dis.CurrentPos.Position.Z = -xyz2.Z;
                                Dis.CurrentPos.A = xyz2.A;
                                Dis.CurrentPos.B = xyz2.B;
                                Dis.CurrentPos.C = xyz2.C;

                                Dis.CurrentPos.Vel = Slow;
                                // The slow segment is passed true and the last lift move false,
                                // the same pattern used by the lift paths in the default branch.
                                Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);

                                #region Z轴抬升到待机位置

                                var xyz3 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, xyz1, WaitPosZ);
                                Dis.CurrentPos.Position.X = xyz3.X;
                                Dis.CurrentPos.Position.Y = -xyz3.Y;
                                Dis.CurrentPos.Position.Z = -xyz3.Z;
                                Dis.CurrentPos.A = xyz3.A;
                                Dis.CurrentPos.B = xyz3.B;
                                Dis.CurrentPos.C = xyz3.C;
                                // Z lift speed is a percentage of MaxSpeed: AxixZSpeed 50 with
                                // MaxSpeed 400 gives 200.
                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);

                                #endregion
                            }
                            else
                            {
                                // Without a slow segment the planner target goes from the start
                                // dot straight to WaitPosZ at the Z lift speed.
                                var xyz2 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, xyz1, WaitPosZ);
                                Dis.CurrentPos.Position.X = xyz2.X;
                                Dis.CurrentPos.Position.Y = -xyz2.Y;
                                Dis.CurrentPos.Position.Z = -xyz2.Z;
                                Dis.CurrentPos.A = xyz2.A;
                                Dis.CurrentPos.B = xyz2.B;
                                Dis.CurrentPos.C = xyz2.C;
                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            }

                            break;
                        }
                    default:
                        {
                            // A single retract point, from the no-backtrack branch or a one-point
                            // result, becomes one straight move at BacktrackSpeed before the lift.
                            if (P2.Count == 1)
                            {
                                Dis.CurrentPos.Type = DJ_Type.End;
                                Dis.CurrentPos.Position.X = P2[0].X;
                                Dis.CurrentPos.Position.Y = P2[0].Y;
                                Dis.CurrentPos.Position.Z = P2[0].Z;
                                Dis.CurrentPos.Vel = Dis.DJINIT.BacktrackSpeed;
                                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                                Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);
                            }
                            else if (P2.Count > 1)
                            {
                                switch (Dis.LastEndObj.ObjType)
                                {
                                    case EndObj_Type.Line:
                                    case EndObj_Type.Curve:
                                        // Line and curve retracts follow P2 as straight segments
                                        // at BacktrackSpeed; every segment but the last is passed
                                        // true and the last false.
                                        for (var k = 0; k < P2.Count; k++)
                                        {
                                            Dis.CurrentPos.Type = DJ_Type.End;
                                            Dis.CurrentPos.Position.X = P2[k].X;
                                            Dis.CurrentPos.Position.Y = P2[k].Y;
                                            Dis.CurrentPos.Position.Z = P2[k].Z;
                                            Dis.CurrentPos.Vel = Dis.DJINIT.BacktrackSpeed;
                                            Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                                            if (k == P2.Count - 1)
                                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                                            else
                                                Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);
                                        }

                                        break;
                                    case EndObj_Type.Arc:
                                    case EndObj_Type.ArcCen:
                                        // With three or more points, an arc retract is a straight
                                        // move to P2[0] followed by a helix pass through P2[1]
                                        // ending at P2[2]; with exactly two points the pass goes
                                        // through P2[0] and ends at P2[1].
                                        if (P2.Count > 2)
                                        {
                                            Dis.CurrentPos.Type = DJ_Type.End;
                                            Dis.CurrentPos.Position.X = P2[0].X;
                                            Dis.CurrentPos.Position.Y = P2[0].Y;
                                            Dis.CurrentPos.Position.Z = P2[0].Z;
                                            Dis.CurrentPos.Vel = Dis.DJINIT.BacktrackSpeed;
                                            Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                                            Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);

                                            // P3 is the pass-through point and Dis.CurrentPos the
                                            // end point given to Conti_Helix_Pass; only P3's
                                            // position and MoveSelect are set.
                                            var P3 = new DJ_Position();
                                            P3.Position.X = P2[1].X;
                                            P3.Position.Y = P2[1].Y;
                                            P3.Position.Z = P2[1].Z;
                                            P3.MoveSelect = Dis.MoveOffset.Num;
                                            Dis.CurrentPos.Position.X = P2[2].X;
                                            Dis.CurrentPos.Position.Y = P2[2].Y;
                                            Dis.CurrentPos.Position.Z = P2[2].Z;
                                            Dis.CurrentPos.Vel = Dis.DJINIT.BacktrackSpeed;
                                            Dis.Conti_Helix_Pass(P3, Dis.CurrentPos, false, (uint)i);
                                        }
                                        else
                                        {
                                            var P3 = new DJ_Position();
                                            P3.Position.X = P2[0].X;
                                            P3.Position.Y = P2[0].Y;
                                            P3.Position.Z = P2[0].Z;
                                            P3.MoveSelect = Dis.MoveOffset.Num;
                                            Dis.CurrentPos.Position.X = P2[1].X;
                                            Dis.CurrentPos.Position.Y = P2[1].Y;
                                            Dis.CurrentPos.Position.Z = P2[1].Z;
                                            Dis.CurrentPos.Vel = Dis.DJINIT.BacktrackSpeed;
                                            Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                                            Dis.Conti_Helix_Pass(P3, Dis.CurrentPos, false, (uint)i);
                                        }

                                        break;
                                }
                            }

                            // Dis.CurrentPos still holds the last retract point here, so the lift
                            // starts from where the backtrack ended. If there was no backtrack, it
                            // starts from the end point set at the top of Run.
                            if (Slow_L > 0)
                            {
                                // With an AxisZ present, Z is first reduced by Slow_L at speed
                                // Slow (Z 11.5 with Slow_L 2 gives 9.5) and then set to the wait
                                // height. Without AxisZ, one move to the unchanged current
                                // position is issued at the Z lift speed.
                                if (Dis.AxisZ != null)
                                {
                                    #region Z轴慢速抬升

                                    Dis.CurrentPos.Type = DJ_Type.End;
                                    Dis.CurrentPos.Position.Z -= Slow_L;
                                    Dis.CurrentPos.Vel = Slow;
                                    Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);

                                    #endregion

                                    #region Z轴抬升到待机位置

                                    // The wait height is absolute, WaitPosZ plus CamPos_Z, no
                                    // matter how far the slow segment moved.
                                    Dis.CurrentPos.Position.Z = WaitPosZ + Dis.CamPos_Z;
                                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                    Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);

                                    #endregion
                                }
                                else
                                {
                                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                    Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                                }
                            }
                            else
                            {
                                // With no slow segment, Z goes straight to WaitPosZ plus CamPos_Z
                                // from the retract end, or from the start dot if there was no
                                // retract.
                                Dis.CurrentPos.Position.Z = WaitPosZ + Dis.CamPos_Z;
                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            }

                            break;
                        }
                }
            }
        }

        public partial struct DJ_Line

        {
            /// <summary>
            /// Target coordinates of the point; ToNode edits X, Y, Z in mm within the Dispensing
            /// axis limits and A, B, C in degrees, with C bounded to 0 to 360.
            /// </summary>
            public double X;

            public double Y;

            public double Z;

            public double A;

            public double B;

            public double C;

            /// <summary>
            /// Speed is edited as a percentage from 0 to 100 with two decimals, labelled %Smax.
            /// </summary>
            public double Speed;

            /// <summary>
            /// Smooth is stored in the node as a bool and read back with a bool cast.
            /// </summary>
            public bool Smooth;

            /// <summary>
            /// EndDelay is edited in whole milliseconds from 0 to 100000.
            /// </summary>
            public int EndDelay;

            /// <summary>
            /// ToObj loads the fields from a point-command node as built by ToNode. It returns
            /// false and leaves every field untouched when the node name differs or the node has no
            /// children; otherwise it calls Init, copies each recognised child value, rebuilds the
            /// node caption and returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == "指令_点位" && Node.Nodes.Count > 0)
                {
                    // Init runs before the children are read, so a field with no matching child,
                    // such as A on a table without an A axis, keeps what Init leaves rather than a
                    // value from an earlier load.
                    Init();
                    foreach (TreeListNode node in Node.Nodes)
                        switch (node.Name)
                        {
                            // Children are matched by key name, which ToNode sets the same in both
                            // languages; unrecognised names are skipped. Each value is unboxed
                            // with a direct cast, so a boxed value of another type, such as an int
                            // under a position key, throws InvalidCastException.
                            case "指令_参数_位置X":
                                X = (double)node.Value;
                                break;

                            case "指令_参数_位置Y":
                                Y = (double)node.Value;
                                break;

                            case "指令_参数_位置Z":
                                Z = (double)node.Value;
                                break;

                            case "指令_参数_位置A":
                                // A is read only in XYZABC mode, while B and C are read for any
                                // mode ordered at or after XYZBC in TableMode.
                                if (Dis.Mode == TableMode.XYZABC) A = (double)node.Value;
                                break;

                            case "指令_参数_位置B":
                                if (Dis.Mode >= TableMode.XYZBC) B = (double)node.Value;
                                break;

                            case "指令_参数_位置C":
                                if (Dis.Mode >= TableMode.XYZBC) C = (double)node.Value;
                                break;

                            case "指令_参数_速度":
                                Speed = (double)node.Value;
                                break;

                            case "指令_参数_插补":
                                Smooth = (bool)node.Value;
                                break;

                            case "指令_参数_终点延时":
                                EndDelay = (int)node.Value;
                                break;
                        }

                    // The caption is rebuilt from the loaded X, Y, Z so the tree shows the edited
                    // values; each is rounded to three decimals, so 12.34567 shows as 12.346.
                    if (Control.Main.Language.SysLanguage == Control.Main.Language.LanguageEnum.Chinese)
                        Node.Text = string.Format("点位 [X:{0:0.000} Y:{1:0.000} Z:{2:0.000}]",
                            Math.Round(X, 3), Math.Round(Y, 3),
                            Math.Round(Z, 3));
                    else
                        Node.Text = string.Format("Point  [X:{0:0.000}" + "  Y:{1:0.000}" + "  Z:{2:0.000}" +
                                    "]", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
                    return true;
                }

                return false;
            }

            /// <summary>
            /// ToNode builds the editable tree node: a point-command parent whose caption sums up
            /// X, Y, Z, and one child per field carrying its value, decimal count, upper then lower
            /// bound and unit. The child keys are the names ToObj matches.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                // The two language branches differ only in the parent caption and the display text
                // of the speed, smoothing and end-delay children; keys stay the same, so ToObj
                // reads nodes built in either language.
                if (Control.Main.Language.SysLanguage == Control.Main.Language.LanguageEnum.Chinese)
                {
                    var Obj = new TreeListNode("指令_点位",
                        string.Format("点位 [X:{0:0.000} Y:{1:0.000} Z:{2:0.000}]",
                            Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)),
                        OperationType.Command);
                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置X", "指令_参数_位置X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置Y", "指令_参数_位置Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置Z", "指令_参数_位置Z", Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "mm"));
                    // Rotary children depend on the mode: B and C for XYZBC, A, B and C for
                    // XYZABC, none otherwise, and ToObj does nothing for the absent ones.
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置B", "指令_参数_位置B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            // C uses fixed bounds of 360 and 0 rather than axis limits from Dis.
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置C", "指令_参数_位置C", C, 3, 360, 0, "°"));
                            break;
                        case TableMode.XYZABC:
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置A", "指令_参数_位置A", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置B", "指令_参数_位置B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置C", "指令_参数_位置C", C, 3, 360, 0, "°"));
                            break;
                    }

                    Obj.Nodes.Add(new TreeListNode("指令_参数_速度", "指令_参数_速度", Speed, 2, 100, 0, "%Smax"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_插补", "指令_参数_插补", Smooth));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_终点延时", "指令_参数_终点延时", EndDelay, 0, 100000, 0, "ms"));

                    return Obj;
                }
                else
                {
                    var Obj = new TreeListNode("指令_点位",
                        string.Format(
                            "Point  [X:{0:0.000}" + "  Y:{1:0.000}" + "  Z:{2:0.000}" +
                            "]", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)),
                        OperationType.Command);

                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置X", "指令_参数_位置X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置Y", "指令_参数_位置Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_位置Z", "指令_参数_位置Z", Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "mm"));

                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置B", "指令_参数_位置B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置C", "指令_参数_位置C", C, 3, 360, 0, "°"));
                            break;
                        case TableMode.XYZABC:
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置A", "指令_参数_位置A", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置B", "指令_参数_位置B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Obj.Nodes.Add(new TreeListNode("指令_参数_位置C", "指令_参数_位置C", C, 3, 360, 0, "°"));
                            break;
                    }

                    // Only the display text is English here; the first argument stays the key
                    // ToObj matches.
                    Obj.Nodes.Add(new TreeListNode("指令_参数_速度", "Speed", Speed, 2, 100, 0, "%Smax"));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_插补", "Smooth", Smooth));
                    Obj.Nodes.Add(new TreeListNode("指令_参数_终点延时", "EndDelay", EndDelay, 0, 100000, 0, "ms"));

                    return Obj;
                }
            }
        }
    }
}
