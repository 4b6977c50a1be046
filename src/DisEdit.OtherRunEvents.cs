/*
 * Event handlers for a dispensing run pass their UI work to the form's thread with BeginInvoke, so
 * each returns at once and the work runs later in posting order. On start, the recipe is saved and
 * the point-error list is cleared. On completion, the list is filled with error points, and stop
 * and mark changes refresh the recipe views. DrawSingleRunUI appends the current tool position to
 * a 3D point cloud that traces the run path.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using HelixToolkit.Wpf;
using PLC.Data;
using Vision;

namespace PLC.Dispensing
{
	public partial class DisEdit:UserControl
	{
        private void Dis_DisStart(Dispensing e) 
		{
			// FindForm yields null when the control is not on a form, and then nothing is queued.
			this.FindForm()?.BeginInvoke(new Action(() =>
			{
				UpdateAllList();
				Dis.Modified = false;
				Dis.Save();
				vvv_Dis_Saved(e, new EventArgs());
				PointErrCLb.Items.Clear();
				lbTeachPoint.BeginUpdate();
				lbTeachPoint.SelectedIndex = lbTeachPoint.SelectedIndex;
				lbTeachPoint.EndUpdate();
				Editor_Edited(e, new EventArgs());
			}));
			
		}

		private void Dis_RunComplete(Dispensing e, PLC.DispensingEx.DispensingEx.DJ_ALM i)
		{
			this.FindForm()?.BeginInvoke(new Action(() =>
			{
				// Names already listed are skipped, so repeated completions add only new error
				// points, each checked according to its ErrState.
				Dis.PointErr_List.ForEach(p => { if (!PointErrCLb.Items.Contains(p.Name)) PointErrCLb.Items.Add(p.Name, p.ErrState); });
				var lbPointErr = PointErrCLb;
				PointErrCLb.Text = "";
				lbPointErr.Visible = true;
				// The list grows 15 pixels per completion while under 100, so a height of 90
				// becomes 105 and then stops growing.
				if (lbPointErr.Height < 100)
					lbPointErr.Height += 15;
			}));
		}

		private void Dis_RunStart(Dispensing e)
		{
			this.FindForm()?.BeginInvoke(new Action(() =>
			{
			}));
		}

		private void Dis_RunStop(Dispensing e)
		{
			this.FindForm()?.BeginInvoke(new Action(RefreshRecipeView));
		}

		private void Dis_MarkChange(Dispensing e, int i)
		{
			this.FindForm()?.BeginInvoke(new Action(RefreshRecipeProgress));
		}

        /// <summary>
        /// The method is marked unsafe because OriginPos is a pointer read with -&gt;.
        /// </summary>
        private unsafe void DrawSingleRunUI()
        {
            flag4	=  true;

            if (ShowRunLines)
            {

                switch (Dis.Mode)
                {
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
                    case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
                        {
                            dynamic runAxis = Dis.Axis_to_Coord();	  //把运动轴坐标转换为对应的右手坐标轴

                            // In XYZBC and XYZABC mode the converted coordinates are used. Only
                            // the move offset is subtracted, not OriginPos or CamPos_Z.
                            Point3D point = new Point3D(runAxis.X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], runAxis.Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], runAxis.Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                            pointsVisual.Points.Add(point);
                            break;
                        }
                    default:
					{
                            // Other modes use raw axis positions minus the origin and the selected
                            // move offset, and Z also has CamPos_Z subtracted.
                            Point3D point = new Point3D(Dis.AxisX.Position - Dis.OriginPos->X- Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], Dis.AxisY.Position - Dis.OriginPos->Y- Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect],
                            Dis.AxisZ.Position -Dis.OriginPos->Z- Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]-Dis.CamPos_Z);
                            pointsVisual.Points.Add(point);
                            break;
					}
                 }
            }

            pointsVisual.Size = Overlay3D.LineSize * 1.5;
            pointsVisual.Color = Colors.Blue;

            // The visual is attached only once, and later calls only add points to it.
            if (!View3D1.Viewport3D.Children.Contains(pointsVisual))
            {
                View3D1.Viewport3D.Children.Add(pointsVisual);
            }
        }
	}
}
