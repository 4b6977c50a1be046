/*
 * Implements two straight-line motion commands for a dispensing program: a single-point line
 * (DJ_Line) and a multi-point polyline (DJ_Lines). Each command is edited as a tree of
 * TreeListNode entries. ToNode builds that tree, ToObj reads it back into the struct, and
 * NodePositionUpdate clamps the struct's coordinates to each child node's Maximum and Minimum and
 * writes them back into the tree. DJ_Line.Run turns a taught point into a machine target by adding
 * array, subroutine, camera and lift offsets, fills the shared Dis.CurrentPos and queues a
 * continuous line move under buffer index i, with an optional delay after it. Dis.Mode decides
 * which rotary axes are read, shown or clamped.
 */
using PLC.Control.Main;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrightIdeasSoftware;
using PLC.Data.Main;
using BaseStructure = PLC.Data.Main.BaseStructure;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// 基本直线运动
        /// </summary>
        public partial struct DJ_Line
        {
            /// <summary>
            /// 更新节点位置
            /// </summary>
            /// <param name="Node">运动节点</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Each axis is clamped to the range stored on its child node. The clamped value is
                // kept in the struct and also written to the node, so both agree afterwards. For
                // example, X = 520 against a node Maximum of 500 leaves X = 500 in both. Because
                // DJ_Line is a struct, the changed fields stay only on the variable this method is
                // called on.
                if (X > Node.Nodes[(int)JobList.X].Maximum)
                {
                    X = Node.Nodes[(int)JobList.X].Maximum;
                }
                else if (X < Node.Nodes[(int)JobList.X].Minimum)
                {
                    X = Node.Nodes[(int)JobList.X].Minimum;
                }
                Node.Nodes[(int)JobList.X].Value = X;
                if (Y > Node.Nodes[(int)JobList.Y].Maximum)
                {
                    Y = Node.Nodes[(int)JobList.Y].Maximum;
                }
                else if (Y < Node.Nodes[(int)JobList.Y].Minimum)
                {
                    Y = Node.Nodes[(int)JobList.Y].Minimum;
                }
                Node.Nodes[(int)JobList.Y].Value = Y;
                if (Z > Node.Nodes[(int)JobList.Z].Maximum)
                {
                    Z = Node.Nodes[(int)JobList.Z].Maximum;
                }
                else if (Z < Node.Nodes[(int)JobList.Z].Minimum)
                {
                    Z = Node.Nodes[(int)JobList.Z].Minimum;
                }
                Node.Nodes[(int)JobList.Z].Value = Z;
                // The rotary child slots are shared by position. A_B holds B in XYZBC mode but A
                // in XYZABC mode, and B_C holds C or B in the same way. Any other mode updates
                // only X, Y and Z.
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        if (B > Node.Nodes[(int)JobList.A_B].Maximum)
                        {
                            B = Node.Nodes[(int)JobList.A_B].Maximum;
                        }
                        else if (B < Node.Nodes[(int)JobList.A_B].Minimum)
                        {
                            B = Node.Nodes[(int)JobList.A_B].Minimum;
                        }
                        Node.Nodes[(int)JobList.A_B].Value = B;
                        // C is written to its slot without any clamping.
                        Node.Nodes[(int)JobList.B_C].Value = C;
                        break;
                    case TableMode.XYZABC:
                        if (A > Node.Nodes[(int)JobList.A_B].Maximum)
                        {
                            A = Node.Nodes[(int)JobList.A_B].Maximum;
                        }
                        else if (A < Node.Nodes[(int)JobList.A_B].Minimum)
                        {
                            A = Node.Nodes[(int)JobList.A_B].Minimum;
                        }
                        Node.Nodes[(int)JobList.A_B].Value = A;
                        if (B > Node.Nodes[(int)JobList.B_C].Maximum)
                        {
                            B = Node.Nodes[(int)JobList.B_C].Maximum;
                        }
                        else if (B < Node.Nodes[(int)JobList.B_C].Minimum)
                        {
                            B = Node.Nodes[(int)JobList.B_C].Minimum;
                        }
                        Node.Nodes[(int)JobList.B_C].Value = B;
                        // As in the XYZBC case, C goes into its slot unclamped.
                        Node.Nodes[(int)JobList.C_S].Value = C;
                        break;
                    default:
                        break;
                }
                // A node that is not attached to a view has no TreeView, so the refresh is
                // skipped. The values are still stored on the node.
                if (Node.TreeView != null)
                {
                    ((ObjectListView)Node.TreeView).RefreshObject(Node);
                }
            }

            /// <summary>
            /// 初始化直线模块
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                // Init sets every coordinate and setting to zero or false and does not touch any
                // tree node.
                X = 0d;
                Y = 0d;
                Z = 0d;
                A = 0d;
                B = 0d;
                C = 0d;
                // A Speed of 0 makes Run fall back to the default line speed. An EndDelay of 0
                // means Run queues no delay.
                Speed = 0;
                Smooth = false;
                EndDelay = 0;
            }

            /// <summary>
            /// 线性运动
            /// </summary>
            /// <param name="i">缓存内部编号</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal unsafe void Run(int i, Dispensing Dis)
            {
                // Both positions start zeroed. position_XYZ is the target in program coordinates,
                // and XYZ_Pos is filled by Calculate.OperationPos through its ref parameter.
                BaseStructure.XYZPosition position_XYZ = default(BaseStructure.XYZPosition);
                BaseStructure.XYZPosition XYZ_Pos = default(BaseStructure.XYZPosition);
                // The target is the taught point plus the array cell offset plus the subroutine
                // offset, so the same entry follows a shifted cell or subroutine call.
                position_XYZ.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;//获得相机偏移后的运动目标X
                position_XYZ.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;//获得相机偏移后的运动目标Y
                // Z also adds the camera Z, the global Z offset and the lift of the offset slot
                // chosen by MoveOffset.Num. The same selector is stored in MoveSelect below, so
                // both must stay in step.
                position_XYZ.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                // Dereferencing Dis.CCD_Pos is the reason this method is unsafe. The pointer must
                // refer to a valid position whenever Run executes.
                Calculate.OperationPos(position_XYZ, *Dis.CCD_Pos, ref XYZ_Pos);
                #region 代入运算数据
                // CurrentPos belongs to Dis, not to this call, so each Run overwrites whatever the
                // previous command left there. Only X, Y and Z pass through the conversion above;
                // A, B and C are copied as taught.
                Dis.CurrentPos.Type = DJ_Type.Line;
                Dis.CurrentPos.Position.X = XYZ_Pos.X;
                Dis.CurrentPos.Position.Y = XYZ_Pos.Y;
                Dis.CurrentPos.Position.Z = XYZ_Pos.Z;
                Dis.CurrentPos.A = A;
                Dis.CurrentPos.B = B;
                Dis.CurrentPos.C = C;
                // Speed is a percentage of DJINIT.MaxSpeed. For example, Speed 50 with MaxSpeed
                // 200 gives 50 * 200 / 100 = 100. A Speed of 0 or below uses DJINIT.LineSpeed as
                // the percentage instead.
                if (Speed > 0)
                {
                    Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100;
                }
                else
                {
                    Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;//运动速度
                }
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                #endregion
                Dis.DispensingSync.TimeDistRate = 0;//梯形规划位移/时间结构体
                #region
                // The start point and the filled CurrentPos are recorded as the last path. This
                // must come after CurrentPos is fully set and before the motion is queued.
                Dis.LastEndObj = new PathObject(Dis.StartDot, Dis.CurrentPos);
                #endregion
                // The same buffer index i goes to both Conti_Line and BufDelay, so the delay is
                // queued in that buffer after the line.
                Dis.Conti_Line(Dis.CurrentPos, Smooth, (uint)i);//开启绝对位置轨迹运动
                // A zero or negative EndDelay queues nothing after the move.
                if (EndDelay > 0)//运动操作完成后的延时操作
                {
                    Dis.BufDelay(EndDelay, (uint)i);
                }
            }
        }

        /// <summary>
        /// 基本多段线运动
        /// </summary>
        public partial struct DJ_Lines
        {
            /// <summary>
            /// 多段线运动点位
            /// </summary>
            public List<BaseStructure.XYZABCPosition> Position;
            /// <summary>
            /// 多段线运动速度比例
            /// </summary>
            public double Speed;
            /// <summary>
            /// 终点是否光滑过渡
            /// </summary>
            public bool Smooth;
            /// <summary>
            /// 结束延时判断
            /// </summary>
            public int EndDelay;

            /// <summary>
            /// 将节点参数更新到直线运动结构体中
            /// 如果节点异常,Position为空将会出现错误
            /// </summary>
            /// <param name="Node">节点</param>
            /// <param name="Dis"></param>
            /// <returns>更新结果</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // A null list is replaced first so that Clear and Add below work on a struct whose
                // list was never set, such as one made with default(DJ_Lines).
                if (Position == null)
                {
                    Position = new List<BaseStructure.XYZABCPosition>();
                }
                // Only a command root named Str_RunSet that has children is read. Any other node
                // returns false and leaves the points and settings as they were.
                if (Node.Name == Language.Str_RunSet && Node.Nodes.Count > 0)
                {
                    Position.Clear();
                    // Init clears Position again and resets Speed, Smooth and EndDelay. A setting
                    // missing from the tree therefore reads as 0 or false, not as the previous
                    // value.
                    Init();
                    foreach (TreeListNode Pos in Node.Nodes)
                    {
                        // Children are matched by Name, not by position, so their order does not
                        // matter here. Names not listed are skipped.
                        switch (Pos.Name)
                        {
                            case Language.Str_RunPosition:
                                // Each child of the position group is one point, and its own
                                // children are matched by name. A point is added even when some
                                // axis children are missing, and those axes stay 0.
                                foreach (TreeListNode item in Pos.Nodes)
                                {
                                    BaseStructure.XYZABCPosition position_XYZABCDE = default(BaseStructure.XYZABCPosition);
                                    foreach (TreeListNode m in item.Nodes)
                                    {
                                        switch (m.Name)
                                        {
                                            case Language.Str_X:
                                                // These casts unbox m.Value, so the stored object
                                                // must be exactly a boxed double. An int or any
                                                // other type throws InvalidCastException.
                                                position_XYZABCDE.X = (double)m.Value;
                                                break;
                                            case Language.Str_Y:
                                                position_XYZABCDE.Y = (double)m.Value;
                                                break;
                                            case Language.Str_Z:
                                                position_XYZABCDE.Z = (double)m.Value;
                                                break;
                                            case Language.Str_A:
                                                // A is read only in 3.5-axis mode. B and C are read
                                                // for every mode ordered at or after XYZBC, so
                                                // this relies on the enum order.
                                                if (Dis.Mode == TableMode.XYZABC)
                                                {
                                                    position_XYZABCDE.A = (double)m.Value;
                                                }
                                                break;
                                            case Language.Str_B:
                                                if (Dis.Mode >= TableMode.XYZBC)
                                                {
                                                    position_XYZABCDE.B = (double)m.Value;
                                                }
                                                break;
                                            case Language.Str_C:
                                                if (Dis.Mode >= TableMode.XYZBC)
                                                {
                                                    position_XYZABCDE.C = (double)m.Value;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Points are appended in tree order, so Position[0] comes from
                                    // the first child of the group.
                                    Position.Add(position_XYZABCDE);
                                }
                                break;
                            case Language.Str_Speed:
                                // Pos.Value must be a boxed double, bool and int respectively for
                                // these three unboxing casts.
                                Speed = (double)Pos.Value;
                                break;
                            case Language.Str_Form:
                                Smooth = (bool)Pos.Value;
                                break;
                            case Language.Str_Delay:
                                EndDelay = (int)Pos.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    // Both branches build the same caption from the last point, rounded to three
                    // places. For example, a last point at X=12.34567 shows as X=12.346.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                    {
                        Node.Text = string.Format(Language.Str_Line + "_X={0}_Y={1}_Z={2}", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3));
                    }
                    else
                    {
                        Node.Text = string.Format(Language.Str_Line + "_X={0}_Y={1}_Z={2}", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3));
                    }
                    // Node.Nodes[0] is taken to be the position group, which ToNode adds first,
                    // and it needs at least Position.Count children. i fills {0}, which the format
                    // never uses, so each point caption shows only the rounded coordinates.
                    for (int i = 0; i < Position.Count; i++)
                    {
                        Node.Nodes[0].Nodes[i].Text = String.Format(Language.Str_RunPoint + "_X={1}_Y={2}_Z={3}", i, Math.Round(Position[i].X, 3), Math.Round(Position[i].Y, 3), Math.Round(Position[i].Z, 3));
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 将多段线运动结构体更新到节点中
            /// </summary>
            /// <returns>节点</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Position == null)
                {
                    Position = new List<BaseStructure.XYZABCPosition>();
                }
                // An empty list gets one all-zero point, so the last-point caption below always
                // has an element to read.
                if (Position.Count == 0)
                {
                    Position.Add(default(BaseStructure.XYZABCPosition));
                }
                TreeListNode Node, Nodes;
                // The two branches build the same tree with the same node names. They differ only
                // in the display text of the group and the three settings, so ToObj, which matches
                // by Name, reads either one.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                {
                    Node = new TreeListNode(Language.Str_RunSet, string.Format(Language.Str_Line + "_X={0}_Y={1}_Z={2}", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3)), OperationType.Command);
                    Nodes = new TreeListNode(Language.Str_RunPosition, Language.Str_RunPosition, OperationType.Position);
                    // Each point gets X, Y and Z children first, then the rotary axes for the
                    // mode. NodePositionUpdate reads these children by JobList index, so it relies
                    // on this add order.
                    for (int i = 0; i < Position.Count; i++)
                    {
                        // The node name is the point prefix plus its index; for example, index 2
                        // gives Str_RunPoint + "2". The caption leaves the index out because {0}
                        // is unused in that format.
                        TreeListNode Node_Node = new TreeListNode(String.Format(Language.Str_RunPoint + "{0}", i), String.Format(Language.Str_RunPoint + "_X={1}_Y={2}_Z={3}", i, Math.Round(Position[i].X, 3), Math.Round(Position[i].Y, 3), Math.Round(Position[i].Z, 3)), OperationType.Position);
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_X, Language.Str_X, Position[i].X, 3, Dis.X_Max, Dis.X_Min, Language.Str_Click_To_Change_Value));
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_Y, Language.Str_Y, Position[i].Y, 3, Dis.Y_Max, Dis.Y_Min, Language.Str_Click_To_Change_Value));
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_Z, Language.Str_Z, Position[i].Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, Language.Str_Click_To_Change_Value));
                        switch (Dis.Mode)
                        {
                            // In XYZBC mode B and C fill the fourth and fifth children. XYZABC
                            // adds A first, which moves B and C one place later. C gets the fixed
                            // bounds 360 and 0 in both modes, while A and B use the limits from
                            // Dis.
                            case TableMode.XYZBC:
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_B, Language.Str_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_C, Language.Str_C, Position[i].C, 3, 360, 0, Language.Str_Click_To_Select_Value));
                                break;
                            case TableMode.XYZABC:
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_A, Language.Str_A, Position[i].A, 3, Dis.A_Max, Dis.A_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_B, Language.Str_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_C, Language.Str_C, Position[i].C, 3, 360, 0, Language.Str_Click_To_Select_Value));
                                break;
                            default:
                                break;
                        }
                        Nodes.Nodes.Add(Node_Node);
                    }
                    // The group is added before Speed, Form and Delay, which makes it Nodes[0],
                    // the index that ToObj and NodePositionUpdate use.
                    Node.Nodes.Add(Nodes);
                    // Speed gets bounds 100 and 0 and Delay gets 100000 and 0 with a milliseconds
                    // hint. The boolean Smooth node is built without bounds.
                    Node.Nodes.Add(new TreeListNode(Language.Str_Speed, Language.Str_Speed, Speed, 2, 100, 0, Language.Str_Click_To_Change_Value));
                    Node.Nodes.Add(new TreeListNode(Language.Str_Form, Language.Str_Form, Smooth));
                    Node.Nodes.Add(new TreeListNode(Language.Str_Delay, Language.Str_Delay, EndDelay, 0, 100000, 0, Language.Str_Click_To_Change_Value_ms));
                    return Node;
                }
                else
                {
                    Node = new TreeListNode(Language.Str_RunSet, String.Format(Language.Str_Line + "_X={0}_Y={1}_Z={2}", Math.Round(Position[Position.Count - 1].X, 3), Math.Round(Position[Position.Count - 1].Y, 3), Math.Round(Position[Position.Count - 1].Z, 3)), OperationType.Command);
                    // From here the tree matches the English branch, except that the group and
                    // settings show descriptive language strings instead of their key names.
                    Nodes = new TreeListNode(Language.Str_RunPosition, Language.Str_Operational_Point_Set, OperationType.Position);
                    for (int i = 0; i < Position.Count; i++)
                    {
                        TreeListNode Node_Node = new TreeListNode(String.Format(Language.Str_RunPoint + "{0}", i), String.Format(Language.Str_RunPoint + "_X={1}_Y={2}_Z={3}", i, Math.Round(Position[i].X, 3), Math.Round(Position[i].Y, 3), Math.Round(Position[i].Z, 3)), OperationType.Position);
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_X, Language.Str_X, Position[i].X, 3, Dis.X_Max, Dis.X_Min, Language.Str_Click_To_Change_Value));
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_Y, Language.Str_Y, Position[i].Y, 3, Dis.Y_Max, Dis.Y_Min, Language.Str_Click_To_Change_Value));
                        Node_Node.Nodes.Add(new TreeListNode(Language.Str_Z, Language.Str_Z, Position[i].Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, Language.Str_Click_To_Change_Value));
                        switch (Dis.Mode)
                        {
                            case TableMode.XYZBC:
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_B, Language.Str_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_C, Language.Str_C, Position[i].C, 3, 360, 0, Language.Str_Click_To_Select_Value));
                                break;
                            case TableMode.XYZABC:
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_A, Language.Str_A, Position[i].A, 3, Dis.A_Max, Dis.A_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_B, Language.Str_B, Position[i].B, 3, Dis.B_Max, Dis.B_Min, Language.Str_Click_To_Select_Value));
                                Node_Node.Nodes.Add(new TreeListNode(Language.Str_C, Language.Str_C, Position[i].C, 3, 360, 0, Language.Str_Click_To_Select_Value));
                                break;
                            default:
                                break;
                        }
                        Nodes.Nodes.Add(Node_Node);
                    }
                    Node.Nodes.Add(Nodes);
                    Node.Nodes.Add(new TreeListNode(Language.Str_Speed, Language.Str_Speed_Ratio, Speed, 2, 100, 0, Language.Str_Click_To_Change_Value));
                    Node.Nodes.Add(new TreeListNode(Language.Str_Form, Language.Str_Smooth, Smooth));
                    Node.Nodes.Add(new TreeListNode(Language.Str_Delay, Language.Str_Delay_Action_After_Finish, EndDelay, 0, 100000, 0, Language.Str_Click_To_Change_Value_ms));
                    return Node;
                }
            }

            /// <summary>
            /// 更新修改节点中的参数值
            /// </summary>
            /// <param name="Node">目标节点</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // The loop runs over Position, not over the tree. The group must therefore hold at
                // least Position.Count point nodes, each laid out as ToNode builds them.
                for (int i = 0; i < Position.Count; i++)
                {
                    // onepoint is a working copy of the list element. It is stored back with
                    // Position[i] = onepoint at the end of the loop body, and without that store
                    // the list would keep the unclamped values.
                    BaseStructure.XYZABCPosition onepoint = Position[i];
                    if (onepoint.X > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.X].Maximum)
                    {
                        onepoint.X = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.X].Maximum;
                    }
                    else if (onepoint.X < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.X].Minimum)
                    {
                        onepoint.X = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.X].Minimum;
                    }
                    Node.Nodes[0].Nodes[i].Nodes[(int)JobList.X].Value = onepoint.X;
                    if (onepoint.Y > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Y].Maximum)
                    {
                        onepoint.Y = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Y].Maximum;
                    }
                    else if (onepoint.Y < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Y].Minimum)
                    {
                        onepoint.Y = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Y].Minimum;
                    }
                    Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Y].Value = onepoint.Y;
                    if (onepoint.Z > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Z].Maximum)
                    {
                        onepoint.Z = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Z].Maximum;
                    }
                    else if (onepoint.Z < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Z].Minimum)
                    {
                        onepoint.Z = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Z].Minimum;
                    }
                    Node.Nodes[0].Nodes[i].Nodes[(int)JobList.Z].Value = onepoint.Z;
                    // Slot use matches ToNode. In XYZBC the A_B child holds B and B_C holds C; in
                    // XYZABC they hold A and B, and C_S holds C. C is copied without clamping in
                    // both modes.
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            if (onepoint.B > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Maximum)
                            {
                                onepoint.B = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Maximum;
                            }
                            else if (onepoint.B < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Minimum)
                            {
                                onepoint.B = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Minimum;
                            }
                            Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Value = onepoint.B;
                            Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Value = onepoint.C;
                            break;
                        case TableMode.XYZABC:
                            if (onepoint.A > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Maximum)
                            {
                                onepoint.A = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Maximum;
                            }
                            else if (onepoint.A < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Minimum)
                            {
                                onepoint.A = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Minimum;
                            }
                            Node.Nodes[0].Nodes[i].Nodes[(int)JobList.A_B].Value = onepoint.A;
                            if (onepoint.B > Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Maximum)
                            {
                                onepoint.B = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Maximum;
                            }
                            else if (onepoint.B < Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Minimum)
                            {
                                onepoint.B = Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Minimum;
                            }
                            Node.Nodes[0].Nodes[i].Nodes[(int)JobList.B_C].Value = onepoint.B;
                            Node.Nodes[0].Nodes[i].Nodes[(int)JobList.C_S].Value = onepoint.C;
                            break;
                        default:
                            break;
                    }
                    Position[i] = onepoint;
                    // Each point node is refreshed as soon as it is updated. The root and group
                    // nodes are not refreshed here.
                    if (Node.TreeView != null)
                    {
                        ((ObjectListView)Node.TreeView).RefreshObject(Node.Nodes[0].Nodes[i]);
                    }
                }
            }

            /// <summary>
            /// 初始化多段线运动
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                if (Position == null)
                {
                    Position = new List<BaseStructure.XYZABCPosition>();
                }
                // The existing list object is emptied rather than replaced. Copies of this struct
                // share the same list reference, so they all see it empty.
                Position.Clear();
                Speed = 0;
                Smooth = false;
                EndDelay = 0;
            }
        }
    }
}
