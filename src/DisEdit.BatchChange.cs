/*
 * Applies one batch edit, chosen in a modal dialog, to the steps under the single root of the
 * dispensing program tree. The click handler first checks that a current ID is set and that the
 * tree has exactly one root with at least one child, then shows BatchChangeForm and, on OK,
 * records one undo snapshot before touching anything. It then runs a fixed series of filters, each
 * using a predicate the dialog supplies, and for each matching step rewrites the child nodes that
 * the chosen option names. Axis options add the entered value as an offset, while speed and
 * threshold options overwrite the stored value with it. Each edited node is refreshed and passed
 * to OnNodeValueChanged, and the run ends with one log entry and a completion message in the
 * system language.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using PLC.Data;
using PLC.DispensingEx;
using PLC.Control.Main;
using BrightIdeasSoftware;
using PLC.Control;
using PLC.YKM;
using System.Windows.Media.Media3D;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Handles the batch-change button. Which steps count as each kind is decided only by the
        /// dialog's predicates. A kind with no case for the chosen option, such as a threshold
        /// change on a circle step, is left unchanged.
        /// </summary>
        private void batchChange_Click(object sender, EventArgs e)
        {
            // When Data.PLC.CurrentID is zero the click is ignored, no dialog opens, and no undo
            // entry is recorded.
            if (Data.PLC.CurrentID == 0) return;
            // The batch edit runs only when the tree holds exactly one root node; with zero or
            // several roots the click does nothing. Every step edited below is a direct child of
            // that root, so deeper nodes are reached only through the lookups inside each case.
            if (treeView1.Nodes.Count == 1)//选择点胶模式
            {
                // With no steps under the root there is nothing to change, so the dialog is not
                // shown at all.
                if (treeView1.Nodes[0].Nodes.Count <= 0) return;

                // A fresh dialog is created on each click, so the option and value it returns
                // belong to this click only.
                BatchChangeForm frm = new BatchChangeForm();
                // The dialog receives the editor's Dis object before it is shown, so its filters
                // and fields can work from the current program.
                frm.dispensing = this.Dis;
                // Max is the highest zero-based child index of the root: a program with 5 steps
                // passes 4.
                frm.Max = treeView1.Nodes[0].Nodes.Count - 1;
    
                // The dialog is owned by the containing form. Any result other than OK leaves the
                // tree untouched and skips the undo record, the log entry and the message.
                if (frm.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    // The snapshot is taken once, before the first edit, so a single undo restores
                    // every step changed by this batch. Taking it after the loops would capture
                    // the tree that was already edited.
                    RecordUndo(treeView1);

                    // The option is read once and drives every switch below. Each step kind
                    // accepts only a subset of the options, and options it does not handle fall
                    // through without any change.
                    BatchChangeForm._Option option = frm.MeOption;

                    // 筛选N 挤出线
                    List<TreeListNode> lst = treeView1.Nodes[0].Nodes.FindAll(frm.FindDispenseLine);
                    // The Count checks only skip the loop; an empty match list would change
                    // nothing anyway.
                    if (lst.Count > 0)
                    {
                        // Each matched N-line step must have direct children whose texts contain
                        // XLocation, YLocation and ZLocation; a missing child makes Find return
                        // null and the update fails.
                        foreach (var item in lst)
                        {
                            switch (option)
                            {
                                // Axis options are relative: the entered value is added to the
                                // stored coordinate. An XLocation of 10.0 with an entered value of
                                // -2.5 becomes 7.5.
                                case BatchChangeForm._Option.X轴位置:
                                    // Find returns the first direct child whose text contains
                                    // XLocation, so when several child texts contain it, child
                                    // order decides which one is edited.
                                    TreeListNode xLoc = item.Nodes.Find(p => p.Text.Contains("XLocation"));
                                    // The cast requires the node's Value to hold a boxed double.
                                    // The sum is written back to the same node, replacing the old
                                    // coordinate.
                                    xLoc.Value = (double)xLoc.Value + frm.Value;
                                    // RefreshObject redraws this node so the grid shows the new
                                    // value before the change is passed on.
                                    treeView1.RefreshObject(xLoc);
                                    // OnNodeValueChanged is called for each edited node, right
                                    // after its refresh; every case in this method keeps that
                                    // order.
                                    treeView1.OnNodeValueChanged(xLoc);
                                    break;
                                // The Y option follows the same offset rule: a YLocation of 4.0
                                // with an entered 1.0 becomes 5.0.
                                case BatchChangeForm._Option.Y轴位置:

                                    TreeListNode yLoc = item.Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc.Value = (double)yLoc.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc);
                                    treeView1.OnNodeValueChanged(yLoc);
                                    break;
                                // Z is shifted the same way, so a negative entry lowers the stored
                                // value and a positive one raises it.
                                case BatchChangeForm._Option.Z轴位置:
                                    TreeListNode zLoc = item.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc.Value = (double)zLoc.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc);
                                    treeView1.OnNodeValueChanged(zLoc);
                                    break;
                                // Speed and threshold options do not apply to N-line steps and
                                // leave them as they are.
                                default:
                                    break;
                            }
                        }
                    }

                    // 筛选Y挤出线
                    List<TreeListNode> lst3 = treeView1.Nodes[0].Nodes.FindAll(frm.FindSDispenseLine);
                    // Y-line steps, filtered by FindSDispenseLine, get the same X, Y and Z offset
                    // handling as the N-line steps above.
                    if (lst3.Count > 0)
                    {
                        foreach (var item in lst3)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // The lookup uses the same Contains match on the step's direct
                                    // children as for N-line steps.
                                    TreeListNode xLoc = item.Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xLoc.Value = (double)xLoc.Value + frm.Value;
                                    treeView1.RefreshObject(xLoc);
                                    treeView1.OnNodeValueChanged(xLoc);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:

                                    // The Y offset is added here exactly as for N-line steps, so a
                                    // value entered once moves both kinds of line alike.
                                    TreeListNode yLoc = item.Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc.Value = (double)yLoc.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc);
                                    treeView1.OnNodeValueChanged(yLoc);

                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // Z uses the same relative update, so entering 0 leaves every
                                    // coordinate unchanged.
                                    TreeListNode zLoc = item.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc.Value = (double)zLoc.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc);
                                    treeView1.OnNodeValueChanged(zLoc);
                                    break;
                                // Speed and threshold options are ignored for Y-line steps as
                                // well.
                                default:
                                    break;
                            }
                        }
                    }

                    // 筛选p 点阵
                    List<TreeListNode> lst2 = treeView1.Nodes[0].Nodes.FindAll(frm.FindMultDispense);
                    // Dot-matrix steps accept the three axis offsets and, unlike the two line
                    // kinds above, a speed change.
                    if (lst2.Count > 0)
                    {
                        foreach (var item in lst2)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // The same direct-child lookup as the line steps; each
                                    // dot-matrix step is shifted once, by the full entered value.
                                    TreeListNode xLoc = item.Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xLoc.Value = (double)xLoc.Value + frm.Value;
                                    treeView1.RefreshObject(xLoc);
                                    treeView1.OnNodeValueChanged(xLoc);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:

                                    // Each matched step is shifted by the full value, not split
                                    // across steps: three steps at Y 1, 2 and 3 with an entered
                                    // 0.5 become 1.5, 2.5 and 3.5.
                                    TreeListNode yLoc = item.Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc.Value = (double)yLoc.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc);
                                    treeView1.OnNodeValueChanged(yLoc);
                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // Z is offset like X and Y, on the step's own ZLocation child.
                                    TreeListNode zLoc = item.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc.Value = (double)zLoc.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc);
                                    treeView1.OnNodeValueChanged(zLoc);
                                    break;
                                case BatchChangeForm._Option.速度:
                                    // Speed is matched with StartsWith rather than Contains, so
                                    // only a child whose text begins with Speed is taken.
                                    TreeListNode Speed = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    // Speed is absolute: the entered value replaces the old one.
                                    // An old speed of 20 with an entered 35 becomes 35, not 55.
                                    Speed.Value = frm.Value;
                                    treeView1.RefreshObject(Speed);
                                    treeView1.OnNodeValueChanged(Speed);
                                    break;
                                // The threshold option leaves dot-matrix steps unchanged.
                                default:
                                    break;
                            }
                        }
                    }

                    // 筛选C 填胶
                    List<TreeListNode> lst4 = treeView1.Nodes[0].Nodes.FindAll(frm.FindFillDispense);
                    // Fill steps accept the axis offsets and a threshold change, but not speed.
                    if (lst4.Count > 0)
                    {
                        foreach (var item in lst4)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // The fill step's own XLocation child is shifted by the
                                    // entered value, like the kinds above.
                                    TreeListNode xLoc = item.Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xLoc.Value = (double)xLoc.Value + frm.Value;
                                    treeView1.RefreshObject(xLoc);
                                    treeView1.OnNodeValueChanged(xLoc);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:

                                    // The same relative rule applies: the entered value is added
                                    // to the stored YLocation.
                                    TreeListNode yLoc = item.Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc.Value = (double)yLoc.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc);
                                    treeView1.OnNodeValueChanged(yLoc);
                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // The Z offset is applied to this step's ZLocation child only.
                                    TreeListNode zLoc = item.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc.Value = (double)zLoc.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc);
                                    treeView1.OnNodeValueChanged(zLoc);
                                    break;
                                case BatchChangeForm._Option.阀值:
                                    // Threshold is located with StartsWith, like Speed, so only a
                                    // child whose text begins with Threshold is taken.
                                    TreeListNode Threshold = item.Nodes.Find(p => p.Text.StartsWith("Threshold"));
                                    // Threshold is absolute too: the entered value overwrites the
                                    // stored one rather than being added to it.
                                    Threshold.Value = frm.Value;
                                    treeView1.RefreshObject(Threshold);
                                    treeView1.OnNodeValueChanged(Threshold);
                                    break;
                                // The speed option leaves fill steps unchanged.
                                default:
                                    break;
                            }
                        }
                    }

                    //筛选F 框线
                    List<TreeListNode> lst5 = treeView1.Nodes[0].Nodes.FindAll(frm.FindFrameLine);
                    // Frame steps keep two points, each as a group node (start and end) with its
                    // own coordinate children, and they accept all five options.
                    if (lst5.Count > 0)
                    {
                        foreach (var item in lst5)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // Two lookups: first the StartXLocation group among the step's
                                    // children, then the child inside that group whose text
                                    // contains XLocation.
                                    TreeListNode xLoc1 = item.Nodes.Find(p => p.Text.Contains("StartXLocation")).Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xLoc1.Value = (double)xLoc1.Value + frm.Value;
                                    treeView1.RefreshObject(xLoc1);
                                    treeView1.OnNodeValueChanged(xLoc1);

                                    // The end point gets the same offset, so the frame moves as a
                                    // whole: start 0 and end 10 with an offset of 3 become 3 and
                                    // 13, and the span stays 10.
                                    xLoc1 = item.Nodes.Find(p => p.Text.Contains("EndXLocation")).Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xLoc1.Value = (double)xLoc1.Value + frm.Value;
                                    treeView1.RefreshObject(xLoc1);
                                    treeView1.OnNodeValueChanged(xLoc1);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:
                                    // The start point's Y is read from inside its StartYLocation
                                    // group, the same two-level lookup as for X.
                                    TreeListNode yLoc2 = item.Nodes.Find(p => p.Text.Contains("StartYLocation")).Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc2.Value = (double)yLoc2.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc2);
                                    treeView1.OnNodeValueChanged(yLoc2);

                                    // Shifting the end Y by the same amount keeps the frame's
                                    // height unchanged.
                                    yLoc2 = item.Nodes.Find(p => p.Text.Contains("EndYLocation")).Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yLoc2.Value = (double)yLoc2.Value + frm.Value;
                                    treeView1.RefreshObject(yLoc2);
                                    treeView1.OnNodeValueChanged(yLoc2);

                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // Z follows the same start-then-end order, each through its
                                    // own group node.
                                    TreeListNode zLoc3 = item.Nodes.Find(p => p.Text.Contains("StartZLocation")).Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc3.Value = (double)zLoc3.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc3);
                                    treeView1.OnNodeValueChanged(zLoc3);

                                    // Both ends get the same Z offset, so the frame moves
                                    // vertically without tilting.
                                    zLoc3 = item.Nodes.Find(p => p.Text.Contains("EndZLocation")).Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zLoc3.Value = (double)zLoc3.Value + frm.Value;
                                    treeView1.RefreshObject(zLoc3);
                                    treeView1.OnNodeValueChanged(zLoc3);

                                    break;
                                case BatchChangeForm._Option.速度:
                                    // A frame step has a single Speed child, found directly under
                                    // the step and overwritten with the entered value.
                                    TreeListNode Speed = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    Speed.Value = frm.Value;
                                    treeView1.RefreshObject(Speed);
                                    treeView1.OnNodeValueChanged(Speed);
                                    break;
                                case BatchChangeForm._Option.阀值:
                                    // Threshold on a frame is also overwritten, not offset, just
                                    // like on fill steps.
                                    TreeListNode Threshold = item.Nodes.Find(p => p.Text.StartsWith("Threshold"));
                                    Threshold.Value = frm.Value;
                                    treeView1.RefreshObject(Threshold);
                                    treeView1.OnNodeValueChanged(Threshold);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    #region 画圆
                    // Circle steps hold a center coordinate directly under the step and a radius
                    // point as a group with its own coordinate children. This switch has no
                    // default, so the threshold option leaves them unchanged.
                    List<TreeListNode> lst12 = treeView1.Nodes[0].Nodes.FindAll(frm.FindDispenseCircleLine);
                    if (lst12.Count > 0)
                    {
                        foreach (var item in lst12)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // The center X is a direct child of the step; the radius
                                    // point's X is nested one level deeper.
                                    TreeListNode xTmp12 = item.Nodes.Find(p => p.Text.Contains("CenterXLocation"));
                                    xTmp12.Value = (double)xTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(xTmp12);
                                    treeView1.OnNodeValueChanged(xTmp12);

                                    // Both points get the same offset, so the
                                    // center-to-radius-point distance is kept: center (0,0) and
                                    // radius point (5,0) shifted by 2 in X become (2,0) and (7,0),
                                    // still 5 apart.
                                    xTmp12 = item.Nodes.Find(p => p.Text.Contains("RadiusXLocation")).Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xTmp12.Value = (double)xTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(xTmp12);
                                    treeView1.OnNodeValueChanged(xTmp12);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:

                                    // The center Y is read as a direct child, the same way as the
                                    // center X.
                                    TreeListNode yTmp12 = item.Nodes.Find(p => p.Text.Contains("CenterYLocation"));
                                    yTmp12.Value = (double)yTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(yTmp12);
                                    treeView1.OnNodeValueChanged(yTmp12);

                                    // The radius point's Y gets the same offset as the center, so
                                    // the circle keeps its size.
                                    yTmp12 = item.Nodes.Find(p => p.Text.Contains("RadiusYLocation")).Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yTmp12.Value = (double)yTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(yTmp12);
                                    treeView1.OnNodeValueChanged(yTmp12);

                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // The center Z is shifted first, then the radius point's Z,
                                    // both by the same entered value.
                                    TreeListNode zTmp12 = item.Nodes.Find(p => p.Text.Contains("CenterZLocation"));
                                    zTmp12.Value = (double)zTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(zTmp12);
                                    treeView1.OnNodeValueChanged(zTmp12);


                                    // With both Z values moved together, the circle's height
                                    // changes while its shape stays the same.
                                    zTmp12 = item.Nodes.Find(p => p.Text.Contains("RadiusZLocation")).Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zTmp12.Value = (double)zTmp12.Value + frm.Value;
                                    treeView1.RefreshObject(zTmp12);
                                    treeView1.OnNodeValueChanged(zTmp12);
                                    break;
                                case BatchChangeForm._Option.速度:
                                    // Circle speed is overwritten with the entered value, the same
                                    // absolute rule as for the other kinds.
                                    TreeListNode Speed12 = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    Speed12.Value = frm.Value;
                                    treeView1.RefreshObject(Speed12);
                                    treeView1.OnNodeValueChanged(Speed12);
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region X字线
                    // X-shaped line steps use the same center and radius-point layout as circles
                    // and accept the same four options; threshold leaves them unchanged.
                    List<TreeListNode> lst13 = treeView1.Nodes[0].Nodes.FindAll(frm.FindDispenseXLine);
                    if (lst13.Count > 0)
                    {
                        foreach (var item in lst13)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // The center X is a direct child; the radius point is found
                                    // through its group node below.
                                    TreeListNode xTmp13 = item.Nodes.Find(p => p.Text.Contains("CenterXLocation"));
                                    xTmp13.Value = (double)xTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(xTmp13);
                                    treeView1.OnNodeValueChanged(xTmp13);

                                    // Shifting the radius point with the center keeps the shape's
                                    // size, as for circles.
                                    xTmp13 = item.Nodes.Find(p => p.Text.Contains("RadiusXLocation")).Nodes.Find(p => p.Text.Contains("XLocation"));
                                    xTmp13.Value = (double)xTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(xTmp13);
                                    treeView1.OnNodeValueChanged(xTmp13);
                                    break;
                                case BatchChangeForm._Option.Y轴位置:

                                    // Y is handled like X: center first, then the nested radius
                                    // point.
                                    TreeListNode yTmp13 = item.Nodes.Find(p => p.Text.Contains("CenterYLocation"));
                                    yTmp13.Value = (double)yTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(yTmp13);
                                    treeView1.OnNodeValueChanged(yTmp13);

                                    // The radius point's Y gets the same offset, so the distance
                                    // from the center stays the same.
                                    yTmp13 = item.Nodes.Find(p => p.Text.Contains("RadiusYLocation")).Nodes.Find(p => p.Text.Contains("YLocation"));
                                    yTmp13.Value = (double)yTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(yTmp13);
                                    treeView1.OnNodeValueChanged(yTmp13);
                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // Z is shifted on the center and then on the radius point, by
                                    // one common value.
                                    TreeListNode zTmp13 = item.Nodes.Find(p => p.Text.Contains("CenterZLocation"));
                                    zTmp13.Value = (double)zTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(zTmp13);
                                    treeView1.OnNodeValueChanged(zTmp13);


                                    // Both points end at the same height offset, so the shape is
                                    // raised or lowered as one piece.
                                    zTmp13 = item.Nodes.Find(p => p.Text.Contains("RadiusZLocation")).Nodes.Find(p => p.Text.Contains("ZLocation"));
                                    zTmp13.Value = (double)zTmp13.Value + frm.Value;
                                    treeView1.RefreshObject(zTmp13);
                                    treeView1.OnNodeValueChanged(zTmp13);
                                    break;
                                case BatchChangeForm._Option.速度:
                                    // Speed on an X-shaped line is overwritten with the entered
                                    // value.
                                    TreeListNode Speed13 = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    Speed13.Value = frm.Value;
                                    treeView1.RefreshObject(Speed13);
                                    treeView1.OnNodeValueChanged(Speed13);
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region 字线
                    // Word-line steps keep their points under the first child whose text contains
                    // Location; every child of that node is one point with its own coordinate
                    // children.
                    List<TreeListNode> lst15 = treeView1.Nodes[0].Nodes.FindAll(frm.FindDispenseWordLine);
                    if (lst15.Count > 0)
                    {
                        foreach (var item in lst15)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // Each point in the list is shifted by the same X offset, so
                                    // the whole path moves without changing shape; an empty point
                                    // list changes nothing.
                                    foreach (var item1 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode xTmp15 = item1.Nodes.Find(p => p.Text.Contains("XLocation"));
                                        xTmp15.Value = (double)xTmp15.Value + frm.Value;
                                        treeView1.RefreshObject(xTmp15);
                                        treeView1.OnNodeValueChanged(xTmp15);
                                    }
                                    break;
                                case BatchChangeForm._Option.Y轴位置:
                                    // Points are visited in list order, and each one's Y is moved
                                    // by the full entered value.
                                    foreach (var item1 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode yTmp15 = item1.Nodes.Find(p => p.Text.Contains("YLocation"));
                                        yTmp15.Value = (double)yTmp15.Value + frm.Value;
                                        treeView1.RefreshObject(yTmp15);
                                        treeView1.OnNodeValueChanged(yTmp15);
                                    }
                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // The Z offset is added to every point, so the whole path is
                                    // raised or lowered evenly.
                                    foreach (var item1 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode zTmp15 = item1.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                        zTmp15.Value = (double)zTmp15.Value + frm.Value;
                                        treeView1.RefreshObject(zTmp15);
                                        treeView1.OnNodeValueChanged(zTmp15);
                                    }
                                    break;
                                case BatchChangeForm._Option.速度:
                                    // A word line has a single Speed child on the step itself, not
                                    // one per point, and it is overwritten.
                                    TreeListNode Speed15 = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    Speed15.Value = frm.Value;
                                    treeView1.RefreshObject(Speed15);
                                    treeView1.OnNodeValueChanged(Speed15);
                                    break;
                            }
                        }
                    }
                    #endregion

                    #region 矩形
                    // Rectangle steps use the same point-list layout as word lines and accept the
                    // same four options.
                    List<TreeListNode> lst16 = treeView1.Nodes[0].Nodes.FindAll(frm.FindDispenseRectLine);
                    if (lst16.Count > 0)
                    {
                        foreach (var item in lst16)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.X轴位置:
                                    // Every corner point under the Location group gets the X
                                    // offset, so the rectangle keeps its width and height.
                                    foreach (var item2 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode xTmp16 = item2.Nodes.Find(p => p.Text.Contains("XLocation"));
                                        xTmp16.Value = (double)xTmp16.Value + frm.Value;
                                        treeView1.RefreshObject(xTmp16);
                                        treeView1.OnNodeValueChanged(xTmp16);
                                    }
                                    break;
                                case BatchChangeForm._Option.Y轴位置:
                                    // Y is applied to each point in turn, just as for X.
                                    foreach (var item2 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode yTmp16 = item2.Nodes.Find(p => p.Text.Contains("YLocation"));
                                        yTmp16.Value = (double)yTmp16.Value + frm.Value;
                                        treeView1.RefreshObject(yTmp16);
                                        treeView1.OnNodeValueChanged(yTmp16);
                                    }
                                    break;
                                case BatchChangeForm._Option.Z轴位置:
                                    // Each point's ZLocation gets the same offset, so the
                                    // rectangle moves vertically as a whole.
                                    foreach (var item2 in item.Nodes.Find(p => p.Text.Contains("Location")).Nodes)
                                    {
                                        TreeListNode zTmp16 = item2.Nodes.Find(p => p.Text.Contains("ZLocation"));
                                        zTmp16.Value = (double)zTmp16.Value + frm.Value;
                                        treeView1.RefreshObject(zTmp16);
                                        treeView1.OnNodeValueChanged(zTmp16);
                                    }
                                    break;
                                case BatchChangeForm._Option.速度:
                                    // Rectangle speed is a single child of the step and is
                                    // overwritten with the entered value.
                                    TreeListNode Speed16 = item.Nodes.Find(p => p.Text.StartsWith("Speed"));
                                    Speed16.Value = frm.Value;
                                    treeView1.RefreshObject(Speed16);
                                    treeView1.OnNodeValueChanged(Speed16);
                                    break;
                            }
                        }
                    }
                    #endregion

                    // Polyline steps accept only a threshold change; every other option falls into
                    // the default branch and leaves them unchanged.
                    List<TreeListNode> lst17 = treeView1.Nodes[0].Nodes.FindAll(frm.FindPolyLine);
                    if (lst17.Count > 0)
                    {
                        foreach (var item in lst17)
                        {
                            switch (option)
                            {
                                case BatchChangeForm._Option.阀值:
                                    // The Threshold child is found with StartsWith, like on fill
                                    // and frame steps.
                                    TreeListNode Threshold17 = item.Nodes.Find(p => p.Text.StartsWith("Threshold"));
                                    Threshold17.Value = frm.Value;
                                    treeView1.RefreshObject(Threshold17);
                                    treeView1.OnNodeValueChanged(Threshold17);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // One log line per batch, not per node, recording the operator, LogName, the
                    // option and the entered value.
                    Base.AddLog(string.Format("操作员{0}完成对胶点{1}的{2}批量修改,修改值:{3}", Base.LoginName,LogName, option, frm.Value));
                    // The completion message follows the system language; any language other than
                    // Chinese gets the English text.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                        MessageBox.Show(this.FindForm(), "批量修改完成", "提示");
                    else
                        MessageBox.Show(this.FindForm(), "Batch modification completed", "Tip");
                }

            }

        }

    }
}
