namespace PLC.DispensingEx
{
    public partial class DispensingEx
    {
        /// <summary>
        /// Node names, labels and units of the curve step (DJ_Curve). The names are what ToNode
        /// writes and ToObj/GetObject compare with; the _CN entries are display texts only.
        /// </summary>
        public static class XmlSet
        {
            public const string BR_Curve = "无插补格式线";
            public const string BR_DJPosition = "Position";
            public const string BR_DJPosition_CN = "点位";
            public const string BR_DJPosition_X = "X";
            public const string BR_DJPosition_Y = "Y";
            public const string BR_DJPosition_Z = "Z";
            public const string BR_DJPosition_A = "A";
            public const string BR_DJPosition_B = "B";
            public const string BR_DJPosition_C = "C";
            public const string BR_DJSpeed = "Speed";
            public const string BR_DJSpeed_CN = "速度";
            public const string BR_SmoothEnd = "Smooth";
            public const string BR_SmoothEnd_CN = "圆滑";
            public const string BR_EndDelay = "EndDelay";
            public const string BR_EndDelay_CN = "结束延时";
            public const string BR_DJType = "Type";
            public const string Unit_Pulse = "mm";
            public const string Unit_Angle = "°";
            public const string Unit_GearRatio = "%";
            public const string Unit_Ms = "ms";
        }

        /// <summary>
        /// Child indexes of a point node (DJ_Line, DJ_Lines): X, Y, Z, then the rotary slots.
        /// A_B holds B in XYZBC and A in XYZABC; B_C holds C or B; C_S holds C in XYZABC.
        /// </summary>
        public enum JobList
        {
            X,
            Y,
            Z,
            A_B,
            B_C,
            C_S,
        }
    }
}
