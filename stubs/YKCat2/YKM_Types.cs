// Stand-in for the structs and enums of the YK motion card's .NET API (YKCat2). Only the members
// the program uses are here; one spelling of each (see README). Values are the simulator's own.
using System.Runtime.InteropServices;

namespace YKCat2
{
    public enum RetCode
    {
        Sucess = 0,
        GroupOutLimit,
        AxisOutLimit,
        BufferFull,
    }

    /// <summary>Card error codes (listed by the editor).</summary>
    public enum YKM_MC_ERROR
    {
        YKM_NO_ERROR = 0,
    }

    /// <summary>
    /// When a buffered output or move fires. DispensingEx.CmpareMode is cast to this type, so the
    /// first three values must keep matching it.
    /// </summary>
    public enum YKM_CrdCmpareMode : uint
    {
        COMPARE_NONE = 0,
        COMPARE_TIME = 1,
        COMPARE_DISTANCE = 2,
        PERIOD_CLEAR,
        TimeOnAndDist_RateDo,
        XYDistReset_RateDo,
    }

    public enum YKM_CrdDoMode : uint
    {
        DO_OUTPUT = 0,
        DO_SETBIT,
    }

    /// <summary>Source the compare of a buffered output or move counts on.</summary>
    public enum YKM_AxisCmpType : uint
    {
        CMP_TYPE_AXIS_X = 0,
        CmpXY,
        DIST,
        CMP_AUX_CMD_POS,
    }

    public enum YKM_TrigMode
    {
        TRIG_IMMEDIATELY = 0,
        YKM_HIGH_LEVEL,
    }

    public enum YKM_AxisItemType
    {
        YKM_AXIS_POS = 0,
        AXIS_NOT_BUSY,
    }

    public enum YKM_BufferMode : uint
    {
        BL_PREVENT = 0,
        BL_PREFER,
    }

    public enum YKM_TransitionMode : uint
    {
        NONE = 0,
        CornerDistAbsolute,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_GroupStatus
    {
        /// <summary>Free buffer entries: depth minus queued.</summary>
        public uint BufferIdel;
        /// <summary>1 when every queued command has executed.</summary>
        public uint Done;
        public uint WarnID;
        /// <summary>1 while started commands are still to execute.</summary>
        public uint Active;
        /// <summary>Mark of the command executing (or last executed).</summary>
        public uint movMark;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_AxisStatus
    {
        public double position;
        public uint inp;
        public uint servo_on;
        public uint homed;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdDelayConfig
    {
        public uint delay_us;
        public uint mark;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdDoConfig
    {
        public YKM_CrdCmpareMode cmp_mode;
        public YKM_CrdDoMode out_mode;
        public uint byte_index;
        public uint bit_offset;
        public uint value;
        public uint span;
        public uint mark;
        public YKM_AxisCmpType cmp_src;
        public double time_dist_rate;
        public uint number;
        public double time_dist_on;
        public double time_dist_off;
        public uint alter_unit;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdDigitalInputConfig
    {
        public uint byte_index;
        public uint bit_offset;
        public uint mark;
        public YKM_TrigMode trig_mode;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdWaitAxisConfig
    {
        public uint axis_index;
        public YKM_AxisItemType item_type;
        public YKM_TrigMode trig_mode;
        public double trig_value;
        public uint mark;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_MoveAbsoluteConfig
    {
        public double position;
        public double velocity;
        public double acceleration;
        public double deceleration;
        public double jerk;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_MoveRelativeConfig
    {
        public double distance;
        public double velocity;
        public double acceleration;
        public double deceleration;
        public double jerk;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdMoveAbsoluteConfig
    {
        public uint axis_index;
        public YKM_CrdCmpareMode cmp_mode;
        public YKM_AxisCmpType cmp_src;
        public double time_dist_rate;
        public uint span;
        public uint mark;
        public YKM_MoveAbsoluteConfig movabs;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct YKM_CrdMoveRelativeConfig
    {
        public uint axis_index;
        public YKM_CrdCmpareMode cmp_mode;
        public YKM_AxisCmpType cmp_src;
        public double time_dist_rate;
        public uint span;
        public uint mark;
        public YKM_MoveRelativeConfig movinc;
    }

    public struct YKM_TransitionPara
    {
        public double x;
        public double y;
        public double z;
    }

    /// <summary>
    /// One interpolated straight move of the group. axis_list holds slots in the group's axis
    /// list (not axis numbers); only the first axis_num entries of axis_list and position count.
    /// </summary>
    public struct YKM_MoveLinearAbsoluteConfigEx
    {
        public uint mark;
        public uint axis_num;
        public uint[] axis_list;
        public double[] position;
        public double velocity;
        public double acceleration;
        public double deceleration;
        public double jerk;
        public YKM_BufferMode bufferMode;
        public YKM_TransitionMode transMode;
        public YKM_TransitionPara transPara;
    }
}
