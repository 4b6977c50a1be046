/*
 * Holds the static shared state for twelve interpolation groups (indices 0 to 11), each kept as a
 * packed GroupEx_Base record inside a PlcBase shared-memory block. Init must run first: it builds
 * that block for the chosen memory type, then either starts the worker thread (master side) or
 * sets up the per-group caches (other side). YKM_StopGroup checks the group index and stops a
 * group's DI instructions while holding a lock. The packed structs fix the byte layout both sides
 * read: CompareStruct is a union of output configs selected by OutType, and each group record
 * carries two inline 409600-byte buffers with read and write counters.
 */
using PLC.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using YKCat2;

namespace FiveAxisLib
{
    public static partial class ProConEx
    {
        /// <summary>
        /// 每组最多执行4096个指令
        /// </summary>
        public const int MaxGroupObjCount = 4096;
        /// <summary>
        /// Stays null until Init builds it with the memory type, the shared offset key, the same 12
        /// that bounds group indices, and the master flag.
        /// </summary>
        public static PLC.Data.PlcBase<GroupEx_Base> GroupExBase;


        public static YKM_AxisBufferStatus[] AxisStatus;

        /// <summary>
        /// Created with default settings, so it is a foreground thread and keeps the process alive
        /// until ExecuteFunc returns.
        /// </summary>
        private static Thread executeThread;

        /// <summary>
        /// Allocated only on the non-master side, with 12 slots, one per group index; Init leaves
        /// the slots themselves null.
        /// </summary>
        private static List<object>[] LogicalCache;

        /// <summary>
        /// The array object itself is the lock target, and its elements are never filled here.
        /// Because of this initializer it is non-null even before Init, and on the non-master side
        /// Init swaps it for a fresh array.
        /// </summary>
        private static object[] LogicalSetLock = new object[12];

        public static uint CycleCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init(PLC.Data.PLC.ShareMemoryType MemoryType, bool IsMaster)
        {
            GroupExBase = new PlcBase<GroupEx_Base>(MemoryType, Kintai.Resources.Keys.plcGlobeOffset, 12, IsMaster, false);
            // On the master, the worker thread starts and the method returns early. LogicalCache
            // then stays null on the master side.
            if (IsMaster)
            {
                executeThread = new Thread(ExecuteFunc);
                executeThread.Start();
                return;
            }
            LogicalCache = new List<object>[12];
            LogicalSetLock = new object[12];
        }

        /// <summary>
        /// 执行一段命令
        /// </summary>
        /// <param name="groupIndex">组索引</param>
        /// <param name="config">插补配置</param>
        /// <param name="CommandList">执行命令</param>
        /// <param name="GroupAxisPos">所有轴的目标位置</param>
        /// <param name="GroupOut">IO输出结果</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode ExecuteCommand(uint groupIndex, YKM_GroupProfile config, object[] CommandList, out PositionStruct[] GroupAxisPos, out CompareStruct[] GroupOut)
        {
            GroupAxisPos = null; GroupOut = null; return RetCode.Sucess;
        }

        /// <summary>
        /// 设置缓冲区大小与开启缓冲
        /// </summary>
        /// <param name="axisIndex">轴序号</param>
        /// <param name="depth">缓冲区大小</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_EnableAxisBuffer(uint axisIndex, uint depth)
        {
            return RetCode.Sucess;
        }

        /// <summary>
        /// 关闭缓冲区
        /// </summary>
        /// <param name="axisIndex"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_DisableAxisBuffer(uint axisIndex)
        {
            return RetCode.Sucess;
        }


        /// <summary>
        /// 开始执行缓冲命令。
        /// </summary>
        /// <param name="axisIndex">轴序号</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_StartAxisBuffer(uint axisIndex)
        {
            return RetCode.Sucess;
        }

