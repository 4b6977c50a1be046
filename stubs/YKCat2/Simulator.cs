// Stand-in for the YK motion card itself: the state behind the simulated ProCon (groups with their
// queues, axes, inputs and outputs) and the handles a test uses to inspect a run, raise an alarm
// or feed an input. Not part of the vendor API.
using System.Collections.Generic;

namespace YKCat2
{
    public enum SimCommandKind
    {
        Delay,
        DigitalOutput,
        WaitDigitalInput,
        WaitAxis,
        MoveAbsolute,
        MoveRelative,
        LinearMove,
        PointMove,
    }

    /// <summary>One command as queued on the card.</summary>
    public class SimCommand
    {
        public SimCommandKind Kind;
        public uint Mark;
        /// <summary>Axis numbers the command addresses (LinearMove: translated from group slots).</summary>
        public uint[] Axes = new uint[0];
        /// <summary>Per axis: target position; MoveRelative: distance; WaitAxis: trigger value.</summary>
        public double[] Target = new double[0];
        public double Velocity;
        public uint DelayUs;
        public uint ByteIndex;
        public uint BitOffset;
        public uint Value;
        /// <summary>The config struct as passed to the card.</summary>
        public object Config;
        public bool Executed;
    }

    public class SimGroup
    {
        public uint[] AxisList = new uint[0];
        public uint Depth = Simulator.DefaultDepth;
        public bool Running;
        public uint WarnID;
        public uint MovMark;
        /// <summary>Everything queued on this group since the last Simulator.Reset, in order.</summary>
        public readonly List<SimCommand> Commands = new List<SimCommand>();
        public readonly Queue<SimCommand> Pending = new Queue<SimCommand>();

        public YKM_GroupStatus Status => new YKM_GroupStatus
        {
            BufferIdel = Depth - (uint)Pending.Count,
            Done = Pending.Count == 0 ? 1u : 0u,
            WarnID = WarnID,
            Active = Running && Pending.Count > 0 ? 1u : 0u,
            movMark = MovMark
        };
    }

    public class SimAxis
    {
        public double Position;
        public bool PowerOn = true;
        public bool Homed = true;
    }

    public static class Simulator
    {
        public const int GroupCount = 12;
        public const uint DefaultDepth = 4096;
        /// <summary>Lock held by every card call.</summary>
        public static readonly object Sync = new object();
        public static readonly SimGroup[] Groups = NewGroups();
        public static readonly Dictionary<uint, SimAxis> Axes = new Dictionary<uint, SimAxis>();
        /// <summary>Immediate point moves (YKM_MoveAbsolute), in order.</summary>
        public static readonly List<SimCommand> PointMoves = new List<SimCommand>();
        /// <summary>Output and input bits, keyed by byte index (bit n = 1 &lt;&lt; n).</summary>
        public static readonly Dictionary<uint, uint> Outputs = new Dictionary<uint, uint>();
        public static readonly Dictionary<uint, uint> Inputs = new Dictionary<uint, uint>();

        /// <summary>The recorded queue of a group.</summary>
        public static List<SimCommand> Recorded(uint groupIndex) => Groups[groupIndex].Commands;

        /// <summary>Raises an alarm on the group: it stops executing and reports WarnID until ClearGroupWarn.</summary>
        public static void InjectWarn(uint groupIndex, uint warnId)
        {
            lock (Sync)
            {
                Groups[groupIndex].WarnID = warnId;
                Groups[groupIndex].Running = false;
            }
        }

        public static void SetInput(uint byteIndex, uint bitOffset, bool value)
        {
            lock (Sync) SetBit(Inputs, byteIndex, bitOffset, value);
        }

        /// <summary>Back to a fresh card: groups, records, axes and I/O cleared.</summary>
        public static void Reset()
        {
            lock (Sync)
            {
                for (int i = 0; i < GroupCount; i++) Groups[i] = new SimGroup();
                Axes.Clear();
                PointMoves.Clear();
                Outputs.Clear();
                Inputs.Clear();
            }
        }

        public static SimAxis Axis(uint axisIndex)
        {
            lock (Sync)
            {
                if (!Axes.TryGetValue(axisIndex, out SimAxis axis)) Axes[axisIndex] = axis = new SimAxis();
                return axis;
            }
        }

        internal static bool TryGetGroup(uint groupIndex, out SimGroup group)
        {
            group = groupIndex < GroupCount ? Groups[groupIndex] : null;
            return group != null;
        }

        internal static RetCode Queue(uint groupIndex, SimCommand command)
        {
            lock (Sync)
            {
                if (!TryGetGroup(groupIndex, out SimGroup group)) return RetCode.GroupOutLimit;
                if (group.Pending.Count >= group.Depth) return RetCode.BufferFull;
                group.Commands.Add(command);
                group.Pending.Enqueue(command);
                return RetCode.Sucess;
            }
        }

        /// <summary>Runs a started group's queue in order until it is empty or a wait is not met.</summary>
        internal static void Execute(SimGroup group)
        {
            while (group.Running && group.WarnID == 0 && group.Pending.Count > 0)
            {
                SimCommand c = group.Pending.Peek();
                group.MovMark = c.Mark;
                if (!Step(c)) return;
                group.Pending.Dequeue();
                c.Executed = true;
            }
            if (group.Pending.Count == 0) group.Running = false;
        }

        /// <summary>Carries out one command; false when it is a wait whose condition is not met yet.</summary>
        private static bool Step(SimCommand c)
        {
            switch (c.Kind)
            {
                case SimCommandKind.DigitalOutput:
                    SetBit(Outputs, c.ByteIndex, c.BitOffset, c.Value != 0);
                    return true;
                case SimCommandKind.WaitDigitalInput:
                    return ((YKM_CrdDigitalInputConfig)c.Config).trig_mode == YKM_TrigMode.TRIG_IMMEDIATELY
                        || GetBit(Inputs, c.ByteIndex, c.BitOffset);
                case SimCommandKind.WaitAxis:
                    YKM_CrdWaitAxisConfig wait = (YKM_CrdWaitAxisConfig)c.Config;
                    // Moves finish at once here, so an axis is never busy.
                    if (wait.item_type == YKM_AxisItemType.AXIS_NOT_BUSY || wait.trig_mode == YKM_TrigMode.TRIG_IMMEDIATELY) return true;
                    return Axis(wait.axis_index).Position >= wait.trig_value;
                case SimCommandKind.MoveAbsolute:
                case SimCommandKind.LinearMove:
                    for (int i = 0; i < c.Axes.Length; i++) Axis(c.Axes[i]).Position = c.Target[i];
                    return true;
                case SimCommandKind.MoveRelative:
                    Axis(c.Axes[0]).Position += c.Target[0];
                    return true;
                default:
                    return true;
            }
        }

        internal static void SetBit(Dictionary<uint, uint> bits, uint byteIndex, uint bitOffset, bool value)
        {
            bits.TryGetValue(byteIndex, out uint b);
            bits[byteIndex] = value ? b | (1u << (int)bitOffset) : b & ~(1u << (int)bitOffset);
        }

        internal static bool GetBit(Dictionary<uint, uint> bits, uint byteIndex, uint bitOffset)
        {
            return bits.TryGetValue(byteIndex, out uint b) && (b & (1u << (int)bitOffset)) != 0;
        }

        private static SimGroup[] NewGroups()
        {
            SimGroup[] groups = new SimGroup[GroupCount];
            for (int i = 0; i < GroupCount; i++) groups[i] = new SimGroup();
            return groups;
        }
    }
}
