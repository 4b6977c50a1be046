/*
 * Converts dispensing commands into machine motion and into editable tree nodes. DJ_Lines.Run
 * takes a list of taught points and adds the array, subroutine and Z offsets to each one. It then
 * maps each point through the camera position and queues continuous line moves. Run also updates
 * state shared on the Dispensing object (CurrentPos, StartDot, LastEndObj), so each queued segment
 * starts where the previous one ended. DJ_Arc_Pass.ToNode builds an arc command's node tree, and
 * ToObj reads that tree back by child name. ToObj also rewrites captions by fixed child index, so
 * both methods must keep the same child order for each table mode.
 */
using PLC.Data.Main;
using BaseStructure = PLC.Data.Main.BaseStructure;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PLC.DispensingEx;



namespace PLC
{
    namespace Dispensing
    {
        public partial class Dispensing : DispensingEx.DispensingEx
        {
            public partial struct DJ_Lines
            {
                /// <summary>
                /// Queues one continuous line move per taught point into buffer i, then an optional
                /// end delay.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal unsafe void Run(int i, Dispensing Dis)
                {
                    // Pos and OutPos are created once and then overwritten on each pass of the
                    // loop.
                    BaseStructure.XYZPosition Pos = new BaseStructure.XYZPosition();
                    BaseStructure.XYZPosition OutPos = new BaseStructure.XYZPosition();
                    // A null list is replaced with an empty one, so the Count check below is safe.
                    // An empty list queues nothing, not even EndDelay.
                    if (Position == null) { Position = new List<BaseStructure.XYZABCPosition>(); }
                    if (Position.Count > 0)
                    {
                        for (int k = 0; k < Position.Count; k++)
                        {
                            // Example: taught X 10, array offsets summing to 5 and SubOffset.X 1
                            // give Pos.X = 16 before the camera mapping.
                            Pos.X = Position[k].X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                            Pos.Y = Position[k].Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                            // Z adds the camera height, the global Z offset and the shift for the
                            // selected move set on top of the array and subroutine offsets that X
                            // and Y also get.
                            Pos.Z = Position[k].Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                            // CCD_Pos is a pointer and is dereferenced here, which is why Run is
                            // marked unsafe. The result lands in OutPos, and only OutPos feeds the
                            // move.
                            Data.Main.Calculate.OperationPos(Pos, *Dis.CCD_Pos, ref OutPos, new BaseStructure.XYPosition());
                            Dis.CurrentPos.Type = DJ_Type.Lines;      //模式為直接指定點膠坐標，非VPP
                            Dis.CurrentPos.Position.X = OutPos.X;
                            Dis.CurrentPos.Position.Y = OutPos.Y;
                            Dis.CurrentPos.Position.Z = OutPos.Z;
                            // A, B and C are copied straight from the taught point, with no
                            // offsets or camera mapping.
                            Dis.CurrentPos.A = Position[k].A;
                            Dis.CurrentPos.B = Position[k].B;
                            Dis.CurrentPos.C = Position[k].C;
                            // Speed is a percentage of MaxSpeed. Example: Speed 50 with MaxSpeed
                            // 200 gives a velocity of 100. A Speed of zero or less falls back to
                            // the LineSpeed percentage.
                            if (Speed > 0) { Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100.0; }
                            else { Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100.0; }
                            Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                            // The segment from the previous StartDot to this point is recorded
                            // before StartDot is advanced. Swapping these two lines would make
                            // LastEndObj start and end at the same point.
                            Dis.LastEndObj = new PathObject(Dis.StartDot, Dis.CurrentPos);
                            Dis.StartDot = Dis.CurrentPos;
                            // Only the last point uses the command's Smooth flag. Earlier points
                            // always pass true, so the path blends through them.
                            if (k == Position.Count - 1) { Dis.Conti_Line(Dis.CurrentPos, Smooth, (uint)i); }
                            else { Dis.Conti_Line(Dis.CurrentPos, true, (uint)i); }
                        }
                        // The delay is queued once after all points, into the same buffer i.
                        if (EndDelay > 0) { Dis.BufDelay(EndDelay, (uint)i); }
                    }
                }
            }

