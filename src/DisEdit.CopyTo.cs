/*
 * Edits the points of the dispensing steps listed under the first root node of treeView1 and
 * copies the edited set to another slot. GetLastPoint walks back from the selected step to the
 * nearest earlier step that carries a position. DisResultUpData takes an undo snapshot and then
 * writes the ROI points from View3D1 back into the selected step, passing the C angle through
 * GetCRange. Both rely on SelectionPosition as an index into treeView1.Nodes[0].Nodes and on
 * Dispensing.GetObject to map a node to its step object. tsm_copy_Click confirms a target row
 * taken from CopyStr and hands it to CopyTo, which writes the data, sets a flag and raises an
 * event. The GetOffset methods sum the current offsets held in arrayList.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using Vision;
using static PLC.Dispensing.Dispensing;
using PositionXYZABC = PLC.Data.Main.BaseStructure.XYZABCPosition;
using System.Media;
using PLC.DispensingEx;
using System.Drawing.Drawing2D;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Scans the steps backwards from SelectionPosition - 1 down to 0 and returns the position
        /// of the first step whose type is listed below. Steps of other types are passed over. A
        /// DJ_Lines or DJ_Curve with an empty Position list is skipped with continue. If nothing
        /// matches, including when SelectionPosition is 0 or less, the default PointContour3D
        /// created on the first line is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        PointContour3D GetLastPoint()
        {
            var point = new PointContour3D();

            for (int i = 0; i < SelectionPosition; i++)
            {

                // i counts up while the node index counts down, so the nearest earlier step wins.
                // With SelectionPosition 3, i = 0, 1, 2 visits nodes 2, 1 and 0.
                var disObj = Dispensing.GetObject(treeView1.Nodes[0].Nodes[SelectionPosition - 1 - i], Dis);
                if (disObj is DJ_Move DjMove)
                {
                    // C is handed out mirrored as 360 - C, so a stored 190 becomes 170. Every type
                    // below that carries A, B and C gets the same flip.
                    point = new PointContour3D(DjMove.X, DjMove.Y, DjMove.Z, DjMove.A, DjMove.B, 360 - DjMove.C);
                    break;
                }
                else if (disObj is DJ_Start DjStart)
                {
                    point = new PointContour3D(DjStart.X, DjStart.Y, DjStart.Z, DjStart.A, DjStart.B, 360 - DjStart.C);
                    break;
                }
                else if (disObj is DJ_Line DjLine)
                {
                    point = new PointContour3D(DjLine.X, DjLine.Y, DjLine.Z, DjLine.A, DjLine.B, 360 - DjLine.C);
                    break;
                }
                else if (disObj is DJ_Lines DjLines)
                {
                    if (DjLines.Position.Count <= 0)
                    {
                        continue;
                    }
                    // Only the last entry of the position list is used, so the point reported is
                    // where this multi-point step finishes.
                    point = new PointContour3D(DjLines.Position[DjLines.Position.Count - 1].X, DjLines.Position[DjLines.Position.Count - 1].Y, DjLines.Position[DjLines.Position.Count - 1].Z, DjLines.Position[DjLines.Position.Count - 1].A, DjLines.Position[DjLines.Position.Count - 1].B, 360 - DjLines.Position[DjLines.Position.Count - 1].C);
                    break;
                }
                else if (disObj is DJ_GroupLine djGroupLine)
                {
                    // A group line reports EndEx, not End, with A, B and C set to 0. DJ_Dot below
                    // also reports zeros for A, B and C, even though DisResultUpData writes those
                    // fields on a dot.
                    point = new PointContour3D(djGroupLine.EndEx.X, djGroupLine.EndEx.Y, djGroupLine.EndEx.Z, 0, 0, 0);
                    break;
                }
                else if (disObj is DJ_Dot djDot)
                {
                    point = new PointContour3D(djDot.X, djDot.Y, djDot.Z, 0, 0, 0);
                    break;
                }
                else if (disObj is DJ_Arc_Pass djArc_Pass)
                {
                    point = new PointContour3D(djArc_Pass.X, djArc_Pass.Y, djArc_Pass.Z, djArc_Pass.A, djArc_Pass.B, 360 - djArc_Pass.C);
                    break;
                }
                else if (disObj is DJ_Arc_Cen djArc_Cen)
                {
                    point = new PointContour3D(djArc_Cen.X, djArc_Cen.Y, djArc_Cen.Z, djArc_Cen.A, djArc_Cen.B, 360 - djArc_Cen.C);
                    break;
                }
                else if (disObj is DJ_Curve DjCurve)
                {
                    if (DjCurve.Position.Count <= 0)
                    {
                        continue;
                    }
                    point = new PointContour3D(DjCurve.Position[DjCurve.Position.Count - 1].X, DjCurve.Position[DjCurve.Position.Count - 1].Y, DjCurve.Position[DjCurve.Position.Count - 1].Z, DjCurve.Position[DjCurve.Position.Count - 1].A, DjCurve.Position[DjCurve.Position.Count - 1].B, 360 - DjCurve.Position[DjCurve.Position.Count - 1].C);
                    break;
                }
                else if (disObj is DJ_Vision DjVision)
                {
                    point = new PointContour3D(DjVision.X, DjVision.Y, DjVision.Z, DjVision.A, DjVision.B, 360 - DjVision.C);
                    break;
                }
                else if (disObj is DJ_AOI DjAOI)
                {
                    point = new PointContour3D(DjAOI.X, DjAOI.Y, DjAOI.Z, DjAOI.A, DjAOI.B, 360 - DjAOI.C);
                    break;
                }
                else if (disObj is DJ_Altimetry DjAltimetry)
                {
                    point = new PointContour3D(DjAltimetry.X, DjAltimetry.Y, DjAltimetry.Z, DjAltimetry.A, DjAltimetry.B, 360 - DjAltimetry.C);
                    break;
                }
            }
            return point;
        }

        /// <summary>
        /// Sets flag2 only while ToFineZoom is on, and only for Added, Moved or Resized changes.
        /// Other actions leave flag2 as it is, and nothing here clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawTempX_ContoursChanged(object obj, Roi3D.ContoursChangedAction arg2)
        {
            if (ToFineZoom)
            {
                if (arg2 == Roi3D.ContoursChangedAction.Added || arg2 == Roi3D.ContoursChangedAction.Moved || arg2 == Roi3D.ContoursChangedAction.Resized)
                {
                    flag2 = true;
                }
            }
        }

        /// <summary>
        /// Shifts C by C_ShowCorrection, folds the result into [0, 360) and mirrors it. With a
        /// correction of 0, C = 170 gives T = 170 and returns 190. C = -30 gives T = -30 % 360 =
        /// -30, which wraps to 330 and returns 30. A T of exactly 0 returns 360, so the result
        /// always lies in (0, 360].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static double GetCRange(double C)//将RC170度，转换为CW190度
        {
            var T = C + TransformPoint.C_ShowCorrection;
            // In C#, % keeps the sign of the dividend, so a negative sum stays negative here and
            // needs the wrap below.
            T %= 360;
            if (T < 0)
            {
                T = 360 + T;
            }
            return 360 - T;
        }

        /// <summary>
        /// Writes the points of View3D1's ROIs back into the step at SelectionPosition while fine
        /// zoom is active. Each ROI whose shape is a PointContour3D overwrites the same step, so
        /// for single-point steps the last such ROI wins. Arcs instead read ROI 0 and ROI 1 as two
        /// different points. Each completed write ends with NodePositionUpdate on the step's node,
        /// followed by treeView1.OnNodeValueChanged for that node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DisResultUpData()
        {
            object disObj = null;
            // These hold the group line or arc picked up at ROI 0, so that the pass for ROI 1 can
            // finish the same object.
            DJ_GroupLine TempGroupLine = default(DJ_GroupLine);
            DJ_Arc_Pass TempArc_Pass = default(DJ_Arc_Pass);
            DJ_Arc_Cen Temp_Arc_Cen = default(DJ_Arc_Cen);
            if (ToFineZoom && SelectionPosition >= 0)
            {
                // Returns before RecordUndo when there are no ROIs, so no undo snapshot is taken
                // in that case.
                if (View3D1.Roi.Count == 0)
                {
                    return;
                }

                // The snapshot is taken once, before any field is changed, so it reflects the step
                // as it was before all ROI writes.
                RecordUndo(treeView1);

                for (int i = 0; i < View3D1.Roi.Count; i++)
                {
                    PointContour3D bc = View3D1.Roi.Item[i].Shape as PointContour3D;
                    if (bc != null)
                    {
                        // The step is looked up only for the first ROI. If ROI 0 is not a
                        // PointContour3D, disObj stays null and no later ROI matches any branch.
                        if (i == 0)
                        {
                            disObj = Dispensing.GetObject(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                        }

                        if (disObj is DJ_Move djmove)
                        {
                            djmove.X = bc.Point.X;
                            djmove.Y = bc.Point.Y;
                            djmove.Z = bc.Point.Z;
                            djmove.A = bc.Point.A;
                            djmove.B = bc.Point.B;
                            // C is stored through GetCRange, whereas GetLastPoint reads it back as
                            // 360 - C.
                            djmove.C = GetCRange(bc.Point.C);
                            djmove.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_Start djstart)
                        {
                            djstart.X = bc.Point.X;
                            djstart.Y = bc.Point.Y;
                            djstart.Z = bc.Point.Z;
                            djstart.A = bc.Point.A;
                            djstart.B = bc.Point.B;
                            djstart.C = GetCRange(bc.Point.C);
                            djstart.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_Line DjLine)
                        {
                            DjLine.X = bc.Point.X;
                            DjLine.Y = bc.Point.Y;
                            DjLine.Z = bc.Point.Z;
                            DjLine.A = bc.Point.A;
                            DjLine.B = bc.Point.B;
                            DjLine.C = GetCRange(bc.Point.C);
                            DjLine.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_GroupLine djGroupLine)
                        {
                            // SelectNum picks which end of the group line is edited: 0 moves Start
                            // and 1 moves End, and only X, Y and Z change. Any other value leaves
                            // the step untouched and skips the node refresh.
                            switch (SelectNum)
                            {
                                case 0:
                                    TempGroupLine = djGroupLine;
                                    TempGroupLine.Start.X = bc.Point.X;
                                    TempGroupLine.Start.Y = bc.Point.Y;
                                    TempGroupLine.Start.Z = bc.Point.Z;
                                    TempGroupLine.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                                    treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                                    break;

                                case 1:
                                    TempGroupLine = djGroupLine;
                                    TempGroupLine.End.X = bc.Point.X;
                                    TempGroupLine.End.Y = bc.Point.Y;
                                    TempGroupLine.End.Z = bc.Point.Z;
                                    TempGroupLine.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                                    treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                                    break;
                            }
                        }
                        else if (disObj is DJ_Lines DjLines)
                        {
                            var temppositon = new XYZABCPosition()
                            {
                                X = bc.Point.X,
                                Y = bc.Point.Y,
                                Z = bc.Point.Z,
                                A = bc.Point.A,
                                B = bc.Point.B,
                                C = GetCRange(bc.Point.C),
                            };
                            // The entry at SelectNum is replaced by a new XYZABCPosition rather
                            // than edited in place, so SelectNum must be a valid index into
                            // Position.
                            DjLines.Position[SelectNum] = temppositon;
                            DjLines.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_Curve DjCurve)
                        {
                            var temppositon = new XYZABCPosition()
                            {
                                X = bc.Point.X,
                                Y = bc.Point.Y,
                                Z = bc.Point.Z,
                                A = bc.Point.A,
                                B = bc.Point.B,
                                C = GetCRange(bc.Point.C),
                            };
                            DjCurve.Position[SelectNum] = temppositon;
                            DjCurve.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);

                        }
                        else if (disObj is DJ_Dot p)
                        {
                            p.X = bc.Point.X;
                            p.Y = bc.Point.Y;
                            p.Z = bc.Point.Z;
                            p.A = bc.Point.A;
                            p.B = bc.Point.B;
                            p.C = GetCRange(bc.Point.C);
                            p.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_Arc_Pass djArc_Pass)
                        {
                            // Here the ROI index, not SelectNum, decides which point is written.
                            // ROI 0 is the pass point (X, Y and Z only), and ROI 1 is the arc's
                            // end point with all six values. The node is refreshed only in case 1,
                            // so with a single ROI the pass point changes in the object without
                            // NodePositionUpdate. ROIs past index 1 are ignored.
                            switch (i)
                            {
                                case 0:
                                    TempArc_Pass = djArc_Pass;
                                    TempArc_Pass.Pass.X = bc.Point.X;
                                    TempArc_Pass.Pass.Y = bc.Point.Y;
                                    TempArc_Pass.Pass.Z = bc.Point.Z;
                                    break;

                                case 1:
                                    // TempArc_Pass was assigned in case 0. That case must have run
                                    // for disObj to be a DJ_Arc_Pass at this point.
                                    TempArc_Pass.X = bc.Point.X;
                                    TempArc_Pass.Y = bc.Point.Y;
                                    TempArc_Pass.Z = bc.Point.Z;
                                    TempArc_Pass.A = bc.Point.A;
                                    TempArc_Pass.B = bc.Point.B;
                                    TempArc_Pass.C = GetCRange(bc.Point.C);
                                    TempArc_Pass.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                                    treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                                    break;
                            }
                        }
                        else if (disObj is DJ_Arc_Cen djArc_Cen)
                        {
                            switch (i)
                            {
                                case 0:
                                    Temp_Arc_Cen = djArc_Cen;
                                    // For the centre-defined arc, ROI 0 moves only the centre's X
                                    // and Y, and its Z is kept.
                                    Temp_Arc_Cen.Cen.X = bc.Point.X;
                                    Temp_Arc_Cen.Cen.Y = bc.Point.Y;
                                    break;

                                case 1:
                                    Temp_Arc_Cen.X = bc.Point.X;
                                    Temp_Arc_Cen.Y = bc.Point.Y;
                                    Temp_Arc_Cen.Z = bc.Point.Z;
                                    Temp_Arc_Cen.A = bc.Point.A;
                                    Temp_Arc_Cen.B = bc.Point.B;
                                    Temp_Arc_Cen.C = GetCRange(bc.Point.C);
                                    Temp_Arc_Cen.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                                    treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                                    break;
                            }
                        }
                        else if (disObj is DJ_Vision DjVision)
                        {
                            DjVision.X = bc.Point.X;
                            DjVision.Y = bc.Point.Y;
                            DjVision.Z = bc.Point.Z;
                            DjVision.A = bc.Point.A;
                            DjVision.B = bc.Point.B;
                            DjVision.C = GetCRange(bc.Point.C);
                            DjVision.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_AOI DjAOI)
                        {
                            DjAOI.X = bc.Point.X;
                            DjAOI.Y = bc.Point.Y;
                            DjAOI.Z = bc.Point.Z;
                            DjAOI.A = bc.Point.A;
                            DjAOI.B = bc.Point.B;
                            DjAOI.C = GetCRange(bc.Point.C);
                            DjAOI.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                        else if (disObj is DJ_Altimetry DJAltimetry)
                        {
                            DJAltimetry.X = bc.Point.X;
                            DJAltimetry.Y = bc.Point.Y;
                            DJAltimetry.Z = bc.Point.Z;
                            DJAltimetry.A = bc.Point.A;
                            DJAltimetry.B = bc.Point.B;
                            DJAltimetry.C = GetCRange(bc.Point.C);
                            DJAltimetry.NodePositionUpdate(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                            treeView1.OnNodeValueChanged(treeView1.Nodes[0].Nodes[SelectionPosition]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝指定分配的所有数据到指定行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tsm_copy_Click(object sender, EventArgs e)
        {
            // Any exception raised by the lookup, the dialogs or the copy is caught and shown as
            // its full text.
            try
            {
                // The English setting shows the English text, and every other language shows the
                // Chinese text.
                if (Language.SysLanguage != Language.LanguageEnum.English)
                {
                    if (CopyStr.Count > 0)
                    {
                        // The selected entry of toolStripComboBox3 indexes CopyStr, and that item
                        // is cast to the target row number. The row is written only after the user
                        // answers Yes.
                        var MoveNum = (int)CopyStr[toolStripComboBox3.SelectedIndex];
                        var dresult = MessageBox.Show(FindForm(), "您确认要拷贝到第" + MoveNum.ToString() + "行？", "提示", MessageBoxButtons.YesNo);
                        if (dresult == DialogResult.Yes)
                        {
                            CopyTo(MoveNum);
                            MessageBox.Show(FindForm(), "拷贝成功!", "提示");
                        }

                    }
                    else
                    {
                        MessageBox.Show(FindForm(), "拷贝的行数数量为空，请查看！", "提示");
                    }
                }
                else
                {
                    if (CopyStr.Count > 0)
                    {
                        // Same flow as the branch above, with English texts.
                        var MoveNum = (int)CopyStr[toolStripComboBox3.SelectedIndex];
                        var dresult = MessageBox.Show(FindForm(), "Confirm the copy to line " + @MoveNum.ToString() + "?", "Tips", MessageBoxButtons.YesNo);
                        if (dresult == DialogResult.Yes)
                        {
                            CopyTo(MoveNum);
                            MessageBox.Show(FindForm(), "Copy successfully", "Tip");
                        }
                    }
                    else
                    {
                        MessageBox.Show(FindForm(), "Copy the number of the number of the empty, please check.", "Tip");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindForm(), ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisEdit_EditNumBox_TextChanged(object sender, EventArgs e)
        {
            // EditNum is assigned before Read_db runs, so any use Read_db makes of Dis.EditNum
            // sees the newly selected index.
            Dis.EditNum = (byte)toolStripComboBox2.SelectedIndex;
            Read_db();
        }

        /// <summary>
        /// 复制到的行数
        /// </summary>
        /// <param name="CopyNum"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(int CopyNum)
        {
            // The order matters. The data is first written to slot CopyNum, then that slot's
            // UpDate flag is set, then CopyToDis tells subscribers the target and the source
            // EditNum. If a step throws, the later steps are skipped and the error is shown here.
            try
            {

                // CopyNum is cast to uint for Write_db but used unchanged as the index into
                // Dispensing.Dis.
                Write_db((uint)CopyNum);
                Dispensing.Dis[CopyNum].UpDate = true;
                // The ?. call does nothing when no handler is attached. Handlers run after UpDate
                // has already been set.
                CopyToDis?.Invoke(this, CopyNum, Dis.EditNum);
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindForm(), ex.ToString());
            }
        }

        /// <summary>
        /// 启动完成时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLoadComplete()
        {
            // Reloads the data once startup has finished, through the same Read_db call used when
            // the edit number changes.
            Read_db();
        }

        /// <summary>
        /// Sums CurrentOffset.X over every entry of arrayList, and an empty list gives 0. For
        /// example, offsets of 1.5 and -0.5 add up to 1.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetOffsetX()
        {
            double num = 0;
            if (arrayList.Count > 0)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    num += arrayList[i].CurrentOffset.X;
                }
            }
            return num;
        }

        /// <summary>
        /// Same summation as GetOffsetX, over the Y component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetOffsetY()
        {
            double num = 0;
            if (arrayList.Count > 0)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    num += arrayList[i].CurrentOffset.Y;
                }
            }
            return num;
        }
        /// <summary>
        /// Same summation as GetOffsetX, over the Z component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetOffsetZ()
        {
            double num = 0;
            if (arrayList.Count > 0)
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    num += arrayList[i].CurrentOffset.Z;
                }
            }
            return num;
        }
    }
}
