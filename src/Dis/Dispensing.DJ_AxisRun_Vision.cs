/*
 * Queues one extra-axis move into a coordinated motion group and lets a vision-positioning command
 * move between its fields and an editable tree node. DJ_AxisRun.ExecuteMove looks up the axis in
 * Dis.AxisExt by AxisNum, submits an absolute or relative move to the YKCat2 group Dis.GroupIndex,
 * and can follow it with a wait on that axis; each return code goes to PLC.Data.PLC.ErrProcess.
 * DJ_Vision.ToObj resets its fields through Init and then reads the node's children by name.
 * ToNode builds children in a fixed order: X, Y, Z, then the A/B/C entries that depend on the
 * table mode, then the rest. NodePositionUpdate relies on that same positional order when it
 * clamps coordinates and writes them back.
 */
using netDxf;
using PLC.Control.Main.Language;
using System;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing.Dis
{
    /// <summary>
    /// Provides functionality for managing and executing dispensing operations within a motion control environment.
    /// </summary>
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>
        /// CNC横向运动    
        /// YKM_CrdMove
        /// </summary>
        public partial struct DJ_AxisRun
        {
            #region 插补
            /// <summary>
            /// 插补打标
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal readonly void ExecuteMove(int index, Dispensing Dis)
            {
                // With no extra axes configured or AxisNum negative, nothing is queued, not even the wait.
                if (Dis.AxisExt.Count > 0 && AxisNum >= 0)
                {
                    // One return-code variable serves both the move and the optional wait, and
                    // each code is passed to ErrProcess straight after its own call.
                    YKCat2.RetCode ret;
                    // ABS sends PositionDistance as an absolute target position. Any other mode
                    // sends the same value as a relative distance.
                    if (AxisMode == ExtAxisMode.ABS)
                    {
                        // Jerk is derived as acceleration × 30, so an axis with Acc 1000 gets jerk
                        // 30000. The compare source is fixed to PLAN in this branch. The caller's
                        // index is cast to uint and stored as the segment mark.
                        YKCat2.YKM_CrdMoveAbsoluteConfig config = new YKCat2.YKM_CrdMoveAbsoluteConfig()
                        {
                            axis_index = Dis.AxisExt[AxisNum].Num,
                            cmp_mode = this.Mode,
                            cmp_src = YKCat2.YKM_AxisCmpType.PLAN,
                            movabs =
                            {
                                acceleration = Dis.AxisExt[AxisNum].Acc,
                                deceleration = Dis.AxisExt[AxisNum].Dec,
                                jerk = Dis.AxisExt[AxisNum].Acc * 30,
                                position = PositionDistance,
                                velocity = Speed,
                            },
                            time_dist_rate = this.Distance,
                            span = this.LineCount,
                            mark = (uint)index,
                        };
                        // The move is queued on the group selected by Dis.GroupIndex. The label
                        // given to ErrProcess joins the call name with the CARTESIAN enum name, so
                        // failures can be told apart from the relative branch.
                        ret = YKCat2.ProCon.YKM_GroupMoveAbsolute(Dis.GroupIndex, config);
                        PLC.Data.PLC.ErrProcess("点胶" + nameof(YKCat2.ProCon.YKM_GroupMoveAbsolute) + "（" + nameof(YKCat2.YKM_CAxisMode.CARTESIAN) + "）", ret);
                    }
                    else
                    {
                        // This has the same layout as the absolute config, except that
                        // PositionDistance fills movinc.distance and the compare source comes from
                        // the shared static Dispensing.CmpType instead of PLAN.
                        YKCat2.YKM_CrdMoveRelativeConfig config = new YKCat2.YKM_CrdMoveRelativeConfig
                        {
                            axis_index = Dis.AxisExt[AxisNum].Num,
                            cmp_mode = this.Mode,
                            cmp_src = Dispensing.CmpType,
                            movinc =
                            {
                                acceleration = Dis.AxisExt[AxisNum].Acc,
                                deceleration = Dis.AxisExt[AxisNum].Dec,
                                jerk = Dis.AxisExt[AxisNum].Acc * 30,
                                distance = PositionDistance,
                                velocity = Speed,
                            },
                            time_dist_rate = this.Distance,
                            span = this.LineCount,
                            mark = (uint)index,
                        };
                        ret = YKCat2.ProCon.YKM_GroupMoveRelative(Dis.GroupIndex, config);
                        PLC.Data.PLC.ErrProcess("点胶" + nameof(YKCat2.ProCon.YKM_GroupMoveRelative) + "（" + nameof(YKCat2.YKM_CAxisMode.CARTESIAN) + "）", ret);
                    }
                    // The wait is submitted to the same group after the move, so it sits behind
                    // the move in that group's queue.
                    if (WaitStop)
                    {
                        // The wait watches the _AXIS_FINISH item of the same physical axis number,
                        // using trigger mode LT_ against value 1. It carries the same mark as the
                        // move it follows.
                        YKCat2.YKM_CrdWaitAxisConfig waitAxis = new YKCat2.YKM_CrdWaitAxisConfig
                        {
                            axis_index = Dis.AxisExt[AxisNum].Num,
                            item_type = YKCat2.YKM_AxisItemType._AXIS_FINISH,
                            trig_mode = YKCat2.YKM_TrigMode.LT_,
                            trig_value = 1,
                            mark = (uint)index,
                        };
                        ret = YKCat2.ProCon.YKM_GroupWaitAxis(Dis.GroupIndex, waitAxis);
                        PLC.Data.PLC.ErrProcess("点胶" + nameof(YKCat2.ProCon.YKM_GroupWaitAxis), ret);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 视觉定位
        /// </summary>
        public partial struct DJ_Vision
        {
            #region 数据
            /// <summary>
            /// 物理位置X
            /// </summary>
            public double X;

            /// <summary>
            /// 物理位置Y
            /// </summary>
            public double Y;

            /// <summary>
            /// 点胶高度
            /// </summary>
            public double Z;

            /// <summary>
            /// 旋转角度A轴度数
            /// </summary>
            public double A;

            /// <summary>
            /// 治具平台B轴
            /// </summary>
            public double B;

            /// <summary>
            /// 治具平台C轴
            /// </summary>
            public double C;

            /// <summary>
            /// 识别后延时时间
            /// </summary>
            public int Delay;

            /// <summary>
            /// 治具号
            /// </summary>
            public int T_Num;

            /// <summary>
            /// 找点数量
            /// </summary>
            public int FindCount;

            /// <summary>
            /// 是否选用弓字型定位拼接
            /// </summary>
            public bool IsBowShape;

            /// <summary>
            /// 保存地址
            /// </summary>
            public int SavePos;

            /// <summary>
            /// 保存数量
            /// </summary>
            public int SaveCount;

            /// <summary>
            /// NG跳转指针
            /// </summary>
            public int NG_Goto;

            /// <summary>
            /// 是否跟随
            /// </summary>
            public bool Follow;

            /// <summary>
            /// 跟随阵列序号
            /// </summary>
            public int FollowArray;

            /// <summary>
            /// FOV点胶位置计算方式
            /// </summary>
            public SaveMode SaveMode;

            /// <summary>
            /// 阵列排序模式
            /// </summary>
            public ArrayMode Mode;

            /// <summary>
            /// FOV扫描间距
            /// </summary>
            public double LineSpacing;

            /// <summary>
            /// TargetPoint is not set by Init, ToObj or ToNode here, so it keeps whatever value
            /// other code gives it.
            /// </summary>
            internal PLC.Data.Main.BaseStructure.XYPosition TargetPoint;
            #endregion

            #region 方法
            /// <summary>
            /// 将TreeListNode转换为DJ_Vision
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Only a node named "视觉" that has at least one child is parsed. Any other node
                // returns false and leaves every field untouched.
                if (Node.Name == "视觉" && Node.Nodes.Count > 0)
                {
                    // Init runs first so that any field missing from the node falls back to its
                    // default instead of keeping the value from a previous command.
                    Init();
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        // Child names that no case matches are skipped. The casts are unboxing
                        // conversions, so each Value must hold exactly the boxed type expected;
                        // for example, a boxed int under "X" throws InvalidCastException.
                        switch (node.Name)
                        {
                            case "X":
                                X = (double)node.Value; break;
                            case "Y":
                                Y = (double)node.Value; break;
                            case "Z":
                                Z = (double)node.Value; break;
                            case "A":
                                // The comparison uses the enum's declared order, so A and C are
                                // read for AXY_SingleStepping and for every mode declared after
                                // it. Otherwise they stay at the 0 set by Init.
                                if (Dis.Mode >= Dispensing.TableMode.AXY_SingleStepping)
                                    A = (double)node.Value;
                                break;
                            case "B":
                                // B is read only in DR_AXY_DR_AXY, the one mode in which ToNode
                                // adds a B child.
                                if (Dis.Mode == Dispensing.TableMode.DR_AXY_DR_AXY)
                                    B = (double)node.Value;
                                break;
                            case "C":
                                if (Dis.Mode >= Dispensing.TableMode.AXY_SingleStepping)
                                    C = (double)node.Value;
                                break;
                            case "D延时触发":
                                Delay = (int)node.Value;
                                break;
                            case "T号":
                                T_Num = (int)node.Value;
                                break;
                            case "找点数量":
                                FindCount = (int)node.Value;
                                break;
                            case "弓字排序":
                                IsBowShape = (bool)node.Value;
                                break;
                            case "P对位方案":
                                // ToNode stores SaveMode and Mode as boxed ints, and those are
                                // unboxed straight back into the enum types here.
                                SaveMode = (SaveMode)node.Value;
                                break;
                            case "S地址":
                                SavePos = (int)node.Value;
                                break;
                            case "SS数量":
                                SaveCount = (int)node.Value;
                                break;
                            case "NG跳转指针":
                                NG_Goto = (int)node.Value;
                                break;
                            case "F跟随":
                                Follow = (bool)node.Value;
                                break;
                            case "FArray":
                                FollowArray = (int)node.Value;
                                break;
                            case "Mode":
                                Mode = (ArrayMode)node.Value;
                                break;
                            case "LS行距":
                                LineSpacing = (double)node.Value;
                                break;
                        }
                    }
                    // The display text is rebuilt with the same format as ToNode. T_Num is padded
                    // to 3 characters and each coordinate is rounded to 3 decimals in a
                    // fixed-width column; for example, X 12.34567 appears as "12.346"
                    // right-aligned in 8 characters.
                    Node.Text = string.Format("{0}.{1,-8}T{2,3}  X{3,8} Y{4,8} Z{5,7}", Dispensing.CmdMessages.String[18], new Message("アレイ", "アレイ", "アレイ", "アレイ", "アレイ").String, T_Num, Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 将DJ_Vision转换为TreeListNode
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public readonly TreeListNode ToNode(Dispensing Dis)
            {
                //调用视觉   
                TreeListNode node = new TreeListNode("视觉", string.Format("{0}.{1,-8}T{2,3}  X{3,8} Y{4,8} Z{5,7}", Dispensing.CmdMessages.String[18], new Message("アレイ", "アレイ", "アレイ", "アレイ", "アレイ").String, T_Num, Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), MyTreeListView.OperationType.CanImport) { ImageIndex = 18, IsCommand = true, IsMove = true };
                // The X, Y and Z children must stay at indices 0, 1 and 2, because
                // NodePositionUpdate reads their Maximum and Minimum by position. Their limits
                // come from the matching Dis properties.
                node.Nodes.Add(new TreeListNode(nameof(X), nameof(X), X, 3, Dis.X_Max, Dis.X_Min, "-Reset"));
                node.Nodes.Add(new TreeListNode(nameof(Y), nameof(Y), Y, 3, Dis.Y_Max, Dis.Y_Min, "-Reset"));
                node.Nodes.Add(new TreeListNode(nameof(Z), nameof(Z), Z, 3, Dis.Z_MaxVision, Dis.Z_MinVision, "-Reset"));
                // AXY_SingleStepping appends A and C at indices 3 and 4. DR_AXY_DR_AXY appends A,
                // B and C at indices 3, 4 and 5. Every other mode adds none of them, even modes in
                // which ToObj would still read A and C.
                switch (Dis.Mode)
                {
                    case Dispensing.TableMode.AXY_SingleStepping:
                        node.Nodes.Add(new TreeListNode(nameof(A), nameof(A), A, 3, Dis.A_Max, Dis.A_Min, "-Reset"));
                        // C always gets a fixed range of 0 to 360 instead of limits taken from
                        // Dis.
                        node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "-Reset"));
                        break;
                    case Dispensing.TableMode.DR_AXY_DR_AXY:
                        node.Nodes.Add(new TreeListNode(nameof(A), nameof(A), A, 3, Dis.A_Max, Dis.A_Min, "-Reset"));
                        node.Nodes.Add(new TreeListNode(nameof(B), nameof(B), B, 3, Dis.B_Max, Dis.B_Min, "-Reset"));
                        node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "-Reset"));
                        break;
                }
                node.Nodes.Add(new TreeListNode("T号", new Message("平台号", "平台号", "平台号", "平台号", "平台号").String, T_Num, 0, 999, 0, ""));
                node.Nodes.Add(new TreeListNode("找点数量", new Message("找点数量", "找点数量", "找点数量", "找点数量", "找点数量").String, FindCount, 0, 1000, 1, ""));
                node.Nodes.Add(new TreeListNode("弓字排序", new Message("弓字排序", "弓字排序", "弓字排序", "弓字排序", "弓字排序").String, IsBowShape));
                node.Nodes.Add(new TreeListNode("D延时触发", new Message("延时时间", "D延时触发", "延时时间", "延时时间", "延时时间").String, Delay, 0, 100000, 0, "Open_HighSpeedIO_XY-M"));
                // The enum is stored as an int, together with its type and the strings from
                // GetEnumStrings, so the editor can offer the named choices.
                node.Nodes.Add(new TreeListNode("P对位方案", new Message("对位方案", "方案1:阵列设计图含原阵列尺寸区域 方案2:阵列设计图和原阵列尺寸区域无关", "对位方案", "对位方案", "对位方案").String, (int)SaveMode, SaveMode.GetType(), Dispensing.GetEnumStrings<SaveMode>()));
                node.Nodes.Add(new TreeListNode("S地址", new Message("S地址", "S地址", "S地址", "S地址", "S地址").String, SavePos, 0, 9999, 0, ""));
                node.Nodes.Add(new TreeListNode("SS数量", new Message("SS数量", "SS数量", "SS数量", "SS数量", "SS数量").String, SaveCount, 0, 100, 1, ""));
                node.Nodes.Add(new TreeListNode("NG跳转指针", new Message("点胶NG跳转指针", "NG跳转指针", "NG跳转指针", "NG跳转指针", "NG跳转指针").String, NG_Goto, 0, 999, 0, ""));
                node.Nodes.Add(new TreeListNode("F跟随", new Message("是否跟随", "F跟随", "是否跟随", "是否跟随", "是否跟随").String, Follow));
                // This range includes -1, the value Init uses as the default for FollowArray.
                node.Nodes.Add(new TreeListNode("FArray", new Message("跟随阵列序号", "FollowArray", "跟随阵列序号", "跟随阵列序号", "跟随阵列序号").String, FollowArray, 0, 99, -1, ""));
                node.Nodes.Add(new TreeListNode("Mode", new Message("阵列排序", "ArraySort", "阵列排序", "阵列排序", "阵列排序").String, (int)Mode, Mode.GetType(), Dispensing.ArrayModeMessages.String));
                // LineSpacing is shown with 3 decimals, between 0.01 and 100, while Init's default
                // of 1 sits inside that range.
                node.Nodes.Add(new TreeListNode("LS行距", new Message("FOV扫描间距", "FOV扫描间距", "FOV扫描间距", "FOV扫描间距", "FOV扫描间距").String, LineSpacing, 3, 100, 0.01, "-Reset"));
                return node;
            }

            /// <summary>
            /// 更新TreeListNode的坐标位置
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Each coordinate is clamped to its child's Maximum and Minimum and then written
                // back, so the field and the node hold the same value. For example, with Maximum
                // 500, an X of 520 becomes 500 in both.
                if (X > Node.Nodes[0].Maximum)
                    X = Node.Nodes[0].Maximum;
                else if (X < Node.Nodes[0].Minimum)
                    X = Node.Nodes[0].Minimum;
                Node.Nodes[0].Value = X;
                if (Y > Node.Nodes[1].Maximum)
                    Y = Node.Nodes[1].Maximum;
                else if (Y < Node.Nodes[1].Minimum)
                    Y = Node.Nodes[1].Minimum;
                Node.Nodes[1].Value = Y;
                if (Z > Node.Nodes[2].Maximum)
                    Z = Node.Nodes[2].Maximum;
                else if (Z < Node.Nodes[2].Minimum)
                    Z = Node.Nodes[2].Minimum;
                Node.Nodes[2].Value = Z;
                // These indices must match the layout ToNode built for the same Dis.Mode. Only A
                // and B are clamped; C is copied as it stands. In modes that have no extra
                // children, only X, Y and Z are updated.
                switch (Dis.Mode)
                {
                    case Dispensing.TableMode.AXY_SingleStepping:
                        if (A > Node.Nodes[3].Maximum)
                            A = Node.Nodes[3].Maximum;
                        else if (A < Node.Nodes[3].Minimum)
                            A = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = A;
                        Node.Nodes[4].Value = C;
                        break;
                    case Dispensing.TableMode.DR_AXY_DR_AXY:
                        if (A > Node.Nodes[3].Maximum)
                            A = Node.Nodes[3].Maximum;
                        else if (A < Node.Nodes[3].Minimum)
                            A = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = A;
                        if (B > Node.Nodes[4].Maximum)
                            B = Node.Nodes[4].Maximum;
                        else if (B < Node.Nodes[4].Minimum)
                            B = Node.Nodes[4].Minimum;
                        Node.Nodes[4].Value = B;
                        Node.Nodes[5].Value = C;
                        break;
                }
                // A node that is not attached to a tree view has a null TreeView, and then the
                // refresh is skipped.
                Node.TreeView?.RefreshObject(Node);
            }
            /// <summary>
            /// 初始化DJ_Vision
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                // Resets every field that ToObj and ToNode handle. TargetPoint is left as it is.
                X = 0;
                Y = 0;
                Z = 0;
                A = 0;
                B = 0;
                C = 0;
                // Delay defaults to 100, FindCount and SaveCount to 1, FollowArray to -1 and
                // LineSpacing to 1. The remaining numeric and boolean fields start at zero or
                // false.
                Delay = 100;
                T_Num = 0;
                FindCount = 1;
                IsBowShape = false;
                SavePos = 0;
                SaveCount = 1;
                NG_Goto = 0;
                Follow = false;
                FollowArray = -1;
                SaveMode = SaveMode.XYC;
                Mode = ArrayMode.XY_Sort;
                LineSpacing = 1;
            }
            #endregion
        }
    }
}
