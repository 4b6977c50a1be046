/*
 * Queues timed delays and digital-output commands into a controller motion group, then starts that
 * group and reads its status back. BufDelay, both Output_Valve overloads and Output_Out build a
 * YKM config and queue it. XY and XYZ tables go through ProCon, and every other Mode goes through
 * FiveAxisLib.ProConEx; for outputs, Crd_Do makes this choice. Path_Param sets up the group with a
 * 4096 figure, the same one Execute checks before starting the group. GetState refreshes the group
 * status, and each reader of GroupStatus here calls it first.
 */
using PLC.YKM;
using System;
using YKCat2;
using PLC.DispensingEx;
using System.Threading;


namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        #region 数据接口

        public partial struct DJ_Position
        {
            public PLC.Data.Main.BaseStructure.XYZPosition Position;
            public double A, B, C, Vel;
            public DJ_Type Type;
            public int MoveSelect;//1直线插补，2圆弧插补
            public bool FixedAxisB;
            public double FixedAxisB_Pos;

            /// <summary>
            /// Returns only the six axis coordinates in order X, Y, Z, A, B, C. Vel, Type,
            /// MoveSelect and the fixed-B fields are left out, so the array always has length 6.
            /// </summary>
            public double[] ToArray()
            {
                return new double[] { Position.X, Position.Y, Position.Z, A, B, C };
            }
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// Queues a delay into the group buffer instead of sleeping the calling thread. The mark is
        /// stored with the command.
        /// </summary>
        public void BufDelay(double delayTime, uint mark)
        {
            // A zero delay queues nothing, so the buffer and its mark stay as they were.
            if (delayTime == 0) return;
            // delayTime is multiplied by 1000 and truncated to whole microseconds. For example,
            // 2.5 becomes 2500 us and 0.0004 becomes 0.
            YKM_CrdDelayConfig para = new YKM_CrdDelayConfig()
            {
                delay_us = (uint)((delayTime) * 1000.0),
                mark = mark
            };
            RetCode rv;
            // XY and XYZ tables use the ProCon library; any other Mode uses the five-axis library
            // with the same group index and parameters.
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    rv = ProCon.YKM_GroupDelay(GroupIndex, para);
                    PLC.Data.PLC.ErrProcess("YKM_GroupDelay_init->", rv, true);
                    break;
                default:
                    rv = FiveAxisLib.ProConEx.YKM_GroupDelay(GroupIndex, para);
                    PLC.Data.PLC.ErrProcess("YKM_GroupDelay_init->", rv, true);
                    break;
            }
        }

        /// <summary>
        /// Sets a valve output at once, with no position or time compare. A negative Num drives
        /// every valve, and a Num from 0 to Valve.Count-1 drives that one valve. A Num at or past
        /// Valve.Count, or an empty Valve list, queues nothing.
        /// </summary>
        public void Output_Valve(double Value, int Num, uint mark)
        {
            if (Valve.Count > 0)
            {
                // One config object is reused for every valve in the loop; every field it sends is
                // set again before each Crd_Do call.
                YKM_CrdDoConfig para = new YKM_CrdDoConfig();
                // Entries that are not YK_Y are skipped, so the number of commands queued can be
                // lower than Valve.Count.
                if (Num < 0)
                {
                    for (int i = 0; i < Valve.Count; i++)
                    {
                        if (Valve[i] is YK_Y y)
                        {
                            para.cmp_mode = YKM_CrdCmpareMode.COMPARE_NONE;
                            para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                            para.byte_index = (uint)y.ActualAddr.CH;
                            para.bit_offset = (uint)y.ActualAddr.No;
                            // Any nonzero Value turns the output on, and only 0 turns it off. For
                            // example, 0.5 gives 1 and 0.0 gives 0.
                            para.value = Convert.ToUInt32(Convert.ToBoolean(Value));
                            para.span = 0;
                            para.mark = mark;
                            para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                            para.time_dist_rate = 0;
                            para.number = 0;
                            para.time_dist_on = 0;
                            para.time_dist_off = 0;
                            para.alter_unit = 0;
                            Crd_Do(para);
                        }
                    }
                }
                else if (Num < Valve.Count)
                {
                    // Reached only for 0 <= Num < Valve.Count, so the index is always in range.
                    if (Valve[Num] is YK_Y y)
                    {
                        para.cmp_mode = YKM_CrdCmpareMode.COMPARE_NONE;
                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                        para.byte_index = (uint)y.ActualAddr.CH;
                        para.bit_offset = (uint)y.ActualAddr.No;
                        para.value = Convert.ToUInt32(Convert.ToBoolean(Value));
                        para.span = 0;
                        para.mark = mark;
                        para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                        para.time_dist_rate = 0;
                        para.number = 0;
                        para.time_dist_on = 0;
                        para.time_dist_off = 0;
                        para.alter_unit = 0;
                        Crd_Do(para);
                    }
                }

            }
        }

        /// <summary>
        /// Like the other overload, this picks valves by Num, where negative means all of them. The
        /// output is driven by the compare mode in Actuate, and LineCount is sent as the span.
        /// </summary>
        public void Output_Valve(DJ_Actuate Actuate, uint mark)
        {
            if (Valve.Count > 0)
            {
                YKM_CrdDoConfig para = new YKM_CrdDoConfig();
                // In the loop, each branch of the switch below sets cmp_mode, out_mode, number and
                // both on/off fields. Because of this, the reused para carries nothing from one
                // valve over to the next.
                if (Actuate.Num < 0)
                {
                    for (int i = 0; i < Valve.Count; i++)
                    {
                        if (Valve[i] is YK_Y y)
                        {
                            para.byte_index = (uint)y.ActualAddr.CH;
                            para.bit_offset = (uint)y.ActualAddr.No;
                            para.value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value));
                            para.span = Actuate.LineCount;
                            para.mark = mark;
                            para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                            // This raw rate is kept only when the mode is not DOT_DIST. The
                            // DOT_DIST branch writes a scaled value over it.
                            para.time_dist_rate = Actuate.TimeDistRate;
                            para.alter_unit = 0;
                            // DOT_DIST passes its mode through but scales the rate, DOT is sent as
                            // a time compare with count and on/off values, and any other mode is
                            // cast straight to the library enum.
                            switch (Actuate.Mode)
                            {
                                case CmpareMode.DOT_DIST:
                                    {
                                        // TimeDistRate is taken as a percentage and sent as a
                                        // fraction. For example, 50 becomes 0.5 and 100 becomes
                                        // 1.0.
                                        para.time_dist_rate = Actuate.TimeDistRate / 100.0;
                                        para.cmp_mode = (YKM_CrdCmpareMode)Actuate.Mode;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = 0;
                                        para.time_dist_on = 0;
                                        para.time_dist_off = 0;
                                    }
                                    break;
                                case CmpareMode.DOT:
                                    {
                                        // DOT is not cast like the other modes: it is always sent
                                        // as COMPARE_TIME, with Count pulses and
                                        // OnDistance/OffDistance as the on and off values.
                                        para.cmp_mode = YKM_CrdCmpareMode.COMPARE_TIME;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = Actuate.Count;
                                        para.time_dist_on = Actuate.OnDistance;
                                        para.time_dist_off = Actuate.OffDistance;
                                    }
                                    break;
                                default:
                                    {
                                        // This cast depends on the CmpareMode numbers lining up
                                        // with YKM_CrdCmpareMode.
                                        para.cmp_mode = (YKM_CrdCmpareMode)Actuate.Mode;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = 0;
                                        para.time_dist_on = 0;
                                        para.time_dist_off = 0;
                                    }
                                    break;
                            }
                            Crd_Do(para);
                        }
                    }
                }
                else if (Actuate.Num < Valve.Count)
                {
                    // Reached only for 0 <= Actuate.Num < Valve.Count. The settings below match
                    // the all-valves branch field for field.
                    if (Valve[Actuate.Num] is YK_Y y)
                    {
                        para.byte_index = (uint)y.ActualAddr.CH;
                        para.bit_offset = (uint)y.ActualAddr.No;
                        para.value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value));
                        para.span = Actuate.LineCount;
                        para.mark = mark;
                        para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                        para.time_dist_rate = Actuate.TimeDistRate;
                        para.alter_unit = 0;
                        switch (Actuate.Mode)
                        {
                            case CmpareMode.DOT_DIST:
                                {
                                    para.time_dist_rate = Actuate.TimeDistRate / 100.0;
                                    para.cmp_mode = (YKM_CrdCmpareMode)Actuate.Mode;
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = 0;
                                    para.time_dist_on = 0;
                                    para.time_dist_off = 0;
                                }
                                break;
                            case CmpareMode.DOT:
                                {
                                    para.cmp_mode = YKM_CrdCmpareMode.COMPARE_TIME;
                                    // For a single valve PWM is sent with DO_OUTPUT, as in the
                                    // all-valves branch and Output_Out.
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = Actuate.Count;
                                    para.time_dist_on = Actuate.OnDistance;
                                    para.time_dist_off = Actuate.OffDistance;
                                }
                                break;
                            default:
                                {
                                    para.cmp_mode = (YKM_CrdCmpareMode)Actuate.Mode;
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = 0;
                                    para.time_dist_on = 0;
                                    para.time_dist_off = 0;
                                }
                                break;
                        }
                        Crd_Do(para);
                    }
                }
            }
        }

        /// <summary>
        /// Same mode handling as the Actuate overload of Output_Valve, but it runs over the YOut
        /// outputs and takes the level from Out.State. A negative Num means every output, and a Num
        /// past the list queues nothing.
        /// </summary>
        public void Output_Out(DJ_Out Out, uint mark)
        {
            if (YOut.Count > 0)
            {
                YKM_CrdDoConfig para = new YKM_CrdDoConfig();
                if (Out.Num < 0)
                {
                    for (int i = 0; i < YOut.Count; i++)
                    {
                        if (YOut[i]  is YK_Y y)
                        {
                            para.byte_index = (uint)y.ActualAddr.CH;
                            para.bit_offset = (uint)y.ActualAddr.No;
                            // The level comes from Convert.ToUInt32 of State with no bool step in
                            // between, unlike the valve overloads.
                            para.value = Convert.ToUInt32(Out.State);
                            para.span = Out.LineCount;
                            para.mark = mark;
                            para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                            para.time_dist_rate = Out.TimeDistRate;
                            para.alter_unit = 0;
                            switch (Out.Mode)
                            {
                                case CmpareMode.DOT_DIST:
                                    {
                                        // Same percent-to-fraction scaling as for valves, for
                                        // example 25 becomes 0.25.
                                        para.time_dist_rate = Out.TimeDistRate / 100.0;
                                        para.cmp_mode = (YKM_CrdCmpareMode)Out.Mode;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = 0;
                                        para.time_dist_on = 0;
                                        para.time_dist_off = 0;
                                    }
                                    break;
                                case CmpareMode.DOT:
                                    {
                                        // As with valves, DOT always becomes COMPARE_TIME, with
                                        // Out.Count pulses and Out's on/off values.
                                        para.cmp_mode = YKM_CrdCmpareMode.COMPARE_TIME;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = Out.Count;
                                        para.time_dist_on = Out.OnDistance;
                                        para.time_dist_off = Out.OffDistance;
                                    }
                                    break;
                                default:
                                    {
                                        para.cmp_mode = (YKM_CrdCmpareMode)Out.Mode;
                                        para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                        para.number = 0;
                                        para.time_dist_on = 0;
                                        para.time_dist_off = 0;
                                    }
                                    break;
                            }
                            Crd_Do(para);
                        }
                    }
                }
                else if (Out.Num < YOut.Count)
                {
                    // Reached only for 0 <= Out.Num < YOut.Count. A non-YK_Y entry at that index
                    // queues nothing.
                    if (YOut[Out.Num] is YK_Y y)
                    {
                        para.byte_index = (uint)y.ActualAddr.CH;
                        para.bit_offset = (uint)y.ActualAddr.No;
                        para.value = Convert.ToUInt32(Out.State);
                        para.span = Out.LineCount;
                        para.mark = mark;
                        para.cmp_src = YKM_AxisCmpType.CMP_TYPE_AXIS_X;
                        para.time_dist_rate = Out.TimeDistRate;
                        para.alter_unit = 0;
                        switch (Out.Mode)
                        {
                            case CmpareMode.DOT_DIST:
                                {
                                    para.time_dist_rate = Out.TimeDistRate / 100.0;
                                    para.cmp_mode = (YKM_CrdCmpareMode)Out.Mode;
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = 0;
                                    para.time_dist_on = 0;
                                    para.time_dist_off = 0;
                                }
                                break;
                            case CmpareMode.DOT:
                                {
                                    para.cmp_mode = YKM_CrdCmpareMode.COMPARE_TIME;
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = Out.Count;
                                    para.time_dist_on = Out.OnDistance;
                                    para.time_dist_off = Out.OffDistance;
                                }
                                break;
                            default:
                                {
                                    para.cmp_mode = (YKM_CrdCmpareMode)Out.Mode;
                                    para.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    para.number = 0;
                                    para.time_dist_on = 0;
                                    para.time_dist_off = 0;
                                }
                                break;
                        }
                        Crd_Do(para);
                    }
                }

            }
        }

        /// <summary>
        /// Starts the queued path only if there is something to run. For XY and XYZ it first syncs
        /// with the other Barrier participants and waits for the axes to stop.
        /// </summary>
        public void Execute()
        {

            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    // When a Barrier is set, this blocks until every other participant has
                    // signalled too. Without one, execution goes straight on.
                    Barrier?.SignalAndWait();
                    while (!AxesIdle()) Thread.Sleep(1);
                    // After the idle poll (1 ms steps), a further 5 ms wait comes before the
                    // status read.
                    Thread.Sleep(5);
                    GetState();
                    // 4096 matches the size passed to InitGroup in Path_Param. A free count at or
                    // above it means nothing is queued, so the group is not started.
                    if (GroupStatus.BufferIdel >= 4096) return;
                    var res = ProCon.YKM_StartGroup(GroupIndex);
                    PLC.Data.PLC.ErrProcess("StartGroup", res, true);
                    break;
                default:
                    // The five-axis path waits on neither the Barrier nor axis motion. It decides
                    // whether to start from the library's command-list count instead of the
                    // free-buffer figure.
                    GetState();
                    if (FiveAxisLib.ProConEx.GetCommandListCount(GroupIndex) <= 0) return;
                    var rev = FiveAxisLib.ProConEx.YKM_StartGroup(GroupIndex);
                    PLC.Data.PLC.ErrProcess("StartGroup", rev, true);
                    break;
            }
        }

        public void Path_Param()
        {
            // Sets up this group's buffer with 4096, the figure Execute uses to tell an empty
            // buffer. If one of them changes, the other must change with it.
            YK_Controler.Groups[(int)GroupIndex].InitGroup(false, 4096u);
        }

        /// <summary>
        /// Returns true when the group reports Done, and also when it reports any warning. A
        /// polling loop therefore ends on failure as well, and the caller must check ALM_Code to
        /// tell the two apart.
        /// </summary>
        public bool CheckBufferOK()
        {
            GetState();
            // A nonzero WarnID is checked before Done, so a warning is reported even when Done is
            // also set.
            if (GroupStatus.WarnID != 0)
            {
                ALM_Code = DJ_ALM.FizedFailure;
                return true;
            }
            // Any nonzero Done gives true, and 0 gives false.
            return Convert.ToBoolean(GroupStatus.Done);
        }

        /// <summary>
        /// Only XY and XYZ check axis motion; every other mode counts as idle at once.
        /// </summary>
        bool AxesIdle()
        {
            // Execute polls this before starting, so for modes other than XY and XYZ that wait
            // ends at once.
            switch (Mode)
            {
                case TableMode.XY:
                    return !AxisX.Busy && !AxisY.Busy;
                case TableMode.XYZ:
                    return !AxisX.Busy && !AxisY.Busy && !AxisZ.Busy;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Reads the group status into the shared Bit_Base entry at GroupIndex, with XY/XYZ tables
        /// going through ProCon and every other mode through the five-axis library. Each read of
        /// GroupStatus in this file comes after a call here, so it sees fresh values.
        /// </summary>
        public void GetState()
        {
            RetCode code;
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    // The library writes straight into the shared array element through out, so
                    // the stored status is replaced in place.
                    code = ProCon.YKM_GetGroupStatus(GroupIndex, out YK_Controler.DisBase.Bit_Base[(int)GroupIndex].GroupStatus);
                    PLC.Data.PLC.ErrProcess("YKM_GetGroupStatus ", code, true);
                    break;
                default:
                    code = FiveAxisLib.ProConEx.YKM_GetGroupStatus(GroupIndex, out YK_Controler.DisBase.Bit_Base[(int)GroupIndex].GroupStatus);
                    PLC.Data.PLC.ErrProcess("YKM_GetGroupStatus ", code, true);
                    break;
            }
        }
        //获取缓冲中可用数量
        public uint GetFreeBuffer()
        {
            // Each call makes one status query to the controller, so the free count is current as
            // of that moment.
            GetState();
            return GroupStatus.BufferIdel;
        }
        //获取当前标记值
        public uint GetCurMark()
        {
            // Refreshes status first, so the mark shows the controller state at the time of the
            // call.
            GetState();
            return GroupStatus.movMark;
        }
        /// <summary>
        /// Queues one digital-output command for this group. Every output method here funnels
        /// through it, with XY and XYZ going to ProCon and every other Mode to
        /// FiveAxisLib.ProConEx.
        /// </summary>
        internal void Crd_Do(YKM_CrdDoConfig para)
        {
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    {
                        var res = ProCon.YKM_GroupDigitalOutput(GroupIndex, para);
                        PLC.Data.PLC.ErrProcess("YKM_GroupDigitalOutput", res, true);
                    }
                    break;
                // Every Mode other than XY and XYZ, including any added later, falls into this
                // five-axis call.
                default:
                    var re = FiveAxisLib.ProConEx.YKM_GroupDigitalOutput(GroupIndex, para);
                    PLC.Data.PLC.ErrProcess("YKM_GroupDigitalOutput", re, true);
                    break;
            }
        }
        #endregion
    }
}
