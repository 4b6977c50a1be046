/*
 * Holds the step types of a dispensing program (a height-detection step, an action command and an
 * array setup), nested in the partial Dispensing class so they can read its limits, mode and
 * motion state through the Dispensing instance they are given. Each step is edited through a
 * TreeListNode tree: ToNode builds the child nodes, and NodePositionUpdate or ToObj copies values
 * between the struct and those nodes, so both sides depend on the same child order or child names.
 * Init restores default values. The Run methods turn a step into work on the Dispensing instance,
 * either a queued line move plus delay or a selection in its Action list. DJ_Array derives
 * per-step offset vectors and a sort order from its A, B and C points.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using static Garretor.Motion.TrajectoryPlanning;
using PLC.Control;
using PLC.Data;
using PLC.DispensingEx;
/// <summary>
/// 点胶相关参数及类的接口文件
/// </summary>
namespace PLC.Dispensing
{
    /// <summary>
    /// 点胶相关参数，类的接口
    /// </summary>
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        #region 高度检测参数
        /// <summary>
        /// 高度检测参数
        /// </summary>
        public partial struct DJ_Altimetry
        {
#pragma warning disable
            /// <summary>
            /// 转换为树状菜单控件Node
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Built from the current field values, so the tree shows this step's X, Y, Z and
                // rotary values when it is created.
                TreeListNode ret;
                // The two language branches produce the same node names and the same child order;
                // only some display strings differ.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                {
                    // The parent's text is a summary of X, Y and Z rounded to 3 decimals, for
                    // example X:12.3456 shows as 12.346.
                    ret = new TreeListNode("高度检测", $"X:{Math.Round(X, 3)},Y:{Math.Round(Y, 3)},Z:{Math.Round(Z, 3)}", OperationType.Command);
                    ret.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    ret.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));

                    // Z uses the height-detection limits Z_MaxAltimetry and Z_MinAltimetry rather
                    // than the X/Y style limits. X, Y and Z are always children 0, 1 and 2, which
                    // NodePositionUpdate relies on.
                    ret.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxAltimetry, Dis.Z_MinAltimetry, "mm"));

                    // Rotary children depend on Dis.Mode. XYZBC adds two nodes, XYZABC adds three,
                    // and any other mode adds none, so the index of every later child (Delay
                    // onward) shifts with the mode.
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            ret.Nodes.Add(new TreeListNode("A2", "A2", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            // C is limited to 0 to 360 degrees here, not to limits taken from Dis.
                            ret.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                        case TableMode.XYZABC:
                            ret.Nodes.Add(new TreeListNode("A1", "A1", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            ret.Nodes.Add(new TreeListNode("A2", "A2", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            ret.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                    }

                    // Delay is given in milliseconds, from 0 to 100000. Run passes it to BufDelay
                    // after the move.
                    ret.Nodes.Add(new TreeListNode("检测后延迟", "检测后延迟", Delay, 0, 100000, 0, "ms"));

                    ret.Nodes.Add(new TreeListNode("数据分组", "数据分组", SavePos, 0, 9999, 0, ""));
                    ret.Nodes.Add(new TreeListNode("检测NG跳转行", "检测NG跳转行", NG_Goto, 0, 999, 0, ""));
                    // FollowArray may go down to -1, the value Init sets as its default.
                    ret.Nodes.Add(new TreeListNode("协同基材", "协同基材", FollowArray, 0, 99, -1, ""));
                    // Tolerance is limited to 0.01 to 100 mm with 3 decimals.
                    ret.Nodes.Add(new TreeListNode("线性度", "线性度", Tolerance, 3, 100, 0.01, "mm"));
                    return ret;
                }
                else
                {
                    // Same structure as the Chinese branch. The root name and text are identical,
                    // so code that looks the node up by name works in either language.
                    TreeListNode ret_en = new TreeListNode("高度检测", $"X:{Math.Round(X, 3)},Y:{Math.Round(Y, 3)},Z:{Math.Round(Z, 3)}", OperationType.Command);
                    ret_en.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    ret_en.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));

                    ret_en.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxAltimetry, Dis.Z_MinAltimetry, "mm"));

                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            ret_en.Nodes.Add(new TreeListNode("A2", "A2", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            ret_en.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                        case TableMode.XYZABC:
                            ret_en.Nodes.Add(new TreeListNode("A1", "A1", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            ret_en.Nodes.Add(new TreeListNode("A2", "A2", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            ret_en.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                    }

                    // In this branch the node name stays Chinese and only the displayed text is
                    // English, so lookups by name match the Chinese branch.
                    ret_en.Nodes.Add(new TreeListNode("检测后延迟", "Delay", Delay, 0, 100000, 0, "ms"));

                    ret_en.Nodes.Add(new TreeListNode("数据分组", "SavePos", SavePos, 0, 9999, 0, ""));
                    ret_en.Nodes.Add(new TreeListNode("检测NG跳转行", "NG_Goto", NG_Goto, 0, 999, 0, ""));
                    ret_en.Nodes.Add(new TreeListNode("协同基材", "FollowArray", FollowArray, 0, 99, -1, ""));
                    ret_en.Nodes.Add(new TreeListNode("线性度", "Tolerance", Tolerance, 3, 100, 0.01, "mm"));
                    return ret_en;
                }
            }
#pragma warning restore
            /// <summary>
            /// 更新位置值
            /// </summary>
            /// <param name="Node"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Each axis is clamped to the limits stored on its child node and then written
                // back to both the field and the node, so the struct never keeps an out-of-range
                // value. For example, X = 520 with a maximum of 500 becomes 500.
                if (X > Node.Nodes[0].Maximum)
                {
                    X = Node.Nodes[0].Maximum;
                }
                else if (X < Node.Nodes[0].Minimum)
                {
                    X = Node.Nodes[0].Minimum;
                }

                // Indexing Nodes[0] to Nodes[2] assumes Node was built by ToNode, where X, Y and Z
                // come first.
                Node.Nodes[0].Value = X;

                if (Y > Node.Nodes[1].Maximum)
                {
                    Y = Node.Nodes[1].Maximum;
                }
                else if (Y < Node.Nodes[1].Minimum)
                {
                    Y = Node.Nodes[1].Minimum;
                }

                Node.Nodes[1].Value = Y;

                if (Z > Node.Nodes[2].Maximum)
                {
                    Z = Node.Nodes[2].Maximum;
                }
                else if (Z < Node.Nodes[2].Minimum)
                {
                    Z = Node.Nodes[2].Minimum;
                }

                Node.Nodes[2].Value = Z;
                switch (Dis.Mode)
                {
                    // In XYZBC, node 3 is A2 (field B) and node 4 is C. A has no node in this mode,
                    // so it is left untouched.
                    case TableMode.XYZBC:
                        if (B > Node.Nodes[3].Maximum)
                        {
                            B = Node.Nodes[3].Maximum;
                        }
                        else if (B < Node.Nodes[3].Minimum)
                        {
                            B = Node.Nodes[3].Minimum;
                        }

                        Node.Nodes[3].Value = B;

                        // C is written to the node without clamping against its 0 to 360 range.
                        Node.Nodes[4].Value = C;
                        break;

                    // In XYZABC, nodes 3, 4 and 5 are A1 (A), A2 (B) and C.
                    case TableMode.XYZABC:
                        if (A > Node.Nodes[3].Maximum)
                        {
                            A = Node.Nodes[3].Maximum;
                        }
                        else if (A < Node.Nodes[3].Minimum)
                        {
                            A = Node.Nodes[3].Minimum;
                        }

                        Node.Nodes[3].Value = A;
                        if (B > Node.Nodes[4].Maximum)
                        {
                            B = Node.Nodes[4].Maximum;
                        }
                        else if (B < Node.Nodes[4].Minimum)
                        {
                            B = Node.Nodes[4].Minimum;
                        }

                        Node.Nodes[4].Value = B;
                        Node.Nodes[5].Value = C;
                        break;
                }
                // A node not yet attached to a tree has no TreeView, so only the values are
                // updated.
                if (Node.TreeView != null)
                {
                    // RefreshObject redraws this node in its tree so the clamped values appear at
                    // once.
                    Node.TreeView.RefreshObject(Node);
                }
            }
            /// <summary>
            /// 初始化
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Init()

            {
                // Resets the position to the origin and sets the defaults: 100 ms delay, tolerance
                // 0.2 mm and FollowArray -1.
                X = 0;
                Y = 0;
                Z = 0;
                A = 0;
                B = 0;
                C = 0;
                Delay = 100;
                NG_Goto = 0;
                Tolerance = 0.2;
                SavePos = 0;
                NG_Goto = 0;
                FollowArray = -1;
            }
            /// <summary>
            /// 点胶机构运行
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal unsafe void Run(Int32 i,Dispensing Dis)
            {
                // PR is the programmed target in program coordinates, and MR receives the machine
                // coordinates computed from it.
                Data.Main.BaseStructure.XYZPosition PR = new Data.Main.BaseStructure.XYZPosition();
                Data.Main.BaseStructure.XYZPosition MR = new Data.Main.BaseStructure.XYZPosition();
                // The target is the stored point shifted by the summed array offsets and by
                // SubOffset. For example, X = 10, array sum 5 and SubOffset.X = 0.5 give PR.X =
                // 15.5.
                PR.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                PR.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // Z also adds CamPos_Z. X and Y get no such term.
                PR.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z;
                // OperationPos maps PR through the first CCD position into MR, and MR then becomes
                // the move target.
                Data.Main.Calculate.OperationPos(PR, Dis.CCD_Pos[0], ref MR, new Data.Main.BaseStructure.XYPosition());
                Dis.CurrentPos.Type = DJ_Type.Altimetry;
                Dis.CurrentPos.Position.X = MR.X;
                Dis.CurrentPos.Position.Y = MR.Y;
                Dis.CurrentPos.Position.Z = MR.Z;
                Dis.CurrentPos.A = A;
                Dis.CurrentPos.B = B;
                Dis.CurrentPos.C = C;
                // The speed is a percentage of the maximum. For example, LineSpeed 50 with
                // MaxSpeed 200 gives Vel = 100.
                Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                // The move is handed to Conti_Line with i, the caller's execution-thread number,
                // cast to UInt32. The delay is added afterwards with the same number, so it
                // follows the move.
                Dis.Conti_Line(Dis.CurrentPos, false, (UInt32)i);
                // Delay is the value of the Delay node, in milliseconds.
                Dis.BufDelay(Delay, (UInt32)i);
            }
        }
        #endregion

        #region 动作命令
        /// <summary>
        /// 动作命令结构体
        /// </summary>
        public struct DJ_Action
        {
            /// <summary>
            /// 动作序号
            /// </summary>
            public int Num;
            /// <summary>
            /// 数据
            /// </summary>
            public int[] Data;
            /// <summary>
            /// 节点反向转换为对应项数据
            /// </summary>
            /// <param name="Node"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Data is allocated lazily because a default DJ_Action has a null array. Every
                // method that touches Data does the same check first.
                if (Data == null)
                {
                    Data = new int[10];
                }
                // Only a node named "Index" that has children is accepted. Any other node leaves
                // Num and Data unchanged and returns false.
                if (Node.Name == "Index" && Node.Nodes.Count > 0)
                {
                    // Init clears Num and all Data entries first, so any value missing from the
                    // tree reads back as 0.
                    Init();
                    foreach (TreeListNode n in Node.Nodes)
                    {
                        string na = n.Name;

                        if (na == "ActionNum")
                        {
                            Num = (int)n.Value;
                            continue;
                        }
                        if (na == "Data")
                        {
                            // The counter i goes up for every child of the Data group, but a value
                            // is copied only when the child's name is "Data" followed by i. So
                            // with children Data0 and Data1 the values land in Data[0] and
                            // Data[1], while a misnamed child is skipped and leaves its slot at 0.
                            int i = 0;
                            foreach (TreeListNode tln in n.Nodes)
                            {
                                String get = "Data" + i.ToString();
                                if (tln.Name == get)
                                {
                                    Data[i] = (int)tln.Value;
                                }
                                i++;
                            }
                        }
                    }
                    // The parent's text is rebuilt from the new Num, so the tree label follows the
                    // edit.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                    {
                        Node.Text = $"有效数据图号:{Num}";
                    }
                    else
                    {
                        Node.Text = $"Action:{Num}";

                    }
                    // True tells the caller that the node was recognised and read.
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 将数据转换为树状菜单Node
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

            public TreeListNode ToNode(Dispensing Dis)
            {
                // The array is sized to 10 before the loop below reads Data[0] to Data[9].
                if (Data == null)
                {
                    Data = new int[10];
                }
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                {
                    TreeListNode node = new TreeListNode("Index", $"有效数据图号:{Num}", OperationType.Command);

                    // ActionNum may range from 0 to Dis.Action.Count - 1. With an empty Action
                    // list the maximum becomes -1, below the minimum of 0.
                    node.Nodes.Add(new TreeListNode("ActionNum", "ActionNum", Num, 0, Dis.Action.Count - 1, 0, ""));
                    TreeListNode node2 = new TreeListNode("Data", "Data", OperationType.None);
                    for (Int32 i = 0; i < 10; i++)
                    {
                        // Child names Data0 to Data9 are the names ToObj matches when reading
                        // values back. Each value may use the full int range.
                        node2.Nodes.Add(new TreeListNode("Data" + i.ToString(), "Data" + i.ToString(), Data[i], 0, int.MaxValue, int.MinValue, ""));

                    }
                    node.Nodes.Add(node2);
                    return node;
                }
                else
                {
                    TreeListNode node_en = new TreeListNode("Index", $"Action:{Num}", OperationType.Command);

                    node_en.Nodes.Add(new TreeListNode("ActionNum", "Action", Num, 0, Dis.Action.Count - 1, 0, ""));
                    TreeListNode node2_en = new TreeListNode("Data", "Data", OperationType.None);
                    for (Int32 i = 0; i < 10; i++)
                    {
                        node2_en.Nodes.Add(new TreeListNode("Data" + i.ToString(), "Data" + i.ToString(), Data[i], 0, int.MaxValue, int.MinValue, ""));

                    }
                    node_en.Nodes.Add(node2_en);
                    return node_en;
                }

            }
            /// <summary>
            /// 数据初始化
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Init()
            {
                // Init can run on a default struct, so the array is created if needed and then
                // zeroed without being replaced.
                if (Data == null)
                {
                    Data = new int[10];
                }
                Num = 0;
                // Zeroing the existing array keeps the same array object, so anything else holding
                // a reference to it also sees zeros.
                Array.Clear(Data, 0, Data.Length);
            }
            /// <summary>
            /// 执行动作
            /// </summary>
            /// <param name="i">执行线程序号</param>
            /// <param name="Dis"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool Run(Int32 i, Dispensing Dis)
            {
                // Num must be a valid index into Dis.Action. An empty list or a negative or
                // too-large Num returns false and changes nothing.
                if (Num >= 0 && Dis.Action.Count > 0 && Num < Dis.Action.Count)
                {
                    Dis.VisionIndex = Num;
                    // The selected action is marked 无效 and VisionIndex is pointed at it.
                    Dis.Action[Num].Flag = State.无效;
                    // True means an action was selected. Run does no motion of its own.
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region 阵列参数
        /// <summary>
        /// 阵列结构体
        /// </summary>
        public partial struct DJ_Array
        {
            /// <summary>
            /// 阵列位置是否使能
            /// </summary>
            public bool[,] Enables;
            /// <summary>
            /// 阵列动作偏移量
            /// </summary>
            public XYZ[,] Offset;
            /// <summary>
            /// 当前计算参数编号
            /// </summary>
            public Int32 Num;
            /// <summary>
            /// 保存是否为弓字形阵列
            /// </summary>
            public Boolean IsBowShape;
            /// <summary>
            /// A点到C点行数，如果是XY轴排序的话，是X轴
            /// A：对角线上的第一点坐标
            /// </summary>
            public Int32 X_Count;
            /// <summary>
            ///A点到C点列数，如果是XY轴排序的话，是Y轴
            ///C：对角线上另一个点坐标
            /// </summary>
            public Int32 Y_Count;
            /// <summary>
            /// 同一点进行几次点胶，设置每次点胶高度
            /// </summary>
            public int Z_Count;
            /// <summary>
            /// 每次高度叠加偏移量
            /// 单位：mm
            /// </summary>
            public double Z_Offset;
            /// <summary>
            /// 首点延迟
            /// </summary>
            public int FirstDelay;
            /// <summary>
            /// 延迟
            /// </summary>
            public int Delay;
            /// <summary>
            /// A点，阵列起点
            /// </summary>
            public PLC.Data.Main.BaseStructure.XYPosition A;
            /// <summary>
            /// B点，用于轴序矫正
            /// 单位：mm
            /// </summary>
            public PLC.Data.Main.BaseStructure.XYPosition B;

            /// <summary>
            /// C点，对角线对点坐标
            /// 单位：mm
            /// </summary>
            public PLC.Data.Main.BaseStructure.XYPosition C;

            internal Int32 XIndex;
            internal Int32 YIndex;
            internal Int32 ZIndex;
            internal Int32 StartLine;
            internal Int32 EndLine;
            internal PLC.Data.Main.BaseStructure.XYZPosition CurrentOffset;
            internal bool FirstDone;
            /// <summary>
            /// X从A到C的坐标偏差
            /// </summary>
            public PLC.Data.Main.BaseStructure.XYPosition X_Offset
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    PLC.Data.Main.BaseStructure.XYPosition ret = new PLC.Data.Main.BaseStructure.XYPosition();
                    // In XY_Sort the X step follows the A-to-B direction and the Y step follows
                    // A-to-C. In YX_Sort the two roles are swapped, as in Y_Offset.
                    if (Mode == ArrayMode.XY_Sort)
                    {
                        if (X_Count > 0)
                        {
                            // The X step vector is the span divided by X_Count. For example, A =
                            // (0,0), B = (10,1) and X_Count = 5 give (2, 0.2).
                            ret.X = (B.X - A.X) / X_Count;
                            ret.Y = (B.Y - A.Y) / X_Count;
                        }
                    }
                    else
                    {
                        // A zero or negative X_Count leaves the step at (0,0) instead of dividing
                        // by it.
                        if (X_Count > 0)
                        {
                            ret.X = (C.X - A.X) / X_Count;
                            ret.Y = (C.Y - A.Y) / X_Count;
                        }
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Y从A到C的坐标偏差
            /// </summary>
            public PLC.Data.Main.BaseStructure.XYPosition Y_Offset
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    PLC.Data.Main.BaseStructure.XYPosition ret = new PLC.Data.Main.BaseStructure.XYPosition();
                    // In XY_Sort the Y step runs from A to C. For example, A = (0,0), C = (10,20)
                    // and Y_Count = 4 give (2.5, 5).
                    if (Mode == ArrayMode.XY_Sort)
                    {
                        if (Y_Count > 0)
                        {
                            ret.X = (C.X - A.X) / Y_Count;
                            ret.Y = (C.Y - A.Y) / Y_Count;
                        }
                    }
                    else
                    {
                        if (Y_Count > 0)
                        {
                            ret.X = (B.X - A.X) / Y_Count;
                            ret.Y = (B.Y - A.Y) / Y_Count;
                        }
                    }
                    return ret;
                }
            }
            /// <summary>
            /// 移动序列是XY或者YX
            /// </summary>
            public ArrayMode Mode
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // The sort order follows whichever axis A-to-B moves along more. A tie, such
                    // as B - A = (3,3), counts as XY_Sort, and with B equal to A the mode is also
                    // XY_Sort.
                    if (Math.Abs(B.X - A.X) >= Math.Abs(B.Y - A.Y))
                    {
                        return ArrayMode.XY_Sort;
                    }
                    else
                    {
                        return ArrayMode.YX_Sort;
                    }
                }
            }
        }
        #endregion
    }
}
