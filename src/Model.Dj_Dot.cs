/*
 * Queues the moves and valve pulses for one dispensing dot into buffer i. DJ_Dot.Run closes the
 * valve, then builds the target from the dot's X, Y and Z plus the array, subroutine and Z
 * offsets. It maps that target through the pointed-to CCD position and then takes one of two paths
 * chosen by Dis.Mode. The XYZBC and XYZABC tables go through axis-space helpers with Y and Z
 * negated, and every other mode moves directly in coordinates. Both paths approach, descend, pulse
 * the valve DotCount times with DJINIT timings, lift to the wait height and update Dis.CurrentPos,
 * and the method ends by recording a dot as Dis.LastEndObj.
 */
using PLC.Data.Main;
using PLC.DispensingEx;
using static Garretor.Motion.TrajectoryPlanning;
using System.Runtime.CompilerServices;
using System;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        public partial struct DJ_Dot
        {
            /// <summary>
            /// The unsafe modifier is needed to dereference *Dis.CCD_Pos. Every move, delay and
            /// valve output is written to buffer i rather than executed here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal unsafe void Run(int i, Dispensing Dis)
            {
                //点动点
                Dispensing.DJ_Position posInfo = default;
                Data.Main.BaseStructure.XYZPosition posInfo_0 = default;
                Data.Main.BaseStructure.XYZPosition posInfo_1 = default;

                if (Dis.ValveEN)
                {
                    // Valve value 0 is sent before any motion, so the valve is closed while moving
                    // to the dot.
                    Dis.Output_Valve(0, this.ActuateNum, (uint)i);
                }

                // The dot coordinate is offset by the array cell offset and the subroutine offset.
                // For example X = 5, cell offset 100 and subroutine offset 20 give 125.
                posInfo_0.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                posInfo_0.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // Z also adds the camera Z, the global Z offset and the lift of the active offset
                // slot, so the tip height follows whichever offset is selected.
                posInfo_0.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);

                // OperationPos takes the offset target and the CCD position and writes its result
                // into posInfo_1, which every later move in both branches uses.
                Calculate.OperationPos(posInfo_0, *Dis.CCD_Pos, ref posInfo_1, default);

                switch (Dis.Mode)
                {
                    //StopResidue 高速停胶
                    case TableMode.XYZBC:
                    case TableMode.XYZABC:
                        {
                            // In this branch Y and Z are negated when moving between coordinate
                            // space and axis space, and negated back before being written to
                            // CurrentPos.
                            XYZABC ABC_0;
                            ABC_0 = default(XYZABC);

                            // The start dot in axis space. Only its Z is used, as the arrival
                            // height for the approach move. ABC is later overwritten with StartDot
                            // values for the lift.
                            XYZABC ABC = Dis.Coord_to_Axis(Dis.StartDot, false);
                            Dis.CurrentPos.Type = DJ_Type.End;

                            ABC_0.X = posInfo_1.X;
                            ABC_0.Y = -posInfo_1.Y;
                            ABC_0.Z = -posInfo_1.Z;
                            ABC_0.A = A;
                            ABC_0.B = B;
                            ABC_0.C = C;

                            // 等Z轴走得差不多才发出点动结束指令
                            XYZABC _ABC2 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, ABC_0, ABC.Z);

                            Dis.CurrentPos.Position.X = _ABC2.X;
                            Dis.CurrentPos.Position.Y = -_ABC2.Y;
                            Dis.CurrentPos.Position.Z = -_ABC2.Z;
                            Dis.CurrentPos.A = _ABC2.A;
                            Dis.CurrentPos.B = _ABC2.B;
                            Dis.CurrentPos.C = _ABC2.C;
                            // Speeds are percentages of MaxSpeed: MoveSpeed 50 with MaxSpeed 200
                            // gives 100. The approach uses MoveSpeed, and the descent that follows
                            // uses AxixZSpeed.
                            Dis.CurrentPos.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                            // The first move goes to the approach point returned by
                            // AxisZ_ArriveTo, and the second move below descends to the target
                            // itself.
                            Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);

                            Dis.CurrentPos.Position.X = posInfo_1.X;
                            Dis.CurrentPos.Position.Y = posInfo_1.Y;
                            Dis.CurrentPos.Position.Z = posInfo_1.Z;
                            Dis.CurrentPos.A = A;
                            Dis.CurrentPos.B = B;
                            Dis.CurrentPos.C = C;
                            Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                            Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            // The dispense cycle is ON_Delay, then DotCount on/off pulses, then
                            // Up_Delay. With DotCount 3, OnTime 50 and OffTime 20, the pulses add
                            // 3 × 70 = 210 to the queued delays. With DotCount 0, only ON_Delay
                            // and Up_Delay remain.
                            Dis.BufDelay(Dis.DJINIT.ON_Delay, (uint)i);
                            for (int jj = 0; jj < Dis.DJINIT.DotCount; jj++)
                            {
                                // A Value of 0 skips the opening output but still queues OnTime,
                                // so the dot takes the same time without dispensing.
                                if (Dis.ValveEN == true && Value > 0)
                                {
                                    Dis.Output_Valve(Value, this.ActuateNum, (uint)i);
                                }
                                Dis.BufDelay(Dis.DJINIT.OnTime, (uint)i);
                                if (Dis.ValveEN == true)
                                {
                                    // The closing output is sent whenever ValveEN is true,
                                    // whatever Value is.
                                    Dis.Output_Valve(0, this.ActuateNum, (uint)i);
                                }
                                Dis.BufDelay(Dis.DJINIT.OffTime, (uint)i);
                            }
                            Dis.BufDelay(Dis.DJINIT.Up_Delay, (uint)i);

                            // ABC is rebuilt from StartDot with Y and Z negated directly, not
                            // through Coord_to_Axis, before the lift moves.
                            ABC.X = Dis.StartDot.Position.X;
                            ABC.Y = -Dis.StartDot.Position.Y;
                            ABC.Z = -Dis.StartDot.Position.Z;
                            ABC.A = Dis.StartDot.A;
                            ABC.B = Dis.StartDot.B;
                            ABC.C = Dis.StartDot.C;

                            // When Slow_L is above 0, the lift has two stages: a raise of Slow_L
                            // at Slow, then a move to WaitPosZ at the Z speed. Otherwise the lift
                            // goes straight to WaitPosZ.
                            if (Dis.DJINIT.Slow_L > 0)
                            {
                                _ABC2 = Garretor.Motion.TrajectoryPlanning.AxisZ_Raise(Dis.GroupIndex, ABC, Dis.DJINIT.Slow_L);//先慢升降距离
                                Dis.CurrentPos.Position.X = _ABC2.X;
                                Dis.CurrentPos.Position.Y = -_ABC2.Y;
                                Dis.CurrentPos.Position.Z = -_ABC2.Z;
                                Dis.CurrentPos.A = _ABC2.A;
                                Dis.CurrentPos.B = _ABC2.B;
                                Dis.CurrentPos.C = _ABC2.C;
                                // Slow is used as the velocity directly, not as a percentage of
                                // MaxSpeed like the other speeds.
                                Dis.CurrentPos.Vel = Dis.DJINIT.Slow;
                                // Only the slow-stage moves pass true as the second Conti_Line
                                // argument.
                                Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);

                                _ABC2 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, ABC, Dis.DJINIT.WaitPosZ);
                                Dis.CurrentPos.Position.X = _ABC2.X;
                                Dis.CurrentPos.Position.Y = -_ABC2.Y;
                                Dis.CurrentPos.Position.Z = -_ABC2.Z;
                                Dis.CurrentPos.A = _ABC2.A;
                                Dis.CurrentPos.B = _ABC2.B;
                                Dis.CurrentPos.C = _ABC2.C;

                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            }
                            else
                            {
                                _ABC2 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, ABC, Dis.DJINIT.WaitPosZ);
                                Dis.CurrentPos.Position.X = _ABC2.X;
                                Dis.CurrentPos.Position.Y = -_ABC2.Y;
                                Dis.CurrentPos.Position.Z = -_ABC2.Z;
                                Dis.CurrentPos.A = _ABC2.A;
                                Dis.CurrentPos.B = _ABC2.B;
                                Dis.CurrentPos.C = _ABC2.C;
                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            }
                        }
                        break;
                    //无残胶 出料更多
                    default:
                        {
                            // Other modes stay in coordinates. The first move goes over the target
                            // in X and Y at the start dot's height.
                            posInfo.Type = Dispensing.DJ_Type.End;
                            posInfo.Position.X = posInfo_1.X;
                            posInfo.Position.Y = posInfo_1.Y;

                            // If the start dot used another offset slot, its Z is shifted by the
                            // difference between the two slots. For example, StartDot Z 10, slot Z
                            // 2 for its slot and 5 for the current one give 10 + 2 - 5 = 7.
                            if (Dis.StartDot.MoveSelect == Dis.MoveOffset.Num)
                            {
                                posInfo.Position.Z = Dis.StartDot.Position.Z;
                            }
                            else
                            {
                                posInfo.Position.Z = Dis.StartDot.Position.Z + Dis.MoveOffset.Z[Dis.StartDot.MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
                            }

                            posInfo.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100;

                            posInfo.MoveSelect = Dis.MoveOffset.Num;//移动
                            Dis.Conti_Line(posInfo, false, (uint)i);

                            Dis.CurrentPos.Type = Dispensing.DJ_Type.End;
                            Dis.CurrentPos.Position.X = posInfo_1.X;
                            Dis.CurrentPos.Position.Y = posInfo_1.Y;
                            Dis.CurrentPos.Position.Z = posInfo_1.Z;
                            // This branch sets A, B and C to 0 rather than to the dot's own A, B
                            // and C.
                            Dis.CurrentPos.A = 0;
                            Dis.CurrentPos.B = 0;
                            Dis.CurrentPos.C = 0;
                            Dis.CurrentPos.Vel =Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                            Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;//移动
                            Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);

                            Dis.BufDelay(Dis.DJINIT.ON_Delay, (uint)i);
                            for (int jj = 0; jj < Dis.DJINIT.DotCount; jj++)
                            {
                                if (Dis.ValveEN == true && Value > 0)
                                {
                                    Dis.Output_Valve(Value, this.ActuateNum, (uint)i);
                                }
                                Dis.BufDelay(Dis.DJINIT.OnTime, (uint)i);
                                if (Dis.ValveEN == true)
                                {
                                    Dis.Output_Valve(0, this.ActuateNum, (uint)i);
                                }
                                Dis.BufDelay(Dis.DJINIT.OffTime, (uint)i);
                            }

                            Dis.BufDelay(Dis.DJINIT.Up_Delay, (uint)i);
                            // When Dis.AxisZ is set, the slow stage subtracts Slow_L from Z and
                            // moves at Slow, then moves to WaitPosZ + CamPos_Z. When Dis.AxisZ is
                            // null, a single move to the unchanged current position is queued at
                            // the Z speed.
                            if (Dis.DJINIT.Slow_L > 0)
                            {
                                if (Dis.AxisZ != null)
                                {
                                    Dis.CurrentPos.Position.Z -= Dis.DJINIT.Slow_L;
                                    Dis.CurrentPos.Vel = Dis.DJINIT.Slow;
                                    Dis.Conti_Line(Dis.CurrentPos, true, (uint)i);
                                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                    Dis.CurrentPos.Position.Z = Dis.DJINIT.WaitPosZ + Dis.CamPos_Z;
                                    Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                                }
                                else
                                {
                                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                    Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                                }
                            }
                            else
                            {
                                Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                                // CamPos_Z is added to the wait height, matching the CamPos_Z term
                                // in the target Z computed above.
                                Dis.CurrentPos.Position.Z = Dis.DJINIT.WaitPosZ + Dis.CamPos_Z;
                                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                            }
                        }
                        break;
                }

                // LastEndObj is set after either branch, so later code that reads it finds a dot
                // end object.
                Dis.LastEndObj = new PathObject(PLC.Dispensing.Dispensing.EndObj_Type.Dot);

            }
        }
    }
}
