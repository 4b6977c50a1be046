using System;
using YKCat2;

namespace PLC.Data
{
    /// <summary>
    /// The machine's PLC runtime: run state, login level, per-program mode flags, the register
    /// areas the panels bind to, and the scan cycle (InputWork, Work, OutputWork) the groups
    /// hang their periodic work on.
    /// </summary>
    public static class PLC
    {
        public delegate void WorkEventHandler();

        /// <summary>Number of programs (stations) the per-program flags hold.</summary>
        public const int ProgramCount = 16;

        /// <summary>Number of 16-bit words in each register area.</summary>
        public const int AreaSize = 65536;

        /// <summary>Raised first in each scan: read inputs.</summary>
        public static event WorkEventHandler InputWork;

        /// <summary>Raised second in each scan: the groups' cyclic work.</summary>
        public static event WorkEventHandler Work;

        /// <summary>Raised last in each scan: write outputs.</summary>
        public static event WorkEventHandler OutputWork;

        /// <summary>True while the PLC runs; programs and moves are refused while it is false.</summary>
        public static bool PLCRun;

        /// <summary>Current product; 0 = no product selected.</summary>
        public static long CurrentID;

        /// <summary>Level of the logged-in user.</summary>
        public static UserClass User = UserClass.Operator;

        /// <summary>Manual mode per program number (the machine starts in manual mode).</summary>
        public static bool[] Manual = CreateFlags(true);

        /// <summary>Automatic mode per program number.</summary>
        public static bool[] Auto = CreateFlags(false);

        /// <summary>Homing done per program number.</summary>
        public static bool[] 回零完成 = CreateFlags(false);

        /// <summary>Set while a robot dot job is running (one at a time).</summary>
        public static bool DotBusy;

        /// <summary>Command bit area written by the panels (WX).</summary>
        public static PlcBase<ushort> WXBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        /// <summary>State bit area read back by the panels (WY).</summary>
        public static PlcBase<ushort> WYBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        /// <summary>Holding register area (enable flags).</summary>
        public static PlcBase<ushort> WHRBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        /// <summary>Data register area (numeric parameters).</summary>
        public static PlcBase<ushort> DTBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        /// <summary>Jog bits of the axes (word = axis number), one area per jog direction (X_Data, Y_Data).</summary>
        public static PlcBase<ushort> XDataBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        public static PlcBase<ushort> YDataBase = new PlcBase<ushort>(ShareMemoryType.Local, 0, AreaSize, true, true);

        /// <summary>The bit area a panel control of that bit type reads or writes.</summary>
        public static PlcBase<ushort> Area(Bit_Type Type)
        {
            switch (Type)
            {
                case Bit_Type.X: return WXBase;
                case Bit_Type.M: return WYBase;
                case Bit_Type.HR: return WHRBase;
                case Bit_Type.X_Data: return XDataBase;
                default: return YDataBase;
            }
        }

        private static bool[] CreateFlags(bool value)
        {
            bool[] flags = new bool[ProgramCount];
            for (int i = 0; i < flags.Length; i++)
            {
                flags[i] = value;
            }
            return flags;
        }

        /// <summary>One PLC scan: InputWork, Work, OutputWork.</summary>
        public static void Scan()
        {
            InputWork?.Invoke();
            Work?.Invoke();
            OutputWork?.Invoke();
        }

        /// <summary>
        /// Reports the return code of a controller call. Success passes silently; any other code
        /// throws (unless Throw is false, then it is only traced), so the caller's run loop turns
        /// it into its alarm.
        /// </summary>
        public static void ErrProcess(string Msg, RetCode Code, bool Throw = true)
        {
            if (Code == RetCode.Sucess) return;
            string text = Msg + " " + Code.ToString() + "(" + ((int)Code).ToString() + ")";
            if (Throw)
            {
                throw new Exception(text);
            }
            System.Diagnostics.Trace.WriteLine(text);
        }

        /// <summary>Login levels, lowest first.</summary>
        public enum UserClass
        {
            User,
            Operator,
            Engineer,
            Administrator,
        }

        /// <summary>Result of a calculation or vision step.</summary>
        public enum ResultType
        {
            None,
            OK,
            NotUse,
            Error,
            Inconsistent,
            Inexistent,
            AnalysisFail,
            Timeout,
        }

        /// <summary>How the vision results are turned into the position correction (CCD_Position).</summary>
        public enum CalculateMode
        {
            TwoPoint,
            TenCalculate,
            Mode_NG_Goto,
            Mode_RotateC,
            定位,
            P点寻址_绕R轴,
            P点寻址_绕C轴,
            P点寻址_不绕轴,
            L点寻址,
            L点寻址_二维旋转,
            L点寻址_补偿_2点,
        }

        /// <summary>Direction of a centre arc: clockwise, counter-clockwise.</summary>
        public enum Arc_Dir
        {
            HunYuan,
            NiYuan,
        }

        /// <summary>Kernel namespace of a shared memory block.</summary>
        public enum ShareMemoryType
        {
            Local,
        }

        /// <summary>Bit area a panel control reads or writes.</summary>
        public enum Bit_Type
        {
            X,
            M,
            HR,
            X_Data,
            Y_Data,
        }

        /// <summary>Encoding of a value in the DT area.</summary>
        public enum DT_Type
        {
            /// <summary>16-bit signed integer, one word.</summary>
            D,
            /// <summary>32-bit signed integer, two words, low word first.</summary>
            DD,
            /// <summary>32-bit float, two words, low word first.</summary>
            FLOAT,
            /// <summary>64-bit float, four words, low word first.</summary>
            DF,
            /// <summary>32-bit float written by the panel (two words, as FLOAT).</summary>
            PyFloatW,
            /// <summary>32-bit integer written by the panel (two words, as DD).</summary>
            PyIntW,
        }

        /// <summary>Number format of a numeric panel control.</summary>
        public enum Data_Type
        {
            Float,
            C结果,
        }

        /// <summary>Display mode of a numeric panel control.</summary>
        public enum ShowModeEnum
        {
            Number,
        }
    }
}
