/*
 * DJ_Array holds the settings for a grid of repeated dispense points inside Dispensing. Three
 * corner positions A, B and C, the X, Y and Z counts, an enable mask, per-cell offsets, delays and
 * interval values make up the grid. ToNode writes these fields into a TreeListNode with one child
 * per setting and a group of X/Y children per corner. ToObj reads such a node back, calling Init
 * first so that any setting missing from the tree keeps its default. Mode and Y_Offset are
 * computed on each read from the current corners and Y_Count, so they follow any edit to those
 * fields.
 */
using PLC.Control.Main.Language;
using PLC.Data.Main.BaseStructure;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Garretor.Motion.TrajectoryPlanning;
namespace PLC.Dispensing.Dis
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        public partial struct DJ_Array
        {
            /// <summary>
            /// Step between neighbouring rows along the second grid direction, found by dividing a
            /// corner-to-corner span by Y_Count. Example: A=(0,0), B=(100,5), C=(2,40), Y_Count=4
            /// gives XY_Sort, because 100 &gt;= 5, and a step of ((2-0)/4, (40-0)/4) = (0.5, 10).
            /// When Y_Count is zero or negative the result stays (0,0), so no division by zero can
            /// happen.
            /// </summary>
            public XYPosition Y_Offset
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    XYPosition result = default(XYPosition);
                    // In XY_Sort the A-to-B edge runs mostly along X, so the second direction is
                    // the A-to-C edge; otherwise the A-to-B edge is used.
                    if (Mode == ArrayMode.XY_Sort)
                    {
                        if (Y_Count > 0)
                        {
                            result.X = (CornerC.X - CornerA.X) / (double)Y_Count;
                            result.Y = (CornerC.Y - CornerA.Y) / (double)Y_Count;
                        }
                    }
                    else if (Y_Count > 0)
                    {
                        result.X = (CornerB.X - CornerA.X) / (double)Y_Count;
                        result.Y = (CornerB.Y - CornerA.Y) / (double)Y_Count;
                    }
                    return result;
                }
            }

            /// <summary>
            /// Which way the grid is ordered, chosen by comparing the X and Y spans of the A-to-B
            /// edge.
            /// </summary>
            public ArrayMode Mode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Ties go to XY_Sort, including the all-zero corners left by Init. Example:
                    // A=(0,0), B=(3,10) gives 3 < 10 and so YX_Sort.
                    if (Math.Abs(CornerB.X - CornerA.X) >= Math.Abs(CornerB.Y - CornerA.Y))
                    {
                        return ArrayMode.XY_Sort;
                    }
                    return ArrayMode.YX_Sort;
                }
            }

            /// <summary>
            /// Loads the fields from a tree node built in the layout ToNode writes. Returns false,
            /// changing nothing, when the node's name does not match or it has no children. Returns
            /// true after loading and relabelling it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node)
            {
                if (Node.Name == StringTables.EntryTable.Get(198) && Node.Nodes.Count > 0)
                {
                    // Resets every field before reading, so children that are absent or have
                    // unknown names leave the Init defaults rather than older values.
                    Init();
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        string name = node.Name;
                        // Children without a name are skipped. A child whose name matches none of
                        // the branches below is ignored.
                        if (name == null)
                        {
                            continue;
                        }
                        if (name == StringTables.EntryTable.Get(64192))
                        {
                            // Each value is unboxed with a direct cast, so a stored value of a
                            // different type (for example a double where an int is expected)
                            // throws InvalidCastException and aborts the load partway, after Init
                            // has already run.
                            Num = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(56584))
                        {
                            Enables = (bool[,])node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(212))
                        {
                            // A PointF[,] value supplies only the grid shape. Its point data is
                            // not copied; Offset becomes a zeroed XYZ array of the same size.
                            // Example: a 3×4 PointF array sets X_Count=3, Y_Count=4 and Offset to
                            // a new 3×4 array.
                            if (node.Value is PointF[,] array)
                            {
                                X_Count = array.GetLength(0);
                                Y_Count = array.GetLength(1);
                                Offset = new XYZ[X_Count, Y_Count];
                            }
                            else
                            {
                                Offset = (XYZ[,])node.Value;
                            }
                        }
                        else if (name == StringTables.EntryTable.Get(65592))
                        {
                            IsBowShape = (bool)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(18186))
                        {
                            // Children are applied in tree order, so an X_Count or Y_Count child
                            // that comes after the offset child overrides the counts taken from a
                            // PointF array.
                            X_Count = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(18204))
                        {
                            Y_Count = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67380))
                        {
                            Z_Count = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67422))
                        {
                            Z_Offset = (double)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67398))
                        {
                            FirstDelay = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(43346))
                        {
                            Delay = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67442))
                        {
                            VisionInt = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67464))
                        {
                            AltimetryInt = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67492))
                        {
                            VisionCalInt = (int)node.Value;
                        }
                        else if (name == StringTables.EntryTable.Get(67520))
                        {
                            AltimetryCalInt = (int)node.Value;
                        }
                        else if (name == "A")
                        {
                            // Corner groups are matched by the literal names "A", "B" and "C".
                            // Each holds two children whose names select the X or Y coordinate,
                            // and other children are ignored.
                            foreach (TreeListNode node3 in node.Nodes)
                            {
                                if (node3.Name == StringTables.EntryTable.Get(9256))
                                {
                                    CornerA.X = (double)node3.Value;
                                }
                                else if (node3.Name == StringTables.EntryTable.Get(9218))
                                {
                                    CornerA.Y = (double)node3.Value;
                                }
                            }
                        }
                        else if (name == "B")
                        {
                            foreach (TreeListNode node4 in node.Nodes)
                            {
                                if (node4.Name == StringTables.EntryTable.Get(9256))
                                {
                                    CornerB.X = (double)node4.Value;
                                }
                                else if (node4.Name == StringTables.EntryTable.Get(9218))
                                {
                                    CornerB.Y = (double)node4.Value;
                                }
                            }
                        }
                        else if (name == "C")
                        {
                            foreach (TreeListNode node5 in node.Nodes)
                            {
                                if (node5.Name == StringTables.EntryTable.Get(9256))
                                {
                                    CornerC.X = (double)node5.Value;
                                }
                                else if (node5.Name == StringTables.EntryTable.Get(9218))
                                {
                                    CornerC.Y = (double)node5.Value;
                                }
                            }
                        }
                    }
                    // Rebuilds the node's caption with the same format and message that ToNode
                    // uses, so the displayed Num reflects the value just loaded.
                    Node.Text = string.Format(StringTables.EntryTable.Get(64708), StringTables.EntryTable.Get(59968) + CmdMessages.String[23] + StringTables.EntryTable.Get(19080), new Message(StringTables.EntryTable.Get(64314), StringTables.EntryTable.Get(64324), StringTables.EntryTable.Get(64336), StringTables.EntryTable.Get(64346), StringTables.EntryTable.Get(64356)).String, Num);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Builds the editable tree for this grid. The range of each corner coordinate is taken
            /// from the Dis axis limits X_Max/X_Min and Y_Max/Y_Min.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Because this is a struct method, these repairs change the instance it is called
                // on. A missing or empty mask becomes a single enabled cell, so the tree never
                // holds a null or empty mask.
                if (Enables == null || Enables.Length == 0)
                {
                    Enables = new bool[1, 1];
                    Enables[0, 0] = true;
                }
                // A missing or empty offset table becomes one zero offset, matching the 1×1 shape
                // Init gives.
                if (Offset == null || Offset.Length == 0)
                {
                    Offset = new XYZ[1, 1];
                }
                // Root node with the same name that ToObj checks for, so the tree can be read
                // back. Its caption embeds Num.
                TreeListNode treeListNode = new TreeListNode(StringTables.EntryTable.Get(198), string.Format(StringTables.EntryTable.Get(64708), StringTables.EntryTable.Get(59968) + CmdMessages.String[23] + StringTables.EntryTable.Get(19080), new Message(StringTables.EntryTable.Get(64314), StringTables.EntryTable.Get(64324), StringTables.EntryTable.Get(64336), StringTables.EntryTable.Get(64346), StringTables.EntryTable.Get(64356)).String, Num), MyTreeListView.OperationType.None)
                {
                    ImageIndex = 23,
                    IsCommand = true,
                    IsMove = true
                };
                // The numeric children take the value followed by further limit arguments. The
                // corner children pass Dis.X_Max before Dis.X_Min in the matching positions, so
                // here Num is given 99.0 and then 0.0 in that order.
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(64192), new Message(StringTables.EntryTable.Get(64366), StringTables.EntryTable.Get(64192), StringTables.EntryTable.Get(64374), StringTables.EntryTable.Get(64382), StringTables.EntryTable.Get(64390)).String, Num, 0, 99.0, 0.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(56584), new Message(StringTables.EntryTable.Get(67554), StringTables.EntryTable.Get(56584), StringTables.EntryTable.Get(67566), StringTables.EntryTable.Get(67586), StringTables.EntryTable.Get(67602)).String, Enables));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(212), new Message(StringTables.EntryTable.Get(67622), StringTables.EntryTable.Get(212), StringTables.EntryTable.Get(64054), StringTables.EntryTable.Get(67634), StringTables.EntryTable.Get(67642)).String, Offset));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(65592), new Message(StringTables.EntryTable.Get(65990), StringTables.EntryTable.Get(65592), StringTables.EntryTable.Get(66002), StringTables.EntryTable.Get(66014), StringTables.EntryTable.Get(66022)).String, IsBowShape));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(18186), new Message(StringTables.EntryTable.Get(67658), StringTables.EntryTable.Get(67670), StringTables.EntryTable.Get(67658), StringTables.EntryTable.Get(67688), StringTables.EntryTable.Get(67700)).String, X_Count, 0, 500.0, 1.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(18204), new Message(StringTables.EntryTable.Get(67724), StringTables.EntryTable.Get(67736), StringTables.EntryTable.Get(67724), StringTables.EntryTable.Get(67754), StringTables.EntryTable.Get(67766)).String, Y_Count, 0, 500.0, 1.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67380), new Message(StringTables.EntryTable.Get(67790), StringTables.EntryTable.Get(67802), StringTables.EntryTable.Get(67790), StringTables.EntryTable.Get(67820), StringTables.EntryTable.Get(67832)).String, Z_Count, 0, 100.0, 1.0, ""));
                // Z_Offset is the only count-area setting given a negative second bound, -100.0,
                // so a negative Z step can be entered.
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67422), new Message(StringTables.EntryTable.Get(67856), StringTables.EntryTable.Get(67868), StringTables.EntryTable.Get(67888), StringTables.EntryTable.Get(67906), StringTables.EntryTable.Get(67918)).String, Z_Offset, 3, 100.0, -100.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67398), new Message(StringTables.EntryTable.Get(67938), StringTables.EntryTable.Get(67950), StringTables.EntryTable.Get(67976), StringTables.EntryTable.Get(67988), StringTables.EntryTable.Get(68008)).String, FirstDelay, 0, 1000000.0, 0.0, StringTables.EntryTable.Get(56328)));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(43346), new Message(StringTables.EntryTable.Get(2180), StringTables.EntryTable.Get(43346), StringTables.EntryTable.Get(51470), StringTables.EntryTable.Get(51946), StringTables.EntryTable.Get(52536)).String, Delay, 0, 1000000.0, 0.0, StringTables.EntryTable.Get(56328)));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67442), new Message(StringTables.EntryTable.Get(68066), StringTables.EntryTable.Get(68078), StringTables.EntryTable.Get(68102), StringTables.EntryTable.Get(68114), StringTables.EntryTable.Get(68126)).String, VisionInt, 0, 100.0, 1.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67464), new Message(StringTables.EntryTable.Get(68160), StringTables.EntryTable.Get(68172), StringTables.EntryTable.Get(68202), StringTables.EntryTable.Get(68224), StringTables.EntryTable.Get(68244)).String, AltimetryInt, 0, 100.0, 1.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67492), new Message(StringTables.EntryTable.Get(68280), StringTables.EntryTable.Get(68296), StringTables.EntryTable.Get(68328), StringTables.EntryTable.Get(68344), StringTables.EntryTable.Get(68360)).String, VisionCalInt, 1, 100.0, 0.0, ""));
                treeListNode.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(67520), new Message(StringTables.EntryTable.Get(68414), StringTables.EntryTable.Get(68430), StringTables.EntryTable.Get(68468), StringTables.EntryTable.Get(68494), StringTables.EntryTable.Get(68518)).String, AltimetryCalInt, 0, 100.0, 1.0, ""));
                // Each corner becomes a group node with OperationType.CanImport, holding X and Y
                // children that ToObj matches by the same two names.
                TreeListNode treeListNode2 = new TreeListNode(StringTables.EntryTable.Get(9310), StringTables.EntryTable.Get(9310), MyTreeListView.OperationType.CanImport);
                treeListNode2.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9256), StringTables.EntryTable.Get(9256), CornerA.X, 3, Dis.X_Max, Dis.X_Min, StringTables.EntryTable.Get(3438)));
                treeListNode2.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9218), StringTables.EntryTable.Get(9218), CornerA.Y, 3, Dis.Y_Max, Dis.Y_Min, StringTables.EntryTable.Get(3438)));
                treeListNode.Nodes.Add(treeListNode2);
                TreeListNode treeListNode3 = new TreeListNode(StringTables.EntryTable.Get(9324), StringTables.EntryTable.Get(9324), MyTreeListView.OperationType.CanImport);
                treeListNode3.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9256), StringTables.EntryTable.Get(9256), CornerB.X, 3, Dis.X_Max, Dis.X_Min, StringTables.EntryTable.Get(3438)));
                treeListNode3.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9218), StringTables.EntryTable.Get(9218), CornerB.Y, 3, Dis.Y_Max, Dis.Y_Min, StringTables.EntryTable.Get(3438)));
                treeListNode.Nodes.Add(treeListNode3);
                TreeListNode treeListNode4 = new TreeListNode(StringTables.EntryTable.Get(9212), StringTables.EntryTable.Get(9212), MyTreeListView.OperationType.CanImport);
                treeListNode4.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9256), StringTables.EntryTable.Get(9256), CornerC.X, 3, Dis.X_Max, Dis.X_Min, StringTables.EntryTable.Get(3438)));
                treeListNode4.Nodes.Add(new TreeListNode(StringTables.EntryTable.Get(9218), StringTables.EntryTable.Get(9218), CornerC.Y, 3, Dis.Y_Max, Dis.Y_Min, StringTables.EntryTable.Get(3438)));
                treeListNode.Nodes.Add(treeListNode4);
                return treeListNode;
            }

            /// <summary>
            /// Resets the grid to one enabled cell with zero offset. Counts and intervals become 1,
            /// Num and both delays become 0, and IsBowShape is set to true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                Enables = new bool[1, 1];
                Enables[0, 0] = true;
                Offset = new XYZ[1, 1];
                Num = 0;
                IsBowShape = true;
                X_Count = 1;
                Y_Count = 1;
                Z_Count = 1;
                Z_Offset = 0.0;
                FirstDelay = 0;
                Delay = 0;
                VisionInt = 1;
                AltimetryInt = 1;
                VisionCalInt = 1;
                AltimetryCalInt = 1;
                // All three corners at the origin make Mode report XY_Sort and Y_Offset report
                // (0,0) until real corners are set.
                CornerA = default(XYPosition);
                CornerB = default(XYPosition);
                CornerC = default(XYPosition);
            }
        }
    }
}
