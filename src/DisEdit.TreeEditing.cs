/*
 * Holds the editing commands for the dispensing program tree and the setup of its 3D view. The
 * program's steps are the children of the root node treeView1.Nodes[0], and SelectionPosition is
 * used as the index of the current step among them. Copy and cut fill the TreeViewCopy clipboard
 * with clones, and paste and paste-all insert those clones back under the root. Each command that
 * changes the tree calls RecordUndo before the change and writes an operation log through
 * Base.AddLog. InitView links the tree to Dis, decides which step tools are shown, fills the combo
 * boxes, draws the scene, and then subscribes the event handlers and starts timer1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PLC.Control.Main;
using HelixToolkit.Wpf;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows.Input;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Inserts the clipboard nodes right after the current step. For example, with
        /// SelectionPosition 2 and three copied nodes, the copies land at indices 3, 4 and 5, and
        /// the former step 3 moves to 6. Nothing happens when the clipboard is empty or no step is
        /// selected (SelectionPosition negative).
        /// </summary>
        private void PasteNodes()
        {//粘贴
            if (TreeViewCopy.Count > 0 && SelectionPosition >= 0)
            {
                // The undo snapshot is taken before InsertRange so that undo brings back the tree
                // as it was before the paste.
                RecordUndo(treeView1);
                treeView1.Nodes[0].Nodes.InsertRange(SelectionPosition + 1,TreeViewCopy.ToArray());
                // Because the insertion happened after SelectionPosition, Nodes[SelectionPosition]
                // is still the anchor step, and that is the node the log names.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,前粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name); 
            }
        }

        /// <summary>
        /// Replaces the clipboard with clones of the selected nodes, in the order
        /// treeView1.SelectedNodes yields them, and leaves the tree itself untouched. With nothing
        /// selected, the clipboard and the button states stay as they were.
        /// </summary>
        private void BtnTreeCopy_Click()
        {//复制一个节点
            if (treeView1.SelectedNodes.Count > 0)
            {
                // Clearing first makes each copy replace the earlier clipboard content instead of
                // adding to it.
                TreeViewCopy.Clear();
                foreach (TreeListNode bb in treeView1.SelectedNodes) 
                {
                    TreeListNode aa = (TreeListNode)bb.Clone();
                    // When the source node's name matches resource 4316, the clone's children
                    // named by resources 4330 and 4348 have their Value set to 1. Only the
                    // children of the clone aa are written here.
                    if (bb.Name == TextResource.Get(4316))
                    {//瓷头
                        foreach (TreeListNode m in aa.Nodes)
                        {
                            if (m.Name == TextResource.Get(4330))
                            {
                                m.Value = 1;
                            }
                            else if (m.Name == TextResource.Get(4348))
                            {
                                m.Value = 1;
                            }
                        }
                    }
                    TreeViewCopy.Add(aa);
                }
                // These are the four controls that InitView disables, so they become usable only
                // after a copy or cut has filled the clipboard.
                toolStripButton13.Enabled = true;
                toolStripButton12.Enabled = true;
                toolStripMenuItem34.Enabled = true;
                toolStripMenuItem35.Enabled = true;
            }
        }

        /// <summary>
        /// Cuts the selected steps after the user confirms in a dialog. On OK it records undo,
        /// writes a log, clones the selection into the clipboard the same way copy does, and then
        /// removes the originals from the root. The two language branches differ only in the
        /// resource texts used for the prompt and the caption.
        /// </summary>
        private void CutNodes()
        {//剪切
            // The message and caption resources are chosen by the system language. Everything
            // after the dialog is the same in both branches.
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {
                if(MessageBox.Show(FindForm(), TextResource.Get(4146), TextResource.Get(4214), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {//确认剪切
                    // The selection is checked only after the dialog, so with nothing selected the
                    // user is still asked, but nothing changes.
                    if (treeView1.SelectedNodes.Count > 0)
                    {
                        RecordUndo(treeView1);
                        // The log reads Nodes[SelectionPosition], so it runs before the removal
                        // loop, while that step is still in the tree.
                        Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,粘贴覆盖" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name);//操作记录
                        TreeViewCopy.Clear();
                        foreach (TreeListNode bb in treeView1.SelectedNodes)
                        {//复制
                            TreeListNode aa = (TreeListNode)bb.Clone();
                            if (bb.Name == TextResource.Get(4316))
                            {//瓷头
                                foreach (TreeListNode m in aa.Nodes)
                                {
                                    if (m.Name == TextResource.Get(4330))
                                    {
                                        m.Value = 1;
                                    }
                                    else if (m.Name == TextResource.Get(4348))
                                    {
                                        m.Value = 1;
                                    }
                                }
                            }
                            TreeViewCopy.Add(aa);
                        }
                        // Removal is a separate second pass, so every clone is taken while the
                        // tree is still whole. The nodes are removed from the root's Nodes
                        // collection.
                        foreach (TreeListNode bb in treeView1.SelectedNodes)
                        {                    
                            treeView1.Nodes[0].Nodes.Remove(bb);
                        }
                        toolStripButton13.Enabled = true;
                        toolStripButton12.Enabled = true;
                        toolStripMenuItem34.Enabled = true;
                        toolStripMenuItem35.Enabled = true;
                    }
                }
            }
            else
            {
                // This is the non-English prompt. On OK it runs the same undo, log, clone and
                // remove sequence as the English branch.
                if (MessageBox.Show(FindForm(), TextResource.Get(4294), TextResource.Get(3992), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {//确认剪切
                    if (treeView1.SelectedNodes.Count > 0)
                    {
                        RecordUndo(treeView1);
                        Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,粘贴覆盖" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name);//操作记录
                        TreeViewCopy.Clear();
                        // As in the English branch, clones are put into TreeViewCopy and the
                        // selected nodes are then detached from the tree.
                        foreach (TreeListNode bb in treeView1.SelectedNodes)
                        {//复制
                            TreeListNode aa = (TreeListNode)bb.Clone();
                            if (aa.Name == TextResource.Get(4316))
                            {//瓷头
                                foreach (TreeListNode m in aa.Nodes)
                                {
                                    if (m.Name == TextResource.Get(4330))
                                    {
                                        m.Value = 1;
                                    }
                                    else if (m.Name == TextResource.Get(4348))
                                    {
                                        m.Value = 1;
                                    }
                                }
                            }
                            TreeViewCopy.Add(aa);
                        }
                        foreach (TreeListNode bb in treeView1.SelectedNodes)
                        {//清除源数据
                            treeView1.Nodes[0].Nodes.Remove(bb);
                        }
                        toolStripButton13.Enabled = true;
                        toolStripButton12.Enabled = true;
                        toolStripMenuItem34.Enabled = true;
                        toolStripMenuItem35.Enabled = true;
                    }
                }
            }
        }

        #region 全部粘贴
        /// <summary>
        /// Replaces the current step with the whole clipboard, or appends the clipboard at the end
        /// when no step is selected. For example, with SelectionPosition 4 and two copied nodes,
        /// step 4 is removed, the copies land at 4 and 5, and the old step 5 moves to 6. Only a
        /// null clipboard stops the method. With an empty clipboard and a selected step, that step
        /// is removed and nothing is inserted.
        /// </summary>
        private void PasteAll()
        {//覆盖所有数据
            if (TreeViewCopy == null)
            {
                return;
            }
            if (SelectionPosition >= 0)
            {
                RecordUndo(treeView1);
                // The index is kept in aa so that RemoveAt, InsertRange and the log all use the
                // same position.
                int aa = SelectionPosition;
                treeView1.Nodes[0].Nodes.RemoveAt(aa);
                treeView1.Nodes[0].Nodes.InsertRange(aa,TreeViewCopy.ToArray());//插入复制的数据
                // After the insert, Nodes[aa] is the first pasted node, so the log names that
                // node.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + aa.ToString() + "步,全部粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[aa].Name);
            }
            else
            {
                RecordUndo(treeView1);
                // This branch runs when SelectionPosition is negative, and the copies go after the
                // last step.
                treeView1.Nodes[0].Nodes.AddRange(TreeViewCopy.ToArray());//插入复制的数据到末尾
                // Count - 1 is the last appended node. For example, appending three nodes to a
                // 10-step program logs step 12.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + (treeView1.Nodes[0].Nodes.Count - 1).ToString() + "步,全部粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[treeView1.Nodes[0].Nodes.Count - 1].Name);
            }
        }
        #endregion

        #region 删除一步
        /// <summary>
        /// Asks for confirmation first, and Cancel returns before anything changes. After OK, one
        /// undo snapshot covers the whole deletion, and then each selected node is removed with its
        /// own log line.
        /// </summary>
        private void DeleteStep()
        {//删除一步,点提示的确定
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {
                if (MessageBox.Show(FindForm(), TextResource.Get(4434), TextResource.Get(4214), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {//确认删除
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(FindForm(), TextResource.Get(4490), TextResource.Get(3992), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {//确认删除
                    return;
                }
            }
            // As in CutNodes, the selection is checked only after the dialog has been answered.
            if (treeView1.SelectedNodes.Count > 0)
            {
                RecordUndo(treeView1);
                foreach (TreeListNode aa in treeView1.SelectedNodes)
                {
                    // The log is written before Remove, while aa.Index still gives the node's
                    // position in the tree.
                    Base.AddLog(Base.LoginName + "在" + LogName + "模块,第" + aa.Index.ToString() + "步,删除" + treeView1.Nodes[0].Name + ',' + aa.Name);//操作记录
                    treeView1.Nodes[0].Nodes.Remove(aa);
                }
            }
        }
        #endregion

        #region 删除全部
        /// <summary>
        /// After confirmation, removes every step under the root. The root node itself stays, so
        /// its name can still be logged after Clear.
        /// </summary>
        private void DeleteAll()
        {//删除全部
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {
                if (MessageBox.Show(FindForm(), TextResource.Get(4576), TextResource.Get(4214), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {//确认删除
                    return;
                }
            }
            else
            {
                if (MessageBox.Show(FindForm(), TextResource.Get(4628), TextResource.Get(3992), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {//确认删除
                    return;
                }
            }   
            // When the program is already empty, no undo snapshot or log entry is made.
            if (treeView1.Nodes[0].Nodes.Count > 0)
            {
                RecordUndo(treeView1);
                treeView1.Nodes[0].Nodes.Clear();
                // This log line names only the root, because no single step index applies to a
                // full clear.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,删除" + treeView1.Nodes[0].Name);
            }
        }
        #endregion

        #region 上移下移
        /// <summary>
        /// Moves the one selected step up by one place: it removes the step and inserts it again at
        /// the index its previous sibling held. For example, a step at 3 with its previous sibling
        /// at 2 gets n = 2; after the removal the sibling is still at 2, and inserting at 2 puts
        /// the step there and pushes the sibling to 3.
        /// </summary>
        private void BtnUp_Click()
        {//上移
            // The guards need a non-empty program, exactly one selected node at Level 1 (a direct
            // step under the root), and a step that is not already first.
            if (treeView1.Nodes[0].Nodes.Count == 0) { return; }
            if (treeView1.SelectedNodes.Count != 1) { return; }
            if (treeView1.SelectedNodes[0].Level != 1) { return; }//不是第二级
            if (SelectionPosition <= 0) { return; }//是第一步
            // Undo is recorded only after all guards pass, so a rejected move adds no undo entry.
            RecordUndo(treeView1);
            //交换
            TreeListNode selectNode1 = treeView1.SelectedNodes[0];
            TreeListNode prenode = selectNode1.PrevNode;
            if (prenode != null && selectNode1.Parent != null)
            {
                // n is read before Remove. Because the previous sibling sits ahead of the node,
                // removing the node does not change that sibling's index.
                int n = prenode.Index;
                selectNode1.Parent.Nodes.Remove(selectNode1);
                selectNode1.Parent.Nodes.Insert(n, selectNode1);
            }
        }

        /// <summary>
        /// Moves the one selected step down by one place. For example, a step at 3 with its next
        /// sibling at 4 gets n = 4; after the removal the sibling moves up to 3, and inserting at 4
        /// places the step right after it.
        /// </summary>
        private void BtnDown_Click()
        {//下移
            if (treeView1.Nodes[0].Nodes.Count == 0) { return; }
            if (treeView1.SelectedNodes.Count != 1) { return; }
            if (treeView1.SelectedNodes[0].Level != 1) { return; }//不是第二级
            // A step that is already last cannot move down. The next line also rejects a negative
            // SelectionPosition, meaning no step is selected.
            if (SelectionPosition >= treeView1.Nodes[0].Nodes.Count - 1) { return; }//是最后一步
            if (SelectionPosition < 0) { return; }//没有选中
            RecordUndo(treeView1);
            //交换
            TreeListNode SelectNode1 = treeView1.SelectedNodes[0];
            TreeListNode NextNode = SelectNode1.NextNode;
            if (NextNode != null && SelectNode1.Parent != null)
            {
                // n is the next sibling's index before removal. After the removal that sibling
                // sits at n - 1, so inserting at n lands the step just after it.
                int n = NextNode.Index;
                SelectNode1.Parent.Nodes.Remove(SelectNode1);
                SelectNode1.Parent.Nodes.Insert(n, SelectNode1);
            }
        }
        #endregion

        /// <summary>
        /// Clears ToFineZoom; InitView sets it back to true after the 3D view
        /// is shown.
        /// </summary>
        private void CollapseAll_Click(object e, EventArgs i)
        {
            ToFineZoom = false;
        }

        /// <summary>
        /// Redraws the program in View3D1 and leaves ToFineZoom as it is.
        /// </summary>
        private void ExpandAll_Click(object e, EventArgs i)
        {
            RedrawProgram(View3D1);//显示3D画面
        }

        /// <summary>
        /// Adds a model to View3D1.TransparentModelList and then walks its Children recursively. A
        /// null model stops the walk, and so does a model already in the list, in which case its
        /// subtree is not visited again. The cast requires every child to be a ModelVisual3D.
        /// </summary>
        private void AddTransparentModel(ModelVisual3D Model3d)
        {
            if (Model3d != null && View3D1.TransparentModelList.Contains(Model3d) == false)
            {
                View3D1.TransparentModelList.Add(Model3d);
                for (int i = 0; i < Model3d.Children.Count; i++)
                {
                    AddTransparentModel((ModelVisual3D)Model3d.Children[i]);//用递归是为了遍历模型中的每一个单色模型
                }
            }
        }

        /// <summary>
        /// Mirrors AddTransparentModel: it removes the model and then its descendants, but only
        /// descends into a model that is currently in the list.
        /// </summary>
        private void RemoveTransparentModel(ModelVisual3D Model3d)
        {//遍历模型树
            if (Model3d != null && View3D1.TransparentModelList.Contains(Model3d) == true)
            {
                View3D1.TransparentModelList.Remove(Model3d);
                for (int i = 0; i < Model3d.Children.Count; i++)
                {
                    RemoveTransparentModel((ModelVisual3D)Model3d.Children[i]);//用递归是为了遍历模型中的每一个单色模型
                }
            }
        }

        #region 显示功能代码块

        /// <summary>
        /// For each DJ_Type in EditStr, shows the toolbar button and/or menu item for that step
        /// type. It never hides the controls of types missing from EditStr, so their visibility
        /// stays as the designer or an earlier call left it. Duplicate entries only repeat the same
        /// assignment, and unknown types fall through to default.
        /// </summary>
        void ShowFunctionBlocks()
        {
            for (int i = 0; i < EditStr.Count; i++)
            {
                switch (EditStr[i])
                {
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Init:
                        {
                            toolStripButton17.Visible = true;
                            toolStripMenuItem3.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.SetMoveSelect:
                        {
                            toolStripButton18.Visible = true;
                            toolStripMenuItem4.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Move:
                        {
                            toolStripButton19.Visible = true;
                            toolStripMenuItem11.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Start:
                        {
                            toolStripButton20.Visible = true;
                            toolStripMenuItem12.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.End:
                        {
                            toolStripButton21.Visible = true;
                            toolStripMenuItem13.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Line:
                        {
                            toolStripButton22.Visible = true;
                            toolStripMenuItem14.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Lines:
                        {
                            toolStripButton23.Visible = true;
                            toolStripMenuItem15.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.GroupLine:
                        {
                            toolStripButton24.Visible = true;
                            toolStripMenuItem40.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Dot:
                        {
                            toolStripButton25.Visible = true;
                            toolStripMenuItem39.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Delay:
                        {
                            toolStripButton26.Visible = true;
                            toolStripMenuItem5.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Actuate:
                        {
                            // Some types tie visibility to a device list in Dis: Actuate to Valve,
                            // Out to YOut, In to XIn, AxisWait and AxisRun to AxisExt, AOI to AOI,
                            // and Action to Action. These cases set Visible to false when that
                            // list is empty.
                            toolStripButton27.Visible = Dis.Valve.Count > 0;
                            toolStripMenuItem20.Visible = Dis.Valve.Count > 0;
                        }
                        break;
                    // Out, In, AxisWait, Curve, AxisRun, AOI, Action, Goto, Pause, Sub, SubEnd,
                    // CallSub, ProEnd and Clear change only a menu item, not a toolbar button.
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Out:
                        {
                            toolStripMenuItem21.Visible = Dis.YOut.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.In:
                        {
                            toolStripMenuItem23.Visible = Dis.XIn.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AxisWait:
                        {
                            toolStripMenuItem24.Visible = Dis.AxisExt.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Pass:
                        {
                            toolStripButton28.Visible = true;
                            toolStripMenuItem16.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Cen:
                        {
                            toolStripButton29.Visible = true;
                            toolStripMenuItem17.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Curve:
                        {
                            // The tire check is offered only in XYZB table mode.
                            toolStripMenuItem18.Visible = Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.XYZB;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AxisRun:
                        {
                            toolStripMenuItem26.Visible = Dis.AxisExt.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Vision:
                        {
                            toolStripButton30.Visible = true;
                            toolStripMenuItem42.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Calculate:
                        {
                            toolStripButton31.Visible = true;
                            toolStripMenuItem43.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AOI:
                        {
                            toolStripMenuItem44.Visible = Dis.AOI.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Altimetry:
                        {
                            toolStripButton32.Visible = true;
                            toolStripMenuItem45.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Action:
                        {
                            toolStripMenuItem6.Visible = Dis.Action.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Array:
                        {
                            toolStripButton33.Visible = true;
                            toolStripMenuItem54.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.ArrayFollow:
                        {
                            toolStripButton36.Visible = true;
                            toolStripMenuItem55.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.ArrayEnd:
                        {

                            toolStripButton34.Visible = true;
                            toolStripMenuItem56.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Goto:
                        {
                            toolStripMenuItem7.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Pause:
                        {
                            toolStripMenuItem8.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Sub:
                        {
                            toolStripMenuItem57.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.SubEnd:
                        {
                            toolStripMenuItem58.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.CallSub:
                        {
                            toolStripMenuItem59.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.ProEnd:
                        {
                            toolStripMenuItem9.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Clear:
                        {
                            toolStripMenuItem47.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.DotParameter:
                        {
                            toolStripButton37.Visible = true;
                            toolStripMenuItem60.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.LineParameter:
                        {
                            toolStripButton40.Visible = true;
                            toolStripMenuItem61.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.LineSpeed:
                        {
                            toolStripButton38.Visible = true;
                            toolStripMenuItem50.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Label:
                        {
                            toolStripButton39.Visible = true;
                            toolStripMenuItem51.Visible = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Does nothing in the designer. At run time it first links treeView1 and Dis to each
        /// other, then sets LogName, the view background and the base models. After that it sets
        /// tool visibility, the button states and the combo boxes. It draws the scene, and only
        /// then attaches the event handlers and starts timer1.
        /// </summary>
        private void InitView()
        {
            if (DesignMode)
            {
                return;
            }
            // The link is set in both directions, from tree to Dis and from Dis to tree.
            treeView1.DisEX = Dis;
            Dis.TreeView = treeView1;
            // LogName is resource 4668 followed by the group index. Every log line in this file
            // uses it as the module name.
            LogName = TextResource.Get(4668) + Dis.GroupIndex.ToString();
            // These are static members of Vision.TransformPoint, so the values apply to every user
            // of that class in the process, not only to this control.
            global::Vision.TransformPoint.C_ShowCorrection = -90;
            global::Vision.TransformPoint.C_ShowReverse = true;
            View3D1.Viewport3D.Background = new SolidColorBrush(Color.FromRgb(40, 40, 40));//视图背景颜色
            // Only the top-level visual is registered here. Unlike AddTransparentModel, this code
            // does not walk the model's children.
            if (Model != null)
            {
                if (View3D1.TransparentModelList.Contains(Model) == false)
                {
                    View3D1.TransparentModelList.Add(Model);//机台
                }
            }
            if (NeedleModel != null)
            {
                if (View3D1.TransparentModelList.Contains(NeedleModel) == false)
                {
                    View3D1.TransparentModelList.Add(NeedleModel);//胶头
                }
                    
            }
            if (objectVisual != null)
            {
                if (View3D1.TransparentModelList.Contains(objectVisual) == false)
                {
                    View3D1.TransparentModelList.Add(objectVisual);
                }
            }
            Base.SetManualNum(this, Dis.ProgramNum);
            ShowFunctionBlocks();
            // Rotation is switched on only for the XYZB and XYZC table modes. For any other mode,
            // CanRotate is left unchanged.
            if (Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.XYZB || Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.XYZC)
            {
                View3D1.CanRotate = true;
            }
            ToFineZoom = false;
            // All four controls start disabled because the clipboard is empty at this point.
            // BtnTreeCopy_Click and CutNodes enable them again.
            toolStripButton13.Enabled = false;
            toolStripButton12.Enabled = false;
            toolStripMenuItem34.Enabled = false;
            toolStripMenuItem35.Enabled = false;
            toolStripButton7.Enabled = false;
            toolStripButton8.Enabled = false;
            // Each CopyStr entry becomes an item made of resource 4678, the value and resource
            // 4690, and the first item is selected. When CopyStr is empty, both the button and the
            // combo box are hidden.
            if (CopyStr.Count > 0)
            {
                toolStripButton44.Visible = true;
                toolStripComboBox3.Visible = true;
                toolStripComboBox3.Items.Clear();
                for (int j = 0; j < CopyStr.Count; j++)
                {
                    toolStripComboBox3.Items.Add(TextResource.Get(4678) + CopyStr[j].ToString() + TextResource.Get(4690));
                }
                toolStripComboBox3.SelectedIndex = 0;
            }
            else
            {
                toolStripButton44.Visible = false;
                toolStripComboBox3.Visible = false;
            }

            toolStripComboBox1.Items.Clear();
            //根据系统语言显示
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {//English
                // The English labels come from StrE and the others from Str. Both lists are read
                // by the same index, up to MoveOffset.Count.
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    toolStripComboBox1.Items.Add(Dis.MoveOffset.StrE[j]);
                }
            }
            else
            {
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    toolStripComboBox1.Items.Add(Dis.MoveOffset.Str[j]);
                }
            }
            // Selecting index 0 requires MoveOffset to have at least one entry.
            toolStripComboBox1.SelectedIndex = 0;

            toolStripComboBox2.Items.Clear();
            // Adds one item per sub-program index from 0 to SubNo - 1, each labeled with resource
            // 7792 and the index. The selected index comes from EditNum, so EditNum must be below
            // SubNo.
            for (int j = 0; j < Dis.SubNo; j++)
            {
                toolStripComboBox2.Items.Add(TextResource.Get(7792) + j.ToString());
            }
            toolStripComboBox2.SelectedIndex = (int)Dis.EditNum;
            // The order here is: show the machine model, clear the overlays, then draw the
            // program.
            ShowObjectEx();//显示机台模型
            View3D1.Overlays.Default.Clear();//更新画面
            RedrawProgram(View3D1);//显示3D画面
            // ToFineZoom is set only after the first 3D render, so the selection and ROI handlers
            // start working once the view exists.
            ToFineZoom = true;//开始显示3D画面
            // The handlers are attached only after the first draw, and timer1 starts last. Each
            // call to InitView adds another set of subscriptions.
            Dis.DisStart += new Dispensing.DisStartEventHandler(Dis_DisStart);
            Dis.RunComplete += new Dispensing.RunCompleteEventHandler(Dis_RunComplete);
            Dis.RunStart += new Dispensing.RunStartEventHandler(Dis_RunStart);
            Dis.RunStop += new Dispensing.RunStopEventHandler(Dis_RunStop);
            Dis.MarkChange += new Dispensing.MarkChangeEventHandler(Dis_MarkChange);
            PLC.Control.Main.Language.FormLanguageChange += new PLC.Control.Main.Language.FormLanguageChangeEventHandler(Language_FormLanguageChange);
            View3D1.RoiChanged += new global::Vision.View3D.RoiChangedEventHandler(DrawTempX_ContoursChanged);
            View3D1.MouseDown += new MouseButtonEventHandler(View3D1_OnMouseDown);
            View3D1.MouseUp += new MouseButtonEventHandler(View3D1_OnMouseButtonUp);
            // Losing focus goes to View3D1_OnMouseUp, which is a different handler from the
            // View3D1_OnMouseButtonUp used for MouseUp.
            View3D1.LostFocus += new System.Windows.RoutedEventHandler(View3D1_OnMouseUp);
            timer1.Start();
        }

        /// <summary>
        /// Rebuilds the move-offset combo box in the new language while keeping the current choice.
        /// It reads Language.SysLanguage and does not use the NowLanguage or OldLanguage
        /// parameters.
        /// </summary>
        private void Language_FormLanguageChange(PLC.Control.Main.Language.LanguageEnum NowLanguage, PLC.Control.Main.Language.LanguageEnum OldLanguage)
        {
            int i = toolStripComboBox1.SelectedIndex;//保存
            toolStripComboBox1.Items.Clear();
            //根据系统语言显示
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {//English
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    toolStripComboBox1.Items.Add(Dis.MoveOffset.StrE[j]);
                }
            }
            else
            {
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    toolStripComboBox1.Items.Add(Dis.MoveOffset.Str[j]);
                }
            }
            // Restoring the same index works because Str and StrE are both filled up to
            // MoveOffset.Count. For example, index 2 selects the same offset in either language,
            // and a saved index of -1 is restored as no selection.
            toolStripComboBox1.SelectedIndex = i;//恢复
        }
    }
}
