// Stand-in for the YK motion card's static API (YKCat2.ProCon). A simulated card: each group
// queues its commands with their mark and executes them in order when started (at once, inside
// the call); group status, axis positions and outputs follow what was executed, and everything
// queued is recorded per group (see Simulator) so a run can be inspected.
using System;

namespace YKCat2
{
    public static class ProCon
    {
        public static RetCode YKM_GroupDelay(uint groupIndex, YKM_CrdDelayConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand { Kind = SimCommandKind.Delay, Mark = config.mark, DelayUs = config.delay_us, Config = config });
        }

        public static RetCode YKM_GroupDigitalOutput(uint groupIndex, YKM_CrdDoConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand
            {
                Kind = SimCommandKind.DigitalOutput, Mark = config.mark, ByteIndex = config.byte_index,
                BitOffset = config.bit_offset, Value = config.value, Config = config
            });
        }

        public static RetCode YKM_GroupWaitDigitalInput(uint groupIndex, YKM_CrdDigitalInputConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand
            {
                Kind = SimCommandKind.WaitDigitalInput, Mark = config.mark, ByteIndex = config.byte_index,
                BitOffset = config.bit_offset, Config = config
            });
        }

        public static RetCode YKM_GroupWaitAxis(uint groupIndex, YKM_CrdWaitAxisConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand
            {
                Kind = SimCommandKind.WaitAxis, Mark = config.mark, Axes = new[] { config.axis_index },
                Target = new[] { config.trig_value }, Config = config
            });
        }

        public static RetCode YKM_GroupMoveAbsolute(uint groupIndex, YKM_CrdMoveAbsoluteConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand
            {
                Kind = SimCommandKind.MoveAbsolute, Mark = config.mark, Axes = new[] { config.axis_index },
                Target = new[] { config.movabs.position }, Velocity = config.movabs.velocity, Config = config
            });
        }

        public static RetCode YKM_GroupMoveRelative(uint groupIndex, YKM_CrdMoveRelativeConfig config)
        {
            return Simulator.Queue(groupIndex, new SimCommand
            {
                Kind = SimCommandKind.MoveRelative, Mark = config.mark, Axes = new[] { config.axis_index },
                Target = new[] { config.movinc.distance }, Velocity = config.movinc.velocity, Config = config
            });
        }

        /// <summary>Queues a straight move; fails with AxisOutLimit when a slot is not in the group's axis list.</summary>
        public static RetCode YKM_MoveLinearAbsoluteEx(uint groupIndex, YKM_MoveLinearAbsoluteConfigEx config)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                uint[] axes = new uint[config.axis_num];
                double[] target = new double[config.axis_num];
                for (int i = 0; i < config.axis_num; i++)
                {
                    uint slot = config.axis_list[i];
                    if (slot >= group.AxisList.Length) return RetCode.AxisOutLimit;
                    axes[i] = group.AxisList[slot];
                    target[i] = config.position[i];
                }
                return Simulator.Queue(groupIndex, new SimCommand
                {
                    Kind = SimCommandKind.LinearMove, Mark = config.mark, Axes = axes, Target = target,
                    Velocity = config.velocity, Config = config
                });
            }
        }

        /// <summary>Starts (or resumes) the group: its queued commands execute before this returns, up to a wait that is not met.</summary>
        public static RetCode YKM_StartGroup(uint groupIndex)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                group.Running = true;
                Simulator.Execute(group);
                return RetCode.Sucess;
            }
        }

        /// <summary>Stops the group and drops what it has not executed.</summary>
        public static RetCode YKM_StopGroup(uint groupIndex)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                group.Running = false;
                group.Pending.Clear();
                return RetCode.Sucess;
            }
        }

        /// <summary>Holds the group; what is left runs on the next start.</summary>
        public static RetCode YKM_PauseGroup(uint groupIndex)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                group.Running = false;
                return RetCode.Sucess;
            }
        }

        public static RetCode YKM_ClearGroupWarn(uint groupIndex)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                group.WarnID = 0;
                return RetCode.Sucess;
            }
        }

        public static RetCode YKM_GetGroupStatus(uint groupIndex, out YKM_GroupStatus status)
        {
            lock (Simulator.Sync)
            {
                status = default(YKM_GroupStatus);
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                Simulator.Execute(group);
                status = group.Status;
                return RetCode.Sucess;
            }
        }

        /// <summary>Sets up the group's axes (axis numbers by slot) and buffer depth; empties its buffer.</summary>
        public static RetCode YKM_InitGroup(uint groupIndex, uint[] axisList, uint depth, bool lookAhead)
        {
            lock (Simulator.Sync)
            {
                if (!Simulator.TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                group.AxisList = (uint[])axisList.Clone();
                group.Depth = depth;
                group.Running = false;
                group.Pending.Clear();
                return RetCode.Sucess;
            }
        }

        public static RetCode YKM_DeInitGroup(uint groupIndex)
        {
            return YKM_InitGroup(groupIndex, new uint[0], Simulator.DefaultDepth, false);
        }

        public static RetCode YKM_GetAxisStatus(uint axisIndex, out YKM_AxisStatus status)
        {
            lock (Simulator.Sync)
            {
                SimAxis axis = Simulator.Axis(axisIndex);
                status = new YKM_AxisStatus
                {
                    position = axis.Position,
                    // Motion is instantaneous here, so an axis is always in position.
                    inp = 1,
                    servo_on = axis.PowerOn ? 1u : 0u,
                    homed = axis.Homed ? 1u : 0u
                };
                return RetCode.Sucess;
            }
        }

        /// <summary>Immediate (unbuffered) point move of one axis.</summary>
        public static RetCode YKM_MoveAbsolute(uint axisIndex, YKM_MoveAbsoluteConfig config)
        {
            lock (Simulator.Sync)
            {
                Simulator.Axis(axisIndex).Position = config.position;
                Simulator.PointMoves.Add(new SimCommand
                {
                    Kind = SimCommandKind.PointMove, Axes = new[] { axisIndex }, Target = new[] { config.position },
                    Velocity = config.velocity, Config = config, Executed = true
                });
                return RetCode.Sucess;
            }
        }

        public static RetCode YKM_SetDigitalOutput(uint byteIndex, uint bitOffset, uint value)
        {
            lock (Simulator.Sync)
            {
                Simulator.SetBit(Simulator.Outputs, byteIndex, bitOffset, value != 0);
                return RetCode.Sucess;
            }
        }

        public static RetCode YKM_GetDigitalOutput(uint byteIndex, uint bitOffset, out uint value)
        {
            lock (Simulator.Sync)
            {
                value = Simulator.GetBit(Simulator.Outputs, byteIndex, bitOffset) ? 1u : 0u;
                return RetCode.Sucess;
            }
        }
    }
}
