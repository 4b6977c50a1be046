/*
 * Describes one dispensing group: its program data, per-axis jog limits, lookup tables of command
 * and array-mode names, and the events through which the host follows a run. Each instance
 * registers into the static Dis list, and its position in that list fixes its GroupIndex, named
 * mutex and calibration path. Run state flows through CurMark: each change raises MarkChange, and
 * reaching a pending resume mark raises RunStart first. Busy combines the run task's status with
 * the controller's per-group busy bit, and clearing it stops the axis group through the library
 * that matches Mode.
 */
using static Garretor.Motion.TrajectoryPlanning;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using YKCat2;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>
        /// Shared by every group, because the field is static.
        /// </summary>
        public static Dis_db Dis_db = new Dis_db("Dis", 0);
        public Kuka.DisForm DisForm;
        public DisTreeListView TreeView;

        #region 事件

        /// <summary>
        /// Raised with the sender only; the group's offset data is read from the sender.
        /// </summary>
        public event MoveOffsetChangeEventHandler MoveOffsetChange;

        /// <summary>
        /// Unlike the other events, this one returns a value, and a handler is required.
        /// </summary>
        public event GetAltimetryEventHandler GetAltimetry;

        public event DisStartEventHandler DisStart;

        public event RunStartEventHandler RunStart;

        public event RunStopEventHandler RunStop;

        public event RunCompleteEventHandler RunComplete;

        public event MarkChangeEventHandler MarkChange;
        #region 自定义事件
        private void MoveOffsetChangeRaise()
        {
            MoveOffsetChange?.Invoke(this);
        }
        /// <summary>
        /// Assigns Altimetry from the handler's return value. With no subscriber it throws
        /// ArgumentException, so a host that starts a height measurement must first attach a
        /// GetAltimetry handler.
        /// </summary>
        private void GetAltimetryRaise()
        {
            if (GetAltimetry == null)
            {
                throw new ArgumentException("No handler for GetAltimetry this.");
            }
            else
                Altimetry = GetAltimetry(this);
        }
        private void DisStartRaise()
        {
            DisStart?.Invoke(this);
        }

        /// <summary>
        /// Passes the current ALM_Code, so it must be set before this is raised.
        /// </summary>
        private void RunCompleteRaise()
        {
            RunComplete?.Invoke(this, ALM_Code);
        }

        private void RunStartRaise()
        {
            RunStart?.Invoke(this);
        }

        /// <summary>
        /// Clears any pending resume mark before raising RunStop, so a later mark change cannot
        /// raise RunStart for a run that has stopped.
        /// </summary>
        private void RunStopRaise()
        {
            _emergencyStopComplete = -1;
            RunStop?.Invoke(this);
        }
        private void MarkChangeRaise()
        {
            MarkChange?.Invoke(this, CurMark);
        }
        #endregion
        #endregion

        #region 公共变量

        /// <summary>
        /// Every constructed group; the constructor derives GroupIndex from this list's count.
        /// </summary>
        public static List<Dispensing> Dis = new List<Dispensing>();

        public My_Default DefaultValue = new My_Default();

        /// <summary>
        /// Backing field of CurMark; -1 means no program line has been reached.
        /// </summary>
        private int _markNo = -1;

        public string Name = "";

        public bool IsRetry;

        /// <summary>
        /// 单体与阵列导入参数的启用
        /// </summary>
        public bool ImportEn;

        /// <summary>
        /// 清胶时的次数
        /// </summary>
        public int ClearCount;

        public bool ClearRun;

        public bool Obj_UpdateEN = true;

        private byte _editNum = 0;

        /// <summary>
        /// 跟从关系的加工的阵列,单体
        /// </summary>
        public List<int> FollowDis = new List<int>();

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks = "";
        /// <summary>
        /// AOI检测程序
        /// </summary>
        public List<Work_Class> AOI = new List<Work_Class>();

        public List<Work_Class> Action = new List<Work_Class>();
        /// <summary>
        /// X轴是否反向
        /// </summary>
        public bool Man_AxisX_Negate;

        /// <summary>
        /// Y轴是否反向
        /// </summary>
        public bool Man_AxisY_Negate;


        /// <summary>
        /// X轴弹窗的运动范围,最大
        /// </summary>
        public double X_Max = 2000;
        /// <summary>
        /// X轴弹窗的运动范围,最小
        /// </summary>
        public double X_Min = -2000;
        /// <summary>
        /// Y轴弹窗的运动范围,最大
        /// </summary>
        public double Y_Max = 2000;
        /// <summary>
        /// Y轴弹窗的运动范围,最小
        /// </summary>
        public double Y_Min = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大
        /// </summary>
        public double Z_Max = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小
        /// </summary>
        public double Z_Min = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大(末点浮起)
        /// </summary>
        public double Z_MaxEnd = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(末点浮起)
        /// </summary>
        public double Z_MinEnd = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大(末点浮起)
        /// </summary>
        public double Z_MaxDotEnd = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(末点浮起)
        /// </summary>
        public double Z_MinDotEnd = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大(可行线下)
        /// </summary>
        public double Z_MaxDis = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(可行线下)
        /// </summary>
        public double Z_MinDis = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大(AlignVision上升Z轴高度)
        /// </summary>
        public double Z_MaxVision = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(AlignVision上升Z轴高度)
        /// </summary>
        public double Z_MinVision = -2000;

        /// <summary>
        /// Z轴弹窗的运动范围,最大(AOI)
        /// </summary>
        public double Z_MaxAOI = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(AOI)
        /// </summary>
        public double Z_MinAOI = -2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最大(高度检测Altimetry上升Z轴高度)
        /// </summary>
        public double Z_MaxAltimetry = 2000;
        /// <summary>
        /// Z轴弹窗的运动范围,最小(高度检测Altimetry上升Z轴高度)
        /// </summary>
        public double Z_MinAltimetry = -2000;
        /// <summary>
        /// A轴弹窗的运动范围,最大
        /// </summary>
        public double A_Max = 90;
        /// <summary>
        /// A轴弹窗的运动范围,最小
        /// </summary>
        public double A_Min = -90;
        /// <summary>
        /// B轴弹窗的运动范围,最大
        /// </summary>
        public double B_Max = 90;
        /// <summary>
        /// B轴弹窗的运动范围,最小
        /// </summary>
        public double B_Min = -90;


        private double _maxSpeed = 500;
        public FiveAxisLib.ProConEx.YKM_GroupConfigEx FiveConfig;
        public FiveAxisLib.ProConEx.YKM_GroupProfile FiveProfile;
        public List<XYZABC> NpiontsDot = new List<XYZABC>();
        /// <summary>
        /// Per-axis travel limits indexed 0 to 5; the constructor fills them.
        /// </summary>
        public double[] Axis_MaxPos = new double[6], Axis_MinPos = new double[6];
        /// <summary>
        /// 针头长度
        /// </summary>
        public double NeedleLength;
        /// <summary>
        /// AxisC的起始角度
        /// </summary>
        public double AxisC_StartAngle;
        #endregion

        #region 私有变量
        private double _machinePrecision = 0.001d;
        public double MachinePrecision => _machinePrecision;

        /// <summary>
        /// False while no run task exists. Otherwise true if the task is running or the
        /// controller's busy bit for this group is set.
        /// </summary>
        public bool Busy
        {
            get
            {
                if (this._runTask == null) return false;
                return this._runTask.Status == TaskStatus.Running || YK_Controler.DisBase.Bit_Base[GroupIndex].Busy;
            }
            // Only setting false while the task is running has an effect. It clears the
            // controller's Busy and RunEn bits and then stops the group. Setting true, or setting
            // false while no run is active, changes nothing.
            set
            {
                if (this._runTask != null && value == false && this._runTask.Status == TaskStatus.Running)
                {
                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                    YK_Controler.DisBase.Bit_Base[GroupIndex].RunEn = false;
                    RetCode err;
                    // Modes up to XYZ stop through ProCon, and all later modes through
                    // FiveAxisLib.ProConEx. Either result is reported under the name "Dis" plus
                    // the group index.
                    if (Mode <= TableMode.XYZ)
                    {
                        err = ProCon.YKM_StopGroup(this.GroupIndex);
                        PLC.Data.PLC.ErrProcess("Dis" + this.GroupIndex.ToString(), err);
                    }
                    else
                    {
                        err = FiveAxisLib.ProConEx.YKM_StopGroup(this.GroupIndex);
                        PLC.Data.PLC.ErrProcess("Dis" + this.GroupIndex.ToString(), err);
                    }
                }
            }
        }
        /// <summary>
        /// Adds up the X component of CurrentOffset over every DJArray entry, giving 0 when the
        /// list is empty. Example: two arrays with X offsets 0.5 and -0.2 sum to 0.3.
        /// </summary>
        internal double SumArrayOffsetX()
        {
            double offset1 = 0.0;
            if(DJArray.Count > 0)
            {
                for (int numjdexs = 0; numjdexs < DJArray.Count; numjdexs++) {
                    offset1 += DJArray[numjdexs].CurrentOffset.X;
                }
            }
            
            return offset1;
        }
        /// <summary>
        /// Same summation as SumArrayOffsetX, over the Y components.
        /// </summary>
        internal double SumArrayOffsetY()
        {
            double offset2 = 0.0;
            if (DJArray.Count > 0)
            {
                for (int numjdexs = 0; numjdexs < DJArray.Count; numjdexs++)
                {
                    offset2 += DJArray[numjdexs].CurrentOffset.Y;
                }
            }
            
            return offset2;
        }
        /// <summary>
        /// Same summation as SumArrayOffsetX, over the Z components.
        /// </summary>
        internal double SumArrayOffsetZ()
        {
            double offset3 = 0.0;
            if (DJArray.Count > 0)
            {
                for (int numjdexs = 0; numjdexs < DJArray.Count; numjdexs++)
                {
                    offset3 += DJArray[numjdexs].CurrentOffset.Z;
                }
            }
            
            return offset3;
        }
        /// <summary>
        /// 胶阀是否自动打开
        /// </summary>
        public bool ValveEN => YK_Controler.DisBase.Bit_Base[GroupIndex].ValveEN;
        /// <summary>
        /// 选取AOI模拟
        /// </summary>
        public bool OnlyVision => YK_Controler.DisBase.Bit_Base[GroupIndex].OnlyVision;

        /// <summary>
        /// AOI人工确认
        /// </summary>
        public bool VisionMan => YK_Controler.DisBase.Bit_Base[GroupIndex].VisionMan;
        #endregion

        #region 构造

        /// <summary>
        /// The order of steps matters here. GroupIndex must be set before MoveOffset, the mutex and
        /// CalibrationPath use it, and MoveOffset must exist before its entry at index 1 is copied
        /// into _moveOffsetBackup.
        /// </summary>
        public Dispensing()
        {
            _emergencyStopComplete = -1;
            _markNo = -1;
            // A task built with its constructor is created but not started, so Busy reads only the
            // controller bit until the task is started.
            _runTask = new Task(RunProgram);
            // The first three axes are limited to ±2000, the next two to ±100, and the sixth is
            // unbounded.
            Axis_MinPos[0] = -2000;
            Axis_MaxPos[0] = 2000;
            Axis_MinPos[1] = -2000;
            Axis_MaxPos[1] = 2000;
            Axis_MinPos[2] = -2000;
            Axis_MaxPos[2] = 2000;
            Axis_MinPos[3] = -100;
            Axis_MaxPos[3] = 100;
            Axis_MinPos[4] = -100;
            Axis_MaxPos[4] = 100;
            Axis_MinPos[5] = double.MinValue;
            Axis_MaxPos[5] = double.MaxValue;

            // Seeds NpiontsDot with five default points.
            for (int i = 0; i < 5; i++)
            {
                NpiontsDot.Add(new XYZABC());
            }
            // GroupIndex is the current count of Dis plus StartNum, so each group must be added to
            // Dis before the next one is built.
            // Two instances built at the same count get the same index and the same mutex name.
            // Example: StartNum 1 with three groups already in Dis gives index 4.
            this.GroupIndex = (uint)(Dis.Count + StartNum);
            MoveOffset = new MoveOffsetPosition(this, 2);
            // Uses the named mutex for this group's name if one already exists, otherwise creates
            // it unowned.
            if (!Mutex.TryOpenExisting("Dis" + this.GroupIndex.ToString(), out GroupMutex))
            {
                GroupMutex = new Mutex(false, "Dis" + this.GroupIndex.ToString());
            }
            // Attaches WorkEx1 to the static PLC Work event each time a group is constructed.
            PLC.Data.PLC.Work += WorkEx1;

            _moveOffsetBackup.X = MoveOffset.X[1];
            _moveOffsetBackup.Y = MoveOffset.Y[1];
            _moveOffsetBackup.Z = MoveOffset.Z[1];


            // These handlers are attached in the constructor, before any host handler, so they run
            // first when the events fire.
            RunComplete += OnRunComplete;
            DisStart += OnDisStart;
            UpDate = true;
        }

        #endregion

        #region 属性
        #region 运行相关
        /// <summary>
        /// 最大运行速度
        /// </summary>
        public double MaxSpeed { get => _maxSpeed; set { if (value >= 10) _maxSpeed = value; } }

        /// <summary>
        /// Appends the group index to the application data path. Example: group 4 gives the path
        /// ending in CalibrationParmer4.
        /// </summary>
        public string CalibrationPath => Base.AppDataPath + "CalibrationParmer" + GroupIndex.ToString();
        #endregion

        /// <summary>
        /// 当前运行到的行数
        /// </summary>
        public int CurMark
        {
            get
            {
                return _markNo;
            }

            // Acts only when the value changes. If a resume mark greater than 0 is pending and the
            // new mark is at or past it, the mark is cleared and RunStart is raised before
            // MarkChange. Example: with the pending mark 12, a move from 11 to 12 raises RunStart
            // once, then MarkChange.
            private set
            {
                if (value != this._markNo)
                {
                    _markNo = value;
                    if (_emergencyStopComplete > 0 && CurMark >= _emergencyStopComplete)
                    {
                        _emergencyStopComplete = -1;
                        RunStartRaise();
                    }
                    MarkChangeRaise();
                }
            }
        }
        /// <summary>
        /// 当前编辑数据
        /// </summary>
        public byte EditNum { get => _editNum; set { if (_editNum != value && value < SubNo) { _editNum = value; } } }

        /// <summary>
        /// 用户偏移
        /// </summary>
        public XYZPosition OriginOffset;

        public XYPosition RotateCenPos;

        public List<object> Continue_Obj = new List<object>();
        public List<int> ContinueData = new List<int>();
        #endregion

        /// <summary>
        /// Display labels for the array modes, each matched by position to the identifier name in
        /// ArrayModeStrE; both tables have 14 entries.
        /// </summary>
        public static string[] ArrayModeStr = { "三角模式", "口字模式", "一字模式"
            , "顺时针贴右边" , "顺时针贴左边" , "逆时针贴右边" , "逆时针贴左边", "手动生成"
            , "拖动扇形", "顺时针两边" , "逆时针两边", "导入数据" , "矩阵阵列","阵列整列"};
        public static string[] ArrayModeStrE = { "TriangularArray", "SquareArray", "StringArray"
            , "ClockwiseArray" , "ReClockwiseArray" , "CounterclockwiseArray" , "ReCounterclockwiseArray", "ManualArrayArray"
            , "ClockwiseSectorArray", "ClockwiseArrayInOut" , "CounterclockwiseArrayInOut", "ImportData", "MatrixArray", "MatrixColArray" };

        internal XYZCPosition CurrentXyzcPosition;

        public List<DJ_Array> DJArray = new List<DJ_Array>();
        public List<DJ_Sub> DJSub = new List<DJ_Sub>();

        /// <summary>
        /// Twelve stage names: an init-complete flag, start stages 1 to 9, a completion flag for
        /// stage 9, and a run flag.
        /// </summary>
        public static string[] DataInitStr = { "Dis_DataInit_Complete",
            "Dis_DataStart1", "Dis_DataStart2", "Dis_DataStart3","Dis_DataStart4",
            "Dis_DataStart5", "Dis_DataStart6", "Dis_DataStart7","Dis_DataStart8",
            "Dis_DataStart9", "Dis_DataComp9","Dis_DataRun" };

        /// <summary>
        /// Display labels for the program commands, looked up by position.
        /// </summary>
        public static string[] CmdStr = { "空", "定点", "吐出", "回溯","直线", "0圆弧", "1圆弧",
            "2圆弧", "3圆弧", "4圆弧" , "5圆弧", "6圆弧", "7圆弧", "顺圆", "逆圆",
            "AOI检测", "Y字", "人工补偿", "排胶量指令","Action指令","圆心指令",
          "A C轴", "固定间距评阅", "参数配置", "变量赋值","延时","结束","三次贝塞尔两控制点","Plc触发","CCD使能"
          ,"XYAC双摆线","CCD_Continue","Cutterlines","关闭CCD","CCDOffset",
          "IO指令","intensiveline","BSpline","耗时测试","动态Z下压量配置","动态XYZ配置","CCD_OnOff",
          "CCD_PosCompensation","YDP配置","SevenPos",
          "NURBS","plc触发系统化清洗","视觉视野检测","卡前报废","报警指令","压力启动盖胶","压力关闭盖胶","定位测试指令","轴运动指令","Pakbet数据扎胶指令",
          "xyz定位指令", "CountInitialization","IfEqualJump","PauseExLog","PauseEx","停止外部CCD计算","预拍清胶定位获取XYC","清胶完成","动态关胶阀"
        ,"动态下压","SurfaceHeightMeasurement","恒压跟踪指令","定位XYC直接生成文件","Y形修枝","生成文件修枝","生物打印预飞","生物打印锁存"
        ,"生物打印轮盘起动","生物打印轮盘暂停","生物打印轮盘记忆","生物打印轮盘置0","生物打印结束","生物打印轮盘加速","生物打印轮盘减速","生物打印预飞2","生物打印通过跳步跳过那些孔"
        , "视频检测(老)","阀间隙检测结果误差", "标记报警信号", "Y形清胶","CCD计算","JikkenMei","CCD图片拼接","重复多行指令",
        "X、X、Cen、R、Noz清胶","双点清胶指令","清胶推送计数指令","清胶位置重新计算","预拍清胶定位获取XContour精确轮廓纠偏图像","两个调色线的匀速运动",
        "Splice Station 拼接开胶对齐指令","Splice Station 拼接关胶对齐指令","清胶位置复位","恢复内部CCD状态指令","故障清除指令","取色复位指令","路径生成判断指令","报警检测指令",
        "爆肺漏粉","清胶偏移配置文件轮询指令","模拟阀启动","存储文件到胶台指令","隔离上下广播指令","G55涂布模式生成全闭合点Y线指令","打胶指令",
        "1+Y形清胶","滤芯视频检测","点胶视频检测(西门子相机)","视频检测(老-西门子相机)","TYK_Interval_V",
        "A形吐出xyz，xyc坐标匹配更新相机坐标，先跑第一个脚的xy"};
        /// <summary>
        /// Identifier-style command names, also looked up by position; the first entries pair with
        /// CmdStr as Cmd_Null with 空 and Cmd_Dot with 定点.
        /// </summary>
        public static string[] CmdStrE = { "Cmd_Null", "Cmd_Dot", "Cmd_Dispensing", "Cmd_Backtrack", "Cmd_Line", "Cmd_Arc0", "Cmd_Arc1",
            "Cmd_Arc2", "Cmd_Arc3", "Cmd_Arc4","Cmd_Arc5", "Cmd_Arc6", "Cmd_Arc7", "Cmd_Full_CW", "Cmd_Full_CCW",
            "Cmd_AOI", "Cmd_YArc", "Cmd_Man", "Cmd_DotUniform","Cmd_Action","Cmd_ARC_XYZ",
            "Cmd_AxisAC", "Cmd_PointMeasure", "Cmd_PCFG", "Cmd_Setting","Cmd_Wait","Cmd_End","Cmd_Bezier2O","Cmd_plcMark","Cmd_OpenCCD"
            ,"Cmd_XYA_Cycloid","Cmd_open_continuous_CCD","Cmd_Cutterlines","Cmd_CloseCCD","Cmd_CCDOffset",
            "Cmd_IO","Cmd_IntensiveLine","Cmd_Bspline","Cmd_TimeTest","Cmd_DynamicChange","Cmd_XYZArray","Cmd_CCD_OnOff",
          "Cmd_CCD_CompensationXYZC","Cmd_YDPCFG","Cmd_SevenPos",
          "Cmd_NURBS","Cmd_clear_perform","Cmd_CameraFOVDetection","Cmd_Scrap","Cmd_Alarm","Cmd_OpenValve","Cmd_CloseValve","Cmd_PosAcc","Cmd_Axis","Cmd_PaKBeiC",
          "Cmd_XYZ","Cmd_Count","Cmd_If","Cmd_PauseLog","Cmd_PauseEx","Cmd_CCDStop","Cmd_GetVisioinInit","Cmd_VisionOK","Cmd_CloseValveDynamic"
        ,"Cmd_XYZbob","Cmd_SurfaceHeightMeasurement","Cmd_CloseValveTracking","Cmd_XYC","Cmd_Y","Cmd_NotInitial","Cmd_twoCCDSearch","Cmd_Cloud"
        ,"Cmd_AltimetryMea","Cmd_AltimetryMeaXY","Cmd_Button","Cmd_BtnState","Cmd_BtnInit","Cmd_XTAccumulate","Cmd_XTReduce","Cmd_bob2","Cmd_TeachDelay"
        , "Cmd_CCDAreaDetection","Cmd_YInterval", "Cmd_WriteAlm", "Cmd_YCAPI_V2","Cmd_OnlineCCD","Cmd_MagChar_V","Cmd_CCD_Stitching","Cmd_RepeatPattern",
        "Cmd_CleaningX","Cmd_TwoPointsCleaning","Cmd_CleaningOffsetNum_V","Cmd_RecalculatePositionCleaning","Cmd_XContour_V","Cmd_ObtainColorMatching",
        "Cmd_SectionStart","Cmd_SectionEnd","Cmd_RestRecalculationPosition","Cmd_CommonCCDPositionCalculation","Cmd_CleartErr_V","Cmd_Reset_CCD_XYC","Cmd_GenerateFile","Cmd_AlarmDetection",
        "Cmd_UnblockingPipe","Cmd_LoadConfig","Cmd_SimulatedValveEn","Cmd_FileValveVal","Cmd_IntervalVWrite","Cmd_Intervalseam","Cmd_Dolubalicdes",
        "Cmd_Y_CCD_V2","Cmd_FilterElementRecordCamera","Cmd_XYZC_CenDis_pra","Cmd_XYZC_CenDis", "Cmd_PackTest_V", "Cmd_AUXCOLCEN_V" };

        /// <summary>
        /// Five backtrack type names, looked up by position.
        /// </summary>
        public static string[] BacktrackTypeStr = { "Automatic", "See_Edit", "Fixed_Distance", "Pakbet", "Filament_Control" };
        #region 底层连接
        #region 远程约定

        #endregion

        #endregion

        #region 公共方法

        #region 创建数据
        private int _continueIndex = 0;

        internal int RunStep;

        #endregion

        public Barrier Barrier;
        /// <summary>
        /// Static, so assigning it in each constructor replaces the value for all instances.
        /// </summary>
        internal static Mutex GroupMutex;
        #region 常用定义


        /// <summary>
        /// Fixed at 15 flags.
        /// </summary>
        internal readonly bool[] StepFlag = new bool[15];

        internal bool AlarmFlag = false;
        private bool _isCurActionComplete = false;

        public DJ_Init DJINIT = new DJ_Init();
        public DJ_Position StartDot = new DJ_Position();

        internal DJ_Position ArrayStartDot = new DJ_Position();
        internal int ArrayIndex = 0;

        internal readonly List<DJ_ArrayEnd> DJArrayEnd = new List<DJ_ArrayEnd>();
        internal readonly List<DJ_SubEnd> DJSubEnd = new List<DJ_SubEnd>();

        public XYZABC InitAxisPos = new XYZABC();

        /// <summary>
        /// Fixed at 100 counters.
        /// </summary>
        internal readonly int[] Counts = new int[100];

        internal readonly List<TreeListNode> ArrayNodes = new List<TreeListNode>();
        internal readonly List<TreeListNode> SubNodes = new List<TreeListNode>();
        /// <summary>
        /// Undo and redo stacks of tree nodes for editing; they are readonly, so only their
        /// contents change.
        /// </summary>
        public readonly List<TreeListNode> UndoList = new List<TreeListNode>();
        public readonly List<TreeListNode> RedoList = new List<TreeListNode>();

        public TreeListNode DataRow = new TreeListNode();

        /// <summary>
        /// Fixed at 10000 slots.
        /// </summary>
        public XYZ_XpYpZpCp_Position[] CCD_Pos_List = new XYZ_XpYpZpCp_Position[10000];

        #endregion ;
        #region 私有变量

        /// <summary>
        /// Holds the MoveOffset entry at index 1 copied in the constructor.
        /// </summary>
        private XYZPosition _moveOffsetBackup;

        private XYZPosition _tempPosition;

        internal bool[] ValveOn;

        #endregion
        #endregion

        #region 私有方法

        private ushort _currentLine;
        private int _currentIndex;

        private int _fileIndex;
        #region 修枝表修改

        /// <summary>
        /// Pending resume mark. At -1 or 0 nothing is pending; a positive value makes CurMark raise
        /// RunStart once the run reaches that mark.
        /// </summary>
        private int _emergencyStopComplete = -1;
        internal DJ_Actuate DispensingSync = new DJ_Actuate();
        #region 自定义线程


        /// <summary>
        /// Holds RunProgram. Busy treats a null task as idle.
        /// </summary>
        private Task _runTask;

        #endregion
        #endregion

        #endregion
    }
}
