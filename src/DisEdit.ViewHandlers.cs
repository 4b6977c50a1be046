/*
 * This partial class holds the view and edit event handlers of the dispensing editor control.
 * ShowRunCurve shows or hides the needle model and the run curve in the 3D viewport, and three
 * buttons zoom the camera. Menu items call the tree-edit methods, and the step buttons move the
 * selection in treeView1 to the next or previous step of a fixed set of names. Most edit handlers
 * do nothing while PLC.Data.PLC.CurrentID is 0. Dis.Go is set on mouse-down and cleared by
 * mouse-up and by other buttons, and flag2 makes the 3D mouse-up handlers call DisResultUpData
 * once.
 */
using HelixToolkit.Wpf;
using PLC.Control;
using PLC.Data;
using PLC.Data.Main;
using PLC.DispensingEx;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using Vision;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;

namespace PLC.Dispensing
{
	public partial class DisEdit : UserControl
	{
		/// <summary>
		/// The getter returns flag3. The setter keeps toolStripButton4, the needle model in the
		/// viewport and the tooltip in step with that value.
		/// </summary>
		public bool ShowRunCurve
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return flag3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Assigning the current value does nothing, so repeated toggles cannot re-add the
				// model or reset the tooltip.
				if (flag3 != value)
				{
					flag3 = value;
					// This reads back through the getter, which already returns the new value.
					toolStripButton4.Checked = ShowRunCurve;
					if (ShowRunCurve)
					{
						// The Contains check stops the needle model from being added to the
						// viewport a second time.
						if (NeedleModel != null && !View3D1.Viewport3D.Children.Contains(NeedleModel))
						{
							View3D1.Viewport3D.Children.Add(NeedleModel);
						}
						// The tooltip is picked by system language: Chinese gets one string and
						// any other language gets the other.
						if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
						{
							toolStripButton4.ToolTipText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12468);
						}
						else
						{
							toolStripButton4.ToolTipText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12496);
						}
					}
					else
					{
						// When the curve is hidden, flag4 is reset and the plotted points are
						// emptied, so the curve leaves the viewport along with the needle model.
						flag4 = false;
						pointsVisual.Points.Clear();
						if (NeedleModel != null && View3D1.Viewport3D.Children.Contains(NeedleModel))
						{
							View3D1.Viewport3D.Children.Remove(NeedleModel);
						}
						if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
						{
							toolStripButton4.ToolTipText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12508);
						}
						else
						{
							toolStripButton4.ToolTipText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12532);
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DisEdit_Load(object P_0, EventArgs P_1)
		{
			// In the designer, the method returns before resources or view setup run.
			if (base.DesignMode)
			{
				return;
			}
			// Resources are looked up by this control's runtime type and applied to the context
			// menu before InitView builds the view.
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(GetType());
			PLC.Control.Main.Language.ApplyResouce(contextMenuStrip1, componentResourceManager);
			InitView();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowNameToolStripMenuItem_Click(object obj, EventArgs e)
		{
			// Each button's style is flipped on its own, so buttons that start in different styles
			// stay different after the toggle.
			foreach (object item in toolStrip5.Items)
			{
				if (item is ToolStripButton toolStripButton)
				{
					if (toolStripButton.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
					{
						toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
					}
					else
					{
						toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					}
				}
			}
			toolStripMenuItem52.Checked = toolStripButton17.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowObjectToolStripButton_Click(object e, EventArgs i)
		{
			ShowObject = !ShowObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CurveToolStripButton_Click(object sender, EventArgs e)
		{
			// The toggle goes through the property setter, so the model, button and tooltip
			// updates all run.
			ShowRunCurve = !ShowRunCurve;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void View3D1_OnMouseDown(object sender, MouseButtonEventArgs args)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void View3D1_OnMouseButtonUp(object sender, MouseButtonEventArgs args)
		{
			// DisResultUpData runs once per pending request. The flag is cleared afterwards so that both the
			// button-up and the routed mouse-up events can arrive without running it twice.
			if (flag2)
			{
				DisResultUpData();
				flag2 = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void View3D1_OnMouseUp(object sender, System.Windows.RoutedEventArgs args)
		{
			if (flag2)
			{
				DisResultUpData();
				flag2 = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomInToolStripButton_Click(object sender, EventArgs e)
		{
			// The camera position, the look direction taken as a point and 10.0 go to
			// Calculate.LineExtend1 for the new position. The look and up directions are kept, and
			// the move is animated over 200 ms.
			CameraHelper.AnimateTo(View3D1.Viewport3D.Camera, Calculate.LineExtend1(View3D1.Viewport3D.Camera.Position, (Point3D)View3D1.Viewport3D.Camera.LookDirection, 10.0), View3D1.Viewport3D.Camera.LookDirection, View3D1.Viewport3D.Camera.UpDirection, 200.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomOutToolStripButton_Click(object sender, EventArgs e)
		{
			// This is the same move with -10.0, which steps the camera the opposite way.
			CameraHelper.AnimateTo(View3D1.Viewport3D.Camera, Calculate.LineExtend1(View3D1.Viewport3D.Camera.Position, (Point3D)View3D1.Viewport3D.Camera.LookDirection, -10.0), View3D1.Viewport3D.Camera.LookDirection, View3D1.Viewport3D.Camera.UpDirection, 200.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomExtentsToolStripButton_Click(object sender, EventArgs e)
		{
			// The view is fitted to the whole scene, animated over 400 ms.
			View3D1.Viewport3D.ZoomExtents(400.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EditReadPointMenuItem_Click(object e, EventArgs i)
		{
			// Redo is allowed only while the current program is in manual mode.
			// Otherwise the click does nothing.
			if (!PLC.Data.PLC.Manual[Dis.ProgramNum])
			{
				return;
			}
			RedoEdit(treeView1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MenuItem7_Click(object e, EventArgs i)
		{
			// Undo has the same manual-mode rule as redo.
			if (PLC.Data.PLC.Manual[Dis.ProgramNum])
			{
				UndoEdit(treeView1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MenuItem33_Click(object e, EventArgs i)
		{
			// A CurrentID of 0 means no program is selected, so the edit commands below all do
			// nothing in that case.
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				PasteNodes();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void disableSelectPoint_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				DeleteStep();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ipRunToPoint_Click(object e, EventArgs i)
		{
			// The handler name does not describe the action: this calls DeleteAll.
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				DeleteAll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PointForSelected_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				// This calls BtnUp_Click, whatever the handler name says. The handlers below also
				// each forward to one edit method.
				BtnUp_Click();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetRunToPointAsZero_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				BtnDown_Click();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ZoomtoSelectedPoint_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				BtnTreeCopy_Click();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setRunToHere_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				CutNodes();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunFromSelected_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				PasteAll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_rollup_MouseDown(object e, MouseEventArgs i)
		{
			// Dis.Go stays true only while the button is held, and the matching mouse-up clears
			// it.
			if (PLC.Data.PLC.CurrentID != 0L)
			{
				Dis.Go = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_rollup_MouseUp(object e, MouseEventArgs i)
		{
			// The flag is cleared without checking CurrentID, so releasing the button always
			// clears Dis.Go.
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ribbonButton79_Click(object e, EventArgs i)
		{
			// Pressing this button also clears Dis.Go.
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_up_MouseDown(object e, MouseEventArgs i)
		{
			// A program must be loaded and a node selected. The index must be at least 1, because
			// the search runs backward.
			if (PLC.Data.PLC.CurrentID == 0L || treeView1.SelectedNodes.Count == 0 || treeView1.SelectedNodes[0].Index < 1)
			{
				return;
			}
			// The loop stops at index 1, so node 0 is never checked. For example, with index 5
			// selected it checks 4, 3, 2 and 1, and selects the first node whose Name matches.
			for (int num = treeView1.SelectedNodes[0].Index - 1; num > 0; num--)
			{
				string name = treeView1.Nodes[0].Nodes[num].Name;
				// Only nodes with one of these nine names count as stopping points. All other
				// nodes are stepped over.
				if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9808)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9820)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9844)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9870)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12544)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12564)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9856)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12582)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8720))
				{
					treeView1.Nodes[0].Nodes[num].IsSelected = true;
					Dis.Go = true;
				}
				// The break tests Dis.Go rather than the match. If Dis.Go was already true on
				// entry, the loop ends after the first node.
				if (Dis.Go)
				{
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_up_MouseUp(object e, EventArgs i)
		{
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ribbonButton78_MouseDown(object e, MouseEventArgs i)
		{
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_down_MouseDown(object e, MouseEventArgs i)
		{
			// The selected node must not be the last one, because the search runs forward.
			if (PLC.Data.PLC.CurrentID == 0L || treeView1.SelectedNodes.Count == 0 || treeView1.SelectedNodes[0].Index >= treeView1.Nodes[0].Nodes.Count - 1)
			{
				return;
			}
			// For example, with 10 nodes and index 7 selected, it checks 8 and then 9.
			for (int num = treeView1.SelectedNodes[0].Index + 1; num < treeView1.Nodes[0].Nodes.Count; num++)
			{
				string name = treeView1.Nodes[0].Nodes[num].Name;
				if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9808)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9820)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9844)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9870)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12544)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12564)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9856)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12582)
					|| name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8720))
				{
					treeView1.Nodes[0].Nodes[num].IsSelected = true;
					Dis.Go = true;
				}
				if (Dis.Go)
				{
					break;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void richToolStripButton_down_MouseUp(object e, EventArgs i)
		{
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ribbonButton76_MouseDown(object e, MouseEventArgs i)
		{
			// Pressing this button also clears Dis.Go.
			Dis.Go = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ribbonButton82_Click(object e, EventArgs i)
		{
			if (PLC.Data.PLC.CurrentID == 0L)
			{
				return;
			}
			// The dialog gets a reference to this editor through disEdit.
			Kuka.CADForm cADForm = new Kuka.CADForm
			{
				disEdit = this
			};
			try
			{
				// Only an OK result changes the program. Cancel leaves the tree and storage as
				// they are.
				if (cADForm.ShowDialog() == DialogResult.OK)
				{
					// The order matters. An undo snapshot is taken first, then the program is rebuilt
					// around the CAD points and written, and the program is read again, so the tree and the
					// stored program agree afterwards. If the re-read were skipped, the tree would
					// keep nodes that were never reloaded from storage.
					RecordUndo(treeView1);
					ReplaceNodes(treeView1, cADForm.Result);
					Write_db();
					Read_db();
					// The confirmation text and caption are picked by system language.
					if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
					{
						MessageBox.Show(this.FindForm(), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12596), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4920));
					}
					else
					{
						MessageBox.Show(this.FindForm(), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12662), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(5052));
					}
				}
			}
			catch (Exception ex)
			{
				// An exception from the dialog or from any apply step is shown as its full text.
				// The caption is picked by language.
				if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
				{
					MessageBox.Show(this.FindForm(), ex.ToString(), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12688));
				}
				else
				{
					MessageBox.Show(this.FindForm(), ex.ToString(), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(12702));
				}
			}
			finally
			{
				// Disposing in finally releases the form whether the dialog closed with OK, was
				// cancelled or threw.
				cADForm.Dispose();
			}
		}
	}
}
