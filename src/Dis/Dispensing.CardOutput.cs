/*
 * Queues dispensing commands into one motion group on the card, then starts and monitors that
 * group. ApplyGroupProfile and Path_Param set the group up. The two Output_Valve overloads,
 * Output_Out and BufDelay then add valve, output and delay commands, each tagged with a
 * caller-supplied mark. Execute starts the queued path, and CheckBufferOK, GetFreeBuffer and
 * GetCurMark poll it. Most card calls are routed by Mode: XY and XYZ tables use YKCat2.ProCon,
 * other modes use FiveAxisLib.ProConEx, and return codes go to PLC.Data.PLC.ErrProcess. Status
 * reads first call GetState, which refreshes the Bit_Base entry for GroupIndex.
 */
using System;
using System.IO;
using System.Threading;
using YKCat2;
using PLC.Data.Main;
using PLC.YKM;
using System.Runtime.CompilerServices;
using PLC.Control.Main;

namespace PLC.Dispensing.Dis
{
	public partial class Dispensing : DispensingEx.DispensingEx
	{
		// 设置组运动参数
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyGroupProfile()
        {
            // The group-wide limits come only from the group's first axis. The emergency stop
            // deceleration is ten times its Acc, the smooth stop uses its Dec, and the jerk stop
            // deceleration is thirty times its Acc, so Acc 1000 gives 10000 and 30000. Start and
            // stop velocity are both zero.
            YKM_GroupProfile pro = new YKM_GroupProfile()
            {
                start_velocity = 0d,
                stop_velocity = 0d,
                max_velocity = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[0]].MaxVelocity,
                stop_dec_emg = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[0]].Acc * 10,
                stop_dec_smooth = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[0]].Dec,
                stop_dec_jerk = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[0]].Acc * 30,
                max_axis_velocity = new double[32],
                max_axis_acceleration = new double[32],
                max_axis_jerk = new double[32],
            };

            // Fills one slot per axis, in the order the group lists them. The three arrays are
            // allocated with 32 slots, so the loop relies on the group having at most 32 axes, and
            // unused slots stay zero. Each axis's jerk limit is thirty times its own Acc.
            for (int i = 0; i < YK_Controler.Groups[(int)GroupIndex].Axiss.Count; i++)
            {
                pro.max_axis_velocity[i] = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[i]].MaxVelocity;
                pro.max_axis_acceleration[i] = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[i]].Acc;
                pro.max_axis_jerk[i] = YK_Controler.Card.Axis[(int)YK_Controler.Groups[(int)GroupIndex].Axiss[i]].Acc * 30;
            }
            // The profile is sent through YKCat2.ProCon whatever the table Mode is. The return
            // code goes to ErrProcess together with a string table entry.
            RetCode retCode = YKCat2.ProCon.YKM_SetGroupProfile(GroupIndex, pro);
            PLC.Data.PLC.ErrProcess(StringTables.EntryTable.qToSFErnPu(43892), retCode, true);
        }

		// 设置路径参数
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Path_Param()
        {
            // Initialises the group with false and 4096u. Execute compares the group's BufferIdel
            // against the same 4096 before it starts the group.
            YK_Controler.Groups[(int)GroupIndex].InitGroup(false, 4096u);
        }

        #region 胶阀出胶控制

        /// <summary>
        /// 输出胶阀(普通出胶方式)
        /// </summary>
        /// <param name="Value">胶阀出胶量</param>
        /// <param name="Num">胶阀索引(<0:为全部)</param>
        /// <param name="mark">标记号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Valve(double Value, int Num, uint mark)
        {
            // An empty Valve list makes the call do nothing. Num below zero drives every valve, a
            // Num inside the list drives only that valve, and a Num at or past the end is ignored
            // without any error.
            if (Valve.Count > 0)
            {
                if (Num < 0)
                {
                    // Valve entries are objects of two kinds. A YK_Y becomes a digital output bit
                    // and a boxed UInt32 becomes a PWM channel number; an entry of any other type
                    // is skipped.
                    for (int i = 0; i <= Valve.Count - 1; i++)
                    {
                        YK_Y A = Valve[i] as YK_Y;

                        if (A != null)
                        {
                            // Immediate output with no compare. The bit address comes from the
                            // output's ActualAddr channel and number, and the bit value is 1 for
                            // any nonzero Value and 0 for zero, so Value 2.5 gives 1. The caller's
                            // mark travels with the command.
                            YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                            {
                                cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_NONE,
                                out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD,
                                byte_index = (uint)A.ActualAddr.CH,
                                bit_offset = (uint)A.ActualAddr.No,
                                value = Convert.ToUInt32(Convert.ToBoolean(Value)),
                                span = 0,
                                mark = mark,
                                cmp_src = CmpType,
                                time_dist_rate = 0,
                                number = 0,
                                time_dist_on = 0,
                                time_dist_off = 0,
                                alter_unit = 0
                            };
                            // SendDigitalOutput picks the library by Mode and reports the return
                            // code, so a failure on one valve is reported before the loop moves to
                            // the next.
                            SendDigitalOutput(cfg);
                            
                        }
                        else
                        {
                            if (Valve[i] is UInt32)
                            {
                                UInt32 X = (UInt32)Valve[i];
                                // One Value sets both the on/off state and the PWM frequency,
                                // which is Value times ten. Value 3 gives value 1 and freq_value
                                // 30, and Value 0 gives 0 and 0. SendPwmOutput fills in the fields
                                // left unset here.
                                YKM_CrdPwmConfig cfg = new YKM_CrdPwmConfig()
                                           {
                                               cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_NONE,
                                               channel = X,
                                               value = Convert.ToUInt32(Convert.ToBoolean(Value)),
                                               span = 0,
                                               mark = mark,
                                               time_dist_rate = 0,
                                               freq_value = Value*10,
                                               freq_scale = 0,
                                               pwm_mode = YKM_CrdPwmMode.Crd_Pwm_Mode_Roll,
                                           };

                                SendPwmOutput(cfg);
                            }
                        }
                    }
                }
                else if(Num < Valve.Count)
                {
                    // Single-valve branch. The index is already known to be non-negative and below
                    // Valve.Count, and the same two entry kinds are handled as in the loop above.
                    YK_Y A = Valve[Num] as YK_Y;

                    if (A != null)
                    {
                        YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                        {
                            cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_NONE,
                            out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD,
                            byte_index = (uint)A.ActualAddr.CH,
                            bit_offset = (uint)A.ActualAddr.No,
                            value = Convert.ToUInt32(Convert.ToBoolean(Value)),
                            span = 0,
                            mark = mark,
                            cmp_src = CmpType,
                            time_dist_rate = 0,
                            number = 0,
                            time_dist_on = 0,
                            time_dist_off = 0,
                            alter_unit = 0
                        };
                        SendDigitalOutput(cfg);
                       
                    }
                    else
                    {
                        if (Valve[Num] is UInt32)
                        {
                            UInt32 X = (UInt32)Valve[Num];
                            // The frequency is Value times ten here as well, so Value 1.5 gives
                            // freq_value 15 with value 1.
                            YKM_CrdPwmConfig cfg = new YKM_CrdPwmConfig()
                                {
                                    cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_NONE,
                                    channel = X,
                                    value = Convert.ToUInt32(Convert.ToBoolean(Value)),
                                    span = 0,
                                    mark = mark,
                                    time_dist_rate = 0,
                                    freq_value = Value * 10,
                                    freq_scale = 0,
                                    pwm_mode = YKM_CrdPwmMode.Crd_Pwm_Mode_Roll,
                                };
                            SendPwmOutput(cfg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输出胶阀(自定义出胶方式)
        /// </summary>
        /// <param name="mark">标记号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Valve(Dispensing.DJ_Actuate Actuate,uint mark)
        {
            // Same selection as the first overload, but the value, span, rate and compare settings
            // come from Actuate. Actuate.Num below zero drives all valves, and an index at or
            // beyond Valve.Count does nothing.
            if (Valve.Count > 0)
            {
                if (Actuate.Num < 0)
                {
                    for (int i = 0; i < Valve.Count; i++)
                    {
                        YK_Y A = Valve[i] as YK_Y;


                        if (A != null)
                        {
                            // Holds the fields shared by every compare mode: the bit address, a
                            // value of 1 for any nonzero Actuate.Value, span from LineCount, and
                            // the raw TimeDistRate. The compare and output mode, repeat count and
                            // on/off distances are set by the switch below.
                            YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                            {
                                byte_index = (uint)A.ActualAddr.CH,
                                bit_offset = (uint)A.ActualAddr.No,
                                value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value)),
                                span = Actuate.LineCount,
                                mark = mark,
                                cmp_src = CmpType,
                                time_dist_rate = Actuate.TimeDistRate,
                                alter_unit = 0
                            };
                            // Distance mode becomes the card's linear-time compare and repeats the
                            // output Actuate.Count times with the given on and off distances.
                            // Always mode and any other mode pass Actuate.Mode straight through as
                            // the compare mode and output immediately with no repeat.
                            switch (Actuate.Mode)
                            {
                                case DispensingEx.CmpareMode.DJ_Mode_Distance:
                                    cfg.cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_LINEAR_TIME;
                                    // In the all-valves branch, distance mode uses repeat
                                    // output, the same as the single-valve branch.
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_REPEAT;
                                    cfg.number = Actuate.Count;
                                    cfg.time_dist_on = Actuate.OnDistance;
                                    cfg.time_dist_off = Actuate.OffDistance;
                                    break;
                                case DispensingEx.CmpareMode.DJ_Mode_Always:

                                    // Only Always mode scales the rate by one hundredth, so a
                                    // TimeDistRate of 50 becomes 0.5. In the other modes the rate
                                    // set in the initialiser is sent unchanged.
                                    cfg.time_dist_rate = Actuate.TimeDistRate / 100.0;
                                    cfg.cmp_mode = Actuate.Mode;
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                    cfg.number = 0;
                                    cfg.time_dist_on = 0;
                                    cfg.time_dist_off = 0;
                                    break;
                                default:
                                    // Any mode other than Distance and Always is sent as it is,
                                    // with immediate output and all repeat fields zeroed.
                                    cfg.cmp_mode = Actuate.Mode;
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                    cfg.number = 0;
                                    cfg.time_dist_on = 0;
                                    cfg.time_dist_off = 0;
                                    break;
                            }
                            // Each YK_Y entry gets its own command, so driving all valves queues
                            // one command per digital valve.
                            SendDigitalOutput(cfg);
                            
                        }
                        else
                        {
                            if (Valve[i] is UInt32)
                            {
                                UInt32 X = (UInt32)Valve[i];
                                // The PWM branch has no mode switch. Actuate.Mode and the unscaled
                                // TimeDistRate are sent as they are, even in Distance or Always
                                // mode, and the frequency is Actuate.Value times ten.
                                YKM_CrdPwmConfig cfg = new YKM_CrdPwmConfig()
                                {
                                    cmp_mode = Actuate.Mode,
                                    channel = X,
                                    value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value)),
                                    span = Actuate.LineCount,
                                    mark = mark,
                                    time_dist_rate = Actuate.TimeDistRate,
                                    freq_value = Actuate.Value * 10,
                                    freq_scale = 0,
                                    pwm_mode = YKM_CrdPwmMode.Crd_Pwm_Mode_Roll,
                                };

                                SendPwmOutput(cfg);
                            }
                        }
                    }
                }
                else if (Actuate.Num < Valve.Count)
                {
                    // Single-valve branch of the custom overload; it builds the same command as
                    // the loop body, for the selected entry only.
                    YK_Y A = Valve[Actuate.Num] as YK_Y;

                    if (A != null)
                    {
                        YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                        {
                            byte_index = (uint)A.ActualAddr.CH,
                            bit_offset = (uint)A.ActualAddr.No,
                            value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value)),
                            span = Actuate.LineCount,
                            mark = mark,
                            cmp_src = CmpType,
                            time_dist_rate = Actuate.TimeDistRate,
                            alter_unit = 0
                        };
                        // Same mode mapping as in the all-valves loop, so both branches produce
                        // identical commands for the same Actuate.
                        switch (Actuate.Mode)
                        {
                            case DispensingEx.CmpareMode.DJ_Mode_Distance:
                                cfg.cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_LINEAR_TIME;
                                // Repeat output here matches the output used when all valves
                                // are driven.
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_REPEAT;
                                cfg.number = Actuate.Count;
                                cfg.time_dist_on = Actuate.OnDistance;
                                cfg.time_dist_off = Actuate.OffDistance;
                                break;
                            case DispensingEx.CmpareMode.DJ_Mode_Always:

                                // Always mode divides the rate by 100 here too, so 80 becomes 0.8.
                                cfg.time_dist_rate = Actuate.TimeDistRate / 100.0;
                                cfg.cmp_mode = Actuate.Mode;
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                cfg.number = 0;
                                cfg.time_dist_on = 0;
                                cfg.time_dist_off = 0;
                                break;
                            default:
                                cfg.cmp_mode = Actuate.Mode;
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                cfg.number = 0;
                                cfg.time_dist_on = 0;
                                cfg.time_dist_off = 0;
                                break;
                        }
                        SendDigitalOutput(cfg);
                        
                    }
                    else
                    {
                        if (Valve[Actuate.Num] is UInt32)
                        {
                            UInt32 X = (UInt32)Valve[Actuate.Num];
                            // As in the loop, the PWM command gets Actuate.Mode and the raw
                            // TimeDistRate, without the Distance or Always adjustments.
                            YKM_CrdPwmConfig cfg = new YKM_CrdPwmConfig()
                            {
                                cmp_mode = Actuate.Mode,
                                channel = X,
                                value = Convert.ToUInt32(Convert.ToBoolean(Actuate.Value)),
                                span = Actuate.LineCount,
                                mark = mark,
                                time_dist_rate = Actuate.TimeDistRate,
                                freq_value = Actuate.Value * 10,
                                freq_scale = 0,
                                pwm_mode = YKM_CrdPwmMode.Crd_Pwm_Mode_Roll,
                            };

                            SendPwmOutput(cfg);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 输出预约出胶方式
        /// </summary>
        /// <param name="mark">标记号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Output_Out(Dispensing.DJ_Out Out, uint mark)
        {
            // Drives the outputs in YOut instead of the valves. Every entry is a YK_Y, so there is
            // no PWM path. An empty list does nothing, Out.Num below zero drives each output, and
            // an index at or past the end is ignored.
            if (YOut.Count > 0)
            {
                if (Out.Num < 0)
                {
                    for (int i = 0; i < YOut.Count; i++)
                    {
                        // Null entries in YOut are skipped one by one, and the rest of the loop
                        // continues.
                        YK_Y A = YOut[i];

                        if (A != null)
                        {
                            // The output level comes from Out.State through Convert.ToUInt32, not
                            // from a nonzero test as in the valve methods. Span and the raw rate
                            // come from Out.
                            YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                            {
                                byte_index = (uint)A.ActualAddr.CH,
                                bit_offset = (uint)A.ActualAddr.No,
                                value = Convert.ToUInt32(Out.State),
                                span = Out.LineCount,
                                mark = mark,
                                cmp_src = CmpType,
                                time_dist_rate = Out.TimeDistRate,
                                alter_unit = 0
                            };
                            // Distance, Always and other modes map exactly as in the custom valve
                            // overload, including the one-hundredth scaling of TimeDistRate in
                            // Always mode.
                            switch (Out.Mode)
                            {
                                case DispensingEx.CmpareMode.DJ_Mode_Distance:
                                    cfg.cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_LINEAR_TIME;
                                    // For all outputs, distance mode repeats. The single-output
                                    // branch below repeats as well.
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_REPEAT;
                                    cfg.number = Out.Count;
                                    cfg.time_dist_on = Out.OnDistance;
                                    cfg.time_dist_off = Out.OffDistance;
                                    break;
                                case DispensingEx.CmpareMode.DJ_Mode_Always:

                                    cfg.time_dist_rate = Out.TimeDistRate / 100.0;
                                    cfg.cmp_mode = Out.Mode;
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                    cfg.number = 0;
                                    cfg.time_dist_on = 0;
                                    cfg.time_dist_off = 0;
                                    break;
                                default:
                                    cfg.cmp_mode = Out.Mode;
                                    cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                    cfg.number = 0;
                                    cfg.time_dist_on = 0;
                                    cfg.time_dist_off = 0;
                                    break;
                            }
                            SendDigitalOutput(cfg);

                        }
                    }
                }
                else if (Out.Num < YOut.Count)
                {
                    // Single-output branch; a null entry at this index means nothing is sent.
                    YK_Y A = YOut[Out.Num];

                    if (A != null)
                    {
                        YKM_CrdDoConfig cfg = new YKM_CrdDoConfig()
                        {
                            byte_index = (uint)A.ActualAddr.CH,
                            bit_offset = (uint)A.ActualAddr.No,
                            value = Convert.ToUInt32(Out.State),
                            span = Out.LineCount,
                            mark = mark,
                            cmp_src = CmpType,
                            time_dist_rate = Out.TimeDistRate,
                            alter_unit = 0
                        };
                        // Same mapping as the loop above, so driving one output or all outputs
                        // yields the same command per output.
                        switch (Out.Mode)
                        {
                            case DispensingEx.CmpareMode.DJ_Mode_Distance:
                                cfg.cmp_mode = YKM_CrdCompareMode.YKM_COMPARE_LINEAR_TIME;
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_REPEAT;
                                cfg.number = Out.Count;
                                cfg.time_dist_on = Out.OnDistance;
                                cfg.time_dist_off = Out.OffDistance;
                                break;
                            case DispensingEx.CmpareMode.DJ_Mode_Always:

                                cfg.time_dist_rate = Out.TimeDistRate / 100.0;
                                cfg.cmp_mode = Out.Mode;
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                cfg.number = 0;
                                cfg.time_dist_on = 0;
                                cfg.time_dist_off = 0;
                                break;
                            default:
                                cfg.cmp_mode = Out.Mode;
                                cfg.out_mode = YKM_CrdDoMode.YKM_CRD_DO_OMODE_IMD;
                                cfg.number = 0;
                                cfg.time_dist_on = 0;
                                cfg.time_dist_off = 0;
                                break;
                        }
                        SendDigitalOutput(cfg);

                    }
                }
            }
        }

        /// <summary>
        /// 自定义Buffer延时
        /// </summary>
        /// <param name="delayTime">延时时间</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BufDelay(double delayTime, uint mark)
        {
            // A delay of exactly zero queues nothing and reports nothing.
            if (delayTime == 0) return;
            // delayTime is multiplied by 1000 and truncated into delay_us, so 2.5 becomes 2500 and
            // 0.0004 becomes 0. The mark tags the delay in the same way as the output commands.
            YKM_CrdDelayConfig cfg = new YKM_CrdDelayConfig()
            {
                delay_us = (uint)(delayTime * 1000),
                mark = mark,
            };
            RetCode retCode;
            // XY and XYZ tables queue the delay through YKCat2.ProCon; every other table mode uses
            // FiveAxisLib.ProConEx for the same GroupIndex.
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                    retCode = YKCat2.ProCon.YKM_GroupDelay(GroupIndex, cfg);
                    break;
                default:
                    retCode = FiveAxisLib.ProConEx.YKM_GroupDelay(GroupIndex, cfg);
                    break;

            }
            PLC.Data.PLC.ErrProcess(StringTables.EntryTable.qToSFErnPu(50720), retCode, true);
           
        }

        #endregion

		/// <summary>
		/// 路径执行
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe void Execute()
		{
            // For XY and XYZ tables the path is started only after the axes stop and only while
            // Busy is set. Other table modes start as soon as the five-axis command list is not
            // empty.
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                    // With a Barrier set, this thread first blocks in SignalAndWait until every
                    // participant of the barrier has arrived. Only then does it poll the axes.
                    if (this.Barrier != null)
                    {
                        this.Barrier.SignalAndWait();
                        // Checks every millisecond until the table's axes are idle. The loop also
                        // ends as soon as the group's Busy bit is cleared, so a cleared Busy never
                        // leaves it waiting.
                        while (!AreAxesIdle())
                        {
                            if (!YK_Controler.DisBase.Bit_Base[(int)this.GroupIndex].Busy)
                            {
                                break;
                            }
                            Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        // Same wait as above, used when no Barrier is set.
                        while (!AreAxesIdle())
                        {
                            if (!YK_Controler.DisBase.Bit_Base[(int)this.GroupIndex].Busy)
                            {
                                break;
                            }
                            Thread.Sleep(1);
                        }
                    }
                    // After a 5 ms pause the status is refreshed. The group is started only if
                    // BufferIdel is below 4096 (the value Path_Param passes to InitGroup) and Busy
                    // is still set, so a Busy cleared during the wait cancels the start.
                    Thread.Sleep(5);
                    GetState();
                    if (GroupStatus.BufferIdel < 4096 && YK_Controler.DisBase.Bit_Base[(int)this.GroupIndex].Busy)
                    {
                        RetCode retCode = YKCat2.ProCon.YKM_StartGroup(GroupIndex);
                        // A failed start is handed to ErrProcess with a numeric code instead of a
                        // string table entry.
                        PLC.Data.PLC.ErrProcess(0x01aeb306, retCode, true);
                    }
                    break;
                default:
                    // The five-axis path skips both the idle wait and the Busy test. It starts
                    // only when GetCommandListCount reports at least one command, so an empty list
                    // starts nothing.
                    GetState();
                    if (FiveAxisLib.ProConEx.GetCommandListCount(GroupIndex) > 0)
                    {
                        RetCode retCode = FiveAxisLib.ProConEx.YKM_StartGroup(GroupIndex);
                        PLC.Data.PLC.ErrProcess(0x01aeb306, retCode, true);
                    }
                    break;

            }
		}
		// 检查Buffer是否为空
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CheckBufferOK()
		{
            // Refreshes the status first, and a warning is checked before Done.
            GetState();
			// Any warning sets alarm DJ_ALM_4105 and appends a line with the current time and the
			// warning id to a text file named after GroupIndex in the Log folder under
			// AppDataPath. It then returns true, the same result as a finished buffer.
			// File.AppendAllText creates the file if needed but throws if the folder is missing.
			if (this.GroupStatus.WarnID != YKM_MC_ERROR.YKM_NO_ERROR)
			{
				this.ALM_Code = DispensingEx.DJ_ALM.DJ_ALM_4105;
                File.AppendAllText(Base.AppDataPath + "Log\\" + GroupIndex.ToString()+".txt", DateTime.Now.ToString() + "   " + GroupStatus.WarnID.ToString()+"\r\n");
				return true;
			}
			// With no warning, the result is the status Done field, where any nonzero value means
			// true.
			return Convert.ToBoolean(this.GroupStatus.Done);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool AreAxesIdle()
		{
            // Only XY and XYZ tables check the Busy flags of their axes; in every other mode the
            // method reports idle without checking anything.
            bool x;
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                    x = !this.AxisX.Busy && !this.AxisY.Busy;
                    break;
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                    x = !this.AxisX.Busy && !this.AxisY.Busy && !this.AxisZ.Busy;
                    break;
                default:
                    x = true;
                    break;
            }
            return x;
		}
		// 获取组状态
		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe void GetState()
		{
            RetCode retCode;
            // The status is written straight into the Bit_Base entry for GroupIndex through the
            // out parameter: from YKCat2 for XY and XYZ tables and from FiveAxisLib otherwise. The
            // callers then read GroupStatus and rely on it reflecting that entry.
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                    retCode = YKCat2.ProCon.YKM_GetGroupStatus(GroupIndex, out YK_Controler.DisBase.Bit_Base[(int)GroupIndex].GroupStatus);

                    break;
                default:
                    retCode = FiveAxisLib.ProConEx.YKM_GetGroupStatus(GroupIndex, out YK_Controler.DisBase.Bit_Base[(int)GroupIndex].GroupStatus);
                    break;
            }
            // A failing status read is passed to ErrProcess with its own numeric code.
            PLC.Data.PLC.ErrProcess(0x049b9408, retCode, true);
		}
		// 获取空余空间
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetFreeBuffer()
		{
            // Each call queries the card again, so the idle count reflects the buffer at that
            // moment.
            GetState();
			return this.GroupStatus.BufferIdel;
		}
		// 获取Buffer里当前执行MARK号
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetCurMark()
		{
            // Returns movMark from a fresh status read, so repeated calls can return different
            // marks while the buffer runs.
            GetState();
			return this.GroupStatus.movMark;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendDigitalOutput(YKM_CrdDoConfig crdDo)
		{
            RetCode retCode;
            // Routes each digital output built in this file by table mode, in the same split that
            // BufDelay and GetState use.
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                     retCode = YKCat2.ProCon.YKM_GroupDigitalOutput(GroupIndex, crdDo);
                    break;
                default:
                     retCode = FiveAxisLib.ProConEx.YKM_GroupDigitalOutput(GroupIndex, crdDo);
                    break;
            }
            PLC.Data.PLC.ErrProcess(0x030daec9, retCode, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SendPwmOutput(YKM_CrdPwmConfig crdPwm)
		{
			// Fills the PWM fields that callers leave unset: card index 0, filter time 0, CmpType
			// as compare source, and a duty of 0.5, so every PWM output queued here runs at half
			// duty.
			crdPwm.cardIndex = 0;
			crdPwm.filter_tim = 0;
			crdPwm.cmp_src = CmpType;
			crdPwm.duty_value = 0.5;
            RetCode retCode;
            // Only XY and XYZ tables send the PWM command. In any other mode the method returns
            // without sending anything and without calling ErrProcess.
            switch(Mode)
            {
                case DispensingEx.TableMode.Dj_TableMode_XY:
                case DispensingEx.TableMode.Dj_TableMode_XYZ:
                    retCode = YKCat2.ProCon.YKM_GroupPwmOutput(GroupIndex, crdPwm);
                    PLC.Data.PLC.ErrProcess(0x0730ae58, retCode, true);
                    break;
                default:
                    break;
            }
		}
	}
}
