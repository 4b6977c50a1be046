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
        private void PasteNodes()
        {//粘贴
            // Nothing is pasted when the clipboard list is empty or no step is selected
            // (SelectionPosition below zero).
            if (TreeViewCopy.Count > 0 && SelectionPosition >= 0)
            {
                // Undo state is stored before the tree changes so the paste can be reverted.
                StoreUndo(treeView1);
                // Inserts after the selected step: with SelectionPosition 2 and three copied
                // nodes, they become steps 3, 4 and 5.
                treeView1.Nodes[0].Nodes.InsertRange(SelectionPosition + 1,TreeViewCopy.ToArray());
                // The log reads the node at SelectionPosition, which after the insert is still the
                // step the paste went after.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,前粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name); 
            }
        }

        private void BtnTreeCopy_Click()
        {//复制一个节点
            if (treeView1.SelectedNodes.Count > 0)
            {
                TreeViewCopy.Clear();
                foreach (TreeListNode bb in treeView1.SelectedNodes) 
                {
                    // Copies are clones, so later edits to the tree do not change what will be
                    // pasted, and each paste inserts the same clone instances held in
                    // TreeViewCopy.
                    TreeListNode aa = (TreeListNode)bb.Clone();
                    // For nodes whose name matches text 4316, two child values are forced to 1 in
                    // the copy only; the source node keeps its values.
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
                BtnPasteInsert.Enabled = true;
                BtnPasteAll.Enabled = true;
                MenuPaste.Enabled = true;
                BtnPaste.Enabled = true;
            }
        }

        private void CutNodes()
        {//剪切
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {
                // The confirmation dialog uses different text ids per language; Cancel leaves the
                // tree and the clipboard list unchanged.
                if(MessageBox.Show(FindForm(), TextResource.Get(4146), TextResource.Get(4214), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {//确认剪切
                    if (treeView1.SelectedNodes.Count > 0)
                    {
                        // Undo is stored before the log and before removal, so undo restores the
                        // removed steps.
                        StoreUndo(treeView1);
                        // The log is written before removal, while the node at SelectionPosition
                        // still exists.
                        Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,粘贴覆盖" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name);//操作记录
                        // A cut replaces any earlier copy; the list is cleared even if the later
                        // loop adds nothing.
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
                        // Removal runs as a separate pass after all selected nodes have been
                        // copied, so every copy is taken from the full tree.
                        foreach (TreeListNode bb in treeView1.SelectedNodes)
                        {                    
                            treeView1.Nodes[0].Nodes.Remove(bb);
                        }
                        // Paste controls are enabled only once the list has content from a copy or
                        // cut.
                        BtnPasteInsert.Enabled = true;
                        BtnPasteAll.Enabled = true;
                        MenuPaste.Enabled = true;
                        BtnPaste.Enabled = true;
                    }
                }
            }
            else
            {
                if (MessageBox.Show(FindForm(), TextResource.Get(4294), TextResource.Get(3992), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {//确认剪切
                    if (treeView1.SelectedNodes.Count > 0)
                    {
                        StoreUndo(treeView1);
                        Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + SelectionPosition.ToString() + "步,粘贴覆盖" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[SelectionPosition].Name);//操作记录
                        TreeViewCopy.Clear();
                        // Unlike the English branch, no Clone is made here; the same node
                        // instances are put into TreeViewCopy and then detached from the tree.
                        foreach (TreeListNode aa in treeView1.SelectedNodes)
                        {//复制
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
                        BtnPasteInsert.Enabled = true;
                        BtnPasteAll.Enabled = true;
                        MenuPaste.Enabled = true;
                        BtnPaste.Enabled = true;
                    }
                }
            }
        }

        #region 全部粘贴
        private void PasteAll()
        {//覆盖所有数据
            // Only a null list stops this; an empty list still removes the selected step and
            // inserts nothing.
            if (TreeViewCopy == null)
            {
                return;
            }
            if (SelectionPosition >= 0)
            {
                StoreUndo(treeView1);
                // The index is saved before removal because removal and insertion shift the nodes.
                int aa = SelectionPosition;
                // The selected step is replaced: it is removed and the copied nodes take its
                // place, so with SelectionPosition 1 and two copied nodes, the old step 1 becomes
                // new steps 1 and 2.
                treeView1.Nodes[0].Nodes.RemoveAt(aa);
                treeView1.Nodes[0].Nodes.InsertRange(aa,TreeViewCopy.ToArray());//插入复制的数据
                // The log reads the node now at the saved index, which is the first pasted node.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + aa.ToString() + "步,全部粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[aa].Name);
            }
            else
            {
                // With no step selected, the copied nodes are appended at the end of the program.
                StoreUndo(treeView1);
                treeView1.Nodes[0].Nodes.AddRange(TreeViewCopy.ToArray());//插入复制的数据到末尾
                // The logged step index is the last node after appending, so with 5 steps and 2
                // pasted, step 6 is logged.
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,在第" + (treeView1.Nodes[0].Nodes.Count - 1).ToString() + "步,全部粘贴" + treeView1.Nodes[0].Name + ',' + treeView1.Nodes[0].Nodes[treeView1.Nodes[0].Nodes.Count - 1].Name);
            }
        }
        #endregion

        #region 删除一步
        /// <summary>
        /// The confirmation is asked first; on Cancel nothing changes and no undo state is stored.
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
            // Undo is stored only when something is selected, so an empty selection leaves the
            // undo history alone.
            if (treeView1.SelectedNodes.Count > 0)
            {
                StoreUndo(treeView1);
                foreach (TreeListNode aa in treeView1.SelectedNodes)
                {
                    // The index is logged before each removal, so it is the position at the time
                    // that node was removed.
                    Base.AddLog(Base.LoginName + "在" + LogName + "模块,第" + aa.Index.ToString() + "步,删除" + treeView1.Nodes[0].Name + ',' + aa.Name);//操作记录
                    treeView1.Nodes[0].Nodes.Remove(aa);
                }
            }
        }
        #endregion

        #region 删除全部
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
            // An empty program is not cleared or logged and stores no undo state.
            if (treeView1.Nodes[0].Nodes.Count > 0)
            {
                StoreUndo(treeView1);
                treeView1.Nodes[0].Nodes.Clear();
                Base.AddLog(Base.LoginName + "在" + LogName + "模块,删除" + treeView1.Nodes[0].Name);
            }
        }
        #endregion

        #region 上移下移
        /// <summary>
        /// Moves one selected second-level step up one place; the first step, multiple selections
        /// and deeper nodes are ignored.
        /// </summary>
        private void BtnUp_Click()
        {//上移
            if (treeView1.Nodes[0].Nodes.Count == 0) { return; }
            if (treeView1.SelectedNodes.Count != 1) { return; }
            if (treeView1.SelectedNodes[0].Level != 1) { return; }//不是第二级
            if (SelectionPosition <= 0) { return; }//是第一步
            // Undo is stored once all checks pass, before the swap.
            StoreUndo(treeView1);
            //交换
            TreeListNode selectNode1 = treeView1.SelectedNodes[0];
            TreeListNode prenode = selectNode1.PrevNode;
            if (prenode != null && selectNode1.Parent != null)
            {
                // The previous node's index is read before removal; reinserting the selected node
                // there puts it in front of that node.
                int n = prenode.Index;
                selectNode1.TreeView.Nodes.Remove(selectNode1);
                selectNode1.Parent.Nodes.Insert(n, selectNode1);
            }
        }

        /// <summary>
        /// Moves one selected second-level step down one place; the last step and an empty
        /// selection are ignored.
        /// </summary>
        private void BtnDown_Click()
        {//下移
            if (treeView1.Nodes[0].Nodes.Count == 0) { return; }
            if (treeView1.SelectedNodes.Count != 1) { return; }
            if (treeView1.SelectedNodes[0].Level != 1) { return; }//不是第二级
            if (SelectionPosition >= treeView1.Nodes[0].Nodes.Count - 1) { return; }//是最后一步
            if (SelectionPosition < 0) { return; }//没有选中
            StoreUndo(treeView1);
            //交换
            TreeListNode SelectNode1 = treeView1.SelectedNodes[0];
            TreeListNode NextNode = SelectNode1.NextNode;
            if (NextNode != null && SelectNode1.Parent != null)
            {
                // The next node's index is read before removal; after removal that index is the
                // slot just after the next node, so the two steps swap.
                int n = NextNode.Index;
                SelectNode1.TreeView.Nodes.Remove(SelectNode1);
                SelectNode1.Parent.Nodes.Insert(n, SelectNode1);
            }
        }
        #endregion

        /// <summary>
        /// Clears ToFineZoom; EditNum_SelectedIndexChanged sets it back to true after the 3D view
        /// is shown.
        /// </summary>
        private void CollapseAll_Click(object e, EventArgs i)
        {
            ToFineZoom = false;
        }

        private void ExpandAll_Click(object e, EventArgs i)
        {
            Show3DView(View3D1);//显示3D画面
        }

        /// <summary>
        /// Adds the model and every descendant to the transparent list; a model already in the list
        /// is skipped together with its subtree.
        /// </summary>
        private void AddTransparentModel(ModelVisual3D Model3d)
        {
            if (Model3d != null && View3D1.TransparentModelList.Contains(Model3d) == false)
            {
                View3D1.TransparentModelList.Add(Model3d);
                for (int i = 0; i < Model3d.Children.Count; i++)
                {
                    // Children are cast to ModelVisual3D, so every child in the model tree must be
                    // of that type.
                    AddTransparentModel((ModelVisual3D)Model3d.Children[i]);//用递归是为了遍历模型中的每一个单色模型
                }
            }
        }

        /// <summary>
        /// Removes the model and its descendants; a model not in the list stops the walk for its
        /// subtree.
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
        /// Shows the button and menu entry for each step type in EditStr. Controls are only made
        /// visible here, never hidden, except where a visibility is tied to a count.
        /// </summary>
        void ShowFunctionBlocks()
        {
            for (int i = 0; i < EditStr.Count; i++)
            {
                switch (EditStr[i])
                {
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Fixture:
                        {
                            BtnFixture.Visible = true;
                            MenuFixture.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Mark:
                        {
                            BtnMark.Visible = true;
                            MenuMark.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.PCB:
                        {
                            BtnPCB.Visible = true;
                            MenuPCB.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Fiducial:
                        {
                            BtnFiducial.Visible = true;
                            MenuFiducial.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Volue:
                        {
                            BtnVolue.Visible = true;
                            MenuVolue.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Glue:
                        {
                            BtnGlue.Visible = true;
                            MenuGlue.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.OffSet:
                        {
                            BtnOffSet.Visible = true;
                            MenuOffSet.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Wipe:
                        {
                            BtnWipe.Visible = true;
                            MenuWipe.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Stick:
                        {
                            BtnStick.Visible = true;
                            MenuStick.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Jump:
                        {
                            BtnJump.Visible = true;
                            MenuJump.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Vavle:
                        {
                            // Valve, output, input, extra axis, AOI, cylinder and FIFO steps are
                            // offered only when the machine has at least one of that item.
                            BtnValve.Visible = Dis.Valve.Count > 0;
                            MenuValve.Visible = Dis.Valve.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.DoutY:
                        {
                            BtnDoutY.Visible = Dis.YOut.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.DinX:
                        {
                            BtnDinX.Visible = Dis.XIn.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AxisExt:
                        {
                            BtnAxisExt.Visible = Dis.AxisExt.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.InFunc:
                        {
                            BtnInFunc.Visible = true;
                            MenuInFunc.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.LoopStart:
                        {
                            BtnLoopStart.Visible = true;
                            MenuLoopStart.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.CheckTire:
                        {
                            // The tire check is offered only in Tire table mode.
                            BtnCheckTire.Visible = Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.Tire;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AoiCheck:
                        {
                            BtnAoiCheck.Visible = Dis.AxisExt.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AccDec:
                        {
                            BtnAccDec.Visible = true;
                            MenuAccDec.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Drain:
                        {
                            BtnDrain.Visible = true;
                            MenuDrain.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.CylinderControl:
                        {
                            BtnCylinderControl.Visible = Dis.AOI.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Rinse:
                        {
                            BtnRinse.Visible = true;
                            MenuRinse.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.SoftFIFO:
                        {
                            BtnSoftFIFO.Visible = Dis.Action.Count > 0;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.WaikSubnode:
                        {
                            BtnWaikSubnode.Visible = true;
                            MenuWaikSubnode.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Support:
                        {
                            BtnSupport.Visible = true;
                            MenuSupport.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Gummed:
                        {

                            BtnGummed.Visible = true;
                            MenuGummed.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Cut:
                        {
                            BtnCut.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.AlCut:
                        {
                            BtnAlCut.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.EditGlue:
                        {
                            BtnEditGlue.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.PPBody:
                        {
                            BtnPPBody.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.TriggerPoint:
                        {
                            BtnTriggerPoint.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.FpcClean:
                        {
                            BtnFpcClean.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.PushPin:
                        {
                            BtnPushPin.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Material:
                        {
                            BtnMaterial.Visible = true;
                            MenuMaterial.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Adhesives:
                        {
                            BtnAdhesives.Visible = true;
                            MenuAdhesives.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Powder:
                        {
                            BtnPowder.Visible = true;
                            MenuPowder.Visible = true;
                        }
                        break;
                    case PLC.DispensingEx.DispensingEx.DJ_Type.Alignment:
                        {
                            BtnAlignment.Visible = true;
                            MenuAlignment.Visible = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Binds the tree to Dis, sets up the 3D view, fills the lists and hooks events. Nothing
        /// runs in the designer.
        /// </summary>
        private void EditNum_SelectedIndexChanged(object e, EventArgs i)
        {
            if (DesignMode)
            {
                return;
            }
            // The tree and Dis point at each other so that saves and edits go through the same
            // object.
            treeView1.SaveObj = Dis;
            Dis.TreeView = treeView1;
            LogName = TextResource.Get(4668) + Dis.GroupIndex.ToString();
            Vision.TransformPoint.C_ShowCorrection = -90;
            Vision.TransformPoint.C_ShowReverse = true;
            View3D1.Viewport3D.Background = new SolidColorBrush(Color.FromRgb(40, 40, 40));//视图背景颜色
            // Each model is added only once so that repeated calls do not list it twice.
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
            if (TwoCon != null)
            {
                if (View3D1.TransparentModelList.Contains(TwoCon) == false)
                {
                    View3D1.TransparentModelList.Add(TwoCon);//吸嘴
                }
            }
            Base.SetManualNum(this, Dis.ProgramNum);
            ShowFunctionBlocks();
            // Rotation is allowed only in the two tire modes; other modes leave CanRotate as it
            // was.
            if (Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.Tire || Dis.Mode == PLC.DispensingEx.DispensingEx.TableMode.TireEx)
            {
                View3D1.CanRotate = true;
            }
            ToFineZoom = false;
            // Paste and undo/redo start disabled because the clipboard list and undo history have
            // nothing to use yet.
            BtnPasteInsert.Enabled = false;
            BtnPasteAll.Enabled = false;
            MenuPaste.Enabled = false;
            BtnPaste.Enabled = false;
            BtnUndo.Enabled = false;
            BtnRedo.Enabled = false;
            if (CopyStr.Count > 0)
            {
                LabCopy.Visible = true;
                CbCopy.Visible = true;
                CbCopy.Items.Clear();
                for (int j = 0; j < CopyStr.Count; j++)
                {
                    CbCopy.Items.Add(TextResource.Get(4678) + CopyStr[j].ToString() + TextResource.Get(4690));
                }
                // Selects the first entry so that the combo box never shows an empty selection
                // while it has items.
                CbCopy.SelectedIndex = 0;
            }
            else
            {
                LabCopy.Visible = false;
                CbCopy.Visible = false;
            }

            cbMoveDir.Items.Clear();
            //根据系统语言显示
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {//English
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    cbMoveDir.Items.Add(Dis.MoveOffset.StrE[j]);
                }
            }
            else
            {
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    cbMoveDir.Items.Add(Dis.MoveOffset.Str[j]);
                }
            }
            // Index 0 assumes that MoveOffset has at least one entry; an empty list would throw
            // here.
            cbMoveDir.SelectedIndex = 0;

            cbSubNo.Items.Clear();
            for (int j = 0; j < Dis.SubNo; j++)
            {
                cbSubNo.Items.Add(TextResource.Get(7792) + j.ToString());
            }
            // EditNum must be below SubNo, or setting the index throws.
            cbSubNo.SelectedIndex = (int)Dis.EditNum;
            ShowObjectEx();//显示机台模型
            View3D1.Overlays.Default.Clear();//更新画面
            Show3DView(View3D1);//显示3D画面
            // ToFineZoom is set only after the first 3D render, so zooming starts after the view
            // exists.
            ToFineZoom = true;//开始显示3D画面
            // Handlers are attached with +=, so each call of this method adds another subscription
            // to the same events.
            Dis.DisStart += new Dispensing.DisStartEventHandler(Dis_DisStart);
            Dis.RunComplete += new Dispensing.RunCompleteEventHandler(Dis_RunComplete);
            Dis.RunStart += new Dispensing.RunStartEventHandler(Dis_RunStart);
            Dis.RunStop += new Dispensing.RunStopEventHandler(Dis_RunStop);
            Dis.MarkChange += new Dispensing.MarkChangeEventHandler(Dis_MarkChange);
            PLC.Control.Main.Language.FormLanguageChange += new PLC.Control.Main.Language.FormLanguageChangeEventHandler(Language_FormLanguageChange);
            View3D1.RoiChanged += new Vision.View3D.RoiChangedEventHandler(View3D1_RoiChanged);
            View3D1.MouseDown += new MouseButtonEventHandler(View3D1_MouseDown);
            View3D1.MouseUp += new MouseButtonEventHandler(View3D1_MouseUp);
            View3D1.LostFocus += new System.Windows.RoutedEventHandler(View3D1_LostFocus);
            // The refresh timer starts last, after the tree, lists and handlers are ready.
            TimerRefresh.Start();
        }

        private void Language_FormLanguageChange(PLC.Control.Main.Language.LanguageEnum NowLanguage, PLC.Control.Main.Language.LanguageEnum OldLanguage)
        {
            // The selected direction is kept by index, so it remains correct after the list is
            // refilled in the new language, as long as the count is unchanged.
            int i = cbMoveDir.SelectedIndex;//保存
            cbMoveDir.Items.Clear();
            //根据系统语言显示
            if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
            {//English
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    cbMoveDir.Items.Add(Dis.MoveOffset.StrE[j]);
                }
            }
            else
            {
                for (int j = 0; j < Dis.MoveOffset.Count; j++)
                {
                    cbMoveDir.Items.Add(Dis.MoveOffset.Str[j]);
                }
            }
            // Refilling resets the selection to -1; restoring the saved index keeps the operator's
            // choice.
            cbMoveDir.SelectedIndex = i;//恢复
        }
    }
}