        /// <summary>
        /// 多个轴同时开始
        /// </summary>
        /// <param name="axisNum"></param>
        /// <param name="axisList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe RetCode YKM_StartMultiAxisBuffer(uint axisNum, uint* axisList)
        {
            return RetCode.Sucess;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_WriteAxisBufferData(uint axisIndex, double position)
        {
            return RetCode.Sucess;
        }


        public struct YKM_AxisBufferStatus
        {
            /// <summary>
            /// 0是关闭，1打开缓存
            /// </summary>
            public uint enable;
            /// <summary>
            /// 0未开始，1开始
            /// </summary>
            public uint start;
            public uint heart_tick;
            public uint start_tick;
            public uint depth;
            public uint head;
            public uint tail;
            /// <summary>
            /// 1链表已经没数据
            /// </summary>
            public uint idel;
            public uint res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_GetAxisBufferStatus(uint axisIndex, out YKM_AxisBufferStatus status)
        {
            status = new YKM_AxisBufferStatus();
            return RetCode.Sucess;
        }

        /// <summary>
        /// 通知插补曲线组停止运行
        /// </summary>
        /// <param name="groupIndex">插补组编号</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RetCode YKM_StopGroup(uint groupIndex)
        {
            // groupIndex is unsigned, so this single check admits exactly 0 to 11.
            if (groupIndex > 11)
            {
                return RetCode.GroupOutLimit;
            }
            // A single lock covers all twelve groups, so stop requests for different groups run
            // one at a time.
            lock (LogicalSetLock)
            {
                StopGroupDiInstructions(groupIndex);
            }
            // The literal 0 converts implicitly to RetCode, giving whichever member has value 0.
            return 0;
        }

        /// <summary>
        /// Byte-backed, so it fills exactly the single byte at offset 4 of CompareStruct. The
        /// values are DO=0, DI=1, WaitAxisState=2, AbsAxis=3, IncAxis=4.
        /// </summary>
        public enum OutType : byte
        {
            DO,
            DI,
            WaitAxisState,
            AbsAxis,
            IncAxis,
        }
        /// <summary>
        /// A tagged union: tick takes bytes 0 to 3 and Type takes byte 4. All five configs start at
        /// byte 5 and overlap, so only the one matching Type holds meaningful data. The struct's
        /// size is 5 plus the largest config.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        public struct CompareStruct
        {
            [FieldOffset(0)]
            public uint tick;
            [FieldOffset(4)]
            public OutType Type;
            [FieldOffset(5)]
            public YKM_CrdDoConfig DoConfig;
            [FieldOffset(5)]
            public YKM_CrdMoveAbsoluteConfig AbsConfig;
            [FieldOffset(5)]
            public YKM_CrdMoveRelativeConfig IncConfig;
            [FieldOffset(5)]
            public YKM_CrdDigitalInputConfig InputConfig;
            [FieldOffset(5)]
            public YKM_CrdWaitAxisConfig WaitAxisConfig;
        }
        /// <summary>
        /// With Pack = 1 there is no padding, so the layout is byte-exact on both sides of the
        /// shared memory. The two inline 409600-byte buffers alone make each record more than
        /// 819200 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct GroupEx_Base
        {
            public YKM_GroupProfile GroupProfile;
            public YKM_GroupConfigEx GroupConfig;
            /// <summary>
            /// 回写指令的执行状态
            /// </summary>
            public YKM_GroupStatus GroupStatus;
            /// <summary>
            /// 是否暂停插补指令执行
            /// </summary>
            public bool PauseGroup;

            /// <summary>
            /// The counters are 64-bit, while the positions below are 16-bit (0 to 65535).
            /// </summary>
            public ulong PositionReadCount;
            public ulong PositionWriteCount;

            public ushort PositionReadPosition;
            public ushort PositionWritePosition;
            /// <summary>
            /// Stored inline with no pointer, so the data lives inside the shared record itself.
            /// </summary>
            public fixed byte PositionList[409600];


            /// <summary>
            /// This set mirrors the position set, with the same counter and position widths, for
            /// the compare list.
            /// </summary>
            public ulong CompareReadCount;
            public ulong CompareWriteCount;

            public ushort CompareReadPosition;
            public ushort CompareWritePosition;
            public fixed byte CompareList[409600];
        }

        /// <summary>
        /// Packed size is 1 + 1 + 6×4 + 6×8 = 74 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct PositionStruct
        {
            public bool IsWait;
            public byte axisNum;
            /// <summary>
            /// Both arrays hold six entries, matching the six-axis arrays in YKM_GroupProfile and
            /// YKM_GroupConfigEx.
            /// </summary>
            public fixed uint axisList[6];
            public fixed double AxisPosition[6];
        }

        /// <summary>
        /// Packed size is 9 doubles (72 bytes) plus three 6-double arrays (3×48 = 144 bytes), 216
        /// bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct YKM_GroupProfile
        {
            [Description("启动速度unit/s")]
            public double start_velocity;
            [Description("停止速度unit/s")]
            public double stop_velocity;
            [Description("最高速度unit/s")]
            public double max_velocity;
            [Description("急停时的减速度unit/s^2，如碰硬限位")]
            public double stop_dec_emg;
            [Description("缓停时的减速度unit/s^2，如软限位，stop指令")]
            public double stop_dec_smooth;
            [Description("停止时的变加速度unit/s^3")]
            public double stop_dec_jerk;

            [Description("过载比例，保留")]
            public double overVel;
            [Description("过载比例，保留")]
            public double overAcc;
            [Description("过载比例，保留")]
            public double overJerk;
            /// <summary>
            /// Indexed by axis slot 0 to 5, in parallel with the other two per-axis arrays.
            /// </summary>
            [Description("各轴的最大速度分量unit/s")]
            public fixed double max_axis_velocity[6];
            [Description("各轴的最大加速度分量unit/s^2")]
            public fixed double max_axis_acceleration[6];
            [Description("各轴的最大变加速度分量unit/s^3")]
            public fixed double max_axis_jerk[6];
        }

        /// <summary>
        /// Packed size is 4 + 6×4 = 28 bytes. Entries past axisNum in axisList are still stored.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct YKM_GroupConfigEx
        {
            [Description("轴数量 2~6轴")]
            public uint axisNum;

            [Description("轴序号列表,全局轴序号")]
            public fixed uint axisList[6];
        }
    }
}
