/*
 * Converts a dispensing path's start and end commands between tree-list editor nodes and struct
 * fields, and turns the start command into buffered motion moves. ToNode builds a command node
 * with one child per value. ToObj resets defaults and then reads those children back by name.
 * NodePositionUpdate depends on the fixed child order that ToNode produces. DJ_Start.Run shifts
 * the stored point by array, subroutine, camera and height offsets, converts it through
 * Calculate.OperationPos, and queues travel and plunge moves on the Dispensing instance, updating
 * its CurrentPos along the way. DJ_End holds end-height and slowdown settings, with a default
 * height derived from the camera height.
 */
using PLC.Control.Main;
namespace PLC.Dispensing
{
    using BrightIdeasSoftware;
    using static Garretor.Motion.TrajectoryPlanning;
    using PLC.Control;
    using PLC.Control.Forms;
    using PLC.Data;
    using PLC.Data.Main;
    using BaseStructure = PLC.Data.Main.BaseStructure;
    using PLC.DispensingEx;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Media.Media3D;
    using static PLC.DispensingEx.DispensingEx;

    public partial class Dispensing : DispensingEx
    {
        public partial struct DJ_Start
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Any other node, or one with no children, leaves the struct untouched and returns
                // false so the caller can try another command type.
                if ((Node.Name == "起点位置") && (Node.Nodes.Count > 0))
                {
                    // Reset first so that a value whose child is missing or skipped by mode is
                    // zero (Delay 50) rather than left from a previous command.
                    this.Init();
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        switch (node.Name)
                        {
                            case "X位置":
                                // This is an unboxing cast, so Value must hold a boxed double; a
                                // boxed int or float throws InvalidCastException.
                                this.X = (double)node.Value;
                                break;

                            case "Y位置":
                                this.Y = (double)node.Value;
                                break;

                            case "Z位置":
                                this.Z = (double)node.Value;
                                break;

                            case "A":
                                // A is read only in XYZABC mode; in every other mode it keeps the
                                // 0 set by Init.
                                if (Dis.Mode == TableMode.XYZABC)
                                {
                                    this.A = (double)node.Value;
                                }
                                break;

                            case "B":
                                // B and C are read for XYZBC and for any TableMode that compares
                                // greater, so this test depends on the enum's declaration order.
                                if (Dis.Mode >= TableMode.XYZBC)
                                {
                                    this.B = (double)node.Value;
                                }
                                break;

                            case "C":
                                if (Dis.Mode >= TableMode.XYZBC)
                                {
                                    this.C = (double)node.Value;
                                }
                                break;

                            case "运行延时":
                                // Delay is unboxed as int, so this child must hold a boxed int,
                                // unlike the coordinate children.
                                this.Delay = (int)node.Value;
                                break;
                        }
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        // The caption rounds each coordinate to 3 decimals, for example X =
                        // 12.34567 shows as 12.346.
                        Node.Text = string.Format("起点位置({0},{1},{2})", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
                    }
                    else
                    {
                        Node.Text = string.Format("Start({0},{1},{2})", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
                    }
                    return true;
                }
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    // The node key and the X/Y/Z child keys are the same in both language
                    // branches, and they are the strings ToObj switches on, so a node built in
                    // either language reads back.
                    TreeListNode node = new TreeListNode("起点位置", string.Format("起点位置({0},{1},{2})", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3)), OperationType.Command);
                    // Children are added in the order X, Y, Z, then B and C or A, B and C, then
                    // the delay; NodePositionUpdate indexes the children by this position.
                    node.Nodes.Add(new TreeListNode("X位置", "X位置", this.X, 3, Dis.X_Max, Dis.X_Min, "None"));
                    node.Nodes.Add(new TreeListNode("Y位置", "Y位置", this.Y, 3, Dis.Y_Max, Dis.Y_Min, "None"));
                    node.Nodes.Add(new TreeListNode("Z位置", "Z位置", this.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "None"));
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "ReadOnly"));
                            // C always gets a fixed 0 to 360 range instead of limits from Dis.
                            node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360.0, 0.0, "ReadOnly"));
                            break;

                        case TableMode.XYZABC:
                            node.Nodes.Add(new TreeListNode("A", "A", this.A, 3, Dis.A_Max, Dis.A_Min, "ReadOnly"));
                            node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "ReadOnly"));
                            node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360.0, 0.0, "ReadOnly"));
                            break;
                    }
                    // The delay is limited to 0 to 100000.
                    node.Nodes.Add(new TreeListNode("运行延时", "运行延时", this.Delay, 0, 100000.0, 0.0, "DelayEvent"));
                    return node;
                }
                // This English branch differs from the Chinese one only in the root caption and
                // the delay child's label.
                TreeListNode node2 = new TreeListNode("起点位置", string.Format("Start({0},{1},{2})", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3)), OperationType.Command);
                node2.Nodes.Add(new TreeListNode("X位置", "X位置", this.X, 3, Dis.X_Max, Dis.X_Min, "None"));
                node2.Nodes.Add(new TreeListNode("Y位置", "Y位置", this.Y, 3, Dis.Y_Max, Dis.Y_Min, "None"));
                node2.Nodes.Add(new TreeListNode("Z位置", "Z位置", this.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "None"));
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        node2.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "ReadOnly"));
                        node2.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360.0, 0.0, "ReadOnly"));
                        break;

                    case TableMode.XYZABC:
                        node2.Nodes.Add(new TreeListNode("A", "A", this.A, 3, Dis.A_Max, Dis.A_Min, "ReadOnly"));
                        node2.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "ReadOnly"));
                        node2.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360.0, 0.0, "ReadOnly"));
                        break;
                }
                node2.Nodes.Add(new TreeListNode("运行延时", "Delay", this.Delay, 0, 100000.0, 0.0, "DelayEvent"));
                return node2;
            }

            /// <summary>
            /// Clamps each stored coordinate to its child node's Minimum/Maximum, writes the
            /// clamped value back into both the field and the child, then refreshes the row.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Nodes[0] must be the X child built by ToNode. For example, X = 505 with Maximum
                // 500 becomes 500 in both the field and the child.
                if (this.X > Node.Nodes[0].Maximum)
                {
                    this.X = Node.Nodes[0].Maximum;
                }
                else if (this.X < Node.Nodes[0].Minimum)
                {
                    this.X = Node.Nodes[0].Minimum;
                }
                Node.Nodes[0].Value = this.X;
                if (this.Y > Node.Nodes[1].Maximum)
                {
                    this.Y = Node.Nodes[1].Maximum;
                }
                else if (this.Y < Node.Nodes[1].Minimum)
                {
                    this.Y = Node.Nodes[1].Minimum;
                }
                Node.Nodes[1].Value = this.Y;
                if (this.Z > Node.Nodes[2].Maximum)
                {
                    this.Z = Node.Nodes[2].Maximum;
                }
                else if (this.Z < Node.Nodes[2].Minimum)
                {
                    this.Z = Node.Nodes[2].Minimum;
                }
                Node.Nodes[2].Value = this.Z;
                switch (Dis.Mode)
                {
                    // In XYZBC the layout is Nodes[3] = B and Nodes[4] = C. C is copied without
                    // clamping.
                    case TableMode.XYZBC:
                        if (this.B > Node.Nodes[3].Maximum)
                        {
                            this.B = Node.Nodes[3].Maximum;
                        }
                        else if (this.B < Node.Nodes[3].Minimum)
                        {
                            this.B = Node.Nodes[3].Minimum;
                        }
                        Node.Nodes[3].Value = this.B;
                        Node.Nodes[4].Value = this.C;
                        break;

                    case TableMode.XYZABC:
                        // In XYZABC the children shift by one: Nodes[3] = A, Nodes[4] = B,
                        // Nodes[5] = C.
                        if (this.A > Node.Nodes[3].Maximum)
                        {
                            this.A = Node.Nodes[3].Maximum;
                        }
                        else if (this.A < Node.Nodes[3].Minimum)
                        {
                            this.A = Node.Nodes[3].Minimum;
                        }
                        Node.Nodes[3].Value = this.A;
                        if (this.B > Node.Nodes[4].Maximum)
                        {
                            this.B = Node.Nodes[4].Maximum;
                        }
                        else if (this.B < Node.Nodes[4].Minimum)
                        {
                            this.B = Node.Nodes[4].Minimum;
                        }
                        Node.Nodes[4].Value = this.B;
                        Node.Nodes[5].Value = this.C;
                        break;
                }
                // A node not yet attached to a view is updated without a refresh. The cast assumes
                // the owning view is an ObjectListView.
                if (Node.TreeView != null)
                {
                    ((ObjectListView)Node.TreeView).RefreshObject(Node);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                this.X = 0.0;
                this.Y = 0.0;
                this.Z = 0.0;
                this.A = 0.0;
                this.B = 0.0;
                this.C = 0.0;
                // The default delay is 50, while every coordinate starts at 0.
                this.Delay = 50;
            }

            /// <summary>
            /// Queues the moves that bring the head from its previous point to this start point,
            /// then a delay. All moves are tagged with index i, converted to uint for the buffer
            /// calls.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal unsafe void Run(int i, Dispensing Dis)
            {
                // Used only by the three-axis branch for its first travel move.
                DJ_Position position = new DJ_Position();
                BaseStructure.XYZPosition offPos = new BaseStructure.XYZPosition();
                BaseStructure.XYZPosition Pos = new BaseStructure.XYZPosition();
                // Starting a new path clears the previous end object.
                Dis.LastEndObj = new PathObject(EndObj_Type.None);
                // X and Y add the summed array offsets and the subroutine offset to the stored
                // point.
                offPos.X = (this.X + Dis.SumArrayOffsetX()) + Dis.SubOffset.X;
                offPos.Y = (this.Y + Dis.SumArrayOffsetY()) + Dis.SubOffset.Y;
                // Z collects the array cell offset, camera height, global Z offset, subroutine
                // offset and the height offset of the active move offset. The 3-axis plunge adds
                // GetLiftOffset once more to Pos.Z.
                offPos.Z = ((((this.Z + Dis.SumArrayOffsetZ()) + Dis.CamPos_Z) + Dis.ZOffset) + Dis.SubOffset.Z) + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                // Dereferences the CCD_Pos pointer, which is why Run is unsafe. A zeroed
                // XYPosition is passed as the last argument.
                Calculate.OperationPos(offPos, *Dis.CCD_Pos, ref Pos, new BaseStructure.XYPosition());
                Dis.CurrentPos.Type = DJ_Type.Start;
                if ((Dis.Mode == TableMode.XYZBC) || (Dis.Mode == TableMode.XYZABC))
                {
                    XYZABC xyzabc2 = new XYZABC();
                    // The start dot's axis-space Z is passed to AxisZ_ArriveTo when it builds the
                    // travel target.
                    XYZABC xyzabc = Dis.Coord_to_Axis(Dis.StartDot, false);
                    xyzabc2.X = Pos.X;
                    xyzabc2.Y = -Pos.Y;
                    xyzabc2.Z = -Pos.Z;
                    xyzabc2.A = this.A;
                    xyzabc2.B = this.B;
                    xyzabc2.C = this.C;
                    XYZABC xyzabc3 = Dis.AxisZ_ArriveTo(Dis.GroupIndex, xyzabc2, xyzabc.Z);
                    Dis.CurrentPos.Position.X = xyzabc3.X;
                    Dis.CurrentPos.Position.Y = -xyzabc3.Y;
                    Dis.CurrentPos.Position.Z = -xyzabc3.Z;
                    Dis.CurrentPos.A = xyzabc3.A;
                    Dis.CurrentPos.B = xyzabc3.B;
                    Dis.CurrentPos.C = xyzabc3.C;
                    // Speeds are percentages of MaxSpeed. For example, MoveSpeed 50 with MaxSpeed
                    // 200 gives 100.
                    Dis.CurrentPos.Vel = (Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed) / 100.0;
                    Dis.Conti_Line(Dis.CurrentPos, false, (uint) i);

                    // The second move in the five-axis branch goes straight to Pos at the Z-axis
                    // speed, with no lift offset added.
                    Dis.CurrentPos.Position.X = Pos.X;
                    Dis.CurrentPos.Position.Y = Pos.Y;
                    Dis.CurrentPos.Position.Z = Pos.Z;
                    Dis.CurrentPos.A = this.A;
                    Dis.CurrentPos.B = this.B;
                    Dis.CurrentPos.C = this.C;
                    // AxixZSpeed, as spelled in DJINIT, is also a percentage of MaxSpeed.
                    Dis.CurrentPos.Vel = (Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed) / 100.0;
                    Dis.Conti_Line(Dis.CurrentPos, false, (uint) i);
                }
                else
                {
                    position.Type = DJ_Type.Start;
                    position.Position.X = Pos.X;
                    position.Position.Y = Pos.Y;
                    // When the start dot already uses the active move offset, its stored Z is used
                    // unchanged.
                    if (Dis.StartDot.MoveSelect == Dis.MoveOffset.Num)
                    {
                        position.Position.Z = Dis.StartDot.Position.Z;
                    }
                    else
                    {
                        // Rebases the start dot's Z onto the active offset. For example, Z = -10,
                        // offset[StartDot] = 2 and offset[Num] = 5 give -10 + 2 - 5 = -13.
                        position.Position.Z = Dis.StartDot.Position.Z + Dis.MoveOffset.Z[Dis.StartDot.MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
                    }
                    position.Vel = (Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed) / 100.0;
                    // After this move, the queued position is tagged with the active offset.
                    position.MoveSelect = Dis.MoveOffset.Num;
                    Dis.Conti_Line(position, false, (uint) i);
                    Dis.CurrentPos.Type = DJ_Type.Start;
                    Dis.CurrentPos.Position.X = Pos.X;
                    Dis.CurrentPos.Position.Y = Pos.Y;
                    // If CurrentPos already uses the start dot's offset, Position.Z keeps its previous
                    // value for this move. Here the offset difference is applied with the opposite
                    // sign to the first move. Keep both formulas if either is changed.
                    if (Dis.StartDot.MoveSelect != Dis.CurrentPos.MoveSelect)
                    {
                        Dis.CurrentPos.Position.Z = Dis.StartDot.Position.Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect] + Dis.MoveOffset.Z[Dis.StartDot.MoveSelect];
                    }
                    // The active offset is recorded only after the Z adjustment above, because
                    // that adjustment reads the old CurrentPos.MoveSelect.
                    Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                    Dis.CurrentPos.A = this.A;
                    Dis.CurrentPos.B = this.B;
                    Dis.CurrentPos.C = this.C;
                    Dis.CurrentPos.Vel = (Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed) / 100.0;
                    Dis.Conti_Line(Dis.CurrentPos, false, (uint) i);

                    Dis.CurrentPos.Position.X = Pos.X;
                    Dis.CurrentPos.Position.Y = Pos.Y;
                    // Final plunge to the work height at AxixZSpeed. The three-axis branch queues
                    // three moves, against two in the five-axis branch.
                    Dis.CurrentPos.Position.Z = Pos.Z + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                    Dis.CurrentPos.A = this.A;
                    Dis.CurrentPos.B = this.B;
                    Dis.CurrentPos.C = this.C;
                    Dis.CurrentPos.Vel = (Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed) / 100.0;
                    Dis.Conti_Line(Dis.CurrentPos, false, (uint) i);
                }
                // The delay is buffered after the moves, so it runs once the head has reached the
                // start point.
                Dis.BufDelay(this.Delay, (uint) i);
            }
        }

        public partial struct DJ_End
        {
            /// <summary>
            /// Wait height, kept within Z_MinEnd..Z_MaxEnd by Init and by the child node's limits.
            /// </summary>
            public double WaitPosZ;
            /// <summary>
            /// Slow is edited in the 0.01 to 100 range with 2 decimals, and Slow_L in the 0 to 50
            /// range.
            /// </summary>
            public double Slow;
            public double Slow_L;
            /// <summary>
            /// Up_Delay is edited as an int in the 0 to 100000 range.
            /// </summary>
            public int Up_Delay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if ((Node.Name == "结束位置") && (Node.Nodes.Count > 0))
                {
                    // Defaults come from Dis, so a child that is not present leaves the height
                    // derived from the camera height and the slowdown defaults.
                    this.Init(Dis);
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        switch (node.Name)
                        {
                            case "等待高(Abs)":
                                // Every child here is unboxed as the exact type shown, so a Value
                                // of another boxed type throws.
                                this.WaitPosZ = (double)node.Value;
                                break;

                            case "开始减速":
                                this.Slow = (double)node.Value;
                                break;

                            case "减速比例":
                                this.Slow_L = (double)node.Value;
                                break;

                            case "等待延时":
                                this.Up_Delay = (int)node.Value;
                                break;
                        }
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        // This caption shows WaitPosZ as stored, while ToNode rounds it to 3
                        // decimals.
                        Node.Text = string.Format("结束位置(Z{0})", this.WaitPosZ);
                    }
                    else
                    {
                        Node.Text = string.Format("End(Z{0})", this.WaitPosZ);
                    }
                    return true;
                }
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    // Child keys stay Chinese in both branches because ToObj matches on them; only
                    // the displayed labels change.
                    return new TreeListNode("结束位置", string.Format("结束位置(Z{0})", Math.Round(this.WaitPosZ, 3)), OperationType.Command) { 
                        Nodes = { 
                            new TreeListNode("等待高(Abs)", "等待高(Abs)", this.WaitPosZ, 3, Dis.Z_MaxEnd, Dis.Z_MinEnd, "None"), 
                            new TreeListNode("开始减速", "开始减速", this.Slow, 2, 100.0, 0.01, "ZSlow"), 
                            new TreeListNode("减速比例", "减速比例", this.Slow_L, 3, 50.0, 0.0, "None"), 
                            new TreeListNode("等待延时", "等待延时", this.Up_Delay, 0, 100000.0, 0.0, "DelayEvent")
                         }
                    };
                }
                // The English node repeats the same keys, limits and order, with translated
                // labels.
                return new TreeListNode("结束位置", string.Format("End(Z{0})", Math.Round(this.WaitPosZ, 3)), OperationType.Command) { 
                    Nodes = { 
                        new TreeListNode("等待高(Abs)", "Wait Hight（Abs）", this.WaitPosZ, 3, Dis.Z_MaxEnd, Dis.Z_MinEnd, "None"), 
                        new TreeListNode("开始减速", "Slow Point", this.Slow, 2, 100.0, 0.01, "ZSlow"), 
                        new TreeListNode("减速比例", "Slow Ratio", this.Slow_L, 3, 50.0, 0.0, "None"), 
                        new TreeListNode("等待延时", "Delay", this.Up_Delay, 0, 100000.0, 0.0, "DelayEvent")
                     }
                };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init(Dispensing Dis)
            {
                // The default wait height is the negated camera height, clamped. For example,
                // CamPos_Z = 30 with range -20..0 gives -30, which is clamped to -20.
                this.WaitPosZ = -Dis.CamPos_Z;
                if (this.WaitPosZ > Dis.Z_MaxEnd)
                {
                    this.WaitPosZ = Dis.Z_MaxEnd;
                }
                // The minimum check runs after the maximum check, so if Z_MinEnd exceeds Z_MaxEnd
                // the result is Z_MinEnd.
                if (this.WaitPosZ < Dis.Z_MinEnd)
                {
                    this.WaitPosZ = Dis.Z_MinEnd;
                }
                // Slow starts at 10, while the ratio and delay start at 0.
                this.Slow = 10.0;
                this.Slow_L = 0.0;
                this.Up_Delay = 0;
            }
        }
    }
}
