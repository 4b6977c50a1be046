using PLC.Data.Main.BaseStructure;

namespace PLC.Data
{
    /// <summary>
    /// Geometry of the current panel (product), in mm, from which the editor generates the
    /// dispensing program: outline, ITO borders per side, the ICs, flexible circuits (FPC) and
    /// glue areas (AG) on it, and the mark points the vision steps look for.
    /// </summary>
    public static class Panle
    {
        public enum ITO_PosType
        {
            Up,
            Down,
            Left,
            Right,
        }

        /// <summary>Where the TV pattern's parameters come from.</summary>
        public enum Para_ModeType
        {
            Automatic,
            Manual,
        }

        /// <summary>Tool of the TV pattern.</summary>
        public enum Valve_ModeType
        {
            Valve,
            Laser,
        }

        /// <summary>An IC: top-left corner X/Y, size, height above the panel.</summary>
        public struct IC_Struct
        {
            public double X;
            public double Y;
            public double Width;
            public double Length;
            public double Height;
        }

        /// <summary>A flexible circuit: attach point X/Y on the panel edge FPC_ITO, size.</summary>
        public struct FPC_Struct
        {
            public double X;
            public double Y;
            public double Width;
            public double Length;
            public ITO_PosType FPC_ITO;
        }

        /// <summary>A straight dispensing line along an FPC, from Start to End.</summary>
        public struct FPCLine
        {
            public XYPosition Start;
            public XYPosition End;
        }

        /// <summary>A glue area: X/Y, size, the ITO side it lies on.</summary>
        public struct AG_Struct
        {
            public double X;
            public double Y;
            public double Width;
            public double Length;
            public ITO_PosType AG_ITO;
        }

        public static double Width;

        public static double Length;

        public static double Thickness;

        public static double UpThickness;

        public static double DownThickness;

        /// <summary>ITO border width on the upper side.</summary>
        public static double ITO_U;

        /// <summary>ITO border width on the lower side.</summary>
        public static double ITO_D;

        /// <summary>ITO border width on the left side.</summary>
        public static double ITO_L;

        /// <summary>ITO border width on the right side.</summary>
        public static double ITO_R;

        public static int IC_Count;

        public static IC_Struct[] IC = new IC_Struct[32];

        public static int FPC_Count;

        public static FPC_Struct[] FPC = new FPC_Struct[32];

        public static int AG_Count;

        public static AG_Struct[] AG = new AG_Struct[32];

        /// <summary>Mark points: 0/1 for the panel, 0..7 two per side for the TV pattern.</summary>
        public static XYZPosition[] Mark = new XYZPosition[8];

        public static Valve_ModeType TV_Mode;

        public static Para_ModeType TV_ParaMode;
    }
}
