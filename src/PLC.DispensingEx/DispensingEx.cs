using System.Collections.Generic;
using System.Runtime.InteropServices;
using PLC.Data.Main.BaseStructure;
using PLC.YKM;
using YKCat2;

namespace PLC.DispensingEx
{
    /// <summary>
    /// Base of a dispensing group (PLC.Dispensing.Dispensing): the group's identity and
    /// configuration, its axes, valves and I/O on the motion card, its offsets, and the run state
    /// the group's program and the editor share.
    /// </summary>
    public unsafe partial class DispensingEx
    {
        /// <summary>Index of the first group; a new group takes the number of groups before it plus StartNum.</summary>
        public static int StartNum;

        private uint _groupIndex;
        private TableMode _mode;

        /// <summary>Motion group on the card. Setting it binds the group's axes and its valve (Bit_Base ValveYNo).</summary>
        public uint GroupIndex
        {
            get => _groupIndex;
            set
            {
                _groupIndex = value;
                BindAxes();
                Valve.Clear();
                Valve.Add(YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[value].ValveYNo]);
            }
        }

        /// <summary>Axis layout of the table; setting it binds the axes the layout needs.</summary>
        public TableMode Mode
        {
            get => _mode;
            set
            {
                _mode = value;
                BindAxes();
            }
        }

        /// <summary>Program number in use, set when a program is loaded.</summary>
        public byte UseNum;

        /// <summary>Number of programs the group holds.</summary>
        public byte SubNo = 1;

        /// <summary>Set when the stored program changed; the next run reloads it.</summary>
        public bool UpDate;

        /// <summary>Camera of the group; negative when it has none.</summary>
        public int CameraNum = -1;

        /// <summary>Height of the camera above the needle, added to every taught Z.</summary>
        public double CamPos_Z;

        public bool VisionSimulation;

        public bool AoiSimulation;

        /// <summary>A warning is pending; the next run waits briefly before it starts.</summary>
        public bool Warnning;

        /// <summary>Station the group belongs to (index into the PLC's per-station flags).</summary>
        public int ProgramNum;

        #region 硬件

        public MotorAxel AxisX, AxisY, AxisZ, AxisA, AxisB, AxisC;

        /// <summary>The Y axes of a double-Y table; AxisY_Num selects the one in use.</summary>
        public List<MotorAxel> AxisYx = new List<MotorAxel>();

        public int AxisY_Num;

        /// <summary>Extension axes moved by axis steps.</summary>
        public List<MotorAxel> AxisExt = new List<MotorAxel>();

        /// <summary>Valves: a YK_Y output, or a UInt32 PWM channel.</summary>
        public List<object> Valve = new List<object>();

        /// <summary>General outputs switched by output steps.</summary>
        public List<YK_Y> YOut = new List<YK_Y>();

        /// <summary>Inputs waited for by input steps.</summary>
        public List<YK_X> XIn = new List<YK_X>();

        #endregion

        #region 偏移

        public MoveOffsetPosition MoveOffset;

        /// <summary>Origin of the table in axis coordinates (X, Y, Z, C).</summary>
        public XYZCPosition* OriginPos;

        /// <summary>Position correction from the last calculation step.</summary>
        public CCD_Position* CCD_Pos;

        /// <summary>Height correction from the last height measurement, added to every taught Z.</summary>
        public double ZOffset;

        /// <summary>Safe Z height a program starts at.</summary>
        public double WaitPos_Z;

        #endregion

        #region 运行状态

        /// <summary>Card status of the group, as last read.</summary>
        public YKM_GroupStatus GroupStatus => YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus;

        public DJ_ALM ALM_Code;

        /// <summary>Inside a continuous section (between a start and an end step).</summary>
        public bool IsAsyncRun;

        /// <summary>The main program has ended (subroutines follow it).</summary>
        public bool IsMainEnd;

        /// <summary>Line of the start step of the running continuous section; -1 outside one.</summary>
        public int AsyncStartIndex = -1;

        /// <summary>First CCD_Pos_List slot of the running vision or height step.</summary>
        public int PosIndex;

        /// <summary>Camera trigger of the running vision or AOI step.</summary>
        public int TriggerNum;

        /// <summary>AOI or action program selected by the running step.</summary>
        public int VisionIndex;

        /// <summary>Data set handed to that AOI or action program.</summary>
        public int ActionNum;

        /// <summary>Last height-sensor reading.</summary>
        public AltimetryStatic Altimetry;