            public partial struct DJ_Arc_Pass
            {
                /// <summary>
                /// X, Y and Z come from the command node's X, Y and Z children.
                /// </summary>
                public double X;
                public double Y;
                public double Z;
                /// <summary>
                /// A is read only in XYZABC mode. B and C are read only when the mode is XYZBC or
                /// higher.
                /// </summary>
                public double A;
                public double B;
                public double C;
                /// <summary>
                /// Pass is filled from the children of the DJ_Arc_Pass_Third node.
                /// </summary>
                public Data.Main.BaseStructure.XYZPosition Pass;
                /// <summary>
                /// The node editor limits Speed to 0 to 100 with two decimals.
                /// </summary>
                public double Speed;

                public bool Smooth;
                /// <summary>
                /// EndDelay is in milliseconds, and the node editor limits it to 0 to 100000.
                /// </summary>
                public int EndDelay;

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public bool ToObj(TreeListNode Node, Dispensing Dis)
                {
                    // If the node name differs or the node has no children, the method returns
                    // false and no field is changed.
                    if (Node.Name == TextName.DJ_Arc_Pass && Node.Nodes.Count > 0)
                    {
                        // Init runs before any child is read. Fields whose children are missing
                        // keep whatever Init leaves in them.
                        Init();
                        foreach (TreeListNode item in Node.Nodes)
                        {
                            switch (item.Name)
                            {
                                // These are unboxing casts, so a child Value boxed as another type
                                // (an int for X, say) throws InvalidCastException.
                                case TextName.X: X = (double)item.Value; break;
                                case TextName.Y: Y = (double)item.Value; break;
                                case TextName.Z: Z = (double)item.Value; break;
                                // B and C use >= while A needs exactly XYZABC, so this relies on
                                // the order of the TableMode values.
                                case TextName.A: if (Dis.Mode == TableMode.XYZABC) { A = (double)item.Value; } break;
                                case TextName.B: if (Dis.Mode >= TableMode.XYZBC) { B = (double)item.Value; } break;
                                case TextName.C: if (Dis.Mode >= TableMode.XYZBC) { C = (double)item.Value; } break;
                                // The pass point is matched by name one level deeper, so it keeps
                                // its own X, Y and Z apart from the command's.
                                case TextName.DJ_Arc_Pass_Third:
                                    foreach (TreeListNode item2 in item.Nodes)
                                    {
                                        switch (item2.Name)
                                        {
                                            case TextName.X: Pass.X = (double)item2.Value; break;
                                            case TextName.Y: Pass.Y = (double)item2.Value; break;
                                            case TextName.Z: Pass.Z = (double)item2.Value; break;
                                        }
                                    }
                                    break;
                                case TextName.Speed: Speed = (double)item.Value; break;
                                case TextName.Smooth: Smooth = (bool)item.Value; break;
                                case TextName.EndDelay: EndDelay = (int)item.Value; break;
                            }
                        }
                        // The two branches differ only in caption text. In the TW branch, the top
                        // caption shows X, Y and Z unrounded.
                        if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                        {
                            Node.Text = TextName.DJ_Arc_Pass + "(" + "X:" + X + " Y:" + Y + " Z:" + Z + ")";
                            // The pass child's index follows ToNode's layout. By default it is 3
                            // (after X, Y, Z), in XYZBC it is 5 (after B, C) and in XYZABC it is 6
                            // (after A, B, C). A tree built with a different mode could point this
                            // index at the wrong child or past the end.
                            switch (Dis.Mode)
                            {
                                case TableMode.XYZBC: Node.Nodes[5].Text = TextName.DJ_Arc_Pass_Third + "(" + "X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                                case TableMode.XYZABC: Node.Nodes[6].Text = TextName.DJ_Arc_Pass_Third + "(" + "X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                                default: Node.Nodes[3].Text = TextName.DJ_Arc_Pass_Third + "(" + "X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                            }
                        }
                        else
                        {
                            Node.Text = TextName.DJ_Arc_Pass + "(X:" + Math.Round(X, 3) + " Y:" + Math.Round(Y, 3) + " Z:" + Math.Round(Z, 3) + ")";
                            switch (Dis.Mode)
                            {
                                case TableMode.XYZBC: Node.Nodes[5].Text = TextName.DJ_Arc_Pass_Third + "(X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                                case TableMode.XYZABC: Node.Nodes[6].Text = TextName.DJ_Arc_Pass_Third + "(X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                                default: Node.Nodes[3].Text = TextName.DJ_Arc_Pass_Third + "(X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")"; break;
                            }
                        }
                        return true;
                    }
                    else { return false; }
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public TreeListNode ToNode(Dispensing Dis)
                {
                    // Both branches add the same children in the same order. Only the display text
                    // of Speed, Smooth and EndDelay switches to the En labels outside TW. The node
                    // names stay the same, so ToObj matches them either way.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    {
                        TreeListNode Node = new TreeListNode(TextName.DJ_Arc_Pass,
                                                            TextName.DJ_Arc_Pass + "(" + "X:" + Math.Round(X, 3) + " Y:" + Math.Round(Y, 3) + " Z:" + Math.Round(Z, 3) + ")",
                                                            OperationType.Command);
                        Node.Nodes.Add(new TreeListNode(TextName.X, TextName.X, X, 3, Dis.X_Max, Dis.X_Min, TextName.DJ));
                        Node.Nodes.Add(new TreeListNode(TextName.Y, TextName.Y, Y, 3, Dis.Y_Max, Dis.Y_Min, TextName.DJ));
                        // The command's Z is bounded by Z_MaxDis and Z_MinDis. The pass point's Z
                        // below uses Z_Max and Z_Min instead.
                        Node.Nodes.Add(new TreeListNode(TextName.Z, TextName.Z, Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, TextName.DJ));
                        switch (Dis.Mode)
                        {
                            // These rotary children must be added before the pass child, because
                            // ToObj expects the pass child at index 5 or 6.
                            case TableMode.XYZBC:
                                Node.Nodes.Add(new TreeListNode(TextName.B, TextName.B, B, 3, Dis.B_Max, Dis.B_Min, TextName.ComLinear));
                                // C is always bounded to 0 to 360, whatever the table limits are.
                                Node.Nodes.Add(new TreeListNode(TextName.C, TextName.C, C, 3, 360, 0, TextName.ComLinear));
                                break;
                            case TableMode.XYZABC:
                                Node.Nodes.Add(new TreeListNode(TextName.A, TextName.A, A, 3, Dis.A_Max, Dis.A_Min, TextName.ComLinear));
                                Node.Nodes.Add(new TreeListNode(TextName.B, TextName.B, B, 3, Dis.B_Max, Dis.B_Min, TextName.ComLinear));
                                Node.Nodes.Add(new TreeListNode(TextName.C, TextName.C, C, 3, 360, 0, TextName.ComLinear));
                                break;
                        }
                        // The pass point is a nested command node with its own X, Y and Z
                        // children, which ToObj reads under DJ_Arc_Pass_Third.
                        TreeListNode ChildNode = new TreeListNode(TextName.DJ_Arc_Pass_Third,
                                                                TextName.DJ_Arc_Pass_Third + "(" + "X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")",
                                                                OperationType.Command);
                        ChildNode.Nodes.Add(new TreeListNode(TextName.X, TextName.X, Pass.X, 3, Dis.X_Max, Dis.X_Min, TextName.DJ));
                        ChildNode.Nodes.Add(new TreeListNode(TextName.Y, TextName.Y, Pass.Y, 3, Dis.Y_Max, Dis.Y_Min, TextName.DJ));
                        ChildNode.Nodes.Add(new TreeListNode(TextName.Z, TextName.Z, Pass.Z, 3, Dis.Z_Max, Dis.Z_Min, TextName.DJ));
                        Node.Nodes.Add(ChildNode);
                        // Speed, Smooth and EndDelay come after the pass child, so they never
                        // shift its index.
                        Node.Nodes.Add(new TreeListNode(TextName.Speed, TextName.Speed, Speed, 2, 100, 0, TextName.PlcType));
                        Node.Nodes.Add(new TreeListNode(TextName.Smooth, TextName.Smooth, Smooth));
                        Node.Nodes.Add(new TreeListNode(TextName.EndDelay, TextName.EndDelay, EndDelay, 0, 100000, 0, TextName.ms));
                        return Node;
                    }
                    else
                    {
                        // In this branch the top caption rounds X, Y and Z to three decimals, the
                        // same as the pass caption.
                        TreeListNode Node = new TreeListNode(TextName.DJ_Arc_Pass,
                                                            TextName.DJ_Arc_Pass + "(X:" + Math.Round(X, 3) + " Y:" + Math.Round(Y, 3) + " Z:" + Math.Round(Z, 3) + ")",
                                                            OperationType.Command);
                        Node.Nodes.Add(new TreeListNode(TextName.X, TextName.X, X, 3, Dis.X_Max, Dis.X_Min, TextName.DJ));
                        Node.Nodes.Add(new TreeListNode(TextName.Y, TextName.Y, Y, 3, Dis.Y_Max, Dis.Y_Min, TextName.DJ));
                        // Same Z bounds as the TW branch: Z_MaxDis and Z_MinDis for the command
                        // point.
                        Node.Nodes.Add(new TreeListNode(TextName.Z, TextName.Z, Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, TextName.DJ));
                        switch (Dis.Mode)
                        {
                            case TableMode.XYZBC:
                                Node.Nodes.Add(new TreeListNode(TextName.B, TextName.B, B, 3, Dis.B_Max, Dis.B_Min, TextName.ComLinear));
                                Node.Nodes.Add(new TreeListNode(TextName.C, TextName.C, C, 3, 360, 0, TextName.ComLinear));
                                break;
                            case TableMode.XYZABC:
                                Node.Nodes.Add(new TreeListNode(TextName.A, TextName.A, A, 3, Dis.A_Max, Dis.A_Min, TextName.ComLinear));
                                Node.Nodes.Add(new TreeListNode(TextName.B, TextName.B, B, 3, Dis.B_Max, Dis.B_Min, TextName.ComLinear));
                                Node.Nodes.Add(new TreeListNode(TextName.C, TextName.C, C, 3, 360, 0, TextName.ComLinear));
                                break;
                        }
                        // Same nested layout as the TW branch, so ToObj finds the pass child at
                        // the same index in either language.
                        TreeListNode ChildNode = new TreeListNode(TextName.DJ_Arc_Pass_Third,
                                                                TextName.DJ_Arc_Pass_Third + "(X:" + Math.Round(Pass.X, 3) + " Y:" + Math.Round(Pass.Y, 3) + " Z:" + Math.Round(Pass.Z, 3) + ")",
                                                                OperationType.Command);
                        ChildNode.Nodes.Add(new TreeListNode(TextName.X, TextName.X, Pass.X, 3, Dis.X_Max, Dis.X_Min, TextName.DJ));
                        ChildNode.Nodes.Add(new TreeListNode(TextName.Y, TextName.Y, Pass.Y, 3, Dis.Y_Max, Dis.Y_Min, TextName.DJ));
                        ChildNode.Nodes.Add(new TreeListNode(TextName.Z, TextName.Z, Pass.Z, 3, Dis.Z_Max, Dis.Z_Min, TextName.DJ));
                        Node.Nodes.Add(ChildNode);
                        // The node name stays TextName.Speed, so ToObj still reads it. Only the
                        // shown label uses SpeedEn.
                        Node.Nodes.Add(new TreeListNode(TextName.Speed, TextName.SpeedEn, Speed, 2, 100, 0, TextName.PlcType));
                        Node.Nodes.Add(new TreeListNode(TextName.Smooth, TextName.SmoothEn, Smooth));
                        Node.Nodes.Add(new TreeListNode(TextName.EndDelay, TextName.EndDelayEn, EndDelay, 0, 100000, 0, TextName.ms));
                        return Node;
                    }
                }
            }
        }
    }
}
