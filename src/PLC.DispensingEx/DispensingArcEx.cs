using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PLC.Data.Main.BaseStructure;
using PLC.YKM;
using YKCat2;

namespace PLC.DispensingEx
{
    /// <summary>
    /// Base of an arc dispensing group (PLC.Dispensing.DispensingArc), a 7-axis group (X, Y, Z,
    /// tilt A, rotation C, and the part axes X1, Y1) with one valve: the group's identity, its
    /// hardware on the motion card, its offsets, the run state its program and editor share, and
    /// the PLC values its station panel binds.
    /// </summary>
    public unsafe class DispensingArcEx
    {
        /// <summary>Kind of a program step, in the order the group reports them.</summary>
        public enum DJ_Type
        {
            Init,
            SetMoveSelect,
            Circular,
            Vision,
            Calculate,
            AOI,
            Altimetry,
            Action,
            None,
        }

        /// <summary>Alarm a run ended with; Ok is no alarm.</summary>
        public enum DJ_ALM
        {
            Ok = 0,
            Code_04 = 4,
            Code_11 = 11,
            Code_12 = 12,
            Code_14 = 14,
        }

        /// <summary>Role of a program tree node (see DispensingEx.OperationType).</summary>
        public enum OperationType
        {
            None,
            Command,
            Position,
            InputTextBox,
        }

        /// <summary>Display names of the arc group's calculate modes, by value.</summary>
        public static string[] CalculateModeStrEn = Enum.GetNames(typeof(PLC.Dispensing.DispensingArc.CalculateMode));

        /// <summary>Index of the first group; a new group takes the number of groups before it plus StartNum.</summary>
        public static int StartNum;

        private uint _groupIndex;

        /// <summary>Motion group on the card. Setting it binds the group's axes and valve.</summary>
        public uint GroupIndex
        {
            get => _groupIndex;
            set
            {
                _groupIndex = value;
                List<MotorAxel> axes = GroupHardware.Axes(value, 7);
                AxisX = Slot(axes, 0);
                AxisY = Slot(axes, 1);
                AxisZ = Slot(axes, 2);
                AxisA = Slot(axes, 3);
                AxisC = Slot(axes, 4);
                AxisX1 = Slot(axes, 5);
                AxisY1 = Slot(axes, 6);
                Valve = YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[value].ValveYNo];
            }
        }

        /// <summary>Program number shown in the editor.</summary>
        public int ProgramNum;

        /// <summary>Set when the stored program changed; the next run reloads it.</summary>
        public bool UpDate;

        /// <summary>Camera of the group; negative when it has none.</summary>
        public int CameraNum = -1;

        public double CamPos_Z;

        public bool VisionSimulation;

        public bool AoiSimulation;

        public bool Warnning;

        public MotorAxel AxisX, AxisY, AxisZ, AxisA, AxisC, AxisX1, AxisY1;

        public YK_Y Valve;

        public MoveOffsetPosition MoveOffset;

        /// <summary>Origin of the table in axis coordinates (X, Y, Z, C).</summary>
        public XYZCPosition* OriginPos;

        /// <summary>Position correction from the last calculation step.</summary>
        public CCD_Position* CCD_Pos;

        public double ZOffset;

        /// <summary>Safe Z height a program starts at.</summary>
        public double WaitPos_Z;

        /// <summary>Card status of the group, as last read.</summary>
        public YKM_GroupStatus GroupStatus => YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus;

        public DJ_ALM ALM_Code;

        /// <summary>Line of the step running; -1 before the first.</summary>
        public int StepIndex = -1;

        /// <summary>Last height-sensor reading.</summary>
        public AltimetryStatic Altimetry;

        /// <summary>Group position, for display.</summary>
        public double GroupPositionX, GroupPositionY, GroupPositionZ, GroupPositionA, GroupPositionC;

        /// <summary>The editor asks for a move to the Go_ point while set.</summary>
        public bool Go;

        public double Go_X, Go_Y, Go_Z, Go_X1, Go_Y1, Go_A, Go_C;

        public DJ_Type Go_Type;

        public int Go_MoveOffsetSelect;

        #region PLC 参数 (bound by the station panel)

        public BoolClass Z轴等待X, Z轴等待Y, Z轴点胶X, Z轴点胶Y, 基准X, 基准Y, 检测X, 检测Y, 测高X, 测高Y;

        public BoolClass 擦胶气缸X, 擦胶气缸Y, 擦胶电机X, 擦胶电机Y, 擦胶位置X, 擦胶位置Y, 排胶位置X, 排胶位置Y;

        public BoolClass 喷液X, 喷液Y, 擦胶X, 胶阀X, 胶阀Y, 路径测试X, 取料位置X, 取料位置Y, 放料位置X, 放料位置Y;

        public BoolClass 平台真空X, 平台真空Y, 校准X, 校准Y, 单元启用HR, 出胶有效HR;

        public DoubleClass L基准X, L基准Y, L基准Z, L基准相对X, L基准相对Y, L基准相对Z, LZ等待位置, LZ相机位置, LZ点胶位置;

        public DoubleClass D点胶压力, L擦胶X, L擦胶Z, L排胶X, L排胶Z, D擦胶次数, D擦胶距离, D擦胶间隔, D卷带计数, D卷带距离, D提醒距离;

        public DoubleClass D校准吐胶, D排胶时间, D喷液时间, D拍照延时, D喷液间隔, U间隔, L取料位置, L放料位置;

        public DoubleClass L无尘布Show, L点胶压力Show, D点胶计数Show, D点胶计时Show, D平台计时Show, D计时合计Show;

        #endregion

        public DispensingArcEx()
        {
            OriginPos = (XYZCPosition*)Marshal.AllocHGlobal(sizeof(XYZCPosition));
            *OriginPos = default(XYZCPosition);
            CCD_Pos = (CCD_Position*)Marshal.AllocHGlobal(sizeof(CCD_Position));
            CCD_Pos->Init();
        }

        private double[] _goSent;

        /// <summary>
        /// Reads the editor's go-to on the PLC cycle (busy: the group is running a program, which
        /// then owns the axes): while Go is set, in manual mode, with a target (Go_Type not None),
        /// the axes move to Go_X...Go_Y1, X, Y and Z placed as a run places them (origin and the
        /// Go_MoveOffsetSelect tool offset added); when Go drops they stop.
        /// </summary>
        public void GoWork(bool busy)
        {
            if (busy)
            {
                _goSent = null;
                return;
            }
            double[] targets =
            {
                Go_X + OriginPos->X + MoveOffset.X[Go_MoveOffsetSelect],
                Go_Y + OriginPos->Y + MoveOffset.Y[Go_MoveOffsetSelect],
                Go_Z + OriginPos->Z + MoveOffset.Z[Go_MoveOffsetSelect],
                Go_A, Go_C, Go_X1, Go_Y1
            };
            bool go = Go && Go_Type != DJ_Type.None && PLC.Data.PLC.Manual[ProgramNum];
            _goSent = GroupHardware.GoTo(go, new[] { AxisX, AxisY, AxisZ, AxisA, AxisC, AxisX1, AxisY1 }, targets, _goSent);
        }

        private static MotorAxel Slot(List<MotorAxel> axes, int index) => axes.Count > index ? axes[index] : null;
    }
}