        /// <summary>Group position in program coordinates, for display.</summary>
        public double GroupPositionX, GroupPositionY, GroupPositionZ, GroupPositionA, GroupPositionB, GroupPositionC;

        #endregion

        #region 编辑器

        /// <summary>The editor asks for a move to the Go_ point while set.</summary>
        public bool Go;

        public double Go_X, Go_Y, Go_Z, Go_A, Go_B, Go_C;

        public DJ_Type Go_Type;

        public int Go_MoveOffsetSelect;

        #endregion

        #region PLC 参数

        public DoubleClass LZ等待位置, L针头尺寸, L针头抬升, L擦胶X, L擦胶Z, L排胶X, L排胶Z, L间距;

        public DoubleClass D擦胶次数, D擦胶距离, D擦胶间隔, D卷带计数, D卷带距离, D提醒距离, D排胶时间, D校准吐胶, D喷液时间, D喷液间隔;

        /// <summary>Per platform (A, B).</summary>
        public DoubleClass[] L取料位置 = new DoubleClass[2], L放料位置 = new DoubleClass[2], L固化位置 = new DoubleClass[2];

        /// <summary>Per platform (A, B).</summary>
        public DoubleClass[] L基准X = new DoubleClass[2], L基准Y = new DoubleClass[2], L基准Z = new DoubleClass[2];

        #endregion

        public DispensingEx()
        {
            OriginPos = (XYZCPosition*)Marshal.AllocHGlobal(sizeof(XYZCPosition));
            *OriginPos = default(XYZCPosition);
            CCD_Pos = (CCD_Position*)Marshal.AllocHGlobal(sizeof(CCD_Position));
            CCD_Pos->Init();
        }

        /// <summary>Takes the group's axes from the card in the order X, Y, Z, then the rotary axes of Mode.</summary>
        private void BindAxes()
        {
            int count;
            switch (_mode)
            {
                case TableMode.XY: count = 2; break;
                case TableMode.XYZ: count = 3; break;
                case TableMode.XYZB:
                case TableMode.XYZC: count = 4; break;
                case TableMode.XYZBC: count = 5; break;
                default: count = 6; break;
            }
            List<MotorAxel> axes = GroupHardware.Axes(_groupIndex, count);
            AxisX = axes.Count > 0 ? axes[0] : null;
            AxisY = axes.Count > 1 ? axes[1] : null;
            AxisZ = count > 2 && axes.Count > 2 ? axes[2] : null;
            AxisA = AxisB = AxisC = null;
            switch (_mode)
            {
                case TableMode.XYZB: AxisB = Slot(axes, 3); break;
                case TableMode.XYZC: AxisC = Slot(axes, 3); break;
                case TableMode.XYZBC: AxisB = Slot(axes, 3); AxisC = Slot(axes, 4); break;
                case TableMode.XYZABC: AxisA = Slot(axes, 3); AxisB = Slot(axes, 4); AxisC = Slot(axes, 5); break;
            }
            AxisYx.Clear();
            if (AxisY != null) AxisYx.Add(AxisY);
            AxisY_Num = 0;
        }

        private double[] _goSent;

        /// <summary>
        /// Reads the editor's go-to on the PLC cycle (busy: the group is running a program, which
        /// then owns the axes): while Go is set, in manual mode, with a target (Go_Type not None),
        /// the axes move to Go_X...Go_C; when Go drops they stop. XY and XYZ targets are program
        /// coordinates and are placed as a run places a point (origin, camera height and the
        /// Go_MoveOffsetSelect tool offset added); the other modes' targets are axis positions.
        /// </summary>
        public void GoWork(bool busy)
        {
            if (busy)
            {
                _goSent = null;
                return;
            }
            double[] targets = { Go_X, Go_Y, Go_Z, Go_A, Go_B, Go_C };
            if (Mode <= TableMode.XYZ)
            {
                targets[0] += OriginPos->X + MoveOffset.X[Go_MoveOffsetSelect];
                targets[1] += OriginPos->Y + MoveOffset.Y[Go_MoveOffsetSelect];
                targets[2] += OriginPos->Z + CamPos_Z + MoveOffset.Z[Go_MoveOffsetSelect];
            }
            bool go = Go && Go_Type != DJ_Type.None && PLC.Data.PLC.Manual[ProgramNum];
            _goSent = GroupHardware.GoTo(go, new[] { AxisX, AxisY, AxisZ, AxisA, AxisB, AxisC }, targets, _goSent);
        }

        private static MotorAxel Slot(List<MotorAxel> axes, int index) => axes.Count > index ? axes[index] : null;
    }
}
