/*
 * Edits the flat list of step nodes held under the tree's single root (treeView1.Nodes[0]). It
 * adds typed steps after the selected position, buffers selected steps into nodeBuffer, cuts,
 * pastes, deletes, and moves one step up or down. Each operation that changes the tree calls
 * PushUndoState(treeView1) first, and most then log the operator, LogName and affected node
 * through Base.AddLog. nodeBuffer is the shared state: CutTreeNodes and CutTreeNodes_click fill
 * it, and CopyTreeNodes and PasteTreeNodes insert its contents. LoadSettings links the tree and
 * Dis to each other, limits the add menu, disables the paste and undo controls, fills the combo
 * boxes and starts timer1.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PLC.Control.Main;
using DispensingArcEx = PLC.DispensingEx.DispensingArcEx;

#endregion

namespace PLC.Dispensing
{
    //-------------------------------------------------------------------
    public partial class DisArcEdit : UserControl
    {
        //----------------------------为树窗口添加弧点功能---------------------
        //添加初始化功能
        private void AddNode(DispensingArcEx.DJ_Type e)
        {
            // The prompt text comes from DispensingArc.CmdStr indexed by the enum's integer value,
            // so CmdStr needs an entry at each DJ_Type value passed in. Cancel returns before any
            // undo state is pushed, so a refused add leaves no undo entry.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                if (
                    MessageBox.Show(FindForm(), "确认是否添加 " + DispensingArc.CmdStr[(int) e] + " ?", "添加操作",
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }
            else if (
                MessageBox.Show(FindForm(), "Confirm for adding " + DispensingArc.CmdStr[(int) e] + " ?", "Add operation",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Each case builds the matching step object, initialises it and inserts its node as a
            // root child just after the selected step. With SelectionPosition 2 the node goes to
            // index 3, and a SelectionPosition of -1 would put it at index 0. A DJ_Type with no
            // case here does nothing after the confirmation.
            switch (e)
                //根据点的性质 ,添加并初始化 变量值
            {
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.Init:
                {
                    // Init, Circular and Vision steps are initialised from Dis; the other step
                    // types use a parameterless Init.
                    DispensingArc.DJ_Init dj = new DispensingArc.DJ_Init();
                    dj.Init(Dis);
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    // The undo state is pushed before the insert, so undoing returns to the tree
                    // without the new node.
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    // The log reads back the child at the insert index, which right after Insert
                    // is the node just added.
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    // Selecting the new node moves the selection onto it.
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.SetMoveSelect:
                {
                    // Same sequence as the Init case, but Init takes no Dis here; ToNode still
                    // receives Dis.
                    DispensingArc.DJ_SetMoveSelect dj = new DispensingArc.DJ_SetMoveSelect();
                    dj.Init();
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.Circular:
                {
                    // Circular steps take Dis in Init, like the Init case.
                    DispensingArc.DJ_Circular dj = new DispensingArc.DJ_Circular();
                    dj.Init(Dis);
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.Action:
                {
                    // Action steps use the parameterless Init.
                    DispensingArc.DJ_Action dj = new DispensingArc.DJ_Action();
                    dj.Init();
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.Vision:
                {
                    // Vision steps take Dis in Init.
                    DispensingArc.DJ_Vision dj = new DispensingArc.DJ_Vision();
                    dj.Init(Dis);
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //---------------------------------------------------------
                case DispensingArcEx.DJ_Type.Calculate:
                {
                    // Calculate steps use the parameterless Init.
                    DispensingArc.DJ_Calculate dj = new DispensingArc.DJ_Calculate();
                    dj.Init();
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //--------------------------------------------------------
                case DispensingArcEx.DJ_Type.AOI:
                {
                    // AOI steps use the parameterless Init.
                    DispensingArc.DJ_AOI dj = new DispensingArc.DJ_AOI();
                    dj.Init();
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //--------------------------------------------------------
                case DispensingArcEx.DJ_Type.Altimetry:
                {
                    // Altimetry steps use the parameterless Init.
                    DispensingArc.DJ_Altimetry dj = new DispensingArc.DJ_Altimetry();
                    dj.Init();
                    //--------------------------------------新建一个子节点
                    PushUndoState(treeView1);
                    treeView1.Nodes[0].Nodes.Insert(SelectionPosition + 1, dj.ToNode(Dis));
                    Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, SelectionPosition + 1, treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition + 1].Name));
                    treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition + 1];
                }
                    break;
                //--------------------------------------------------------
            }
        }

        //--------------------------------------------------------------------
        //复制操作
        private void CopyTreeNodes()
        {
            // An empty buffer or a negative selection position returns before any undo state is
            // pushed.
            if (nodeBuffer.Count <= 0)
                return;

            if (SelectionPosition < 0)
                return;

            PushUndoState(treeView1);
            // Buffered nodes go in after the selected node, in buffer order: with
            // SelectionPosition 4 and three buffered nodes they land at indexes 5, 6 and 7. The
            // buffer is left as it is.
            treeView1.Nodes[0].Nodes.InsertRange(SelectionPosition + 1, nodeBuffer.ToArray());
            // The logged index and name are those of the selected node, not of the inserted ones.
            Base.AddLog(string.Format("{0} 操作了 {1}:复制节点 节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName, LogName,
                                           SelectionPosition, treeView1.Nodes[0].Name,
                                           treeView1.Nodes[0].Nodes[SelectionPosition].Name));
        }

        //复制选中节点
        private void CutTreeNodes()
        {
            // With nothing selected the buffer keeps its previous contents.
            if (treeView1.SelectedNodes.Count <= 0)
                return;

            // The buffer is replaced, not appended to.
            nodeBuffer.Clear();
            foreach (TreeListNodeArc it in treeView1.SelectedNodes)
            {
                // Each selected node is passed through Clone and the result is buffered; the tree
                // itself is not changed.
                TreeListNodeArc node = (TreeListNodeArc) it.Clone();
                nodeBuffer.Add(node);
            }
            // These controls start disabled in LoadSettings and are enabled once the buffer has
            // content.
            menuItem17.Enabled = true; //有一个节点，可以变更选中节点
            pasteButton.Enabled = true;
            menuItem18.Enabled = true;
            ctrlZButton.Enabled = true;
        }

        //--------------------------------------------------------------
        //剪切操作
        private void CutTreeNodes_click()
        {
            // Both language branches confirm first. A refused confirmation returns before any undo
            // state or buffer change.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                if (MessageBox.Show(FindForm(), "确认是否进行［剪切］操作", "剪切确认", MessageBoxButtons.OKCancel) !=
                    DialogResult.OK)
                    return;

                // After confirmation, nothing happens if no node is selected.
                if (treeView1.SelectedNodes.Count > 0)
                {
                    // The undo state is pushed before the buffer is refilled and the nodes are
                    // removed.
                    PushUndoState(treeView1);
                    // The log is written before removal, so SelectionPosition still indexes the
                    // selected node.
                    Base.AddLog(string.Format("{0} 操作了 {1}:剪切节点 节点 {2} 节点[{3}]==>节点[{4}]",
                                                   Base.LoginName, LogName, SelectionPosition,
                                                   treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition].Name));
                    // This branch buffers clones of the selected nodes.
                    nodeBuffer.Clear();
                    foreach (TreeListNodeArc it in treeView1.SelectedNodes)
                    {
                        TreeListNodeArc node = (TreeListNodeArc) it.Clone();
                        nodeBuffer.Add(node);
                    }

                    // Removal runs in a separate pass after buffering, and removes from the root's
                    // child list only.
                    foreach (TreeListNodeArc node in treeView1.SelectedNodes)
                        treeView1.Nodes[0].Nodes.Remove(node);

                    menuItem17.Enabled = true; //有一个节点，可以变更选中节点
                    pasteButton.Enabled = true;
                    menuItem18.Enabled = true;
                    ctrlZButton.Enabled = true;
                }
            }
            else if (
                MessageBox.Show(FindForm(), "[ Cut ] is confirm to proceed with the cutting operation", "Cut confirmation",
                                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // This branch repeats the Chinese branch except for how the buffer is filled.
                if (treeView1.SelectedNodes.Count > 0)
                {
                    PushUndoState(treeView1);
                    Base.AddLog(string.Format("{0} 操作了 {1}:剪切节点 节点 {2} 节点[{3}]==>节点[{4}]",
                                                   Base.LoginName, LogName, SelectionPosition,
                                                   treeView1.Nodes[0].Name,
                                                   treeView1.Nodes[0].Nodes[SelectionPosition].Name));
                    //--------------------------------
                    nodeBuffer.Clear();
                    // This branch buffers the selected node objects themselves, not clones. For
                    // each DJ_Altimetry node it first sets the Value of its DJ_Altimetry_Point and
                    // DJ_Altimetry_Type children to 1.
                    foreach (TreeListNodeArc node in treeView1.SelectedNodes)
                    {
                        if (node.Name == "DJ_Altimetry")
                        {
                            foreach (TreeListNodeArc node1 in node.Nodes)
                            {
                                if (node1.Name == "DJ_Altimetry_Point")
                                    node1.Value = 1;
                                else if (node1.Name == "DJ_Altimetry_Type")
                                    node1.Value = 1;
                            }
                        }
                        nodeBuffer.Add(node);
                    }

                    // Removal again runs after the whole buffer is filled.
                    foreach (TreeListNodeArc node in treeView1.SelectedNodes)
                        treeView1.Nodes[0].Nodes.Remove(node);

                    menuItem17.Enabled = true; //有一个节点，可以变更选中节点
                    pasteButton.Enabled = true;
                    menuItem18.Enabled = true;
                    ctrlZButton.Enabled = true;
                }
            }
        }

        //黏贴操作
        private void PasteTreeNodes()
        {
            // Only null is checked; an empty buffer still pushes an undo state and changes the
            // tree.
            if (nodeBuffer == null)
                return;

            // With a selection, the selected node is replaced by the buffer. With selection 2 and
            // two buffered nodes, the node at 2 is removed and the buffered nodes take indexes 2
            // and 3.
            if (SelectionPosition >= 0)
            {
                PushUndoState(treeView1);
                int index = SelectionPosition;
                // Removing before InsertRange keeps the index pointing at the slot the replaced
                // node held.
                treeView1.Nodes[0].Nodes.RemoveAt(index);
                treeView1.Nodes[0].Nodes.InsertRange(index, nodeBuffer.ToArray());
                // The log names the first pasted node, now at the old selection index.
                Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                               LogName, index, treeView1.Nodes[0].Name,
                                               treeView1.Nodes[0].Nodes[index].Name));
            }
            else
            {
                // With a negative selection position the buffer is appended after the last child.
                PushUndoState(treeView1);
                treeView1.Nodes[0].Nodes.AddRange(nodeBuffer.ToArray());
                // Count - 1 is the index of the last appended node.
                Base.AddLog(string.Format("{0} 操作了 {1}:添加节点 节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                               LogName, treeView1.Nodes[0].Nodes.Count - 1, treeView1.Nodes[0].Name,
                                               treeView1.Nodes[0].Nodes[treeView1.Nodes[0].Nodes.Count - 1].Name));
            }
        }

        //删除一个节点
        private void DeleteNode_Click()
        {
            // The confirmation comes before the selection check, so the dialog appears even when
            // nothing is selected.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                if (
                    MessageBox.Show(FindForm(), "确认是否进行［删一个节点］操作", "删一个节点确认",
                                    MessageBoxButtons.OKCancel) !=
                    DialogResult.OK)
                    return;
            }
            else if (
                MessageBox.Show(FindForm(), "[ Delete Node ] is confirm to proceed with the delete operation",
                                "Delete Node confirmation",
                                MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            // One undo state covers the whole multi-node removal.
            if (treeView1.SelectedNodes.Count > 0)
            {
                PushUndoState(treeView1);
                // Each node is logged with its Index before it is removed, so the index is the one
                // it held at that moment.
                foreach (TreeListNodeArc node in treeView1.SelectedNodes)
                {
                    Base.AddLog(string.Format("{0} 操作了 {1}:删除节点 节点 {2} 节点[{3}]==>节点[{4}]", Base.LoginName,
                                                   LogName, node.Index, treeView1.Nodes[0].Name, node.Name));
                    treeView1.Nodes[0].Nodes.Remove(node);
                }
            }
        }

        //删除全部节点
        private void DeleteAllNodes_Click()
        {
            // Refusing the confirmation returns without touching the tree.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                if (MessageBox.Show(FindForm(), "确认是否进行［删除全部节点］操作",
                                    "删除全部节点确认", MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
            }
            else if (
                MessageBox.Show(FindForm(), "is confirm to proceed with the delete all operation", "delete all confirmation",
                                MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            // The undo push and the log happen only when the root has children; the root node
            // itself always stays.
            if (treeView1.Nodes[0].Nodes.Count > 0)
            {
                PushUndoState(treeView1);
                treeView1.Nodes[0].Nodes.Clear();
                Base.AddLog(Base.LoginName + " 操作了 " + LogName + ":删除全部节点 节点名称 " + treeView1.Nodes[0].Name);
            }
        }

        //------------------------------------------------------------------------
        //向上移动一个节点(同级树上移动一个节点)
        private void MoveNodeUp()
        {
            // Moving needs exactly one selected node that is a direct root child (Level 1) and not
            // already first.
            if (treeView1.Nodes[0].Nodes.Count == 0)
                return;
            if (treeView1.SelectedNodes.Count != 1)
                return; //不选中任何节点，或者选中一个以上的节点，退出
            if (treeView1.SelectedNodes[0].Level != 1)
                return; //不是点节点，退出
            if (SelectionPosition <= 0)
                return;
            // The undo state is pushed before the sibling check, so a move that cannot happen
            // still records an undo entry.
            PushUndoState(treeView1);
            TreeListNodeArc select = treeView1.SelectedNodes[0];
            // PrevNode is the sibling just above the selected node.
            TreeListNodeArc sibling = select.PrevNode;
            if (sibling != null && select.Parent != null)
            {
                // The sibling's index is read before Remove. With the selected node at 3 and its
                // sibling at 2, removing and reinserting at 2 pushes the sibling to 3, swapping
                // them.
                int index = sibling.Index;
                select.Parent.Nodes.Remove(select);
                select.Parent.Nodes.Insert(index, select);
            }
        }

        //向下移动一个节点( 同级树下移动一个节点)
        private void MoveNodeDown()
        {
            // Same guards as MoveNodeUp, except that the last position is refused instead of the
            // first.
            if (treeView1.Nodes[0].Nodes.Count == 0)
                return;
            if (treeView1.SelectedNodes.Count != 1)
                return; //不选中任何节点，或者选中一个以上的节点，退出
            if (treeView1.SelectedNodes[0].Level != 1)
                return; //不是点节点，退出
            // A node already at the last index (Count - 1) cannot move down.
            if (SelectionPosition >= treeView1.Nodes[0].Nodes.Count - 1)
                return;
            if (SelectionPosition < 0)
                return;
            // As in MoveNodeUp, the undo state is pushed before the sibling check.
            PushUndoState(treeView1);
            TreeListNodeArc select = treeView1.SelectedNodes[0];
            TreeListNodeArc sibling = select.NextNode;
            if (sibling != null && select.Parent != null)
            {
                // The index is read before Remove. With the selected node at 2 and its sibling at
                // 3, removing it shifts the sibling to 2, and inserting at 3 places the node after
                // it, swapping them.
                int index = sibling.Index;
                select.Parent.Nodes.Remove(select);
                select.Parent.Nodes.Insert(index, select);
            }
        }

        //-------------------------------------------------------------------------
        private void DisplayCommandType()
        {
            // Items are only ever made visible here, never hidden. A type missing from EditStr
            // leaves its menu item with whatever Visible value it already had.
            for (int i = 0; i < EditStr.Count; i++)
            {
                switch (EditStr[i])
                {
                    // Each allowed type shows its own add-menu item; Circular maps to
                    // otherItemMenuItem.
                    case DispensingArcEx.DJ_Type.Init:
                        initializeMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.SetMoveSelect:
                        moveSelectMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.Circular:
                        otherItemMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.Vision:
                        locatePhotoMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.Calculate:
                        locateCalcMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.AOI:
                        // The AOI item shows only when Dis has at least one AOI entry.
                        visionDetectMenuItem.Visible = Dis.AOI.Count > 0;
                        break;
                    case DispensingArcEx.DJ_Type.Altimetry:
                        heightMeasureMenuItem.Visible = true;
                        break;
                    case DispensingArcEx.DJ_Type.Action:
                        // The Action item shows only when Dis has at least one Action entry.
                        actionMenuItem.Visible = Dis.Action.Count > 0;
                        break;
                }
            }
        }

        //------------------------------------------------------
        //窗口初始化函数
        //----------------------------------------------------------------
        private void LoadSettings()
        {
            // At design time Dis and the runtime objects are not used, so setup stops here.
            if (DesignMode)
                return;
            //--------------------------------
            treeView1.DispensingArc = Dis;
            // The link runs both ways: the tree gets Dis and this editor, and Dis gets the tree.
            treeView1.DisEdit = this;
            //初始化一些name
            Dis.TreeView = treeView1;
            // LogName prefixes every log entry written by the edit operations.
            LogName = "Dispensing Arc DCS " + Dis.GroupIndex;
            Base.SetManualNum(this, Dis.ProgramNum);

            //--------------------限制用户菜单项
            DisplayCommandType();
            //-----------------------
            isUpdating = false;
            // These stay disabled until a cut or a buffer fill enables them.
            menuItem17.Enabled = false;
            pasteButton.Enabled = false;
            menuItem18.Enabled = false;
            ctrlZButton.Enabled = false;
            undoMenuItem.Enabled = false;
            redoMenuItem.Enabled = false;
            //-------------------------------------------------
            if (CopyStr.Count > 0)
            {
                // The copy controls are shown only when CopyStr has entries. Each entry becomes a
                // "Copy" + value + "j" item, and the first is preselected.
                toolStripButton1.Visible = true;
                toolStripComboBox1.Visible = true;
                //显示下拉菜单选项
                toolStripComboBox1.Items.Clear();
                for (int i = 0; i < CopyStr.Count; i++)
                    toolStripComboBox1.Items.Add("Copy" + CopyStr[i] + "j");
                // Setting index 0 is safe here because the branch runs only when at least one item
                // was added.
                toolStripComboBox1.SelectedIndex = 0;
            }
            else
            {
                toolStripButton1.Visible = false;
                toolStripComboBox1.Visible = false;
            }
            //----------------------------------------
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
            {
                // The Chinese setting fills the offset list from StrE and the other languages from
                // Str, one item per MoveOffset entry. Items are added without clearing the list
                // first.
                for (int i = 0; i < Dis.MoveOffset.Count; i++)
                    toolStripComboBox2.Items.Add(Dis.MoveOffset.StrE[i]);
            }
            else
            {
                for (int i = 0; i < Dis.MoveOffset.Count; i++)
                    toolStripComboBox2.Items.Add(Dis.MoveOffset.Str[i]);
            }
            // This needs at least one MoveOffset entry, since index 0 on an empty combo box
            // throws.
            toolStripComboBox2.SelectedIndex = 0;
            //-------------------------------------------------
            isUpdating = true;
            // isUpdating is set to true just before timer1 starts, and ButtonTimeTick sets it back
            // to false on a tick.
            timer1.Start();
        }

        //---------------------------------------------------------------
        private void InitCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every tick clears isUpdating; the timer is not stopped here.
        /// </summary>
        void ButtonTimeTick(object sender, EventArgs e)
        {
            isUpdating = false;
        }
    }
}
