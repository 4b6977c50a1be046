using System;

namespace PLC.DispensingEx
{
    public partial class DispensingEx
    {
        /// <summary>
        /// Axis layout of the group's table. XY and XYZ run through YKCat2.ProCon; every later
        /// mode runs through FiveAxisLib.ProConEx. XYZBC and XYZABC are the two kinematic modes
        /// (positions converted with Axis_to_Coord/Coord_to_Axis). The values are fixed because
        /// some pieces compare modes by order (>= XYZBC means "has B and C") or by number
        /// (5 and 6 are the kinematic modes).
        /// </summary>
        public enum TableMode
        {
            XY = 0,
            XYZ = 1,
            XYZB = 2,
            XYZC = 3,
            XYZBC = 5,
            XYZABC = 6,
        }

        /// <summary>
        /// Kind of a program step, in the order of the editor's row images. A DJ_Position's Type
        /// records the kind of step that queued it.
        /// </summary>
        public enum DJ_Type
        {
            Init,
            SetMoveSelect,
            Move,
            Start,
            End,
            Line,
            Lines,
            GroupLine,
            Dot,
            Delay,
            Actuate,
            Out,
            In,
            AxisWait,
            Arc_Pass,
            Arc_Cen,
            Curve,
            AxisRun,
            Vision,
            Calculate,
            AOI,
            Altimetry,
            Action,
            Array,
            ArrayFollow,
            ArrayEnd,
            Goto,
            Pause,
            Sub,
            SubEnd,
            CallSub,
            ProEnd,
            Clear,
            LineSpeed,
            DotParameter,
            LineParameter,
            Label,
            None,
        }

        /// <summary>
        /// Role of a program tree node: a step's root, a taught point (or list of points) below
        /// it, a free-text value, or none of these.
        /// </summary>
        public enum OperationType
        {
            None,
            Command,
            Position,
            InputTextBox,
        }

        /// <summary>
        /// When a valve, output or axis move queued in the group buffer fires. The values are cast
        /// to YKCat2.YKM_CrdCmpareMode (NONE, TIME, DISTANCE, then the line modes), except DOT,
        /// which is sent as a time-compare pulse train of Count pulses.
        /// </summary>
        public enum CmpareMode
        {
            DOT_NORMAL,
            DOT_TIME,
            DOT_DIST,
            LINE_NORMAL,
            LINE_TIME,
            LINE_DIST,
            DOT_VECTOR,
            DOT,
        }

        /// <summary>
        /// Alarm a run ended with. ALM00 is no alarm.
        /// </summary>
        public enum DJ_ALM
        {
            ALM00,
            ALM01,
            ALM02,
            ALM03,
            ALM04,
            ALM05,
            ALM06,
            ALM07,
            ALM08,
            FizedFailure,
        }

        /// <summary>
        /// Node names, labels and units of the arc-through-point step.
        /// </summary>
        public static class TextName
        {
            public const string DJ_Arc_Pass = "圆弧通过点";
            public const string DJ_Arc_Pass_Third = "通过点";
            public const string X = "X";
            public const string Y = "Y";
            public const string Z = "Z";
            public const string A = "A";
            public const string B = "B";
            public const string C = "C";
            public const string Speed = "速度";
            public const string Smooth = "圆滑";
            public const string EndDelay = "结束延时";
            public const string SpeedEn = "Speed";
            public const string SmoothEn = "Smooth";
            public const string EndDelayEn = "End delay";
            public const string DJ = "mm";
            public const string ComLinear = "°";
            public const string PlcType = "%";
            public const string ms = "ms";
        }

        /// <summary>Display names of the CmpareMode values, by value.</summary>
        public static string[] CmpareModeStr = Enum.GetNames(typeof(CmpareMode));

        /// <summary>Display names of the YKM_TrigMode values, by value.</summary>
        public static string[] YKM_TrigModeStr = Enum.GetNames(typeof(YKCat2.YKM_TrigMode));

        /// <summary>Display names of the YKM_AxisItemType values, by value.</summary>
        public static string[] YKM_AxisItemTypeStr = Enum.GetNames(typeof(YKCat2.YKM_AxisItemType));

        /// <summary>English names of the PLC.Data.PLC.CalculateMode values, by value.</summary>
        public static string[] CalculateModeStrEn = Enum.GetNames(typeof(PLC.Data.PLC.CalculateMode));
    }
}
