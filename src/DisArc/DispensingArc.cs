/*
 * Queues coordinated motion segments, timed pauses and valve outputs into one motion-controller
 * group buffer for a dispensing head, then starts that group and polls it. Each Conti_ method does
 * the same steps. It checks that the PLC is running and the axes are powered and homed. It builds
 * a linear absolute move over a set of axes: all five, C with Z, C alone, or Z alone. It queues
 * the move on the group at base.GroupIndex, hands the return code to Data.PLC.ErrProcess, and
 * copies the end point into StartDot. BufDelay, Output_Valve and DO_Program queue into the same
 * group. Execute starts the group once data is queued, and GetState refreshes the status read by
 * CheckBufferOK, GetFreeBuffer and GetCurMark.
 */
using PLC.Data;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Dispensing.Main;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using YKCat2;

namespace PLC.Dispensing.DisArc
{
    /// <summary>
    ///   点胶运动与指令配置类
    /// </summary>
    public partial class DispensingArc : DispensingArcEx
    {
        /// <summary>
        ///   直线连续插补
        /// </summary>
        /// <param name="mark">
        ///   标记
        /// </param>
        /// <param name="EndDot">
        ///   结束点
        /// </param>
        /// <param name="Smooth">
        ///   平滑过渡
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_Line(DJ_Position EndDot, bool Smooth, uint mark)
        {
            // Checks that the PLC is running and that the five axes this move drives are powered.
            // X1 and Y1 are not checked here, unlike the other Conti_ methods.
            if (!Data.PLC.PLCRun || !AxisX.PowerOn || !AxisY.PowerOn || !AxisZ.PowerOn || !AxisA.PowerOn
                || !AxisC.PowerOn)
            {
                // The exception message is a string concatenation, so 27234 + "0" gives "272340",
                // not a sum. Every guard in this class builds its code text the same way.
                throw new ArgumentException(27234 + "0");
            }

            // A move is refused unless each of the five axes reports IsHomed, because the targets
            // below are absolute positions.
            if (!AxisX.IsHomed || !AxisY.IsHomed || !AxisZ.IsHomed || !AxisA.IsHomed || !AxisC.IsHomed)
            {
                throw new ArgumentException(27266 + "1");
            }

            // A zero or negative segment velocity is rejected before anything is queued, so
            // nothing reaches the controller.
            if (EndDot.Vel <= 0.0)
            {
                throw new ArgumentException(27298 + "2");
            }

            // The axis and position arrays have 32 slots, but only the first axis_num entries are
            // filled below. Acceleration and deceleration both take AxisX.Acc, and jerk is 30
            // times that: an Acc of 1000 gives a jerk of 30000.
            YKCat2.YKM_MoveLinearAbsoluteConfigEx yKM_MoveLinearAbsoluteConfigEx = new YKCat2.YKM_MoveLinearAbsoluteConfigEx
            {
                mark = mark,
                axis_list = new uint[32],
                axis_num = 5u,
                acceleration = AxisX.Acc,
                deceleration = AxisX.Acc,
                jerk = AxisX.Acc * 30.0,
                velocity = EndDot.Vel,
                position = new double[32]
            };
            // With Smooth, the segment uses look-ahead buffering and blends into the next one over
            // an absolute corner distance, DJINIT.CornerDistance, on all three transPara
            // components. Without it, the segment decelerates to a stop before the next one
            // starts.
            if (Smooth)
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.LookAheadFirst;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                yKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.StopPreDecel;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.Null;
            }
            // axis_list holds each axis's position inside the group's own axis list, not the axis
            // number. The order X, Y, Z, A, C must match the position slots filled below. If
            // IndexOf returns -1, the uint cast wraps it to uint.MaxValue.
            yKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisX.Num);
            yKM_MoveLinearAbsoluteConfigEx.axis_list[1] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisY.Num);
            yKM_MoveLinearAbsoluteConfigEx.axis_list[2] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisZ.Num);
            yKM_MoveLinearAbsoluteConfigEx.axis_list[3] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisA.Num);
            yKM_MoveLinearAbsoluteConfigEx.axis_list[4] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisC.Num);
            // The machine target is the stored point plus PositionOffset plus the MoveOffset entry
            // chosen by EndDot.MoveSelect. For example, X 10 with PositionOffset.X 2 and
            // MoveOffset.X[1] 0.5 gives 12.5. A and C below go out with no offset.
            yKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.Position.X + PositionOffset.X + MoveOffset.X[EndDot.MoveSelect];
            yKM_MoveLinearAbsoluteConfigEx.position[1] = EndDot.Position.Y + PositionOffset.Y + MoveOffset.Y[EndDot.MoveSelect];
            yKM_MoveLinearAbsoluteConfigEx.position[2] = EndDot.Position.Z + PositionOffset.Z + MoveOffset.Z[EndDot.MoveSelect];
            yKM_MoveLinearAbsoluteConfigEx.position[3] = EndDot.A;
            yKM_MoveLinearAbsoluteConfigEx.position[4] = EndDot.C;
            // The segment is queued into the group buffer, not run now; Execute starts the group
            // later. The return code goes to ErrProcess with its own code text.
            RetCode retCode = YKCat2.ProCon.YKM_MoveLinearAbsoluteEx(base.GroupIndex, yKM_MoveLinearAbsoluteConfigEx);
            Data.PLC.ErrProcess(27330 + "3", retCode);
            // StartDot takes the raw end point without offsets, so the next segment is built from
            // where this one ends. FixedAxisB and FixedAxisB_Pos are not copied.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;
            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            // MoveSelect takes the current MoveOffset.Num, not EndDot.MoveSelect. StartDot's
            // coordinates are therefore tagged with the offset set in force now, which is the set
            // that Changed rebases points onto.
            StartDot.MoveSelect = MoveOffset.Num;
        }

        /// <summary>
        ///   Cz拼接运动
        /// </summary>
        /// <param name="mark">
        ///   标记
        /// </param>
        /// <param name="EndDot">
        ///   结束点
        /// </param>
        /// <param name="Smooth">
        ///   平滑过渡
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_CZ(DJ_Position EndDot, bool Smooth, uint mark)
        {
            // Only C and Z move in this segment, but X1 and Y1 must also be powered and all seven
            // axes homed before it is accepted.
            if (!Data.PLC.PLCRun || !AxisX.PowerOn || !AxisY.PowerOn || !AxisZ.PowerOn || !AxisA.PowerOn
                || !AxisC.PowerOn || !AxisX1.PowerOn || !AxisY1.PowerOn)
            {
                throw new ArgumentException(27234 + "0");
            }

            if (!AxisX.IsHomed || !AxisY.IsHomed || !AxisZ.IsHomed || !AxisA.IsHomed || !AxisC.IsHomed || !AxisX1.IsHomed
                || !AxisY1.IsHomed)
            {
                throw new ArgumentException(27266 + "1");
            }

            if (EndDot.Vel <= 0.0)
            {
                throw new ArgumentException(27298 + "2");
            }

            // This is a two-axis move, so acceleration, deceleration and jerk all come from
            // AxisC.Acc. An Acc of 50 gives a jerk of 1500.
            YKCat2.YKM_MoveLinearAbsoluteConfigEx yKM_MoveLinearAbsoluteConfigEx = new YKCat2.YKM_MoveLinearAbsoluteConfigEx
            {
                mark = mark,
                axis_list = new uint[32],
                axis_num = 2u,
                acceleration = AxisC.Acc,
                deceleration = AxisC.Acc,
                jerk = AxisC.Acc * 30.0,
                velocity = EndDot.Vel,
                position = new double[32]
            };
            if (Smooth)
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.LookAheadFirst;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                yKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.StopPreDecel;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.Null;
            }
            // C takes slot 0 and Z slot 1; the position slots below follow the same order. Z gets
            // the same offsets as in Conti_Line, and C goes out raw.
            yKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisC.Num);
            yKM_MoveLinearAbsoluteConfigEx.axis_list[1] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisZ.Num);
            yKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.C;
            yKM_MoveLinearAbsoluteConfigEx.position[1] = EndDot.Position.Z + PositionOffset.Z + MoveOffset.Z[EndDot.MoveSelect];
            RetCode retCode = YKCat2.ProCon.YKM_MoveLinearAbsoluteEx(base.GroupIndex, yKM_MoveLinearAbsoluteConfigEx);
            Data.PLC.ErrProcess(27330 + "3", retCode);
            // X, Y and A are copied into StartDot even though this segment does not command them.
            // StartDot therefore mirrors EndDot's stored values, not the axes' actual positions.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;
            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }

        /// <summary>
        ///   C拼接运动
        /// </summary>
        /// <param name="mark">
        ///   标记
        /// </param>
        /// <param name="EndDot">
        ///   结束点
        /// </param>
        /// <param name="Smooth">
        ///   平滑过渡
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_C(DJ_Position EndDot, bool Smooth, uint mark)
        {
            if (!Data.PLC.PLCRun || !AxisX.PowerOn || !AxisY.PowerOn || !AxisZ.PowerOn || !AxisA.PowerOn
                || !AxisC.PowerOn || !AxisX1.PowerOn || !AxisY1.PowerOn)
            {
                throw new ArgumentException(27234 + "0");
            }

            if (!AxisX.IsHomed || !AxisY.IsHomed || !AxisZ.IsHomed || !AxisA.IsHomed || !AxisC.IsHomed || !AxisX1.IsHomed
                || !AxisY1.IsHomed)
            {
                throw new ArgumentException(27266 + "1");
            }

            if (EndDot.Vel <= 0.0)
            {
                throw new ArgumentException(27298 + "2");
            }

            // This is a single-axis C move. Acceleration and deceleration come from AxisC.Acc,
            // while jerk is derived from AxisX.Acc times 30.
            YKCat2.YKM_MoveLinearAbsoluteConfigEx yKM_MoveLinearAbsoluteConfigEx = new YKCat2.YKM_MoveLinearAbsoluteConfigEx
            {
                mark = mark,
                axis_list = new uint[32],
                axis_num = 1u,
                acceleration = AxisC.Acc,
                deceleration = AxisC.Acc,
                jerk = AxisX.Acc * 30.0,
                velocity = EndDot.Vel,
                position = new double[32]
            };
            if (Smooth)
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.LookAheadFirst;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                yKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.StopPreDecel;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.Null;
            }

            // Only slot 0 is used: C's index in the group and EndDot.C with no offset.
            yKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisC.Num);
            yKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.C;
            RetCode retCode = YKCat2.ProCon.YKM_MoveLinearAbsoluteEx(base.GroupIndex, yKM_MoveLinearAbsoluteConfigEx);
            Data.PLC.ErrProcess(27330 + "3", retCode);
            // StartDot is updated exactly as in the other Conti_ methods, so mixed sequences of
            // segment types keep one shared start point.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;
            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }

        /// <summary>
        ///   Z拼接运动
        /// </summary>
        /// <param name="mark">
        ///   标记
        /// </param>
        /// <exception cref="ArgumentException">
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_Z(DJ_Position EndDot, bool Smooth, uint mark)
        {
            if (!Data.PLC.PLCRun || !AxisX.PowerOn || !AxisY.PowerOn || !AxisZ.PowerOn || !AxisA.PowerOn
                || !AxisC.PowerOn || !AxisX1.PowerOn || !AxisY1.PowerOn)
            {
                throw new ArgumentException(27234 + "0");
            }

            if (!AxisX.IsHomed || !AxisY.IsHomed || !AxisZ.IsHomed || !AxisA.IsHomed || !AxisC.IsHomed || !AxisX1.IsHomed
                || !AxisY1.IsHomed)
            {
                throw new ArgumentException(27266 + "1");
            }

            if (EndDot.Vel <= 0.0)
            {
                throw new ArgumentException(27298 + "2");
            }

            // This is a single-axis Z move. Acceleration and deceleration come from AxisZ.Acc, and
            // jerk from AxisX.Acc times 30.
            YKCat2.YKM_MoveLinearAbsoluteConfigEx yKM_MoveLinearAbsoluteConfigEx = new YKCat2.YKM_MoveLinearAbsoluteConfigEx
            {
                mark = mark,
                axis_list = new uint[32],
                axis_num = 1u,
                acceleration = AxisZ.Acc,
                deceleration = AxisZ.Acc,
                jerk = AxisX.Acc * 30.0,
                velocity = EndDot.Vel,
                position = new double[32]
            };
            if (Smooth)
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.LookAheadFirst;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                yKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                yKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                yKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.StopPreDecel;
                yKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.Null;
            }
            // Z's index in the group goes in slot 0. The target adds PositionOffset.Z and
            // MoveOffset.Z[EndDot.MoveSelect]: Z 5 with offsets 1 and -0.2 gives 5.8.
            yKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)PLC.YKM.YK_Controler.Groups[base.GroupIndex].Axiss.IndexOf(AxisZ.Num);
            yKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.Position.Z + PositionOffset.Z + MoveOffset.Z[EndDot.MoveSelect];
            RetCode retCode = YKCat2.ProCon.YKM_MoveLinearAbsoluteEx(base.GroupIndex, yKM_MoveLinearAbsoluteConfigEx);
            Data.PLC.ErrProcess(27330 + "3", retCode);
            // StartDot is updated the same way as after every other segment type.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;
            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }

        /// <summary>
        ///   插补等待
        /// </summary>
        /// <param name="delayTime">
        ///   时间
        /// </param>
        /// <param name="mark">
        ///   标记
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BufDelay(double delayTime, uint mark)
        {
            // A delay of exactly zero queues nothing, so no extra buffer entry is used. Any other
            // value is queued.
            if (delayTime == 0.0)
            {
                return;
            }

            // delay_us is delayTime times 1000, and the uint cast drops the fraction. For example,
            // 2.5 gives 2500, and 0.0004 gives 0.
            YKCat2.YKM_CrdDelayConfig yKM_CrdDelayConfig = new YKCat2.YKM_CrdDelayConfig
            {
                delay_us = (uint)(delayTime * 1000.0),
                mark = mark
            };
            // The pause is queued in the group buffer between segments; it is not a wait on this
            // thread.
            RetCode retCode = YKCat2.ProCon.YKM_GroupDelay(base.GroupIndex, yKM_CrdDelayConfig);
            Data.PLC.ErrProcess(14994 + "5", retCode);
        }

        /// <summary>
        ///   插补缓冲数据输出
        /// </summary>
        /// <param name="Value">
        ///   值
        /// </param>
        /// <param name="mark">
        ///   标记
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Valve(bool Value, uint mark, uint span = 0u, double time_dist_rate = 0.0, YKM_CrdCompareMode mode = YKM_CrdCompareMode.BufferStartAligned)
        {
            // Queues a buffered write of one output bit. Valve.ActualAddr.CH gives the byte and
            // Valve.ActualAddr.No gives the bit. true becomes 1 and false becomes 0. span,
            // time_dist_rate and the compare mode come from the caller, with the mode aligned to
            // the buffer start by default. The pulse-count and on/off timing fields stay zero.
            YKM_CrdDoConfig yKM_CrdDoConfig = new YKM_CrdDoConfig
            {
                cmp_mode = mode,
                out_mode = YKM_CrdDoMode.BufferIoOut,
                byte_index = (uint)Valve.ActualAddr.CH,
                bit_offset = (uint)Valve.ActualAddr.No,
                value = Convert.ToUInt32(Value),
                span = span,
                mark = mark,
                cmp_src = CmpType,
                time_dist_rate = time_dist_rate,
                number = 0u,
                time_dist_on = 0.0,
                time_dist_off = 0.0,
                alter_unit = 0u
            };

            // The write goes into the same group buffer as the motion, so it takes effect in queue
            // order relative to the segments around it.
            DO_Program(yKM_CrdDoConfig);
        }

        /// <summary>
        ///   执行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute()
        {
            // Sleeps in 1 ms steps while any axis is busy and the group's Busy flag is set. The
            // loop ends as soon as either condition clears, and it has no timeout.
            while (!AxesIdle() && PLC.YKM.YK_Controler.DisBase.Bit_Base[base.GroupIndex].Busy == true)
            {
                Thread.Sleep(1);
            }

            // The status is refreshed first, so the free-buffer count is current. The group is
            // started only when fewer than 4096 entries are free, meaning something is queued
            // against the 4096 given in Path_Param, and Busy is still set.
            GetState();
            if (base.GroupStatus.BufferIdel < 4096 && PLC.YKM.YK_Controler.DisBase.Bit_Base[base.GroupIndex].Busy == true)
            {
                RetCode retCode = YKCat2.ProCon.YKM_StartGroup(base.GroupIndex);
                Data.PLC.ErrProcess(12458 + "6", retCode);
            }
        }

        /// <summary>
        ///   初始化配胶组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Path_Param()
        {
            // Initialises the group with a buffer size of 4096. Execute tests the free count
            // against the same 4096, so both values must change together.
            PLC.YKM.YK_Controler.Groups[base.GroupIndex].InitGroup(false, 4096u);
        }

        /// <summary>
        ///   检测buffer是否完成（坐标系的buffer不是伺服控制器的buffer）
        /// </summary>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckBufferOK()
        {
            // Reads fresh status and turns its Done field into a bool: any nonzero value means the
            // group buffer has finished.
            GetState();
            return Convert.ToBoolean(base.GroupStatus.Done);
        }

        /// <summary>
        /// Returns true only when all seven axes, including X1 and Y1, report not busy. The if and
        /// the final return together form a single AND chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AxesIdle()
        {
            if (!AxisX.Busy && !AxisY.Busy && !AxisZ.Busy && !AxisA.Busy && !AxisC.Busy && !AxisX1.Busy)
            {
                return !AxisY1.Busy;
            }

            return false;
        }

        /// <summary>
        ///   读取组状态信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetState()
        {
            // Writes the controller's group status by out parameter into this group's Bit_Base
            // entry. The getters read base.GroupStatus straight after this call.
            RetCode retCode = YKCat2.ProCon.YKM_GetGroupStatus(base.GroupIndex, out PLC.YKM.YK_Controler.DisBase.Bit_Base[base.GroupIndex].GroupStatus);
            Data.PLC.ErrProcess(12490 + "6", retCode);
        }

        /// <summary>
        ///   获取缓冲区剩余容量
        /// </summary>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetFreeBuffer()
        {
            // Returns the number of free entries in the group buffer after a fresh status read.
            // 4096 means nothing is queued.
            GetState();
            return base.GroupStatus.BufferIdel;
        }

        /// <summary>
        ///   获取正在执行段标记号
        /// </summary>
        /// <returns>
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetCurMark()
        {
            // Returns the mark of the segment now executing. It matches the mark passed to the
            // Conti_, BufDelay and Output_Valve calls, so callers can track progress through a
            // queued path.
            GetState();
            return base.GroupStatus.movMark;
        }

        /// <summary>
        /// Shared by Output_Valve. It queues the output config on the group and reports failures
        /// through ErrProcess with the literal code text "5009".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DO_Program(YKM_CrdDoConfig config)
        {
            RetCode retCode = YKCat2.ProCon.YKM_GroupDigitalOutput(base.GroupIndex, config);
            Data.PLC.ErrProcess("5009", retCode);
        }

        /// <summary>
        ///   点胶坐标系结构体
        /// </summary>
        public struct DJ_Position
        {
            /// <summary>
            /// Stored coordinates before PositionOffset and MoveOffset are added; the Conti_
            /// methods add those when they build the target.
            /// </summary>
            public XYZPosition Position;

            /// <summary>
            /// Copied into StartDot by every segment method, but not sent to the controller by
            /// them.
            /// </summary>
            public XYPosition PtPos;

            public double A;

            public double C;

            public double Vel;

            public DJ_Type Type;

            /// <summary>
            /// Index into the MoveOffset X, Y and Z arrays that says which offset set Position is
            /// expressed in.
            /// </summary>
            public int MoveSelect;

            public bool FixedAxisB;

            public double FixedAxisB_Pos;

            /// <summary>
            ///   更改未知
            /// </summary>
            /// <param name="Dis">
            ///   点胶类
            /// </param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Changed(DispensingArc Dis)
            {
                // Rebases Position from its own offset set to the current one by adding the old
                // offset and subtracting the current one. For example, with X 10, MoveOffset.X[0]
                // 1 and a current set X[2] 3: 10 + 1 - 3 = 8. A later Conti_ call adds 3 back,
                // giving 11 as before. Because this is a struct method, calling it on a copy, such
                // as a list element, changes only the copy.
                Position.X += Dis.MoveOffset.X[MoveSelect] - Dis.MoveOffset.X[Dis.MoveOffset.Num];
                Position.Y += Dis.MoveOffset.Y[MoveSelect] - Dis.MoveOffset.Y[Dis.MoveOffset.Num];
                Position.Z += Dis.MoveOffset.Z[MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
                MoveSelect = Dis.MoveOffset.Num;
            }
        }

        /// <summary>
        ///   点胶结束类型
        /// </summary>
        internal struct PathSegment
        {
            /// <summary>
            ///   库类型
            /// </summary>
            public EndObj_Type Kind;

            /// <summary>
            ///   坐标集合
            /// </summary>
            public List<DJ_Position> Points;

            /// <summary>
            /// A line segment holds its two end points, start then end, in Points.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PathSegment(DJ_Position start, DJ_Position end)
            {
                Kind = EndObj_Type.Line;
                Points = new List<DJ_Position> { start, end };
            }

            /// <summary>
            /// A three-point segment keeps start, middle and end in that order. Its kind defaults
            /// to Arc and can be overridden by the caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PathSegment(DJ_Position start, DJ_Position middle, DJ_Position end, EndObj_Type kind = EndObj_Type.Arc)
            {
                Kind = kind;
                Points = new List<DJ_Position> { start, middle, end };
            }

            /// <summary>
            /// Starts with an empty point list for the caller to fill. Points holds copies of the
            /// DJ_Position values added to it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PathSegment(EndObj_Type kind)
            {
                Kind = kind;
                Points = new List<DJ_Position>();
            }
        }

        /// <summary>
        ///   工位点胶参数
        /// </summary>
        public partial struct DJ_Init
        {
            /// <summary>
            ///   快速移动速度
            /// </summary>
            public double MaxSpeed;

            /// <summary>
            ///   点胶中速度
            /// </summary>
            public double MoveSpeed;

            /// <summary>
            ///   开始延时
            /// </summary>
            public double LineSpeed;

            /// <summary>
            ///   拼接过渡速度
            /// </summary>
            public double AxixZSpeed;

            /// <summary>
            ///   拼接过渡距离
            /// </summary>
            public double CornerDistance;
        }
    }
}
