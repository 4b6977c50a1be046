/*
 * Two arc step structs nested in Dispensing are filled from, written to, and run from an editor
 * tree. DJ_Arc_Cen.ToObj reads a centre-arc step from a tree node: it calls Init, copies each
 * named child value into a field, then rewrites the node caption and the centre-offset caption in
 * the TW language or in English. DJ_Arc_Pass.NodePositionUpdate clamps a pass-point arc step to
 * its node's child ranges and writes the values back. DJ_Arc_Pass.Run turns the step into queued
 * motion through Dis. All three read Dis.Mode, because A, B and C children change where later
 * children sit in the node list.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        public partial struct DJ_Arc_Cen
        {
            /// <summary>
            /// Returns true only when Node has the expected name and at least one child; it then
            /// fills this struct and rewrites the captions. Otherwise it returns false and changes
            /// neither the struct nor the node. Dis supplies only the table mode.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == "圆心弧线")
                {
                    if (Node.Nodes.Count > 0)
                    {
                        // Init is called before any child is read, so a field with no matching
                        // child keeps whatever Init leaves in it rather than a value from an
                        // earlier load.
                        this.Init();
                        // Children are matched by name, not by position. Names not listed below
                        // are ignored, and if a name repeats, the later child's value wins.
                        foreach (TreeListNode Temp in Node.Nodes)
                        {
                            string name = Temp.Name;
                            switch (name)
                            {
                                case "X":
                                    // Each cast unboxes Value, so the boxed type must match
                                    // exactly: a boxed int under X throws InvalidCastException
                                    // instead of converting.
                                    this.X = (Double)Temp.Value;
                                    break;
                                case "Y":
                                    this.Y = (Double)Temp.Value;
                                    break;
                                case "Z":
                                    this.Z = (Double)Temp.Value;
                                    break;
                                case "圆心坐标":
                                    {
                                        // Only X and Y are read from the centre group; any other
                                        // child under it is skipped.
                                        foreach (TreeListNode Temp2 in Temp.Nodes)
                                        {
                                            string subName = Temp2.Name;
                                            switch (subName)
                                            {
                                                case "X":
                                                    this.Cen.X = (Double)Temp2.Value;
                                                    break;
                                                case "Y":
                                                    this.Cen.Y = (Double)Temp2.Value;
                                                    break;
                                            }
                                        }
                                        break;
                                    }
                                case "走弧方向":
                                    this.ArcDir = (Data.PLC.Arc_Dir)Temp.Value;
                                    break;
                                case "弧线类型":
                                    this.Type = (ArcType)Temp.Value;
                                    break;
                                case "圈数":
                                    this.Circle = (int)Temp.Value;
                                    break;
                                case "速度":
                                    this.Speed = (double)Temp.Value;
                                    break;
                                case "圆滑":
                                    this.Smooth = (bool)Temp.Value;
                                    break;
                                case "结束延时":
                                    this.EndDelay = (int)Temp.Value;
                                    break;
                                // A is read only in XYZABC mode. B and C are read in XYZBC and
                                // any higher mode, so a lower mode keeps them at the Init value.
                                case "A":
                                    if (Dis.Mode == TableMode.XYZABC)
                                    {
                                        this.A = (double)Temp.Value;
                                    }
                                    break;
                                case "B":
                                    if (Dis.Mode >= TableMode.XYZBC)
                                    {
                                        this.B = (double)Temp.Value;
                                    }
                                    break;
                                case "C":
                                    if (Dis.Mode >= TableMode.XYZBC)
                                    {
                                        this.C = (double)Temp.Value;
                                    }
                                    break;
                            }
                        }
                        // Captions are rebuilt from the fields just loaded, each rounded to 3
                        // decimals by Math.Round, so 1.23456 shows as 1.235. The TW language gets
                        // its own labels and every other language gets the English ones.
                        if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                        {
                            Node.Text = $"定圓心({Math.Round(X, 3)}, {Math.Round(Y, 3)}, {Math.Round(Z, 3)})";
                            // The centre-offset group sits at child index 5 in XYZBC, 6 in XYZABC
                            // and 3 otherwise, because the extra axis nodes come before it. These
                            // indexes must follow the tree layout.
                            switch (Dis.Mode)
                            {
                                case TableMode.XYZBC:
                                    Node.Nodes[5].Text = $"圓心偏移({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                                case TableMode.XYZABC:
                                    Node.Nodes[6].Text = $"圓心偏移({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                                default:
                                    Node.Nodes[3].Text = $"圓心偏移({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                            }
                        }
                        else
                        {
                            Node.Text = $"Arc center({Math.Round(X, 3)}, {Math.Round(Y, 3)}, {Math.Round(Z, 3)})";
                            switch (Dis.Mode)
                            {
                                case TableMode.XYZBC:
                                    Node.Nodes[5].Text = $"C offset({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                                case TableMode.XYZABC:
                                    Node.Nodes[6].Text = $"C offset({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                                default:
                                    Node.Nodes[3].Text = $"C offset({Math.Round(Cen.X, 3)}, {Math.Round(Cen.Y, 3)})";
                                    break;
                            }
                        }
                        // True is returned whenever the node had children, even if none of their
                        // names matched.
                        return true;
                    }
                }
                // Reached when the node name does not match or the node has no children.
                return false;
            }
        }
        public partial struct DJ_Arc_Pass
        {
            /// <summary>
            /// Pushes this step's coordinates into the tree node, clamping each one to that child's
            /// Minimum and Maximum first. The clamped value is also stored back into the struct, so
            /// the call changes the struct it is invoked on as well as the node. Example: X = 520
            /// with Maximum 500 sets X to 500 and the X child's Value to 500.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
            {
                // Children 0 to 2 are X, Y and Z in every mode, so they are handled before the
                // mode switch.
                if (X > Node.Nodes[0].Maximum) X = Node.Nodes[0].Maximum;
                else if (X < Node.Nodes[0].Minimum) X = Node.Nodes[0].Minimum;
                Node.Nodes[0].Value = X;
                if (Y > Node.Nodes[1].Maximum) Y = Node.Nodes[1].Maximum;
                else if (Y < Node.Nodes[1].Minimum) Y = Node.Nodes[1].Minimum;
                Node.Nodes[1].Value = Y;
                if (Z > Node.Nodes[2].Maximum) Z = Node.Nodes[2].Maximum;
                else if (Z < Node.Nodes[2].Minimum) Z = Node.Nodes[2].Minimum;
                Node.Nodes[2].Value = Z;
                // Child positions depend on the table mode. XYZBC puts B, C at 3-4 and the pass
                // group at 5. XYZABC puts A, B, C at 3-5 and the pass group at 6. Other modes put
                // the pass group at 3.
                switch (Dis.Mode)
                {
                    case TableMode.XYZBC:
                        if (B > Node.Nodes[3].Maximum) B = Node.Nodes[3].Maximum;
                        else if (B < Node.Nodes[3].Minimum) B = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = B;
                        Node.Nodes[4].Value = C;
                        // The pass point is a nested group whose X, Y and Z children sit at
                        // indexes 0 to 2 under the group node.
                        if (Pass.X > Node.Nodes[5].Nodes[0].Maximum) Pass.X = Node.Nodes[5].Nodes[0].Maximum;
                        else if (Pass.X < Node.Nodes[5].Nodes[0].Minimum) Pass.X = Node.Nodes[5].Nodes[0].Minimum;
                        Node.Nodes[5].Nodes[0].Value = Pass.X;
                        if (Pass.Y > Node.Nodes[5].Nodes[1].Maximum) Pass.Y = Node.Nodes[5].Nodes[1].Maximum;
                        else if (Pass.Y < Node.Nodes[5].Nodes[1].Minimum) Pass.Y = Node.Nodes[5].Nodes[1].Minimum;
                        Node.Nodes[5].Nodes[1].Value = Pass.Y;
                        if (Pass.Z > Node.Nodes[5].Nodes[2].Maximum) Pass.Z = Node.Nodes[5].Nodes[2].Maximum;
                        else if (Pass.Z < Node.Nodes[5].Nodes[2].Minimum) Pass.Z = Node.Nodes[5].Nodes[2].Minimum;
                        Node.Nodes[5].Nodes[2].Value = Pass.Z;
                        break;
                    case TableMode.XYZABC:
                        if (A > Node.Nodes[3].Maximum) A = Node.Nodes[3].Maximum;
                        else if (A < Node.Nodes[3].Minimum) A = Node.Nodes[3].Minimum;
                        Node.Nodes[3].Value = A;
                        if (B > Node.Nodes[4].Maximum) B = Node.Nodes[4].Maximum;
                        else if (B < Node.Nodes[4].Minimum) B = Node.Nodes[4].Minimum;
                        Node.Nodes[4].Value = B;
                        Node.Nodes[5].Value = C;
                        if (Pass.X > Node.Nodes[6].Nodes[0].Maximum) Pass.X = Node.Nodes[6].Nodes[0].Maximum;
                        else if (Pass.X < Node.Nodes[6].Nodes[0].Minimum) Pass.X = Node.Nodes[6].Nodes[0].Minimum;
                        Node.Nodes[6].Nodes[0].Value = Pass.X;
                        if (Pass.Y > Node.Nodes[6].Nodes[1].Maximum) Pass.Y = Node.Nodes[6].Nodes[1].Maximum;
                        else if (Pass.Y < Node.Nodes[6].Nodes[1].Minimum) Pass.Y = Node.Nodes[6].Nodes[1].Minimum;
                        Node.Nodes[6].Nodes[1].Value = Pass.Y;
                        if (Pass.Z > Node.Nodes[6].Nodes[2].Maximum) Pass.Z = Node.Nodes[6].Nodes[2].Maximum;
                        else if (Pass.Z < Node.Nodes[6].Nodes[2].Minimum) Pass.Z = Node.Nodes[6].Nodes[2].Minimum;
                        Node.Nodes[6].Nodes[2].Value = Pass.Z;
                        break;
                    default:
                        // No A, B or C children exist in the other modes, so the pass group sits
                        // right after Z at index 3.
                        if (Pass.X > Node.Nodes[3].Nodes[0].Maximum) Pass.X = Node.Nodes[3].Nodes[0].Maximum;
                        else if (Pass.X < Node.Nodes[3].Nodes[0].Minimum) Pass.X = Node.Nodes[3].Nodes[0].Minimum;
                        Node.Nodes[3].Nodes[0].Value = Pass.X;
                        if (Pass.Y > Node.Nodes[3].Nodes[1].Maximum) Pass.Y = Node.Nodes[3].Nodes[1].Maximum;
                        else if (Pass.Y < Node.Nodes[3].Nodes[1].Minimum) Pass.Y = Node.Nodes[3].Nodes[1].Minimum;
                        Node.Nodes[3].Nodes[1].Value = Pass.Y;
                        if (Pass.Z > Node.Nodes[3].Nodes[2].Maximum) Pass.Z = Node.Nodes[3].Nodes[2].Maximum;
                        else if (Pass.Z < Node.Nodes[3].Nodes[2].Minimum) Pass.Z = Node.Nodes[3].Nodes[2].Minimum;
                        Node.Nodes[3].Nodes[2].Value = Pass.Z;
                        break;
                }
                // The node is redrawn only when it is attached to a view. That view is cast to an
                // ObjectListView so RefreshObject can be called.
                if (Node.TreeView != null) ((BrightIdeasSoftware.ObjectListView)Node.TreeView).RefreshObject(Node);
            }
            /// <summary>
            /// Resets the step to defaults: every axis 0, pass point at X 1, Y 1, Z 0, speed 0
            /// (which Run treats as a fallback to LineSpeed), no smoothing and no end delay.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                this.X = 0;
                this.Y = 0;
                this.Z = 0;
                this.A = 0;
                this.B = 0;
                this.C = 0;
                this.Pass.X = 1;
                this.Pass.Y = 1;
                this.Pass.Z = 0;
                this.Speed = 0;
                this.Smooth = false;
                this.EndDelay = 0;
            }
            /// <summary>
            /// Queues the arc as one move. The corrected pass point becomes Start and the corrected
            /// end point is written into Dis.CurrentPos, which still holds it when Run returns; an
            /// optional delay is queued afterwards. The method is unsafe because it dereferences
            /// the Dis.CCD_Pos pointer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal unsafe void Run(int i, Dispensing Dis)
            {
                // Start carries the corrected pass point. The end point goes straight into
                // Dis.CurrentPos.
                DJ_Position Start = new DJ_Position();
                Data.Main.BaseStructure.XYZPosition plc_XYZPos = new Data.Main.BaseStructure.XYZPosition();
                Data.Main.BaseStructure.XYZPosition Pass_XYZPos = new Data.Main.BaseStructure.XYZPosition();
                // Every point gets the array cell offset plus the subroutine offset before camera
                // correction, and the pass point and the end point use the same offsets, which
                // keeps the arc's shape.
                plc_XYZPos.X = Pass.X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                plc_XYZPos.Y = Pass.Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                // Z adds the array Z offset, camera Z, ZOffset and the lift of the selected offset
                // slot on top of the step value, so a step Z of 0 is not machine Z 0.
                plc_XYZPos.Z = Pass.Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                // OperationPos is called twice with the same Pass_XYZPos as output, so the pass
                // point's corrected values must be copied into Start before it is reused for the
                // end point.
                Data.Main.Calculate.OperationPos(plc_XYZPos, *Dis.CCD_Pos, ref Pass_XYZPos, default(Data.Main.BaseStructure.XYPosition));
                // The previous point is marked as the start of an arc pass before LastEndObj
                // captures it below.
                Dis.StartDot.Type = DJ_Type.Arc_Pass;
                Start.Type = DJ_Type.Arc_Pass;
                Start.Position.X = Pass_XYZPos.X;
                Start.Position.Y = Pass_XYZPos.Y;
                Start.Position.Z = Pass_XYZPos.Z;
                // Start and the end point both record the same offset slot, the one the Z lift was
                // taken from.
                Start.MoveSelect = Dis.MoveOffset.Num;
                // The end point is built the same way as the pass point, from X, Y and Z in place
                // of Pass.
                plc_XYZPos.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
                plc_XYZPos.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
                plc_XYZPos.Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z + Dis.ZOffset + Dis.GetLiftOffset(Dis.MoveOffset.Num);
                Data.Main.Calculate.OperationPos(plc_XYZPos, *Dis.CCD_Pos, ref Pass_XYZPos, default(Data.Main.BaseStructure.XYPosition));
                Dis.CurrentPos.Type = DJ_Type.Arc_Pass;
                Dis.CurrentPos.Position.X = Pass_XYZPos.X;
                Dis.CurrentPos.Position.Y = Pass_XYZPos.Y;
                Dis.CurrentPos.Position.Z = Pass_XYZPos.Z;
                // A, B and C go into CurrentPos as stored; no array, subroutine or camera offset
                // is added to them.
                Dis.CurrentPos.A = A;
                Dis.CurrentPos.B = B;
                Dis.CurrentPos.C = C;
                // Speed is a percentage of DJINIT.MaxSpeed: Speed 50 with MaxSpeed 200 gives Vel
                // 100. A Speed of 0 or less falls back to DJINIT.LineSpeed, which is scaled the
                // same way.
                if (Speed > 0)
                {
                    Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100;
                }
                else
                {
                    Dis.CurrentPos.Vel = Dis.DJINIT.LineSpeed * Dis.DJINIT.MaxSpeed / 100;
                }
                Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
                // LastEndObj must be built before Conti_Helix_Pass so it records the previous
                // StartDot, the pass point and this end point as one arc.
                Dis.LastEndObj = new PathObject(Dis.StartDot, Start, Dis.CurrentPos, EndObj_Type.Arc);
                // Queues the move with Start as the pass point and CurrentPos as the end point;
                // Smooth is passed through unchanged, and i is passed as a uint.
                Dis.Conti_Helix_Pass(Start, Dis.CurrentPos, Smooth, (uint)i);
                // The delay is queued after the move, and only when EndDelay is positive; 0 or a
                // negative value adds nothing.
                if (EndDelay > 0) Dis.BufDelay(EndDelay, (uint)i);
            }
        }
    }
}
