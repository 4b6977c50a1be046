/*
 * Handles the edit commands for the dispensing program tree in treeView1: restoring defaults,
 * deleting a node, appending a position dot, teaching a position from the live axes, and keyboard
 * shortcuts. Each handler that changes the tree follows the same pattern: it asks for
 * confirmation, calls RecordUndo on the tree, changes the tree, and then, in the restore, delete
 * and add paths, calls Write_db. Teaching reads the machine state held in Dis. In XY and XYZ modes
 * it subtracts the origin from each axis, and in the other two modes it uses Axis_to_Coord. It
 * then refreshes the changed children and reports each one through OnNodeValueChanged. The key
 * handler maps shortcuts to the same actions as the toolbar, and each runs only while its toolbar
 * button is enabled.
 */
namespace PLC.Dispensing
{
    public partial class DisEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Restores the tree to defaults after confirmation. The TW language path and the other
        /// path run the same four calls and differ only in their prompt and completion text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RestoreDefault_Click(object e, System.EventArgs i)
        {
            // A CurrentID of 0 ends the handler before any dialog is shown, so nothing is
            // recorded, written or read.
            if (PLC.Data.PLC.CurrentID == 0)
                return;
            // Only the language text differs between the two branches. A change to the restore
            // sequence has to be made in both branches, or one language will behave differently.
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
            {
                if (System.Windows.Forms.MessageBox.Show(this.FindForm(), "是否確定使用預設值還原?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // These run in this order: RecordUndo, then UpdateProcessByType with the
                    // current Auto_Type, then the write, then the read.
                    RecordUndo(this.treeView1);
                    UpdateProcessByType(this.treeView1, this.Auto_Type);
                    // The write comes before the read. Swapping them would read before the
                    // restored tree is written.
                    Write_db();
                    Read_db();
                    // The completion message is shown only after the read returns, so it appears
                    // once both calls are done.
                    System.Windows.Forms.MessageBox.Show(this.FindForm(), "還原完成", "");
                }
            }
            else if (System.Windows.Forms.MessageBox.Show(this.FindForm(), "Restore to default ?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                // This is the same sequence as the TW branch, with English prompts.
                RecordUndo(this.treeView1);
                UpdateProcessByType(this.treeView1, this.Auto_Type);
                Write_db();
                Read_db();
                System.Windows.Forms.MessageBox.Show(this.FindForm(), "Restore complete", "");
            }
        }

        /// <summary>
        /// Removes the single selected node from its parent after confirmation, and records undo
        /// before the removal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteNode_Click(object e, System.EventArgs i)
        {
            // No selection, or two or more selected nodes, makes this a no-op with no prompt.
            if (this.treeView1.SelectedObjects.Count != 1)
                return;
            if (System.Windows.Forms.MessageBox.Show(this.FindForm(), "確定刪除?", "", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                return;
            TreeListNode node = (TreeListNode)this.treeView1.SelectedObjects[0];
            // The snapshot is taken while the node is still in its parent, so undo can bring it
            // back. Moving this call below the Remove would record the tree without the node.
            RecordUndo(this.treeView1);
            // The node is removed from the Nodes collection reached through its parentNode field,
            // not from the tree control.
            node.parentNode.Nodes.Remove(node);
            // The tree is written only after the removal. A cancelled prompt never reaches this
            // call.
            Write_db();
        }

        /// <summary>
        /// Appends a new position dot as the last child of the single selected node, after
        /// confirmation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPositionDot_Click(object e, System.EventArgs i)
        {
            if (this.treeView1.SelectedObjects.Count != 1)
                return;
            if (System.Windows.Forms.MessageBox.Show(this.FindForm(), "確定新增 ? ", "", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                return;
            TreeListNode node = (TreeListNode)this.treeView1.SelectedObjects[0];
            RecordUndo(this.treeView1);
            // The current child count is passed before Add runs, so it equals the index the new
            // child takes. For example, a node with three children passes 3, and the new dot
            // becomes Nodes[3].
            node.Nodes.Add(Dis.NewPositionDot(node.Nodes.Count));
            Write_db();
        }

        /// <summary>
        /// Teaches the selected node by copying the current axis readings into its children. The
        /// method is unsafe because it dereferences the Dis.OriginPos pointer. The branches are
        /// tested in order and the first match wins. If no branch matches, nothing changes and no
        /// undo entry is made.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private unsafe void TeachPosition_Click(object e, System.EventArgs i)
        {
            // If the prompt is cancelled, nothing happens: the tree is untouched and undo is not
            // recorded.
            if (System.Windows.Forms.MessageBox.Show(this.FindForm(), "確定示教 ? ", "", System.Windows.Forms.MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                return;
            // Only the first selected object is used. Every later test reads this node's Name or
            // its Parent's Name.
            TreeListNode node = (TreeListNode)this.treeView1.SelectedObjects[0];
            // This first group matches by the node's own name, so these nodes are taught directly
            // and not through a parent.
            if (node.Name == "ModeTable_TableX" || node.Name == "ModeTable_TableY" || node.Name == "ModeTable_TableY2" || node.Name == "ModeTable_CamPos" || node.Name == "ModeTable_CamPos_Z" || node.Name == "UVMoveTablePos" || node.Name == "UVMoveTablePos_Z" || node.Name == "UVWaitPos")
            {
                // Every handler here that changes the tree calls RecordUndo on the tree before the
                // change.
                RecordUndo(this.treeView1);
                // The switch has no default. A mode outside these four records undo but writes no
                // value.
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                        // Each value is relative to the origin. For example, AxisX.Position 120.5
                        // with OriginPos X 20.5 stores 100.0 in child 0.
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        // RefreshObjects is called once for the whole child collection, then
                        // OnNodeValueChanged is called once per child that was written, in index
                        // order. Adding a value means adding its own OnNodeValueChanged call too.
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        // Z also subtracts CamPos_Z. For example, AxisZ.Position 50, origin Z 10
                        // and CamPos_Z 5 give 50 − 10 − 5 = 35.
                        node.Nodes[2].Value = Dis.AxisZ.Position - (*Dis.OriginPos).Z - Dis.CamPos_Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                        // The HLM modes take the point from Axis_to_Coord instead of subtracting
                        // the origin from each axis. Here XYZBC fills five children (X, Y, Z, B,
                        // C), so the node needs at least five children.
                        var coordXY = Dis.Axis_to_Coord();
                        // Axis_to_Coord is called once, and all five values come from that single
                        // result, so they describe one reading.
                        node.Nodes[0].Value = coordXY.Position.X;
                        node.Nodes[1].Value = coordXY.Position.Y;
                        node.Nodes[2].Value = coordXY.Position.Z;
                        node.Nodes[3].Value = coordXY.B;
                        node.Nodes[4].Value = coordXY.C;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[3]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[4]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coordXYZ = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXYZ.Position.X;
                        node.Nodes[1].Value = coordXYZ.Position.Y;
                        node.Nodes[2].Value = coordXYZ.Position.Z;
                        // XYZABC also writes A, so nodes 3 to 5 hold A, B and C. A node under
                        // this mode needs six children, while under XYZBC child 3 holds B.
                        node.Nodes[3].Value = coordXYZ.A;
                        node.Nodes[4].Value = coordXYZ.B;
                        node.Nodes[5].Value = coordXYZ.C;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[3]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[4]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[5]);
                        break;
                }
            }
            else if (node.Parent.Name == "ModeTable_TableX" || node.Name == "ProductHoldOnPos")
            {
                // This branch matches any child of ModeTable_TableX, or a node named
                // ProductHoldOnPos. It uses the same X, Y and XYZ formulas as above, but it writes
                // at most three values.
                RecordUndo(this.treeView1);
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        node.Nodes[2].Value = Dis.AxisZ.Position - (*Dis.OriginPos).Z - Dis.CamPos_Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                        // In both coordinate modes only Position X, Y and Z are copied. The
                        // rotation values from Axis_to_Coord are not written to this node, so it
                        // needs only three children.
                        var coordXY = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXY.Position.X;
                        node.Nodes[1].Value = coordXY.Position.Y;
                        node.Nodes[2].Value = coordXY.Position.Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coordXYZ = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXYZ.Position.X;
                        node.Nodes[1].Value = coordXYZ.Position.Y;
                        node.Nodes[2].Value = coordXYZ.Position.Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                }
            }
            else if (node.Parent.Name == "ModeTable_CamPos" && node.Name == "ModeTable_TableXY")
            {
                // Here both names must match: the node must be ModeTable_TableXY and its parent
                // ModeTable_CamPos. The writes are the same as in the previous branch.
                RecordUndo(this.treeView1);
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        node.Nodes[2].Value = Dis.AxisZ.Position - (*Dis.OriginPos).Z - Dis.CamPos_Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                        var coordXY = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXY.Position.X;
                        node.Nodes[1].Value = coordXY.Position.Y;
                        node.Nodes[2].Value = coordXY.Position.Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coordXYZ = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXYZ.Position.X;
                        node.Nodes[1].Value = coordXYZ.Position.Y;
                        node.Nodes[2].Value = coordXYZ.Position.Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                }
            }
            else if (node.Parent.Name == "ModeTable_CamPos_Z" && node.Name == "ModeTable_TableXY_Start")
            {
                // This branch writes only X and Y in every mode, including XYZ. Child 2, if
                // present, keeps its value because the Z axis and CamPos_Z are not read here.
                RecordUndo(this.treeView1);
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                        var coordXY = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXY.Position.X;
                        node.Nodes[1].Value = coordXY.Position.Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coordXYZ = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coordXYZ.Position.X;
                        node.Nodes[1].Value = coordXYZ.Position.Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                }
            }
            else if (node.Parent.Name == "UVMoveTablePos_LXY" && (node.Name == "UVMoveTablePos_LXY_Start" || node.Name == "UVMoveTablePos_LXY_Pos1" || node.Name == "UVMoveTablePos_LXY_Pos2"))
            {
                // The parent must be UVMoveTablePos_LXY and the node one of its three named
                // children. The shared case labels give XY and XYZ one body and the two coordinate
                // modes another, and each body writes only X and Y.
                RecordUndo(this.treeView1);
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coord = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coord.Position.X;
                        node.Nodes[1].Value = coord.Position.Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                }
            }
            else if (node.Parent.Name == "ModeTable_TableY" && node.Nodes.Count > 0)
            {
                // This branch matches a child of ModeTable_TableY that has at least one child. The
                // count test only rules out an empty node; it does not ensure the two or three
                // children that the writes index. XYZ writes Z as well, while the coordinate modes
                // write X and Y only.
                RecordUndo(this.treeView1);
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XY:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZ:
                        node.Nodes[0].Value = Dis.AxisX.Position - (*Dis.OriginPos).X;
                        node.Nodes[1].Value = Dis.AxisY.Position - (*Dis.OriginPos).Y;
                        node.Nodes[2].Value = Dis.AxisZ.Position - (*Dis.OriginPos).Z - Dis.CamPos_Z;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[2]);
                        break;
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        var coord = Dis.Axis_to_Coord();
                        node.Nodes[0].Value = coord.Position.X;
                        node.Nodes[1].Value = coord.Position.Y;
                        this.treeView1.RefreshObjects(node.Nodes);
                        this.treeView1.OnNodeValueChanged(node.Nodes[0]);
                        this.treeView1.OnNodeValueChanged(node.Nodes[1]);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps keyboard shortcuts on the tree to the toolbar actions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TreeView_KeyDown(object e, System.Windows.Forms.KeyEventArgs i)
        {
            // As in the restore handler, a CurrentID of 0 turns off every shortcut.
            if (PLC.Data.PLC.CurrentID == 0)
                return;
            // The single & evaluates both sides, so Manual is indexed with Dis.ProgramNum even
            // when the user level is below UserDJ. Shortcuts work only when the level is high
            // enough and Manual is set for that program.
            if (PLC.Data.PLC.User >= UserDJ & PLC.Data.PLC.Manual[Dis.ProgramNum])
            {
                // Control is checked before Shift, so Ctrl+Shift combinations go to this switch.
                if (i.Control)
                {
                    // Subtracting Keys.Control removes the modifier bit. For example, Ctrl+X gives
                    // Keys.X, while Ctrl+Shift+X leaves Shift|X, which matches no case and does
                    // nothing.
                    switch ((System.Windows.Forms.Keys)(i.KeyData - System.Windows.Forms.Keys.Control))
                    {
                        case System.Windows.Forms.Keys.I:
                            {
                                this.contextMenuStrip1.Show();
                                this.toolStripMenuItem1.ShowDropDown();
                                break;
                            }

                        case System.Windows.Forms.Keys.X:
                            {
                                // Each shortcut checks the Enabled state of its toolbar button, so
                                // a shortcut is available exactly when its button is. An action
                                // turned off on the toolbar cannot be reached from the keyboard.
                                if (this.toolStripButton11.Enabled)
                                    CutNodes();
                                break;
                            }

                        case System.Windows.Forms.Keys.C:
                            {
                                if (this.toolStripButton10.Enabled)
                                    BtnTreeCopy_Click();
                                break;
                            }

                        case System.Windows.Forms.Keys.V:
                            {
                                if (this.toolStripButton12.Enabled)
                                    PasteAll();
                                break;
                            }

                        // Ctrl+Z is bound to PasteNodes. Undo and redo are on Ctrl+U and Ctrl+R.
                        case System.Windows.Forms.Keys.Z:
                            {
                                if (this.toolStripButton13.Enabled)
                                    PasteNodes();
                                break;
                            }

                        case System.Windows.Forms.Keys.U:
                            {
                                if (this.toolStripButton7.Enabled)
                                    UndoEdit(this.treeView1);
                                break;
                            }

                        case System.Windows.Forms.Keys.R:
                            {
                                if (this.toolStripButton8.Enabled)
                                    RedoEdit(this.treeView1);
                                break;
                            }
                    }
                }
                else if (i.Shift)
                {
                    // Subtracting Keys.Shift works the same way as for Control. For example,
                    // Shift+Up gives Keys.Up, which runs BtnUp_Click.
                    switch ((System.Windows.Forms.Keys)(i.KeyData - System.Windows.Forms.Keys.Shift))
                    {
                        case System.Windows.Forms.Keys.Up:
                            {
                                if (this.toolStripButton5.Enabled)
                                    BtnUp_Click();
                                break;
                            }

                        case System.Windows.Forms.Keys.Down:
                            {
                                if (this.toolStripButton6.Enabled)
                                    BtnDown_Click();
                                break;
                            }
                    }
                }
                else if (i.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    // The step is deleted only while toolStripButton9 is enabled. Unlike
                    // DeleteNode_Click, there is no prompt in this handler.
                    if (this.toolStripButton9.Enabled)
                        DeleteStep();
                }
            }
        }
    }
}
