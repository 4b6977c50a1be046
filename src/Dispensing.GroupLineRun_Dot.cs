/*
 * Runs one dispensing line segment and converts a dot record between its struct fields and an
 * editor tree node. Run offsets the taught start and end points, maps each through
 * Calculate.OperationPos with the first CCD position, and extends the segment at both ends. It
 * then queues the lead-in move and, when the valve is enabled, paired on/off output commands, then
 * the line move. The line end is kept in the shared Dis.CurrentPos and paired with the lead-in in
 * Dis.LastEndObj. For DJ_Dot, ToNode builds children in a Mode-dependent order, ToObj reads them
 * back by name after Init resets defaults, and NodePositionUpdate clamps and writes values by the
 * same positions.
 */
using PLC.Control.Main;
using BrightIdeasSoftware;
using HelixToolkit.Wpf;



using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;

using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using YKCat2;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {

        #region Dispsensing Pos
        public partial struct DJ_GroupLine
        {
            /// <summary>
            /// Queues the moves and valve outputs for one group line; i is passed as the mark on
            /// every queued move and output command, so all of them carry this step's index.
            /// </summary>
            internal unsafe void Run(int i, Dispensing Dis)
            {
                XYZPosition start = new XYZPosition();
                XYZPosition end = new XYZPosition();
                DJ_Position Line_Xyz = new DJ_Position();

                // Each coordinate is the taught value plus the summed array offset and the
                // subroutine offset; for example Start.X 10, array offset 5 and SubOffset.X 1 give
                // start.X 16.
                start.X = Start.X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                start.Y = Start.Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // Z adds the camera Z, the global Z offset and the offset of the selected move, on
                // top of the same array and subroutine offsets used for X and Y.
                start.Z = Start.Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);

                XYZPosition V_Pos = new XYZPosition();
                // The segment is built from V_Pos, the result of OperationPos on the offset start
                // point and the first CCD position, not from start itself.
                Calculate.OperationPos(start, Dis.CCD_Pos[0], ref V_Pos, new XYPosition());

                end.X = End.X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                end.Y = End.Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // The end point takes exactly the same offsets as the start point, so both ends
                // are shifted alike before OperationPos.
                end.Z = End.Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);

                XYZPosition V_Pos2 = new XYZPosition();
                Calculate.OperationPos(end, Dis.CCD_Pos[0], ref V_Pos2, new XYPosition());

                // Start and end must differ in XY, because a zero-length segment has no direction
                // to extend along; in that case no approach move is queued and no valve output is
                // set, and only the CurrentPos move below is issued.
                if (Calculate.GetDistance(new XYPosition(V_Pos.X, V_Pos.Y), new XYPosition(V_Pos2.X, V_Pos2.Y)) > 0)
                {
                    // The two calls take the points in opposite order: end to start gives the
                    // lead-in point Line_Xyz, and start to end gives the lead-out point written
                    // straight into Dis.CurrentPos. Shift is subtracted from the front extension
                    // and added to the rear one, so Extend_F 2, Extend_R 1 and Shift 0.5 pass 1.5
                    // and 1.5.
                    Dispensing.LineExtend(V_Pos2, V_Pos, Extend_F - Shift, ref Line_Xyz);
                    Dispensing.LineExtend(V_Pos, V_Pos2, Extend_R + Shift, ref Dis.CurrentPos);
                    
                    
                    // Speeds are percentages of MaxSpeed; MoveSpeed 50 with MaxSpeed 200 gives
                    // 100.
                    Line_Xyz.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100;
                    Line_Xyz.MoveSelect = Dis.MoveOffset.Num;
                    // The lead-in move carries zero rotary values.
                    Line_Xyz.A = 0;
                    Line_Xyz.B = 0;
                    Line_Xyz.C = 0;

                    // The lead-in is queued before the output commands, so those commands fall
                    // between the lead-in and the line move on the continuous path.
                    Dis.Conti_Line(Line_Xyz, false, (uint)i);

                    // Outputs are queued only when the valve is enabled and the flow Value is
                    // above zero; with Value 0 the head still moves but no output is set.
                    if (Dis.ValveEN == true && Value > 0)
                    {
                        YKM_CrdDoConfig _Do = new YKM_CrdDoConfig();

                        // A negative ActuateNum queues an on/off pair for each entry of Dis.Valve
                        // that is a YK_Y; entries of other types are skipped.
                        if (ActuateNum < 0)
                        {
                            for (int j = 0; j <= Dis.Valve.Count - 1; j++)
                            {
                                if (Dis.Valve[j] is YK_Y tempDO)
                                {
                                    // The on command sets the output bit addressed by the valve's
                                    // ActualAddr channel and number to 1, compared on XY, with
                                    // Extend_F as its rate.
                                    _Do.cmp_mode = YKM_CrdCmpareMode.TimeOnAndDist_RateDo;
                                    _Do.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                    _Do.byte_index = (uint)tempDO.ActualAddr.CH;
                                    _Do.bit_offset = (uint)tempDO.ActualAddr.No;
                                    _Do.value = 1;
                                    _Do.span = 0;
                                    _Do.mark = (uint)i;
                                    _Do.cmp_src = YKM_AxisCmpType.CmpXY;
                                    _Do.time_dist_rate = Extend_F;
                                    _Do.number = 0;
                                    _Do.time_dist_on = 0;
                                    _Do.time_dist_off = 0;
                                    _Do.alter_unit = 0;

                                    Dis.Crd_Do(_Do);

                                    // The same config is reused for the off command; only the
                                    // compare mode, rate (now Extend_R) and value (0) change, and
                                    // every other field carries over from the on command.
                                    _Do.cmp_mode = YKM_CrdCmpareMode.XYDistReset_RateDo;
                                    _Do.time_dist_rate = Extend_R;
                                    _Do.value = 0;

                                    Dis.Crd_Do(_Do);
                                }
                            }
                        }
                        else if (ActuateNum < Dis.Valve.Count)
                        {
                            // Same on/off pair as above, for the selected valve only, and only if
                            // it is a YK_Y.
                            if (Dis.Valve[ActuateNum] is YK_Y tempDO)
                            {
                                _Do.cmp_mode = YKM_CrdCmpareMode.TimeOnAndDist_RateDo;
                                _Do.out_mode = YKM_CrdDoMode.DO_OUTPUT;
                                _Do.byte_index = (uint)tempDO.ActualAddr.CH;
                                _Do.bit_offset = (uint)tempDO.ActualAddr.No;
                                _Do.value = 1;
                                _Do.span = 0;
                                _Do.mark = (uint)i;
                                _Do.cmp_src = YKM_AxisCmpType.CmpXY;
                                _Do.time_dist_rate = Extend_F;
                                _Do.number = 0;
                                _Do.time_dist_on = 0;
                                _Do.time_dist_off = 0;
                                _Do.alter_unit = 0;

                                Dis.Crd_Do(_Do);

                                _Do.cmp_mode = YKM_CrdCmpareMode.XYDistReset_RateDo;
                                _Do.time_dist_rate = Extend_R;
                                _Do.value = 0;

                                Dis.Crd_Do(_Do);
                            }
                        }

                    }
                }

                // A positive Speed overrides the line speed; with Speed 0, LineSpeed 30 and
                // MaxSpeed 200 the line runs at 60.
                if (Speed > 0)
                {
                    Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100;
                }
                else
                {
                    Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;
                }
                // The line move uses the same move selection as the lead-in and also carries zero
                // rotary values.
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                Dis.CurrentPos.A = 0;
                Dis.CurrentPos.B = 0;
                Dis.CurrentPos.C = 0;

                // LastEndObj pairs the lead-in point with the line end; for a zero-length segment
                // Line_Xyz is still the fresh DJ_Position created above.
                Dis.LastEndObj = new PathObject(Line_Xyz, Dis.CurrentPos);

                // CurrentPos is sent even when the line had zero length; it then keeps whatever
                // value the previous step left in it.
                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
            }

        }
        #endregion

        #region AutoTeach
        public partial struct DJ_Dot
        {
            /// <summary>
            /// Position in the units ToNode shows: X, Y and Z in mm.
            /// </summary>
            public double X;
            public double Y;
            public double Z;

            /// <summary>
            /// Rotary values in degrees; which of them are read and shown depends on Dis.Mode.
            /// </summary>
            public double A;
            public double B;
            public double C;

            /// <summary>
            /// ActuateNum is offered from -1 up to Valve.Count - 1 in the editor, where -1 selects
            /// every valve in Run's convention.
            /// </summary>
            public int ActuateNum;
            /// <summary>
            /// Value is a flow percentage from 0 to 100, and Diameter a width from 0.1 to 100 mm,
            /// as bounded in ToNode.
            /// </summary>
            public double Value;
            public double Diameter;


            /**
            * @brief 此函数用于从xml数据转成struct数据类
            * @param TreeListNode Node xml数据
            * @return bool 
            */
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Only a node named DJ_Dot that has children is accepted; otherwise the method
                // returns false and leaves the struct unchanged.
                if (Node.Name == "DJ_Dot" && Node.Nodes.Count > 0)
                {
                    // Init runs first, so any child missing from the node keeps its default, such
                    // as Value 1 and Diameter 1.
                    Init(Dis);
                    foreach (TreeListNode Tempnode in Node.Nodes)
                    {
                        // Children are matched by key name, not position, so ToObj reads nodes
                        // from either language branch of ToNode; unknown names are ignored.
                        switch (Tempnode.Name)
                        {
                            case "X":
                                this.X = (double)Tempnode.Value;
                                break;
                            case "Y":
                                this.Y = (double)Tempnode.Value;
                                break;
                            case "Z":
                                this.Z = (double)Tempnode.Value;
                                break;
                            case "A":
                                // A is read only in XYZABC mode, while B and C are read for XYZBC
                                // and any mode after it in the enum.
                                if (Dis.Mode == TableMode.XYZABC)
                                {
                                    this.A = (double)Tempnode.Value;
                                }
                                break;
                            case "B":
                                if (Dis.Mode >= TableMode.XYZBC)
                                {
                                    this.B = (double)Tempnode.Value;
                                }
                                break;
                            case "C":
                                if (Dis.Mode >= TableMode.XYZBC)
                                {
                                    this.C = (double)Tempnode.Value;
                                }
                                break;
                            case "ActuateNum":
                                this.ActuateNum = (int)Tempnode.Value;
                                break;
                            case "Value":
                                this.Value = (double)Tempnode.Value;
                                break;
                            case "Diameter":
                                this.Diameter = (double)Tempnode.Value;
                                break;
                        }
                    }

                    // The node label is rebuilt from the loaded values rounded to three places, so
                    // X 12.34567 shows as 12.346.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                    {
                        Node.Text = String.Format("滴胶[点] X:{0},Y:{1},Z:{2}", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
                    }
                    else
                    {
                        Node.Text = String.Format("DJ[点] X:{0},Y:{1},Z:{2}", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
                    }

                    return true;
                }
                return false;
            }


            /**
            * @brief 此函数用于struct数据类转成xml数据
            * @param Dispensing Dis xml中需要动态添加的控件数据，比如位置输入是否能修改，是否要添加心轴数字输入框
            * @return TreeListNode xml数据
            */
            public TreeListNode ToNode(Dispensing Dis)
            {
                // The two branches share the same child keys and order and differ only in label
                // language and in the display text of the last three children. The order is X, Y,
                // Z, then the Mode-dependent rotary children, then ActuateNum, Value and Diameter;
                // NodePositionUpdate indexes children by this order.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                {
                    TreeListNode Node = new TreeListNode("DJ_Dot", String.Format("滴胶[点] X:{0},Y:{1},Z:{2}", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3)), OperationType.Command);

                    // X and Y are bounded by the machine limits, while Z uses Z_MaxDis and
                    // Z_MinDis.
                    Node.Nodes.Add(new TreeListNode("X", "X", this.X, 3, Dis.X_Max, Dis.X_Min, "(mm)"));
                    Node.Nodes.Add(new TreeListNode("Y", "Y", this.Y, 3, Dis.Y_Max, Dis.Y_Min, "(mm)"));
                    Node.Nodes.Add(new TreeListNode("Z", "Z", this.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "(mm)"));

                    // Only XYZBC and XYZABC add rotary children; in any other mode ActuateNum
                    // follows Z directly.
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "(°)"));
                            // C is always bounded from 0 to 360 degrees, not by a machine limit.
                            Node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360, 0, "(°)"));
                            break;
                        case TableMode.XYZABC:
                            Node.Nodes.Add(new TreeListNode("A", "A", this.A, 3, Dis.A_Max, Dis.A_Min, "(°)"));
                            Node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "(°)"));
                            Node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360, 0, "(°)"));
                            break;
                    }

                    // ActuateNum is shown with no decimals and a range ending at the last valve
                    // index.
                    Node.Nodes.Add(new TreeListNode("ActuateNum", "ActuateNum", this.ActuateNum, 0, Dis.Valve.Count - 1, -1, ""));
                    Node.Nodes.Add(new TreeListNode("Value", "Value", this.Value, 2, 100, 0, "(%)"));
                    Node.Nodes.Add(new TreeListNode("Diameter", "Diameter", this.Diameter, 3, 100, 0.1, "(mm)"));
                    return Node;
                }
                else
                {
                    TreeListNode Node = new TreeListNode("DJ_Dot", String.Format("DJ[点] X:{0},Y:{1},Z:{2}", Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3)), OperationType.Command);

                    Node.Nodes.Add(new TreeListNode("X", "X", this.X, 3, Dis.X_Max, Dis.X_Min, "(mm)"));
                    Node.Nodes.Add(new TreeListNode("Y", "Y", this.Y, 3, Dis.Y_Max, Dis.Y_Min, "(mm)"));
                    Node.Nodes.Add(new TreeListNode("Z", "Z", this.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "(mm)"));

                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "(°)"));
                            Node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360, 0, "(°)"));
                            break;
                        case TableMode.XYZABC:
                            Node.Nodes.Add(new TreeListNode("A", "A", this.A, 3, Dis.A_Max, Dis.A_Min, "(°)"));
                            Node.Nodes.Add(new TreeListNode("B", "B", this.B, 3, Dis.B_Max, Dis.B_Min, "(°)"));
                            Node.Nodes.Add(new TreeListNode("C", "C", this.C, 3, 360, 0, "(°)"));
                            break;
                    }

                    // The English branch shows ActuateNum, Value and Diameter as EfectorNo, Flow
                    // and Width, while keeping the original keys.
                    Node.Nodes.Add(new TreeListNode("ActuateNum", "EfectorNo", this.ActuateNum, 0, Dis.Valve.Count - 1, -1, ""));
                    Node.Nodes.Add(new TreeListNode("Value", "Flow", this.Value, 2, 100, 0, "(%)"));
                    Node.Nodes.Add(new TreeListNode("Diameter", "Width", this.Diameter, 3, 100, 0.1, "(mm)"));
                    return Node;
                }
            }



            /**
            * @brief 此函数用于更新数据转XML至UI界面显示
            * @param Dispensing Dis 是否存在心轴输入按钮
            */
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Each value is clamped to its child's Maximum and Minimum, then written to both
                // the struct and the node; X 520 with a maximum of 500 becomes 500 in both.
                if (this.X > Node.Nodes[0].Maximum) { this.X = Node.Nodes[0].Maximum; } else if (this.X < Node.Nodes[0].Minimum) { this.X = Node.Nodes[0].Minimum; }
                Node.Nodes[0].Value = this.X;
                if (this.Y > Node.Nodes[1].Maximum) { this.Y = Node.Nodes[1].Maximum; } else if (this.Y < Node.Nodes[1].Minimum) { this.Y = Node.Nodes[1].Minimum; }
                Node.Nodes[1].Value = this.Y;
                if (this.Z > Node.Nodes[2].Maximum) { this.Z = Node.Nodes[2].Maximum; } else if (this.Z < Node.Nodes[2].Minimum) { this.Z = Node.Nodes[2].Minimum; }
                Node.Nodes[2].Value = this.Z;
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        // In XYZBC mode B sits at index 3 and C at 4; C is written without clamping.
                        if (this.B > Node.Nodes[3].Maximum) { this.B = Node.Nodes[3].Maximum; } else if (this.B < Node.Nodes[3].Minimum) { this.B = Node.Nodes[3].Minimum; }
                        Node.Nodes[3].Value = this.B;
                        Node.Nodes[4].Value = this.C;
                        break;
                    case TableMode.XYZABC:
                        // In XYZABC mode A, B and C sit at indices 3 to 5, so the index set
                        // depends on Mode matching the one used in ToNode.
                        if (this.A > Node.Nodes[3].Maximum) { this.A = Node.Nodes[3].Maximum; } else if (this.A < Node.Nodes[3].Minimum) { this.A = Node.Nodes[3].Minimum; }
                        Node.Nodes[3].Value = this.A;

                        if (this.B > Node.Nodes[4].Maximum) { this.B = Node.Nodes[4].Maximum; } else if (this.B < Node.Nodes[4].Minimum) { this.B = Node.Nodes[4].Minimum; }
                        Node.Nodes[4].Value = this.B;

                        Node.Nodes[5].Value = this.C;
                        break;
                }

                // The tree is redrawn only when the node is attached to a tree view.
                Node.TreeView?.RefreshObject(Node);
            }

            /// <summary>
            /// Resets every field to its default; Value and Diameter start at 1 rather than 0, so a
            /// fresh dot has a nonzero flow.
            /// </summary>
            public void Init(Dispensing Dis)
            {
                this.X = 0;
                this.Y = 0;
                this.Z = 0;
                this.A = 0;
                this.B = 0;
                this.C = 0;
                this.ActuateNum = 0;
                this.Value = 1;
                this.Diameter = 1;
            }
        }

        #endregion
    }


}
