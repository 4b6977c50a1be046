/*
 * Converts one dispensing-array record between an editable TreeListNode tree and the DJ_Array
 * struct, and walks that array's grid while a program runs. ToNode builds the tree from the
 * struct's fields. ToObj reads the same keyed children back, calling Init first so any missing
 * child keeps its default. Run finds the stored entry whose Num matches in Dis.DJArray and
 * searches from its saved XIndex/YIndex for the next enabled cell. It queues a delay at program
 * line i, computes CurrentOffset from the two pitch vectors plus that cell's own offset, and
 * writes the entry back. When no enabled cell is left, Run sends i to EndLine.
 */
using static Garretor.Motion.TrajectoryPlanning;
using PLC.Data.Main;
using PLC.DispensingEx;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;




namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
       

        public partial struct DJ_Array
        {
            /// <summary>
            /// Fills this struct from the children of Node, matched by key name; children with
            /// unknown keys are skipped. ToNode writes the same keys in both languages, so either
            /// tree reads back. Values are unboxed with direct casts, so a child holding another
            /// boxed type (a long where int is expected) throws InvalidCastException and leaves the
            /// struct partly filled after Init.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Only a node keyed StringTable.Get(4316) is read. Any other node, or one with no children,
                // returns false and leaves this struct unchanged.
                if (Node.Name == StringTable.Get(4316))
                {
                    if (Node.Nodes.Count <= 0)
                    {
                        return false;
                    }
                    // Reset to defaults first, so a field whose child is absent ends at its Init
                    // value rather than keeping an earlier one.
                    Init();
                    // Children are applied in tree order, so a later child with the same key
                    // overwrites an earlier one.
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        switch (node.Name)
                        {
                        case "Num_编号":
                            Num = (int)node.Value;
                            break;
                        case var _ when node.Name == StringTable.Get(37524):
                            Enables = (bool[,])node.Value;
                            break;
                        case var _ when node.Name == StringTable.Get(10326):
                            // A PointF grid supplies only its dimensions: the counts come from it
                            // and Offset becomes a zeroed XYZ grid of that size, so the point
                            // values themselves are not carried over. A 4 by 3 grid gives X_Count
                            // = 4 and Y_Count = 3.
                            if (node.Value is PointF[,] array)
                            {
                                X_Count = array.GetLength(0);
                                Y_Count = array.GetLength(1);
                                Offset = new XYZ[X_Count, Y_Count];
                            }
                            else
                            {
                                // If the X and Y counts come later in the tree, they overwrite
                                // the counts set from the grid above. Child order therefore
                                // matters.
                                Offset = (XYZ[,])node.Value;
                            }
                            break;
                        case "弓字":
                            IsBowShape = (bool)node.Value;
                            break;
                        case var _ when node.Name == StringTable.Get(4330):
                            X_Count = (int)node.Value;
                            break;
                        case var _ when node.Name == StringTable.Get(4348):
                            Y_Count = (int)node.Value;
                            break;
                        case "Z_Count":
                            Z_Count = (int)node.Value;
                            break;
                        case "Z_Offset":
                            Z_Offset = (double)node.Value;
                            break;
                        case "第一个延迟":
                            FirstDelay = (int)node.Value;
                            break;
                        case "_":
                            Delay = (int)node.Value;
                            break;
                        case "X_Offset":
                            // The three offset groups each hold an X and a Y child, filling A, B
                            // and C in turn; any other grandchild name is ignored and leaves that
                            // component at its Init value of zero.
                            foreach (TreeListNode node3 in node.Nodes)
                            {
                                switch (node3.Name)
                                {
                                case "X":
                                    A.X = (double)node3.Value;
                                    break;
                                case "Y":
                                    A.Y = (double)node3.Value;
                                    break;
                                }
                            }
                            break;
                        case "Y_Offset":
                            foreach (TreeListNode node4 in node.Nodes)
                            {
                                switch (node4.Name)
                                {
                                case "X":
                                    B.X = (double)node4.Value;
                                    break;
                                case "Y":
                                    B.Y = (double)node4.Value;
                                    break;
                                }
                            }
                            break;
                        case "Z_Offset_":
                            foreach (TreeListNode node2 in node.Nodes)
                            {
                                switch (node2.Name)
                                {
                                case "X":
                                    C.X = (double)node2.Value;
                                    break;
                                case "Y":
                                    C.Y = (double)node2.Value;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    // The caption is rebuilt from the Num just read, in the system language, so
                    // the tree shows the number that was loaded.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                    {
                        Node.Text = $"点胶阵列 {Num}";
                    }
                    else
                    {
                        Node.Text = $"D Array {Num}";
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Builds the editor tree for this array. The first argument of each node is its key
            /// and is identical in both language branches; only the captions differ, which is what
            /// lets ToObj read either tree back.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                // A null or empty Enables or Offset is replaced by a 1 by 1 grid with its one cell
                // enabled, so the tree never carries an empty grid; this changes the struct
                // itself, not just the node.
                if (Enables == null || Enables.Length == 0)
                {
                    Enables = new bool[1, 1];
                    Enables[0, 0] = true;
                }
                if (Offset == null || Offset.Length == 0)
                {
                    Offset = new XYZ[1, 1];
                }
        
               //中文
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
                    {
                        // Child order matters to ToObj: the offset grid comes before X_Count and
                        // Y_Count, so counts read back from this tree replace any taken from the
                        // grid's size.
                        TreeListNode treeListNode = new TreeListNode(StringTable.Get(4316), $"点胶阵列 {Num}")
                        {
                            Nodes = 
                    {
                        new TreeListNode("Num_编号", "Num_编号", Num, 0, 99.0),
                        new TreeListNode(StringTable.Get(37524), "Enable", Enables),
                        new TreeListNode(StringTable.Get(10326), "offset", Offset),
                        new TreeListNode("弓字", "弓字", IsBowShape),
                        new TreeListNode(StringTable.Get(4330), "X_Count", X_Count, 0, 100.0, 1.0),
                        new TreeListNode(StringTable.Get(4348), "Y_Count", Y_Count, 0, 100.0, 1.0),
                        new TreeListNode("Z_Count", "Z_Count", Z_Count, 0, 100.0, 1.0),
                        new TreeListNode("Z_Offset", "Z_Offset", Z_Offset, 3, 100.0, -100.0),
                        new TreeListNode("第一个延迟", "第一个延迟", FirstDelay, 0, 1000000.0, 0.0, "ms"),
                        new TreeListNode("_", "_", Delay, 0, 1000000.0, 0.0, "ms")
                    }
                        };
                        // The pitch groups get Dis's X and Y max/min values, so these are the only
                        // entries whose limits depend on the Dispensing instance passed in; the
                        // other children use fixed numbers.
                        TreeListNode treeListNode2 = new TreeListNode("X_Offset", "X_Offset", OperationType.None);
                        treeListNode2.Nodes.Add(new TreeListNode("X", "X", A.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode2.Nodes.Add(new TreeListNode("Y", "Y", A.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode.Nodes.Add(treeListNode2);
                        TreeListNode treeListNode3 = new TreeListNode("Y_Offset", "Y_Offset", OperationType.None);
                        treeListNode3.Nodes.Add(new TreeListNode("X", "X", B.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode3.Nodes.Add(new TreeListNode("Y", "Y", B.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode.Nodes.Add(treeListNode3);
                        TreeListNode treeListNode4 = new TreeListNode("Z_Offset_", "Z_Offset_", OperationType.None);
                        treeListNode4.Nodes.Add(new TreeListNode("X", "X", C.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode4.Nodes.Add(new TreeListNode("Y", "Y", C.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode.Nodes.Add(treeListNode4);
                        return treeListNode;
                    }
                   //英文
                        TreeListNode treeListNode5 = new TreeListNode(StringTable.Get(4316), $"D Array {Num}")
                        {
                            Nodes = 
                    {
                        new TreeListNode("Num_编号", "Num", Num, 0, 99.0),
                        new TreeListNode(StringTable.Get(37524), "Enable", Enables),
                        new TreeListNode(StringTable.Get(10326), "Delta", Offset),
                        new TreeListNode("弓字", "BowShape", IsBowShape),
                        new TreeListNode(StringTable.Get(4330), "X_Count", X_Count, 0, 100.0, 1.0),
                        new TreeListNode(StringTable.Get(4348), "Y_Count", Y_Count, 0, 100.0, 1.0),
                        new TreeListNode("Z_Count", "Z_Count", Z_Count, 0, 100.0, 1.0),
                        new TreeListNode("Z_Offset", "Z_Offset", Z_Offset, 3, 100.0, -100.0),
                        new TreeListNode("第一个延迟", "FirstDelay", FirstDelay, 0, 1000000.0, 0.0, "ms"),
                        new TreeListNode("_", "Delay", Delay, 0, 1000000.0, 0.0, "ms")
                    }
                        };
                        // Same layout and keys as the Chinese branch; only captions such as Delta,
                        // BowShape, FirstDelay and Delay are English.
                        TreeListNode treeListNode6 = new TreeListNode("X_Offset", "X_Offset", OperationType.None);
                        treeListNode6.Nodes.Add(new TreeListNode("X", "X", A.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode6.Nodes.Add(new TreeListNode("Y", "Y", A.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode5.Nodes.Add(treeListNode6);
                        TreeListNode treeListNode7 = new TreeListNode("Y_Offset", "Y_Offset", OperationType.None);
                        treeListNode7.Nodes.Add(new TreeListNode("X", "X", B.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode7.Nodes.Add(new TreeListNode("Y", "Y", B.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode5.Nodes.Add(treeListNode7);
                        TreeListNode treeListNode8 = new TreeListNode("Z_Offset_", "Z_Offset_", OperationType.None);
                        treeListNode8.Nodes.Add(new TreeListNode("X", "X", C.X, 3, Dis.X_Max, Dis.X_Min, "mm"));
                        treeListNode8.Nodes.Add(new TreeListNode("Y", "Y", C.Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"));
                        treeListNode5.Nodes.Add(treeListNode8);
                        return treeListNode5;
                    
                
            }

            /// <summary>
            /// Sets the layout fields to a single-cell default: one enabled cell, a zero offset
            /// grid, counts of 1, bow shape on and no delays. XIndex, YIndex, ZIndex, FirstDone,
            /// Mode, CurrentOffset and EndLine are not assigned here, so run state survives a call.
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
                // A, B and C are the groups edited under X_Offset, Y_Offset and Z_Offset_; default
                // sets both their X and Y to zero.
                A = default;
                B = default;
                C = default;
            }

            /// <summary>
            /// Moves to the next enabled cell of the array whose Num matches this one's, queues
            /// that cell's delay at program line i and sets CurrentOffset. i is passed by
            /// reference: it is unchanged when a cell is found and set to EndLine when none is
            /// left.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(ref int i, Dispensing Dis)
            {
                // A lambda inside a struct cannot use this, so Num is copied to a local for Find
                // to compare against.
                int num2 = Num;
                // DJ_Array is a struct, so Find returns a copy of the stored entry. Every change
                // below is made on that copy and only takes effect when the end of Run writes it back at
                // index num.
                DJ_Array dJ_Array = Dis.DJArray.Find(a => a.Num == num2);
                // With duplicate Num values, Find returns the first such entry, so later entries
                // sharing that Num are never stepped here.
                int num = Dis.DJArray.IndexOf(dJ_Array);
                // The array whose lines run now: an AOI or Action failing in them jumps to its end.
                Dis.ArrayIndex = num;
                // num5 is the column and num3 the row actually tested, after any bow-shape
                // reversal.
                int num3;
                int num5;
                // The search starts from the saved XIndex and YIndex, not from zero, so each call
                // resumes where the last one stopped. On a hit the counters stay on the found cell
                // and are not moved past it, so another call with no advance in between finds the
                // same cell. For any other Mode no search runs.
                switch (dJ_Array.Mode)
                {
                case ArrayMode.XY_Sort:
                    while (true)
                    {
                        // In bow-shape mode, rows with an odd YIndex are walked in reverse.
                        // The column becomes X_Count - XIndex. With X_Count = 3, XIndex =
                        // 0 maps to column 3 and 3 maps to 0.
                        if (dJ_Array.YIndex % 2 == 0 || !dJ_Array.IsBowShape)
                        {
                            num5 = dJ_Array.XIndex;
                        }
                        else
                        {
                            num5 = dJ_Array.X_Count - dJ_Array.XIndex;
                        }
                        num3 = dJ_Array.YIndex;
                        // Indices run from 0 to X_Count and 0 to Y_Count inclusive, so Enables
                        // must be at least (X_Count + 1) by (Y_Count + 1); a smaller grid throws
                        // IndexOutOfRangeException here.
                        if (dJ_Array.Enables[num5, num3])
                        {
                            // The first enabled cell of a pass gets FirstDelay. Setting FirstDone
                            // makes every later cell get Delay instead, until that flag is
                            // cleared.
                            if (!dJ_Array.FirstDone)
                            {
                                Dis.BufDelay(dJ_Array.FirstDelay, (uint)i);
                                dJ_Array.FirstDone = true;
                            }
                            else
                            {
                                Dis.BufDelay(dJ_Array.Delay, (uint)i);
                            }
                            break;
                        }
                        // XIndex runs from 0 to X_Count inclusive before YIndex advances.
                        // When YIndex passes Y_Count, the loop ends with no cell found.
                        dJ_Array.XIndex++;
                        if (dJ_Array.XIndex > dJ_Array.X_Count)
                        {
                            dJ_Array.XIndex = 0;
                            dJ_Array.YIndex++;
                            if (dJ_Array.YIndex > dJ_Array.Y_Count)
                            {
                                // The loop leaves XIndex at 0 and YIndex at Y_Count + 1, which the
                                // check after the switch reads as exhausted.
                                break;
                            }
                        }
                    }
                    break;
                case ArrayMode.YX_Sort:
                    // This is the column-first mirror of the XY_Sort search. YIndex is the
                    // inner counter, and odd XIndex columns are reversed when IsBowShape is
                    // set.
                    do
                    {
                        num5 = dJ_Array.XIndex;
                        if (dJ_Array.XIndex % 2 == 0 || !dJ_Array.IsBowShape)
                        {
                            num3 = dJ_Array.YIndex;
                        }
                        else
                        {
                            num3 = dJ_Array.Y_Count - dJ_Array.YIndex;
                        }
                        // Uses the same first-cell delay rule as the XY_Sort search.
                        if (dJ_Array.Enables[num5, num3])
                        {
                            if (!dJ_Array.FirstDone)
                            {
                                Dis.BufDelay(dJ_Array.FirstDelay, (uint)i);
                                dJ_Array.FirstDone = true;
                            }
                            else
                            {
                                Dis.BufDelay(dJ_Array.Delay, (uint)i);
                            }
                            break;
                        }
                        dJ_Array.YIndex++;
                        if (dJ_Array.YIndex > dJ_Array.Y_Count)
                        {
                            dJ_Array.YIndex = 0;
                            dJ_Array.XIndex++;
                            if (dJ_Array.XIndex > dJ_Array.X_Count)
                            {
                                // Leaves YIndex at 0 and XIndex at X_Count + 1, caught by the same
                                // exhausted check below.
                                break;
                            }
                        }
                    }
                    while (true);
                    break;
                }
                // A counter past its count means no enabled cell is left. In that case
                // CurrentOffset is zeroed, and i is redirected to EndLine instead of computing a
                // position.
                if (dJ_Array.XIndex > dJ_Array.X_Count || dJ_Array.YIndex > dJ_Array.Y_Count)
                {
                    dJ_Array.CurrentOffset.X = 0.0;
                    dJ_Array.CurrentOffset.Y = 0.0;
                    dJ_Array.CurrentOffset.Z = 0.0;
                    // Because i is by reference, the caller's line pointer moves to EndLine. The
                    // counters and FirstDone keep their values here, past the counts.
                    i = dJ_Array.EndLine;
                }
                else
                {
                    switch (Mode)
                    {
                    case ArrayMode.XY_Sort:
                        if (dJ_Array.YIndex % 2 == 0 || !IsBowShape)
                        {
                            // Each pitch vector adds to both axes, so the grid can be skewed. With
                            // X_Offset = (2, 0.1), Y_Offset = (0.05, 3), XIndex = 2, YIndex = 1
                            // and a zero cell offset: X = 2·2 + 0.05·1 = 4.05 and Y = 3·1 + 0.1·2
                            // = 3.2.
                            dJ_Array.CurrentOffset.X = dJ_Array.X_Offset.X * dJ_Array.XIndex + dJ_Array.Y_Offset.X * dJ_Array.YIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].X;
                            dJ_Array.CurrentOffset.Y = dJ_Array.Y_Offset.Y * dJ_Array.YIndex + dJ_Array.X_Offset.Y * dJ_Array.XIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].Y;
                            // Z is Z_Offset times ZIndex, plus the cell's own Z offset. With
                            // Z_Offset = 0.5 and ZIndex = 4, the first term is 2.0.
                            dJ_Array.CurrentOffset.Z = dJ_Array.Z_Offset * dJ_Array.ZIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].Z;
                        }
                        else
                        {
                            // Reversed rows use column X_Count - XIndex for both the pitch and the
                            // per-cell offset, matching the cell the search tested. With X_Count =
                            // 3 and XIndex = 1, column 2 is used, so X_Offset.X is multiplied by
                            // 2.
                            dJ_Array.CurrentOffset.X = dJ_Array.X_Offset.X * (dJ_Array.X_Count - dJ_Array.XIndex) + dJ_Array.Y_Offset.X * dJ_Array.YIndex + dJ_Array.Offset[dJ_Array.X_Count - dJ_Array.XIndex, dJ_Array.YIndex].X;
                            dJ_Array.CurrentOffset.Y = dJ_Array.Y_Offset.Y * dJ_Array.YIndex + dJ_Array.X_Offset.Y * (dJ_Array.X_Count - dJ_Array.XIndex) + dJ_Array.Offset[dJ_Array.X_Count - dJ_Array.XIndex, dJ_Array.YIndex].Y;
                            dJ_Array.CurrentOffset.Z = dJ_Array.Z_Offset * dJ_Array.ZIndex + dJ_Array.Offset[dJ_Array.X_Count - dJ_Array.XIndex, dJ_Array.YIndex].Z;
                        }
                        break;
                    case ArrayMode.YX_Sort:
                        if (dJ_Array.XIndex % 2 == 0 || !IsBowShape)
                        {
                            // Unreversed columns use the same sums as the unreversed XY case,
                            // reading the cell at [XIndex, YIndex].
                            dJ_Array.CurrentOffset.Y = dJ_Array.Y_Offset.Y * dJ_Array.YIndex + dJ_Array.X_Offset.Y * dJ_Array.XIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].Y;
                            dJ_Array.CurrentOffset.X = dJ_Array.X_Offset.X * dJ_Array.XIndex + dJ_Array.Y_Offset.X * dJ_Array.YIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].X;
                            dJ_Array.CurrentOffset.Z = dJ_Array.Z_Offset * dJ_Array.ZIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.YIndex].Z;
                        }
                        else
                        {
                            // In reversed columns of YX_Sort, the row index becomes Y_Count -
                            // YIndex, mirroring the YX_Sort search above.
                            dJ_Array.CurrentOffset.Y = dJ_Array.Y_Offset.Y * (dJ_Array.Y_Count - dJ_Array.YIndex) + dJ_Array.X_Offset.Y * dJ_Array.XIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.Y_Count - dJ_Array.YIndex].Y;
                            dJ_Array.CurrentOffset.X = dJ_Array.X_Offset.X * dJ_Array.XIndex + dJ_Array.Y_Offset.X * (dJ_Array.Y_Count - dJ_Array.YIndex) + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.Y_Count - dJ_Array.YIndex].X;
                            dJ_Array.CurrentOffset.Z = dJ_Array.Z_Offset * dJ_Array.ZIndex + dJ_Array.Offset[dJ_Array.XIndex, dJ_Array.Y_Count - dJ_Array.YIndex].Z;
                        }
                        break;
                    }
                }
                // Writing the copy back is what makes the moved counters, FirstDone and
                // CurrentOffset persist for the next call and for any reader of the list.
                Dis.DJArray[num] = dJ_Array;
            }
        }






    }
}
