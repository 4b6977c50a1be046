/*
 * Controls one dispensing group. Each instance takes a group index from the size of the static Dis
 * list plus StartNum, opens or creates a named mutex for that index, and attaches WorkEx1 to
 * PLC.Data.PLC.Work. Every time Work fires, WorkEx1 copies the task status into the shared bit
 * table, refreshes group state, follows the motion mark, starts a run when RunEn is set, handles
 * the editor's go-to, watches for offset changes and copies the axis positions. Stop and Pause
 * send YKM group commands, and events report offset changes, mark changes, starts, stops and
 * completion.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using YKCat2;
using static PLC.Data.Main.Calculate;
using static PLC.Data.PLC;
using static PLC.YKM.YK_Controler;

namespace PLC.Dispensing
{
    public partial class DispensingArc : DispensingArcEx
    {
        #region Parameter
        public static Dis_db Dis_db=null;
        /// <summary>
        /// The constructor reads Dis.Count to choose the group index, so this list must exist
        /// before any instance is built.
        /// </summary>
        public static List<DispensingArc> Dis;
        public Kuka.DisForm DisForm=null;
        public DisArcTreeListView TreeView;
        public List<TreeListNodeArc> UndoList = new List<TreeListNodeArc>();
        public List<TreeListNodeArc> RedoList = new List<TreeListNodeArc>();
        #endregion
        #region Event
        /// <summary>
        /// 偏移量改变事件
        /// </summary>
        public event MoveOffsetChangeEventHandler MoveOffsetChange;
        public delegate void MoveOffsetChangeEventHandler(DispensingArc controler);
        private void MoveOffsetValueChange()
        {
            MoveOffsetChange?.Invoke(this);
        }
        /// <summary>
        /// 获取高度信息事件
        /// </summary>
        public event GetAltimetryEventHandler GetAltimetry;
        public delegate AltimetryStatic GetAltimetryEventHandler(DispensingArc controler);
        /// <summary>
        /// Unlike the other event raisers, this one throws when no handler is registered, because a
        /// height result is required; the handler's return value is stored in Altimetry.
        /// </summary>
        private void GetAltimetryEvent()
        {
            if (GetAltimetry == null)
                throw new ArgumentException("获取高度事件回调函数未注册");
            Altimetry = GetAltimetry(this);
        }
        /// <summary>
        /// 开始点胶事件
        /// </summary>
        public event DisStartEventHandler DisStart;
        public delegate void DisStartEventHandler(DispensingArc controler);
        private void DisStartEvent()
        {
            DisStart?.Invoke(this);
        }
        /// <summary>
        /// 点胶结束事件
        /// </summary>
        public event RunCompleteEventHandler RunComplete;
        public delegate void RunCompleteEventHandler(DispensingArc controler, int alm_code);
        private void RunCompleteEvent()
        {
            // The base alarm code is passed to handlers as an int, so they can tell a normal
            // finish from an alarm.
            RunComplete?.Invoke(this, (int)(base.ALM_Code));
        }
        /// <summary>
        /// 开始工作事件
        /// </summary>
        public event RunStartEventHandler RunStart;
        public delegate void RunStartEventHandler(DispensingArc controler);
        private void RunStartEvent()
        {
            RunStart?.Invoke(this);
        }
        /// <summary>
        /// 停止事件
        /// </summary>
        public event RunStopEventHandler RunStop;
        public delegate void RunStopEventHandler(DispensingArc controler);
        private void RunStopEvent()
        {
            // Clearing stopMark drops any pending restart by mark, so CurMark will no longer raise
            // RunStart after a stop.
            stopMark = -1;
            RunStop?.Invoke(this);
        }
        public event MarkChangeEventHandler MarkChange;
        public delegate void MarkChangeEventHandler(DispensingArc controler, int Mark);
        private void MarkChangeEvent()
        {
            MarkChange?.Invoke(this, CurMark);
        }
        #endregion
        #region Property
        /// <summary>
        /// A value of -1 means no resume mark is pending for stopMark and no current mark for
        /// curMark.
        /// </summary>
        private int  stopMark =-1;
        private int curMark=-1;
        public static string[] ArrayModeStr;
        public static string[] ArrayModeStrE;
        public static string[] CmdStr = GetEnumNames<DJ_Type>();
        public static string[] CmdStrE;
        public static string[] BacktrackTypeStr;
        public My_Default DefaultValue;
        public string CalibrationPath
        {
            get { return Base.AppDataPath +"\\" +GroupIndex; }
        }
        public string Name="";
        public bool IsRetry=false;
        /// <summary>
        /// The setter does nothing unless the value changes. If a positive stopMark is pending and
        /// the new mark reaches it, stopMark is cleared and RunStart fires once, then MarkChange
        /// follows. Example: with stopMark 5, moving from mark 3 to 5 raises RunStart, then
        /// MarkChange(5).
        /// </summary>
        public int CurMark
        {
            get { return curMark; }
            private set
            {
                if (curMark != value)
                {
                    curMark = value;
                    if(stopMark>0)
                        if (CurMark>= stopMark )
                        {
                              stopMark = -1;
                            RunStartEvent();
                        }
                    MarkChangeEvent();
                }
            }
        }       
        public bool Busy
        {
            // Returns false until workTask exists; after that it is true while the task runs or
            // while the group's Busy bit in the shared table is set.
            get {
                if (workTask == null)
                    return false;
                return workTask.Status == TaskStatus.Running || DisBase.Bit_Base[GroupIndex].Busy;
            }
            set
            {
                // Only setting false while the task is running has an effect: the Busy and RunEn
                // bits are cleared, the group is stopped through YKM, and the return code is
                // reported. Setting true is ignored.
                if (workTask != null && value == false && workTask.Status == TaskStatus.Running)
                {
                    DisBase.Bit_Base[GroupIndex].Busy = false;
                    DisBase.Bit_Base[GroupIndex].RunEn = false;
                    RetCode ret = ProCon.YKM_StopGroup(GroupIndex);
                    ErrProcess("点胶任务", ret);
                }
            }
        }
        public bool ImportEn=false;
        public int ClearCount=0;
        public bool ValveEN => DisBase.Bit_Base[GroupIndex].ValveEN;
        public bool OnlyVision => DisBase.Bit_Base[GroupIndex].OnlyVision;
        public bool VisionMan => DisBase.Bit_Base[GroupIndex].VisionMan;
        public bool ClearRun=false;
        public double MaxSpeed
        {
            get { return maxSpeed; }
            // Values below 10 are ignored and the previous speed is kept, which starts at 500.
            set
            {
                if (value >= 10)
                {
                    maxSpeed = value;
                }
            }
        }
        public bool Obj_UpdateEN=true;
        public List<int> FollowDis=new List<int>();
        public string Remarks="";
        public List<Work_Class> AOI=new List<Work_Class>();
        public List<Work_Class> Action = new List<Work_Class>();
        public bool Man_AxisX_Negate=false;
        public bool Man_AxisY_Negate = false;
        /// <summary>
        /// These limits are the maximum and minimum that NewPositionDot gives to the X, Y and Z
        /// child nodes.
        /// </summary>
        public double X_Max=8;
        public double X_Min=-8;
        public double Y_Max=8;
        public double Y_Min=-8;
        public double Z_Max=1;
        public double Z_Min=-1;
        public double A_Max=50;
        public double A_Min;
        double maxSpeed=500;
        public XYZPosition OriginOffset;
        #endregion
        #region Coordinate
        /// <summary>
        /// Builds a position node named after the index, with X, Y and Z children that start at
        /// 0.0, show 3 decimals, take the limit fields above as bounds and use mm as the unit.
        /// </summary>
        public TreeListNodeArc NewPositionDot(int i)
        {
            return new TreeListNodeArc(i.ToString(), i.ToString(), OperationType.Position)
            {
                Nodes =
                        {

                            new TreeListNodeArc("X", "X",0.0,3,X_Max,X_Min,"mm"),
                            new TreeListNodeArc("Y", "Y",0.0,3,Y_Max,Y_Min, "mm"),
                            new TreeListNodeArc("Z", "Z",0.0,3,Z_Max,Z_Min, "mm")
                        }
            };
        }
        #endregion
        #region Continue
        public List<object> Continue_Obj =new List<object>();
        private int continueIndex = 0;
        public List<int> ContinueData=new List<int>();
        #endregion
        #region Work
        internal XYZCPosition tempPosition;
        internal static Mutex groupMutex;
        private readonly bool[] stepFlags = new bool[15];
        public DJ_Init DJINIT;
        public DJ_Position StartDot;
        public DJ_Position WaitDot;
        internal DJ_Position MovePoint;
        private int dotIndex;
        public XYZABC InitAxisPos;
        internal readonly int[] markTable = new int[100];
        internal readonly List<TreeListNodeArc> dotNodes = new List<TreeListNodeArc>();
        internal readonly List<TreeListNodeArc> actionNodes = new List<TreeListNodeArc>();
        private int runIndex;
        private int runCount;
        private int posIndex;
        private int triggerNum;
        private int actionNum;
        private Task workTask;
        public TreeListNodeArc DataRow = new TreeListNodeArc();
        public XYZ_XpYpZpCp_Position[] CCD_Pos_List = new XYZ_XpYpZpCp_Position[10000];
        private bool valveOutBeforePause;
        /// <summary>
        /// Holds the last MoveOffset values seen at index 1, so WorkEx1 can raise MoveOffsetChange
        /// only when one of them actually changes.
        /// </summary>
        private XYZPosition lastMoveOffset;
        #endregion

        public DispensingArc()
        {
            // The task is created but not started, so its status stays Created and Busy then
            // depends only on the group's Busy bit.
            workTask = new Task(ProcessLoop);
            GroupIndex = (uint)(Dis.Count + StartNum);
            MoveOffset = new MoveOffsetPosition(this, 3);
            // The mutex is named per group index, so every holder of that name shares it. It is
            // created without initial ownership when none exists. The field is static, so it holds
            // the mutex of the most recently constructed group.
            if (!Mutex.TryOpenExisting("DispensingArcGroup" + GroupIndex.ToString(), out groupMutex))
            {
                groupMutex = new Mutex(false, "DispensingArcGroup" + GroupIndex.ToString());
            }
            PLC.Data.PLC.Work += WorkEx1;
            // Seeding from the current offset keeps the first WorkEx1 call from reporting the
            // initial offset as a change.
            lastMoveOffset.X = MoveOffset.X[1];
            lastMoveOffset.Y = MoveOffset.Y[1];
            lastMoveOffset.Z = MoveOffset.Z[1];
            UpDate = true;
        }

        #region Function
        /// <summary>
        /// 获取枚举转成字符串数组类
        /// </summary>
        private static string[] GetEnumNames<TEnum>()
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            // The names come in the order returned by Enum.GetNames and are copied through a list
            // into an array.
            foreach (string i in Enum.GetNames(typeof(TEnum)))
            {
                names.Add(i);
            }
            return names.ToArray();
        }
        /// <summary>
        /// 获取延长线上任意点坐标
        /// </summary>
        /// <param name="p1">点1</param>
        /// <param name="p2">点2</param>
        /// <param name="mDistance">延长距离</param>
        /// <param name="Result">任意点坐标</param>
        public static void LineExtend(XYZPosition p1, XYZPosition p2, double mDistance, ref DJ_Position Result)
        {
            // The point lies on the line from p1 through p2, mDistance beyond p2, at factor n = 1
            // + mDistance/dis. Example: p1 (0,0,0), p2 (10,0,0) and mDistance 5 give dis 10, n 1.5
            // and X 15. A negative distance moves back toward p1. If p1 and p2 coincide, dis is 0
            // and the coordinates come out NaN. Only Result.Position is written.
            var dis = GetDistance(p1, p2);
            double n = 1 + (double)mDistance / dis;
            Result.Position.X = p1.X + n * (p2.X - p1.X);
            Result.Position.Y = p1.Y + n * (p2.Y - p1.Y);
            Result.Position.Z = p1.Z + n * (p2.Z - p1.Z);
        }
        #endregion

        /// <summary>
        /// 组动作
        /// </summary>
        public void WorkEx1()
        {
            DisBase.Bit_Base[GroupIndex].Status = workTask.Status;

            GetState();

            // While busy, the mark follows the group's movMark. Otherwise it drops to -1, which
            // raises MarkChange once when the group goes idle.
            if (Busy)
            {
                CurMark = (int)(base.GroupStatus.movMark);
            }
            else
            {
                CurMark = -1;
            }

            //点胶状态接通
            if (DisBase.Bit_Base[GroupIndex].RunEn)
            {
                // RunEn is cleared only when Run reports success; otherwise it stays set, and Run
                // is tried again on the next Work call.
                if (Run())
                {
                    DisBase.Bit_Base[GroupIndex].RunEn = false;
                }
            }
            // The editor's go-to, while no program runs.
            GoWork(Busy);

            // Each component at index 1 is compared with the stored copy, and the copy is updated
            // before the event fires, so each change is reported once.
            if (MoveOffset.X[1] != lastMoveOffset.X || MoveOffset.Y[1] != lastMoveOffset.Y || MoveOffset.Z[1] != lastMoveOffset.Z)
            {
                lastMoveOffset.X = MoveOffset.X[1];
                lastMoveOffset.Y = MoveOffset.Y[1];
                lastMoveOffset.Z = MoveOffset.Z[1];
                MoveOffsetValueChange();
            }
            // Copies the live axis positions into the group position values on every call.
            GroupPositionX = AxisX.Position;
            GroupPositionY = AxisY.Position;
            GroupPositionZ = AxisZ.Position;
            GroupPositionA = AxisA.Position;
            GroupPositionC = AxisC.Position;
        }

        public void Stop()
        {
            // Does nothing when idle. The Busy setter then stops the group only if the task is
            // running.
            if (!Busy) return;

            Busy = false;
        }

        public void Pause()
        {
            if (!Busy) return;

            // The valve's output state is saved in valveOutBeforePause before the valve is forced
            // off, and then the group is paused through YKM.
            valveOutBeforePause = Valve.Out;
            Valve.Out = false;

            RetCode ret = ProCon.YKM_PauseGroup(GroupIndex);
            ErrProcess("点胶任务", ret);
        }

    
    }
}
