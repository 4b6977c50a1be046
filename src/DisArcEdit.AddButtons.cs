/*
 * Handles events for the arc dispensing route editor. Edits, removals and selections in the tree
 * restart timer2 while isUpdating is true, and the timer tick writes the route with Write_db, so a
 * burst of edits produces one save. A selection change turns the selected row into a DispensingArc
 * object and passes it to AddPoint, which fills the Dis.Go_* move targets. AddPoint holds
 * isUpdating false while it runs, which suppresses the timer restarts and saves in these handlers.
 * The add buttons append nodes of one DJ_Type only when PLC.Data.PLC.CurrentID is nonzero, and the
 * copy button writes the route into another numbered route slot.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PLC.Control;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main;
using PLC.Data.Main.BaseStructure;
using static PLC.DispensingEx.DispensingArcEx;
using PLC.YKM;

namespace PLC.Dispensing
{
  public partial class DisArcEdit : UserControl
  {
    private void OffsetSelectTimer_Tick(object e, EventArgs i)
    {
      // The timer is stopped first so each burst of edits produces a single tick. The save is
      // skipped if AddPoint is running at that moment.
      timer2.Stop();
      if (isUpdating)
      {
        SaveChanges();
      }
    }

    private void TreeView_NodeValueChanged(object e, TreeListNodeArc i)
    {
      if (isUpdating)
      {
        // Stopping and then starting the timer restarts its countdown, so each further edit pushes
        // the save back by one full interval.
        timer2.Stop();
        timer2.Start();
      }
    }

    private void TreeView_NodeRemoved(object e, TreeListNodeArc i)
    {
      if (i != null)
      {
        // The tick handler is not run here, so the save still waits for the timer.
        VisitChildren(i);
      }
      if (isUpdating)
      {
        timer2.Stop();
        timer2.Start();
      }
    }

    private void VisitChildren(TreeListNodeArc e)
    {
      // Recursion continues only from nodes whose Level is below 1, so it goes no deeper than the
      // children of such nodes.
      if (e != null && e.Level < 1)
      {
        foreach (TreeListNodeArc node in e.Nodes)
        {
          VisitChildren(node);
        }
      }
    }

    private void TreeView_NodeSelected(object e, TreeListNodeArc i)
    {
      treeView1.SelectObjects(new TreeListNodeArc[1] { i });
      if (isUpdating)
      {
        timer2.Stop();
        timer2.Start();
      }
    }

    private void SaveChanges()
    {
      // The timer is stopped before writing so that a pending tick cannot save a second time.
      timer2.Stop();
      Write_db();
    }

    private void TreeView_SelectionChanged(object e, List<TreeListNodeArc> i)
    {
      // Position is copied before the try block, so it is updated even if mapping the selection to
      // an object throws.
      Position = SelectionPosition;
      try
      {
        if (isUpdating)
        {
          // The children of Nodes[0] are the route lines, indexed by SelectionPosition. An empty
          // route or a negative position passes null, which AddPoint turns into DJ_Type.None.
          if (treeView1.Nodes[0].Nodes.Count > 0 && SelectionPosition >= 0)
          {
            AddPoint(DispensingArc.GetObject(treeView1.Nodes[0].Nodes[SelectionPosition], Dis), SelectionPosition);
          }
          else
          {
            AddPoint(null, SelectionPosition);
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(FindForm(), ex.ToString());
      }
    }

    private void MoveOffsetCombo_SelectedIndexChanged(object e, EventArgs i)
    {
      Dis.Go_MoveOffsetSelect = toolStripComboBox2.SelectedIndex;
    }

    internal void AddPoint(object Obj, int LineNum)
    {
      isUpdating = false;
      try
      {
        if (Obj is DispensingArc.DJ_Circular)
        {
          DispensingArc.DJ_Circular dJ_Circular = (DispensingArc.DJ_Circular)Obj;
          XYPosition R_Pos = default(XYPosition);
          XYPosition ser_Pos = default(XYPosition);
          XYPosition RResu_Pos = default(XYPosition);
          XYZPosition JZS_Pos = default(XYZPosition);
          // A circular point is converted in two passes. The radius point (-Diameter/2, 0), for
          // example (-5, 0) for Diameter 10, is transformed with C about the origin. Its X is then
          // paired with Z and transformed with A about R_Offset. CamPos_Z is added to the
          // resulting Y to give the target Z.
          R_Pos.X = (0.0 - dJ_Circular.Diameter) / 2.0;
          R_Pos.Y = 0.0;
          Calculate.OperationPos(R_Pos, new XYPosition(0.0, 0.0), dJ_Circular.C, ref ser_Pos);
          R_Pos.X = ser_Pos.X;
          R_Pos.Y = dJ_Circular.Z;
          Calculate.OperationPos(R_Pos, new XYPosition(Dis.DefaultValue.R_Offset.X, Dis.DefaultValue.R_Offset.Y), dJ_Circular.A, ref RResu_Pos);
          JZS_Pos.X = RResu_Pos.X;
          JZS_Pos.Y = ser_Pos.Y;
          JZS_Pos.Z = RResu_Pos.Y + Dis.CamPos_Z;
          Dis.Go_X = JZS_Pos.X;
          Dis.Go_Y = JZS_Pos.Y;
          Dis.Go_Z = JZS_Pos.Z;
          Dis.Go_X1 = dJ_Circular.X;
          Dis.Go_Y1 = dJ_Circular.Y;
          Dis.Go_A = dJ_Circular.A;
          Dis.Go_C = dJ_Circular.C;
          Dis.Go_Type = DJ_Type.Circular;
        }
        else if (Obj is DispensingArc.DJ_Vision)
        {
          DispensingArc.DJ_Vision dJ_Vision = (DispensingArc.DJ_Vision)Obj;
          // Vision, AOI and altimetry points have no arc geometry. X, Y, A and C are cleared, and
          // only Z, X1 and Y1 come from the point.
          Dis.Go_X = 0.0;
          Dis.Go_Y = 0.0;
          Dis.Go_Z = dJ_Vision.Z;
          Dis.Go_X1 = dJ_Vision.X;
          Dis.Go_Y1 = dJ_Vision.Y;
          Dis.Go_A = 0.0;
          Dis.Go_C = 0.0;
          Dis.Go_Type = DJ_Type.Vision;
        }
        else if (Obj is DispensingArc.DJ_AOI)
        {
          DispensingArc.DJ_AOI dJ_AOI = (DispensingArc.DJ_AOI)Obj;
          Dis.Go_X = 0.0;
          Dis.Go_Y = 0.0;
          Dis.Go_Z = dJ_AOI.Z;
          Dis.Go_X1 = dJ_AOI.X;
          Dis.Go_Y1 = dJ_AOI.Y;
          Dis.Go_A = 0.0;
          Dis.Go_C = 0.0;
          Dis.Go_Type = DJ_Type.AOI;
        }
        else if (Obj is DispensingArc.DJ_Altimetry)
        {
          DispensingArc.DJ_Altimetry dJ_Altimetry = (DispensingArc.DJ_Altimetry)Obj;
          Dis.Go_X = 0.0;
          Dis.Go_Y = 0.0;
          Dis.Go_Z = dJ_Altimetry.Z;
          Dis.Go_X1 = dJ_Altimetry.X;
          Dis.Go_Y1 = dJ_Altimetry.Y;
          Dis.Go_A = 0.0;
          Dis.Go_C = 0.0;
          Dis.Go_Type = DJ_Type.Altimetry;
        }
        else
        {
          // Any other type, including null, only resets Go_Type and leaves the previous
          // coordinates in place.
          Dis.Go_Type = DJ_Type.None;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(FindForm(), ex.Message);
      }
      finally
      {
        // The finally block restores isUpdating even when an exception was shown, so the tree
        // handlers resume saving.
        isUpdating = true;
      }
    }

    private void CopyToButton_Click(object e, EventArgs i)
    {
      try
      {
        if (Language.SysLanguage == Language.LanguageEnum.English)
        {
          if (CopyStr.Count > 0)
          {
            // The combo box index selects an entry of CopyStr, and that entry is the target route
            // number shown to the user.
            uint num = CopyStr[toolStripComboBox1.SelectedIndex];
            if (MessageBox.Show(FindForm(), "Determine whether to copy the filename(" + num + ") route to the route list", "Careful", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              CopyTo((int)num);
              MessageBox.Show(FindForm(), "Operation Successfully", "Tip");
            }
          }
          else
          {
            MessageBox.Show(FindForm(), "No Route File", "Tip");
          }
        }
        else if (CopyStr.Count > 0)
        {
          uint num = CopyStr[toolStripComboBox1.SelectedIndex];
          if (MessageBox.Show(FindForm(), "是否将文件名:" + num + "的路线复制到路线列表中？", "请注意", MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            CopyTo((int)num);
            MessageBox.Show(FindForm(), "操作成功", "提示");
          }
        }
        else
        {
          MessageBox.Show(FindForm(), "无路线文件", "提示");
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(FindForm(), ex.ToString());
      }
    }

    public void CopyTo(int CopyNum)
    {
      try
      {
        // The current route is written into slot CopyNum. That slot is then flagged with UpDate,
        // and listeners are told through CopyToDis, with 0 as the third argument.
        Write_db((uint)CopyNum);
        DispensingArc.Dis[CopyNum].UpDate = true;
        CopyToDis?.Invoke(this, CopyNum, 0);
      }
      catch (Exception ex)
      {
        MessageBox.Show(FindForm(), ex.ToString());
      }
    }

    public void OnLoadComplete()
    {
      Read_db();
    }

    private void AddPointButton_Click(object e, EventArgs i)
    {
      // Each add button does nothing when CurrentID is 0. The sink and AOI buttons also require a
      // nonempty Action or AOI list.
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.Init);
      }
    }

    private void AddLineButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.SetMoveSelect);
      }
    }

    private void AddSinkButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0 && Dis.Action.Count != 0)
      {
        AddNode(DJ_Type.Action);
      }
    }

    private void AddArcButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.Circular);
      }
    }

    private void AddVisionButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.Vision);
      }
    }

    private void AddSuckButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.Calculate);
      }
    }

    private void AddAoiButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0 && Dis.AOI.Count != 0)
      {
        AddNode(DJ_Type.AOI);
      }
    }

    private void AddAltimetryButton_Click(object e, EventArgs i)
    {
      if (PLC.Data.PLC.CurrentID != 0)
      {
        AddNode(DJ_Type.Altimetry);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The designer components container is disposed only on an explicit Dispose, not when called
      // from a finalizer.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
