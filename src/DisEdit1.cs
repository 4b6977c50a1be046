/*
 * Keeps a 3D dispensing view in step with the program tree and the machine position. Tree
 * selection, check and node events call AddPoint and restart timer2; when timer2 fires it stops
 * itself and re-selects, redraws and saves through m_RefreshTreeNodes. ShowOrHide walks checked
 * nodes and takes their contour overlays off View3D1. Position maths depends on Dis.Mode: modes 0
 * and 1 use table coordinates as they are, and other modes convert between coordinates and axes
 * through Dis.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PLC;
using PLC.DispensingEx;
using Vision;
using Point3D = System.Windows.Media.Media3D.Point3D;
using TableMode = PLC.DispensingEx.DispensingEx.TableMode;

namespace PLC.Dispensing;

public partial class DisEdit : UserControl
{
    /// <summary>
    /// When ShowRunLines is set, appends the current tool position, less the move offset chosen by
    /// CurrentPos.MoveSelect, to pointsVisual so the run path builds up point by point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private unsafe void m_SelectedPointsVisual()
    {
        flag4 = false;
        if (ShowRunLines)
        {
            // The unsigned subtraction admits only modes 5 and 6: Mode 5 gives 0 and Mode 6 gives
            // 1, while Mode 4 wraps to a huge value and fails the test.
            if ((uint)(Dis.Mode - 5) <= 1u)
            {
                dynamic pos = Dis.Axis_to_Coord();
                Point3D point3D = new Point3D(pos.Position.X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], pos.Position.Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], pos.Position.Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                pointsVisual.Points.Add(point3D);
            }
            else
            {
                // For other modes the point is the raw axis reading less the origin held behind
                // Dis.OriginPos and less the selected offset; Z also subtracts CamPos_Z.
                Point3D point3D2 = new Point3D(Dis.AxisX.Position - Dis.OriginPos->X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], Dis.AxisY.Position - Dis.OriginPos->Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], Dis.AxisZ.Position - Dis.OriginPos->Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect] - Dis.CamPos_Z);
                pointsVisual.Points.Add(point3D2);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void m_LineBlink()
    {
        if (Dis.CurMark >= 0 && ShowRunCurve && PLC.Data.PLC.Manual[Dis.ProgramNum])
        {
            for (int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
            {
                int num = i;
                _ = Dis.CurMark;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void m_RefreshTimer_Tick(object? sender, EventArgs e)
    {
        // Stopping first makes each Start act as a one-shot delay, so a burst of tree events ends
        // in a single refresh.
        timer2.Stop();
        if (ToFineZoom)
        {
            for (int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
            {
            }
            m_RefreshTreeNodes();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void m_RefreshTreeNodesTimer_Tick(object? sender, EventArgs e)
    {
        timer3.Stop();
        DisResultUpData();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void treeView1_SelectedIndexChanged(object? sender, TreeListNode e)
    {
        if (ToFineZoom)
        {
            AddPoint(null, SelectionPosition);
            // Stop followed by Start restarts the interval, so the refresh waits until the
            // selection has been quiet for a full tick.
            timer2.Stop();
            timer2.Start();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void treeView1_ItemChecked(object? sender, TreeListNode e)
    {
        if (e != null)
        {
            ShowOrHide(e);
        }
        if (ToFineZoom)
        {
            AddPoint(null, SelectionPosition);
            timer2.Stop();
            timer2.Start();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowOrHide(TreeListNode? node)
    {
        TreeListNode? node2 = node;
        if (node2 != null && node2.Level < 1)
        {
            foreach (TreeListNode node3 in node.Nodes)
            {
                ShowOrHide(node3);
            }
        }
        else if (node != null && node.Level == 1 && node.Tag != null)
        {
            if (node.Tag is List<LineContour3D>)
            {
                foreach (LineContour3D item in (List<LineContour3D>)node.Tag)
                {
                    // The Contains check means an overlay that is already gone is skipped rather
                    // than removed again.
                    if (View3D1.Overlays.Default.Contains(item))
                    {
                        View3D1.Overlays.Default.Remove(item);
                    }
                }
            }
            else if (node.Tag is List<PolylineContour3D>)
            {
                foreach (PolylineContour3D item2 in (List<PolylineContour3D>)node.Tag)
                {
                    if (View3D1.Overlays.Default.Contains(item2))
                    {
                        View3D1.Overlays.Default.Remove(item2);
                    }
                }
            }
            else if (node.Tag is List<PointContour3D>)
            {
                foreach (PointContour3D item3 in (List<PointContour3D>)node.Tag)
                {
                    if (View3D1.Overlays.Default.Contains(item3))
                    {
                        View3D1.Overlays.Default.Remove(item3);
                    }
                }
            }
            else if (node.Tag is List<CurveContour3D>)
            {
                foreach (CurveContour3D item4 in (List<CurveContour3D>)node.Tag)
                {
                    if (View3D1.Overlays.Default.Contains(item4))
                    {
                        View3D1.Overlays.Default.Remove(item4);
                    }
                }
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void treeView1_NodeSelected(object? sender, TreeListNode e)
    {
        ((ObjectListView)treeView1).SelectObjects(new TreeListNode[] { e });
        if (ToFineZoom)
        {
            AddPoint(null, SelectionPosition);
            timer2.Stop();
            timer2.Start();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void m_RefreshTreeNodes()
    {
        timer2.Stop();
        // Both counts are checked first so that indexing Nodes[0] children and SelectedNodes[0]
        // cannot go out of range on an empty program or empty selection.
        if (treeView1.Nodes[0].Nodes.Count > 0 && treeView1.SelectedNodes.Count > 0)
        {
            object geoObject = Dispensing.GetObject(treeView1.SelectedNodes[0], Dis);
            AddPoint(geoObject, treeView1.SelectedNodes[0].Index);
        }
        RedrawProgram(View3D1);
        Write_db();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void treeView1_SelectionChanged(object? sender, List<TreeListNode> e)
    {
        Position = SelectionPosition;
        try
        {
            if (ToFineZoom)
            {
                // With no program steps or a negative SelectionPosition, no object is looked up
                // and AddPoint gets null with the same position.
                if (treeView1.Nodes[0].Nodes.Count > 0 && SelectionPosition >= 0)
                {
                    object geoObject = Dispensing.GetObject(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                    NChoiceRefresh(View3D1);
                    AddPoint(geoObject, SelectionPosition);
                }
                else
                {
                    NChoiceRefresh(View3D1);
                    AddPoint(null, SelectionPosition);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors from the lookup or redraw are shown in a message box owned by the parent form
            // instead of leaving the event handler.
            MessageBox.Show(FindForm(), ex.ToString());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void flFPFBSaLV_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // The combo box index becomes the offset slot; in any mode other than 0 or 1 the inverse
        // physical-axis offset is applied and the marker for the selected step is redrawn with it.
        Dis.Go_MoveOffsetSelect = toolStripComboBox1.SelectedIndex;
        TableMode mode = Dis.Mode;
        if ((uint)mode > 1u)
        {
            Dis.Set_Inv_PhyAxis_Offset(Dis.Go_MoveOffsetSelect);
            if (SelectionPosition >= 0)
            {
                object geoObject = Dispensing.GetObject(treeView1.Nodes[0].Nodes[SelectionPosition], Dis);
                AddPoint(geoObject, SelectionPosition);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private Garretor.Motion.TrajectoryPlanning.XYZABC ToXYZABC(Dispensing.DJ_Position posi)
    {
        Garretor.Motion.TrajectoryPlanning.XYZABC result = default(Garretor.Motion.TrajectoryPlanning.XYZABC);
        TableMode mode = Dis.Mode;
        if ((uint)mode <= 1u)
        {
            result.X = posi.Position.X;
            result.Y = posi.Position.Y;
            result.Z = posi.Position.Z;
            result.A = posi.A;
            result.B = posi.B;
            result.C = posi.C;
            return result;
        }
        result = Dis.Coord_to_Axis(posi, true);
        return result;
    }
}
