/*
 * Defines a centre-arc dispensing command: an end point in X, Y, Z and the A, B and C angles, an
 * XY centre, a direction, an arc type, a turn count, speed, smoothing and an end delay. ToNode
 * builds an editable tree node whose child order depends on Dis.Mode. NodePositionUpdate relies on
 * that same child order to clamp the struct's fields to each child's limits and write them back.
 * Init sets default values. Run offsets the centre and end coordinates and transforms them, stores
 * the end in Dis.CurrentPos and Dis.LastEndObj, queues a helix move through Conti_Helix_Center and
 * optionally queues a buffered delay.
 */
using System;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Data;
using System.Windows.Forms;
using PLC.Control.Main;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>
        /// 圆心弧线指令
        /// </summary>
        public partial struct DJ_Arc_Cen
        {
            /// <summary>
            /// 终点X
            /// </summary>
            public double X;
            /// <summary>
            /// 终点Y
            /// </summary>
            public double Y;
            /// <summary>
            /// 终点Z
            /// </summary>
            public double Z;
            /// <summary>
            /// 终点A轴角度
            /// </summary>
            public double A;
            /// <summary>
            /// 终点B轴角度
            /// </summary>
            public double B;
            /// <summary>
            /// 终点C轴角度
            /// </summary>
            public double C;
            /// <summary>
            /// 圆心位置
            /// </summary>
            public XYPosition Cen;
            /// <summary>
            /// 走弧线方向
            /// </summary>
            public PLC.Data.PLC.Arc_Dir ArcDir;
            /// <summary>
            /// 弧线方式
            /// </summary>
            public ArcType Type;
            /// <summary>
            /// 圈数
            /// </summary>
            public int Circle;
            /// <summary>
            /// 速度 0-100
            /// </summary>
            public double Speed;
            /// <summary>
            /// 圆滑
            /// </summary>
            public bool Smooth;
            /// <summary>
            /// 指令结束延时 单位 ms
            /// </summary>
            public int EndDelay;

            /// <summary>
            /// 转换到节点
            /// </summary>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Both branches build the same child layout in the same order. Only the summary
                // and second label texts change; the first text argument of each child is
                // identical in both branches.
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    TreeListNode Node = new TreeListNode("圆心弧线", $"终点位置[X:{Math.Round(X, 3)},Y:{Math.Round(Y, 3)},Z:{Math.Round(Z, 3)}]", OperationType.Command);
                    // Children 0 to 2 are always X, Y and Z, and NodePositionUpdate reads them by
                    // these fixed indices. X and Y take their limits from X_Max/X_Min and
                    // Y_Max/Y_Min, while Z uses Z_MaxDis and Z_MinDis.
                    Node.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Node.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    Node.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "mm"));
                    // The table mode decides which rotary children follow Z. XYZBC adds B and C at
                    // indices 3 and 4. XYZABC adds A, B and C at indices 3 to 5. Any other mode
                    // adds none, so the rotary fields are not shown.
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Node.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            // The C limits are fixed at 0 to 360 degrees rather than read from
                            // Dis.
                            Node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;

                        case TableMode.XYZABC:
                            Node.Nodes.Add(new TreeListNode("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            Node.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                    }
                    // The centre is a group node with its own X and Y children, which use the same
                    // limits as the end X and Y.
                    TreeListNode Center = new TreeListNode("圆心坐标", $"[X:{Math.Round(Cen.X, 3)},Y:{Math.Round(Cen.Y, 3)}]", OperationType.Position);
                    Center.Nodes.Add(new TreeListNode("X", "X", Cen.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Center.Nodes.Add(new TreeListNode("Y", "Y", Cen.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    // The centre group is added after the rotary children, so its index is 3, 5 or
                    // 6, depending on whether the mode adds zero, two or three rotary children.
                    Node.Nodes.Add(Center);

                    // The direction is stored as the enum's integer value and edited through a
                    // choice node built from the enum names and display labels.
                    Node.Nodes.Add(new TreeListNode("走弧方向", "走弧方向", (int)ArcDir, Dispensing.GetEnumNames<PLC.Data.PLC.Arc_Dir>(), new string[] { "顺时针", "逆时针" }));
                    Node.Nodes.Add(new TreeListNode("弧线类型", "弧线类型", (int)Type, new string[] { "Arc(单点)", "Helix(连续)", "Cen360(固定圆心)" }, Dispensing.GetEnumNames<ArcType>()));
                    // Circle allows 0 to 100 turns with no decimals, Speed allows 0 to 100 percent
                    // with two decimals, and EndDelay allows 0 to 100000 ms.
                    Node.Nodes.Add(new TreeListNode("圈数", "圈数", Circle, 0, 100, 0, "圈"));
                    Node.Nodes.Add(new TreeListNode("速度", "速度", Speed, 2, 100, 0, "%"));
                    Node.Nodes.Add(new TreeListNode("圆滑", "圆滑", Smooth));
                    Node.Nodes.Add(new TreeListNode("结束延时", "结束延时", EndDelay, 0, 100000, 0, "ms"));
                    return Node;
                }
                else
                {
                    TreeListNode Node = new TreeListNode("圆心弧线", $"EndPosition[X:{Math.Round(X, 3)},Y:{Math.Round(Y, 3)},Z:{Math.Round(Z, 3)}]", OperationType.Command);
                    Node.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Node.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    Node.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "mm"));
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            Node.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;

                        case TableMode.XYZABC:
                            Node.Nodes.Add(new TreeListNode("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "°"));
                            Node.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "°"));
                            Node.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "°"));
                            break;
                    }
                    TreeListNode Center = new TreeListNode("圆心坐标", $"EndPosition[X:{Math.Round(Cen.X, 3)},Y:{Math.Round(Cen.Y, 3)}]", OperationType.Position);
                    Center.Nodes.Add(new TreeListNode("X", "X", Cen.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    Center.Nodes.Add(new TreeListNode("Y", "Y", Cen.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    Node.Nodes.Add(Center);
                    Node.Nodes.Add(new TreeListNode("走弧方向", "ArcDirection", (int)ArcDir, Dispensing.GetEnumNames<PLC.Data.PLC.Arc_Dir>(), new string[] { "顺时针", "逆时针" }));
                    Node.Nodes.Add(new TreeListNode("弧线类型", "ArcType", (int)Type, new string[] { "Arc(Single)", "Helix(Continuously)", "Cen360(Fixed Center)" }, Dispensing.GetEnumNames<ArcType>()));
                    Node.Nodes.Add(new TreeListNode("圈数", "Circle", Circle, 0, 100, 0, "Circle"));
                    Node.Nodes.Add(new TreeListNode("速度", "Speed", Speed, 2, 100, 0, "%"));
                    Node.Nodes.Add(new TreeListNode("圆滑", "Smooth", Smooth));
                    Node.Nodes.Add(new TreeListNode("结束延时", "EndDelay", EndDelay, 0, 100000, 0, "ms"));
                    return Node;
                }
               
            }

            /// <summary>
            /// 节点位置往外同步
            /// </summary>
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Each field is first clamped to its child's Maximum and Minimum, and the clamped
                // value is then written into the child. For example, X = 250 with a maximum of 200
                // becomes 200 in both the struct and the node. Because this is a struct, only the
                // instance the method is called on is changed.
                if (X > Node.Nodes[0].Maximum) X = Node.Nodes[0].Maximum;
                else if (X < Node.Nodes[0].Minimum) X = Node.Nodes[0].Minimum;
                Node.Nodes[0].Value = X;
                if (Y > Node.Nodes[1].Maximum) Y = Node.Nodes[1].Maximum;
                else if (Y < Node.Nodes[1].Minimum) Y = Node.Nodes[1].Minimum;
                Node.Nodes[1].Value = Y;
                if (Z > Node.Nodes[2].Maximum)
                    Z = Node.Nodes[2].Maximum;
                else if (Z < Node.Nodes[2].Minimum)
                    Z = Node.Nodes[2].Minimum;
                Node.Nodes[2].Value = Z;
                // The indices below must match the layout ToNode built for the same Mode. If Mode
                // changes between the two calls, the values are written into the wrong children or
                // the index goes out of range.
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        if (B > Node.Nodes[3].Maximum)
                            B = Node.Nodes[3].Maximum;
                        else if (B < Node.Nodes[3].Minimum)
                            B = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = B;
                        // C is copied into its node without clamping, unlike the other axes.
                        Node.Nodes[4].Value = C;
                        if (Cen.X > Node.Nodes[5].Nodes[0].Maximum) Cen.X = Node.Nodes[5].Nodes[0].Maximum;
                        else if (Cen.X < Node.Nodes[5].Nodes[0].Minimum) Cen.X = Node.Nodes[5].Nodes[0].Minimum;
                        Node.Nodes[5].Nodes[0].Value = Cen.X;
                        if (Cen.Y > Node.Nodes[5].Nodes[1].Maximum) Cen.Y = Node.Nodes[5].Nodes[1].Maximum;
                        else if (Cen.Y < Node.Nodes[5].Nodes[1].Minimum) Cen.Y = Node.Nodes[5].Nodes[1].Minimum;
                        Node.Nodes[5].Nodes[1].Value = Cen.Y;
                        break;

                    case TableMode.XYZABC:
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
                        if (Cen.X > Node.Nodes[6].Nodes[0].Maximum) Cen.X = Node.Nodes[6].Nodes[0].Maximum;
                        else if (Cen.X < Node.Nodes[6].Nodes[0].Minimum) Cen.X = Node.Nodes[6].Nodes[0].Minimum;
                        Node.Nodes[6].Nodes[0].Value = Cen.X;
                        if (Cen.Y > Node.Nodes[6].Nodes[1].Maximum) Cen.Y = Node.Nodes[6].Nodes[1].Maximum;
                        else if (Cen.Y < Node.Nodes[6].Nodes[1].Minimum) Cen.Y = Node.Nodes[6].Nodes[1].Minimum;
                        Node.Nodes[6].Nodes[1].Value = Cen.Y;
                        break;

                    // Without rotary children, the centre group sits at index 3. The A, B and C
                    // fields are neither clamped nor written.
                    default:
                        if (Cen.X > Node.Nodes[3].Nodes[0].Maximum) Cen.X = Node.Nodes[3].Nodes[0].Maximum;
                        else if (Cen.X < Node.Nodes[3].Nodes[0].Minimum) Cen.X = Node.Nodes[3].Nodes[0].Minimum;
                        Node.Nodes[3].Nodes[0].Value = Cen.X;
                        if (Cen.Y > Node.Nodes[3].Nodes[1].Maximum) Cen.Y = Node.Nodes[3].Nodes[1].Maximum;
                        else if (Cen.Y < Node.Nodes[3].Nodes[1].Minimum) Cen.Y = Node.Nodes[3].Nodes[1].Minimum;
                        Node.Nodes[3].Nodes[1].Value = Cen.Y;
                        break;
                }
                // The node is refreshed only when it is attached to a tree view; a detached node
                // just keeps the new values.
                if (Node.TreeView != null)
                    Node.TreeView.RefreshObject(Node);
            }
            /// <summary>
            /// 默认实现
            /// </summary>
            public void Init()
            {
                // All coordinates start at zero except the centre, which starts at (1, 1). Speed 0
                // makes Run fall back to the line speed.
                X = 0;
                Y = 0;
                Z = 0;
                A = 0;
                B = 0;
                C = 0;
                Cen.X = 1;
                Cen.Y = 1;
                ArcDir = PLC.Data.PLC.Arc_Dir.HunYuan;
                Type = ArcType.Arc;
                Circle = 0;
                Speed = 0;
                Smooth = false;
                EndDelay = 0;
            }

            /// <summary>
            /// 指令单独输出 轨迹起点也要考虑结束点的相对位置
            /// </summary>
            internal unsafe void Run(int i, Dispensing Dis)
            {

                //轨迹起点
                DJ_Position Start = new DJ_Position();
                // M holds the untransformed point and Temp receives the transformed one. Both are
                // reused for the end point, so the start coordinates are copied out of Temp first.
                XYZPosition M = new XYZPosition();
                XYZPosition Temp = new XYZPosition();
                // The start point is built from the centre coordinates, not from a separate start
                // field. The same array and subroutine offsets used for the end point are added,
                // so both points stay in one frame.
                M.X = Cen.X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                M.Y = Cen.Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // Both start and end Z add ZOffset and GetLiftOffset for the selected move offset,
                // so the helix covers only the programmed height difference.
                M.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                // OperationPos is given M, the first CCD_Pos entry and an empty XY offset, and its
                // result is read back from Temp.
                Calculate.OperationPos(M, Dis.CCD_Pos[0], ref Temp, new XYPosition());
                Start.Type = DJ_Type.Arc_Cen;
                Start.Position.X = Temp.X;
                Start.Position.Y = Temp.Y;
                Start.Position.Z = Temp.Z;
                // The start point carries the same move-offset number as the end point.
                Start.MoveSelect = Dis.MoveOffset.Num;

                // The end point gets the same array, subroutine, camera, Z and lift offsets as the
                // start. A, B and C are stored below without any offset.
                M.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                M.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                M.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                Calculate.OperationPos(M, Dis.CCD_Pos[0], ref Temp, new XYPosition());
                Dis.CurrentPos.Type = DJ_Type.Arc_Cen;
                Dis.CurrentPos.Position.X = Temp.X;
                Dis.CurrentPos.Position.Y = Temp.Y;
                Dis.CurrentPos.Position.Z = Temp.Z;
                Dis.CurrentPos.A = A;
                Dis.CurrentPos.B = B;
                Dis.CurrentPos.C = C;
                // A positive Speed is a percentage of MaxSpeed. For example, Speed 50 with
                // MaxSpeed 200 gives Vel 100. Zero or negative Speed uses LineSpeed instead;
                // LineSpeed 30 gives 60.
                if (Speed > 0)
                    Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100.0;
                else
                    Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                // LastEndObj is replaced before the helix is queued. It records the previous
                // StartDot, this end point and the computed start point, tagged as an ArcCen end.
                Dis.LastEndObj = new PathObject(Dis.StartDot, Dis.CurrentPos, Start, EndObj_Type.ArcCen);//重置结束位置
                // The command index i is cast to uint and passed both to the helix call and to the
                // delay. Dis.CurrentPos still holds this end point after Run returns.
                Dis.Conti_Helix_Center(Start, Dis.CurrentPos, ArcDir, Circle, Type, Smooth, (uint)i);
                // A delay is queued only for a positive EndDelay; zero or negative values add
                // nothing to the buffer.
                if (EndDelay > 0)
                    Dis.BufDelay(EndDelay, (uint)i);
            }
        }

    }
}
