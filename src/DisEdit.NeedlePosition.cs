/*
 * Moves a 3D needle model in the viewport to the machine's current position while a dispensing
 * program runs, and optionally extends a run-trace polyline. Each call reads axis positions from
 * Dis, builds a transform for the selected move offset, and swaps it onto NeedleModel only when
 * the matrix differs. In five-axis table modes the pose comes from a coordinate conversion with A
 * and C rotations; in all other modes it is a pure translation from the linear axes relative to
 * the origin. The method restarts timer4 at the end, so it keeps polling while its guard passes.
 */
using HelixToolkit.Wpf;
using PLC.Control;
using PLC.DispensingEx;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Unsafe because the default branch reads Dis.OriginPos through a pointer.
        /// </summary>
        private unsafe void UpdateNeedlePosition()
        {
            // Returning here skips timer4.Start() at the end, so the timer is restarted only
            // when this guard passes.
            if (!Dis.Busy || treeView1.Nodes[0].Nodes.Count <= 0 || !ShowRunCurve || PLC.Data.PLC.Auto[Dis.ProgramNum])
            {
                return;
            }
            // The two five-axis modes share one branch; every other mode falls to the linear-axis
            // branch.
            switch (Dis.Mode)
            {
            case PLC.DispensingEx.DispensingEx.TableMode.XYZBC:
            case PLC.DispensingEx.DispensingEx.TableMode.XYZABC:
            {
                // coord is dynamic, so Position, A and C are resolved at runtime; a missing member
                // throws RuntimeBinderException rather than failing to compile.
                dynamic coord = Dis.Axis_to_Coord();
                // The trace point has the current move offset removed.
                Point3D position = new Point3D(coord.Position.X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], coord.Position.Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], coord.Position.Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                if (NeedleModel != null && View3D1.Viewport3D.Children.Contains(NeedleModel))
                {
                    // Adding the offset back makes the needle sit at the raw coordinate position,
                    // not at the trace point.
                    Point3D needlePos = new Point3D(position.X + Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], position.Y + Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], position.Z + Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                    MatrixTransform3D translate = new MatrixTransform3D(new Matrix3D
                    {
                        OffsetX = needlePos.X,
                        OffsetY = needlePos.Y,
                        OffsetZ = needlePos.Z
                    });
                    // The needle tilts about the X axis by the negated A angle, pivoting at its
                    // own position rather than the origin.
                    RotateTransform3D rotateX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1.0, 0.0, 0.0), -coord.A), needlePos);
                    // Example: with C = 90 and a correction of 0, the needle turns 270 degrees
                    // about Z.
                    RotateTransform3D rotateZ = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0.0, 0.0, 1.0), 360 - coord.C + global::Vision.TransformPoint.C_ShowCorrection), needlePos);
                    Transform3DGroup group = new Transform3DGroup();
                    group.Children.Add(translate);
                    group.Children.Add(rotateX);
                    group.Children.Add(rotateZ);
                    // Transform3DGroup applies its children in order: translate, then X rotation,
                    // then Z rotation. This line folds that composite into the single matrix
                    // transform that is assigned below.
                    translate.Matrix = group.Value;
                    if (!View3D1.Viewport3D.Children.Contains(NeedleModel))
                    {
                        View3D1.Viewport3D.Children.Add(NeedleModel);
                    }
                    // Comparing matrices avoids reassigning Transform when the needle has not
                    // moved.
                    if (translate.Value != NeedleModel.Transform.Value)
                    {
                        NeedleModel.Transform = translate;
                    }
                }
                if (ShowRunLines)
                {
                    // Each tick appends one point, so the polyline grows for as long as the timer
                    // keeps running.
                    pointsVisual.Points.Add(position);
                }
                break;
            }
            default:
            {
                // Example: AxisX 120, OriginPos->X 20 and offset X 5 give a trace X of 95. Z also
                // subtracts CamPos_Z.
                Point3D position = new Point3D(Dis.AxisX.Position - Dis.OriginPos->X - Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], Dis.AxisY.Position - Dis.OriginPos->Y - Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], Dis.AxisZ.Position - Dis.OriginPos->Z - Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect] - Dis.CamPos_Z);
                if (NeedleModel != null)
                {
                    // Continuing the example, the needle X is 100.
                    Point3D needlePos = new Point3D(position.X + Dis.MoveOffset.X[Dis.CurrentPos.MoveSelect], position.Y + Dis.MoveOffset.Y[Dis.CurrentPos.MoveSelect], position.Z + Dis.MoveOffset.Z[Dis.CurrentPos.MoveSelect]);
                    MatrixTransform3D translate = new MatrixTransform3D(new Matrix3D
                    {
                        OffsetX = needlePos.X,
                        OffsetY = needlePos.Y,
                        OffsetZ = needlePos.Z
                    });
                    // Both rotations use zero angles, so the group reduces to the translation
                    // alone.
                    RotateTransform3D rotateX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1.0, 0.0, 0.0), 0.0), needlePos);
                    RotateTransform3D rotateZ = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0.0, 0.0, 1.0), 0.0), needlePos);
                    Transform3DGroup group = new Transform3DGroup();
                    group.Children.Add(translate);
                    group.Children.Add(rotateX);
                    group.Children.Add(rotateZ);
                    translate.Matrix = group.Value;
                    // Unlike the five-axis branch, this branch adds the needle to the viewport
                    // when it is missing.
                    if (!View3D1.Viewport3D.Children.Contains(NeedleModel))
                    {
                        View3D1.Viewport3D.Children.Add(NeedleModel);
                    }
                    if (translate.Value != NeedleModel.Transform.Value)
                    {
                        NeedleModel.Transform = translate;
                    }
                }
                if (ShowRunLines)
                {
                    pointsVisual.Points.Add(position);
                }
                break;
            }
            }
            // Reached only after a full update, so polling stops once the guard fails.
            timer4.Start();
        }
    }
}
