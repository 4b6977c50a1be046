/*
 * Refreshes the dispensing editor on each timer tick. Every tick recomputes which toolbar buttons
 * and menu items are visible or enabled, based on the user level, the manual and busy state of the
 * current program, and the tree selection. It then rewrites the status labels and moves the 3D
 * needle model to the machine's present position. timer1 is stopped first and started again as the
 * last step, so the next tick is counted only from the end of this work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using BrightIdeasSoftware;
using PLC.Control;
using PLC.Data;
using PLC.DispensingEx;
using Vision;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Timer tick handler. It is declared unsafe because the default drawing branch
        /// dereferences the Dis.OriginPos pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private unsafe void RefreshTimer_Tick(object e, EventArgs i)
        {
            // This user-level check gates almost every control below, directly or through
            // programComboBox.Enabled, which is set to it further down.
            bool userAllowed = PLC.Data.PLC.User >= UserDJ;
            // The manual flag and the other per-program arrays are all indexed by Dis.ProgramNum,
            // the program this editor shows.
            bool manual = PLC.Data.PLC.Manual[Dis.ProgramNum];
            timer1.Stop();
            //生产模式下才使用追溯
            if (Auto_Type != 0)
            {
                traceButton.Visible = true;
            }
            else
            {
                traceButton.Visible = false;
            }
            mainToolStrip.Enabled = userAllowed;
            fileToolStrip.Enabled = userAllowed;
            // Insert and remove are hidden rather than disabled, and each separator follows its
            // button's visibility so no orphan separator is left in the strip.
            insertButton.Visible = userAllowed && manual && !Dis.Busy;
            insertSeparator.Visible = insertButton.Visible;
            removeButton.Visible = userAllowed && manual && !Dis.Busy;
            removeSeparator.Visible = removeButton.Visible;
            contextMenuStrip1.Enabled = userAllowed;
            pasteButton.Enabled = userAllowed && manual && !Dis.Busy && CopyStr.Count > 0;
            pasteMenuItem.Enabled = pasteButton.Enabled;
            pasteParamButton.Enabled = userAllowed && manual && !Dis.Busy && CopyParam.Count > 0 && treeView1.SelectedNodes.Count == 1;
            // pasteParamButton.Enabled already requires exactly one selected node, so these three
            // items simply mirror the button.
            pasteParamMenuItem.Enabled = pasteParamButton.Enabled && treeView1.SelectedNodes.Count == 1;
            pasteParamToolItem.Enabled = pasteParamButton.Enabled && treeView1.SelectedNodes.Count == 1;
            pasteParamContextItem.Enabled = pasteParamButton.Enabled && treeView1.SelectedNodes.Count == 1;
            elementHost1.Enabled = userAllowed;
            programComboBox.Enabled = userAllowed;
            groupComboBox.Enabled = userAllowed && manual && !Dis.Busy;
            // programComboBox.Enabled was set to userAllowed just above, so these conditions still
            // include the user level.
            newProgramButton.Enabled = programComboBox.Enabled && manual && !Dis.Busy;
            saveProgramButton.Enabled = programComboBox.Enabled && manual && !Dis.Busy;
            importMenuItem.Enabled = programComboBox.Enabled && manual && !Dis.Busy;
            exportMenuItem.Enabled = programComboBox.Enabled && manual && !Dis.Busy && treeView1.SelectedNodes.Count == 1;
            traceButton.Enabled = programComboBox.Enabled && manual && !Dis.Busy;
            // Run-all needs the root node to have at least one child. Checking Nodes.Count first
            // keeps Nodes[0] from being read on an empty tree.
            runAllButton.Enabled = treeView1.Nodes.Count > 0 && treeView1.Nodes[0].Nodes.Count > 0 && manual && !Dis.Busy;
            // This is the shared gate for actions on selected nodes: user allowed, manual, not
            // busy, and at least one node selected.
            bool enabled = programComboBox.Enabled && manual && !Dis.Busy && treeView1.SelectedNodes.Count > 0;
            toolStripButton9.Enabled = enabled;
            toolStripButton5.Enabled = enabled && treeView1.SelectedNodes.Count == 1;
            toolStripButton6.Enabled = enabled && treeView1.SelectedNodes.Count == 1;
            toolStripButton10.Enabled = enabled;
            toolStripButton11.Enabled = enabled;
            // This replaces the value set earlier, and it evaluates to the same thing, since
            // enabled already holds the earlier conditions.
            exportMenuItem.Enabled = enabled && treeView1.SelectedNodes.Count == 1;
            toolStripMenuItem31.Enabled = enabled;
            toolStripMenuItem32.Enabled = enabled;
            toolStripMenuItem33.Enabled = enabled;
            enableMenuItem.Enabled = enabled;
            disableMenuItem.Enabled = enabled;
            BrightIdeasSoftware.ObjectListView listView = treeView1;
            toolStrip5.Enabled = programComboBox.Enabled && manual && !Dis.Busy && listView.SelectedObjects.Count == 1;
            // Split is offered for a single level-2 node of the Z_dispensing type. Merge is
            // offered for a single level-3 node whose Z_dispensing parent has more than one child,
            // so there is something to merge.
            splitZMenuItem.Visible = listView.SelectedObjects.Count == 1 && (listView.SelectedObjects[0] as TreeListNode).Level == 2 && (listView.SelectedObjects[0] as TreeListNode).OperType == PLC.DispensingEx.DispensingEx.OperationType.Z_dispensing;
            mergeZMenuItem.Visible = listView.SelectedObjects.Count == 1 && (listView.SelectedObjects[0] as TreeListNode).Level == 3 && (listView.SelectedObjects[0] as TreeListNode).Parent.OperType == PLC.DispensingEx.DispensingEx.OperationType.Z_dispensing && (listView.SelectedObjects[0] as TreeListNode).Parent.Nodes.Count > 1;
            zSeparator.Visible = splitZMenuItem.Visible | mergeZMenuItem.Visible;
            dispenseTestMenuItem.Visible = listView.SelectedObjects.Count == 1 && (listView.SelectedObjects[0] as TreeListNode).OperType == PLC.DispensingEx.DispensingEx.OperationType.DispensingTest;
            // The dispensing test can be shown yet disabled, for example while busy or before the
            // PLC.回零完成 flag for this program is set.
            dispenseTestMenuItem.Enabled = dispenseTestMenuItem.Visible && manual && !Dis.Busy && PLC.Data.PLC.回零完成[Dis.ProgramNum];
            dispenseTestSeparator.Visible = dispenseTestMenuItem.Visible;
            // Track actions need the first selected node to be at level 1, plus the PLC.回零完成 flag.
            // Here & binds tighter than &&, but every operand is a plain bool.
            moveToTrackMenuItem.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum] & enabled && treeView1.SelectedNodes.Count > 0 && treeView1.SelectedNodes[0].Level == 1;
            runTrackMenuItem.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum] & enabled && treeView1.SelectedNodes.Count > 0 && treeView1.SelectedNodes[0].Level == 1;
            // Teaching is possible only for a level-1 selection, with Go_Type above Part, and for
            // node names in the list below. For example, a node named "拉线类" enables teach exactly
            // when PLC.回零完成 is set, while any unlisted name disables it.
            if (enabled && treeView1.SelectedNodes.Count > 0 && treeView1.SelectedNodes[0].Level == 1 && Dis.Go_Type > PLC.DispensingEx.DispensingEx.Go_Type.Part)
            {
                string name = treeView1.SelectedNodes[0].Name;
                bool flag = false;
                switch (name)
                {
                    case "四种螺旋类":
                    case "疏导类":
                    case "补胶类":
                    case "平面触点喷胶":
                    case "盘注类":
                    case "四角锅底":
                    case "喷涂类":
                    case "一种穿刺类":
                    case "点矩阵":
                    case "三种螺旋类":
                    case "拖尾类":
                    case "二种螺旋类":
                    case "拉线类":
                    case "铭牌喷码":
                        flag = true;
                        break;
                }
                if (flag)
                {
                    teachMenuItem.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
                    teachButton.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
                }
                else
                {
                    teachMenuItem.Enabled = false;
                    teachButton.Enabled = false;
                }
            }
            else
            {
                teachMenuItem.Enabled = false;
                teachButton.Enabled = false;
            }
            curMarkLabel.Text = "当前点胶轨迹: " + Dis.CurMark.ToString();
            // The warning ID of the group status is turned into display text by
            // WarnMessage.GetResultMsg.
            statusLabel.Text = "设备状态: " + WarnMessage.GetResultMsg(Dis.GroupStatus.WarnID);
            //程序运行过程中画图
            if (ShowRunCurve && (!PLC.Data.PLC.Auto[Dis.ProgramNum] || Dispensing.Dis.Count == 1) && !simulateTimer.Enabled)
            {
                // The needle pose is computed per table mode. The five-axis modes use the
                // converted coordinate with rotations, and every other mode uses a pure
                // translation from the raw axes.
                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                    {
                        // Axis_to_Coord returns a value used through dynamic, so Position,
                        // XRotation and ZRotation are resolved at run time.
                        dynamic coord = Dis.Axis_to_Coord();
                        Point3D point3D = new Point3D(coord.Position.X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], coord.Position.Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], coord.Position.Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                        if (NeedleModel != null && View3D1.Viewport3D.Children.Contains(NeedleModel))
                        {
                            // This adds back the MoveOffset subtracted above, so point3D2 equals
                            // coord.Position. For example, X 100 with offset 5 gives 95, then 100
                            // again.
                            Point3D point3D2 = new Point3D(point3D.X + Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], point3D.Y + Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], point3D.Z + Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);//矩阵变换
                            //1、平移矩阵
                            MatrixTransform3D matrixTransform3D = new MatrixTransform3D
                            {
                                Matrix = new Matrix3D
                                {
                                    OffsetX = point3D2.X,
                                    OffsetY = point3D2.Y,
                                    OffsetZ = point3D2.Z
                                }
                            };
                            //旋转(围绕X轴转)
                            RotateTransform3D rotateTransform3D = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1.0, 0.0, 0.0), -coord.XRotation), point3D2);
                            //当前关节转角对准显示方向修正
                            RotateTransform3D rotateTransform3D3 = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0.0, 0.0, 1.0), 360 - coord.ZRotation + TransformPoint.C_ShowCorrection), point3D2);
                            // The group applies its children in order: translate, then tilt about
                            // X by -XRotation, then turn about Z. Both rotations are centred on
                            // the needle point and given in degrees, so ZRotation 90 with zero
                            // correction gives 270°.
                            Transform3DGroup transform3DGroup = new Transform3DGroup();
                            transform3DGroup.Children.Add(matrixTransform3D);
                            transform3DGroup.Children.Add(rotateTransform3D);
                            transform3DGroup.Children.Add(rotateTransform3D3);
                            // The combined matrix is read from the group before being written
                            // back, so the single MatrixTransform3D ends up holding the whole
                            // pose.
                            matrixTransform3D.Matrix = transform3DGroup.Value;
                            // The model's Transform is replaced only when the pose changed, so
                            // idle axes cause no reassignment.
                            if (matrixTransform3D.Value != NeedleModel.Transform.Value)
                            {
                                NeedleModel.Transform = matrixTransform3D;
                            }
                        }
                        break;
                    }
                    default:
                    {
                        // Axis positions are made relative to the origin and the selected
                        // MoveOffset, and Z also subtracts CamPos_Z.
                        dynamic point3D3 = new Point3D(Dis.AxisX.Position - (*Dis.OriginPos).X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], Dis.AxisY.Position - (*Dis.OriginPos).Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], Dis.AxisZ.Position - (*Dis.OriginPos).Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect] - Dis.CamPos_Z);
                        if (NeedleModel != null && View3D1.Viewport3D.Children.Contains(NeedleModel))
                        {
                            // Adding MoveOffset back leaves axis minus origin. For example, AxisX
                            // 250 with origin 50 and offset 10 gives 190, then 200.
                            Point3D point3D4 = new Point3D(point3D3.X + Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], point3D3.Y + Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], point3D3.Z + Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                            //1、平移矩阵实现示例
                            Matrix3D translation3D = new Matrix3D
                            {
                                OffsetX = point3D4.X,
                                OffsetY = point3D4.Y,
                                OffsetZ = point3D4.Z
                            };
                            MatrixTransform3D translate = new MatrixTransform3D(translation3D);
                            //        旋转(围绕X轴方向); 显示方向
                            RotateTransform3D rotateX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 0), point3D4);

                            //            顺时针旋转方向;显示方向
                            RotateTransform3D rotateZ = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), 0), point3D4);
                            // Both rotations use angle 0, so they are identities and the composed
                            // matrix is just the translation.
                            Transform3DGroup transformGroup = new Transform3DGroup();
                            transformGroup.Children.Add(translate);
                            transformGroup.Children.Add(rotateX);
                            transformGroup.Children.Add(rotateZ);
                            translate.Matrix = transformGroup.Value;
                            if (translate.Value != NeedleModel.Transform.Value)
                            {
                                NeedleModel.Transform = translate;
                            }
                        }
                        break;
                    }
                }
            }
            else if (PLC.Data.PLC.Auto[Dis.ProgramNum] && View3D1.Viewport3D.Children.Contains(NeedleModel))
            {
                // In automatic mode with drawing off, the needle is taken out of the viewport. The
                // Contains check guards against removing it twice.
                View3D1.Viewport3D.Children.Remove(NeedleModel);
            }
            timer1.Start();
        }

    }
}
