/*
 * Defines the data and behaviour of one AOI point step in a dispensing program, and moves it
 * between struct fields and an editable tree node named "操作点位置". ToNode builds that node's
 * children from the fields, ToObj reads them back by child Name, and NodePositionUpdate writes
 * clamped coordinates into an existing node's children by position. Dis.Mode decides which
 * rotary-axis children exist, so the child order ToNode produces is what NodePositionUpdate's
 * indices depend on. Run turns the point into a camera target and queues a linear move and a delay
 * on the Dispensing instance.
 */
using BrightIdeasSoftware;
using PLC.Control.Main;
using System;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    public partial class Dispensing
    {
        /// <summary>
        /// As a struct it is copied by value, but every copy shares the same Data array, so
        /// changing Data through one copy shows in all of them.
        /// </summary>
        public struct DJ_AOI
        {
            public double X;
            public double Y;
            public double Z;

            public double A;
            public double B;
            public double C;

            public int Delay;
            public int Num;
            public int T_Num;
            public int NG_Goto;
            /// <summary>
            /// Holds ten extra integers. A default struct leaves this null, so ToObj, ToNode and
            /// Init each allocate the ten slots before use.
            /// </summary>
            public int[] Data;
            /// <summary>
            /// Returns false for a node with another name or no children; apart from allocating
            /// Data, the fields are then left untouched. Otherwise the fields are rebuilt from the
            /// children, and children with unknown names are skipped.
            /// </summary>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Allocating here makes sure Data exists even when the node is rejected and Init
                // is never reached.
                if (Data == null) { Data = new int[10]; }
                if (Node.Name == "操作点位置" && Node.Nodes.Count > 0)
                {
                    // Resetting first means any child absent from the node leaves its default
                    // rather than a stale value; for example, a missing delay child gives Delay =
                    // 100, not the old delay.
                    Init();
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        switch (item.Name)
                        {
                            case "X":
                                X = (double)item.Value;
                                break;
                            case "Y":
                                Y = (double)item.Value;
                                break;
                            case "Z":
                                Z = (double)item.Value;
                                break;
                            case "A":
                                // A is read only in XYZABC mode and B and C only in the five-axis
                                // modes, so a stale axis node from another mode is ignored and the
                                // field keeps its reset value of 0.
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZABC:
                                        A = (double)item.Value;
                                        break;
                                }
                                break;
                            case "B":
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZBC:
                                    case TableMode.XYZABC:
                                        B = (double)item.Value;
                                        break;
                                }
                                break;
                            case "C":
                                switch (Dis.Mode)
                                {
                                    case TableMode.XYZBC:
                                    case TableMode.XYZABC:
                                        C = (double)item.Value;
                                        break;
                                }
                                break;
                            case "视觉类型":
                                Num = (int)item.Value;
                                break;
                            case "视觉ID":
                                T_Num = (int)item.Value;
                                break;
                            case "延迟(毫秒)":
                                Delay = (int)item.Value;
                                break;
                            case "NG跳转":
                                NG_Goto = (int)item.Value;
                                break;
                            case "附加参数":
                                // Children are matched by position: the child at position i must
                                // be named "附加参数{i}". A child with a different name is skipped,
                                // but i still advances, so that slot keeps the 0 from Init.
                                int i = 0;
                                foreach (TreeListNode item2 in item.Nodes)
                                {
                                    string name = $"附加参数{i}";
                                    if (item2.Name == name)
                                    {
                                        Data[i] = (int)item2.Value;
                                    }
                                    i++;
                                }
                                break;
                        }
                    }
                    // The caption is rebuilt from the values just read, rounded to three decimals,
                    // so X = 12.34567 shows as 12.346. The language setting only chooses the
                    // prefix.
                    if(Language.SysLanguage == Language.LanguageEnum.Chinese)
                    Node.Text = $"AOI位 X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}";
                    else
                        Node.Text = $"AOI_P X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z,3)}";
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Always builds a new node. X, Y and Z take child positions 0–2. They are followed by
            /// B and C in XYZBC mode, or by A, B and C in XYZABC mode. After those come vision
            /// type, vision ID, delay, NG jump and the extra-parameter group. Both language
            /// branches use the same Name keys and differ only in Text, so ToObj reads the node
            /// whatever the language.
            /// </summary>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Data == null) { Data = new int[10]; }
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    var parent = new TreeListNode("操作点位置", $"AOI位 X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}", OperationType.Command);
                    parent.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    parent.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    // Z is bounded by the AOI-specific Z limits, Z_MaxAOI and Z_MinAOI.
                    parent.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxAOI, Dis.Z_MinAOI, "mm"));
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            parent.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "角度"));
                            // C gets the fixed bounds 360 and 0 instead of limits taken from Dis.
                            parent.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "角度"));
                            break;
                        case TableMode.XYZABC:
                            parent.Nodes.Add(new TreeListNode("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "角度"));
                            parent.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "角度"));
                            parent.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "角度"));
                            break;
                    }
                    // The upper bound Dis.AOI.Count - 1 keeps Num a valid index into Dis.AOI,
                    // which Run uses directly. With an empty list that bound is -1.
                    parent.Nodes.Add(new TreeListNode("视觉类型", "视觉类型", Num, 0, Dis.AOI.Count - 1, 0, ""));
                    parent.Nodes.Add(new TreeListNode("视觉ID", "视觉ID", T_Num, 0, 999, 0, ""));
                    parent.Nodes.Add(new TreeListNode("延迟(毫秒)", "延迟(毫秒)", Delay, 0, 100000, 0, "毫秒"));
                    parent.Nodes.Add(new TreeListNode("NG跳转", "NG跳转", NG_Goto, 0, 999, 0, ""));
                    var node = new TreeListNode("附加参数", "附加参数", OperationType.None);
                    // Exactly ten children are made, matching Data's length, each named with its
                    // index so that ToObj can match them back by position.
                    for (int i = 0; i < 10; i++)
                    {
                        node.Nodes.Add(new TreeListNode($"附加参数{i}", $"附加参数{i}", Data[i], 0, int.MaxValue, int.MinValue, ""));
                    }
                    parent.Nodes.Add(node);
                    return parent;
                }
                else
                {
                    // Uses the same Names as the Chinese branch and changes only the displayed
                    // Text.
                    var parent = new TreeListNode("操作点位置", $"AOI_P X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}", OperationType.Command);
                    parent.Nodes.Add(new TreeListNode("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                    parent.Nodes.Add(new TreeListNode("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                    parent.Nodes.Add(new TreeListNode("Z", "Z", Z, 3, Dis.Z_MaxAOI, Dis.Z_MinAOI, "mm"));
                    switch (Dis.Mode)
                    {
                        case TableMode.XYZBC:
                            parent.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "角度"));
                            parent.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "角度"));
                            break;
                        case TableMode.XYZABC:
                            parent.Nodes.Add(new TreeListNode("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "角度"));
                            parent.Nodes.Add(new TreeListNode("B", "B", B, 3, Dis.B_Max, Dis.B_Min, "角度"));
                            parent.Nodes.Add(new TreeListNode("C", "C", C, 3, 360, 0, "角度"));
                            break;
                    }
                    parent.Nodes.Add(new TreeListNode("视觉类型", "VisionType", Num, 0, Dis.AOI.Count - 1, 0, ""));
                    parent.Nodes.Add(new TreeListNode("视觉ID", "VisionID", T_Num, 0, 999, 0, ""));
                    parent.Nodes.Add(new TreeListNode("延迟(毫秒)", "Delay(ms)", Delay, 0, 100000, 0, "毫秒"));
                    parent.Nodes.Add(new TreeListNode("NG跳转", "NGGoto", NG_Goto, 0, 999, 0, ""));
                    var node = new TreeListNode("附加参数", "AdditionalParam", OperationType.None);
                    for (int i = 0; i < 10; i++)
                    {
                        node.Nodes.Add(new TreeListNode($"附加参数{i}", $"AdditionalParam{i}", Data[i], 0, int.MaxValue, int.MinValue, ""));
                    }
                    parent.Nodes.Add(node);
                    return parent;
                }
            }
            /// <summary>
            /// Expects a node built by ToNode under the current Mode, because children are reached
            /// by index. Each coordinate is clamped to its child's Maximum and Minimum and written
            /// to both the struct and the node; for example, X = 250 with Maximum 200 becomes 200
            /// in both. In other modes only X, Y and Z are updated.
            /// </summary>
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                if (X > Node.Nodes[0].Maximum) X = Node.Nodes[0].Maximum;
                else if (X < Node.Nodes[0].Minimum) X = Node.Nodes[0].Minimum;
                Node.Nodes[0].Value = X;

                if (Y > Node.Nodes[1].Maximum) Y = Node.Nodes[1].Maximum;
                else if (Y < Node.Nodes[1].Minimum) Y = Node.Nodes[1].Minimum;
                Node.Nodes[1].Value = Y;

                if (Z > Node.Nodes[2].Maximum) Z = Node.Nodes[2].Maximum;
                else if (Z < Node.Nodes[2].Minimum) Z = Node.Nodes[2].Minimum;
                Node.Nodes[2].Value = Z;

                // The indices follow ToNode's layout. In XYZBC, B is child 3 and C is child 4. In
                // XYZABC, A is 3, B is 4 and C is 5.
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        if (B > Node.Nodes[3].Maximum) B = Node.Nodes[3].Maximum;
                        else if (B < Node.Nodes[3].Minimum) B = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = B;

                        // C is copied to the node without clamping.
                        Node.Nodes[4].Value = C;
                        break;
                    case TableMode.XYZABC:
                        if (A > Node.Nodes[3].Maximum) A = Node.Nodes[3].Maximum;
                        else if (A < Node.Nodes[3].Minimum) A = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = A;

                        if (B > Node.Nodes[4].Maximum) B = Node.Nodes[4].Maximum;
                        else if (B < Node.Nodes[4].Minimum) B = Node.Nodes[4].Minimum;
                        Node.Nodes[4].Value = B;

                        Node.Nodes[5].Value = C;
                        break;
                }
                // A redraw is requested only when the node is attached to a tree view.
                if (Node.TreeView != null) Node.TreeView.RefreshObject(Node);
            }
            /// <summary>
            /// Restores the defaults that ToObj relies on for missing children: Delay becomes 100
            /// and everything else 0. Data is cleared in place rather than reallocated, so copies
            /// sharing the array also see zeros.
            /// </summary>
            public void Init()
            {
                if (Data == null) { Data = new int[10]; }
                X = 0;
                Y = 0;
                Z = 0;

                A = 0;
                B = 0;
                C = 0;

                Num = 0;
                T_Num = 0;
                Delay = 100;
                NG_Goto = 0;
                Array.Clear(Data, 0, Data.Length);
            }
            /// <summary>
            /// A negative Num means nothing is queued and false is returned. Otherwise Num selects
            /// the Dis.AOI entry, which is marked and recorded in VisionIndex before the move is
            /// buffered.
            /// </summary>
            internal unsafe bool Run(int i, Dispensing Dis)
            {
                if (Num >= 0)
                {
                    var RefPos = new PLC.Data.Main.BaseStructure.XYZPosition();
                    var cameraPos = new PLC.Data.Main.BaseStructure.XYZPosition();
                    Dis.VisionIndex = Num;
                    Dis.AOI[Dis.VisionIndex].Flag = PLC.Dispensing.Dispensing.State.执行;

                    // The target is the taught point plus the array-cell offset and the subroutine
                    // offset, with the camera height added on Z, then converted through CCD_Pos
                    // into the position the camera moves to.
                    RefPos.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                    RefPos.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                    RefPos.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z;
                    // Dereferencing the CCD_Pos pointer is what requires this method to be unsafe.
                    PLC.Data.Main.Calculate.OperationPos(RefPos, *Dis.CCD_Pos, ref cameraPos, default);
                    Dis.CurrentPos.Type = DJ_Type.AOI;
                    Dis.CurrentPos.Position.X = cameraPos.X;
                    Dis.CurrentPos.Position.Y = cameraPos.Y;
                    Dis.CurrentPos.Position.Z = cameraPos.Z;
                    Dis.CurrentPos.A = A;
                    Dis.CurrentPos.B = B;
                    Dis.CurrentPos.C = C;
                    // LineSpeed acts as a percentage of MaxSpeed; for example, LineSpeed 50 with
                    // MaxSpeed 200 gives 100.
                    Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;
                    Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                    // The move and then the delay are buffered under the same index i, so the wait
                    // comes after the move in the queue.
                    Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
                    Dis.BufDelay(Delay, (uint)i);
                    return true;
                }
                return false;
            }
        }
    }
}
