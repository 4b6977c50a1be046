using PLC.Control.Control;
using PLC.Data.Main.BaseStructure;
using PLC.YKM;
using static PLC.Data.PLC;

namespace PLC.Dispensing
{
    public partial class DisControl
    {
        /// <summary>
        /// Creates the group's PLC values at its addresses in YK_Controler.DisBase.Bit_Base[GroupIndex]
        /// and binds this panel's jog buttons, function buttons and parameter fields to them, as
        /// DisArcControl.Init does for an arc group. Function buttons write their command bit from
        /// AddrWX and show the WY bit at the same offset; enable buttons toggle their HR bit; DT
        /// values take two words each from AddrDT.
        /// </summary>
        public void Init(PLC.DispensingEx.DispensingEx Dis, string Name)
        {
            GroupIndex = (int)Dis.GroupIndex;
            CameraNum = Dis.CameraNum;
            c_NdividualImage1.TextStr = CameraNum + 1;
            Dis_Bit bits = YK_Controler.DisBase.Bit_Base[GroupIndex];

            BindJog(JogXL, JogXR, Dis.AxisX, IsReversalX);
            BindJog(JogAYD, JogAYU, Dis.AxisYx.Count > 0 ? Dis.AxisYx[0] : Dis.AxisY, IsReversalY);
            BindJog(JogBYD, JogBYU, Dis.AxisYx.Count > 1 ? Dis.AxisYx[1] : null, IsReversalY);
            BindJog(JogZD, JogZU, Dis.AxisZ, IsReversalZ);

            PLCButton[] commands =
            {
                pZ轴等待, pZ轴点胶, p基准A1, p检测1, p检测2, p擦胶气缸, p擦胶电机, p擦胶位置, p排胶位置, p喷液, p擦胶, p胶阀, p路径测试, p取料A位置, p放料A位置, p平台A真空1,
                p校准A, p基准A2, p平台A真空2, p平台A升降, p固化A位置, p固化A升降, pUVA, p基准B1, p基准B2, p取料B位置, p放料B位置, p平台B真空1, p平台B真空2, p平台B升降, p校准B, p固化B位置,
                p固化B升降, pUVB, pFOF检测1, pFOF检测2,
            };
            for (int i = 0; i < commands.Length; i++)
            {
                commands[i].WType = Bit_Type.X;
                commands[i].RType = Bit_Type.M;
                commands[i].WAddr = commands[i].RAddr = bits.AddrWX + i / 16 + i % 16 / 100.0;
            }
            PLCButton[] enables = { p单元A启用, p出胶有效, p单元B启用, p固化启用, pFOF启用 };
            for (int i = 0; i < enables.Length; i++)
            {
                enables[i].WType = enables[i].RType = Bit_Type.HR;
                enables[i].SetType = PLC.Control.Main.Base.SetType.选择改;
                enables[i].WAddr = enables[i].RAddr = bits.AddrHR + i / 100.0;
            }

            for (int p = 0; p < 2; p++)
            {
                Dis.L基准X[p] = Value(bits, 70 * p + 0, 3);
                Dis.L基准Y[p] = Value(bits, 70 * p + 2, 3);
                Dis.L基准Z[p] = Value(bits, 70 * p + 4, 3);
                Dis.L取料位置[p] = Value(bits, 26 * p + 60, 3);
                Dis.L放料位置[p] = Value(bits, 26 * p + 62, 3);
                Dis.L固化位置[p] = Value(bits, 26 * p + 64, 3);
            }
            Dis.L针头尺寸 = Value(bits, 16, 3);
            Dis.L针头抬升 = Value(bits, 18, 3);
            Dis.LZ等待位置 = Value(bits, 22, 3);
            Dis.L擦胶X = Value(bits, 30, 3);
            Dis.L擦胶Z = Value(bits, 32, 3);
            Dis.L排胶X = Value(bits, 34, 3);
            Dis.L排胶Z = Value(bits, 36, 3);
            Dis.L间距 = Value(bits, 38, 3);
            Dis.D擦胶次数 = Value(bits, 40, 0, DT_Type.FLOAT);
            Dis.D擦胶距离 = Value(bits, 42, 3, DT_Type.FLOAT);
            Dis.D擦胶间隔 = Value(bits, 44, 3, DT_Type.FLOAT);
            Dis.D卷带计数 = Value(bits, 46, 0, DT_Type.FLOAT);
            Dis.D卷带距离 = Value(bits, 48, 0, DT_Type.FLOAT);
            Dis.D提醒距离 = Value(bits, 50, 0, DT_Type.FLOAT);
            Dis.D排胶时间 = Value(bits, 52, 2, DT_Type.FLOAT);
            Dis.D校准吐胶 = Value(bits, 54, 2, DT_Type.FLOAT);
            Dis.D喷液时间 = Value(bits, 56, 2, DT_Type.FLOAT);
            Dis.D喷液间隔 = Value(bits, 58, 0, DT_Type.FLOAT);

            // The panel's own fields: the platforms' relative reference, Z positions, pressures and timers.
            L取料位置A.Addr = Dis.L取料位置[0].Addr;
            L放料位置A.Addr = Dis.L放料位置[0].Addr;
            L固化位置A.Addr = Dis.L固化位置[0].Addr;
            L取料位置B.Addr = Dis.L取料位置[1].Addr;
            L放料位置B.Addr = Dis.L放料位置[1].Addr;
            L固化位置B.Addr = Dis.L固化位置[1].Addr;
            PLCNumShow[] fields = { L基准A相对X, L基准A相对Y, L基准A相对Z, D拍照延时, LZ相机位置, LZ点胶位置, D点胶压力, D灌胶压力, D固化时间, L基准B相对X, L基准B相对Y, L基准B相对Z };
            int[] offsets = { 10, 12, 14, 6, 20, 24, 26, 28, 66, 76, 78, 80 };
            for (int i = 0; i < fields.Length; i++) fields[i].Addr = bits.AddrDT + offsets[i];
            U间隔.Addr = bits.AddrDT + 8;
            PLCNumShow[] monitor = { L无尘布Show, L点胶压力Show, D点胶计数Show, D点胶计时Show, D平台计时Show, D计时合计Show };
            for (int i = 0; i < monitor.Length; i++) monitor[i].Addr = bits.AddrDT + 180 + 2 * i;

            LogNameEx(this, Name);
        }

        private static DoubleClass Value(Dis_Bit bits, int offset, int decimals, DT_Type type = DT_Type.PyFloatW)
        {
            return new DoubleClass(DTBase, type, (ushort)(bits.AddrDT + offset), decimals);
        }

        /// <summary>Both jog buttons of an axis take the axis number; the bit type tells the directions apart and is swapped when the axis is reversed.</summary>
        private static void BindJog(PLCButton back, PLCButton forward, MotorAxel axis, bool reversal)
        {
            if (axis == null) return;
            back.WType = back.RType = reversal ? Bit_Type.Y_Data : Bit_Type.X_Data;
            forward.WType = forward.RType = reversal ? Bit_Type.X_Data : Bit_Type.Y_Data;
            back.WAddr = back.RAddr = forward.WAddr = forward.RAddr = axis.Num;
        }
    }
}
