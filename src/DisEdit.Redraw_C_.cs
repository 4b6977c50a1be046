/*
 * Rebuilds the 3D preview of a dispensing program in a View3D overlay by walking the program tree
 * in execution order. RedrawProgram turns each top-level tree node into a program item and lets
 * Demonstration accept or reject the list. It then steps through the items, tracking a current
 * tool position, a dispensing on/off flag and a subroutine offset, and draws points, lines,
 * polylines and curves. Array blocks repeat through DJ_ArrayEnd jumps, DJ_Goto and
 * DJ_CallSub/DJ_SubEnd move the index, and DJ_ProEnd or 400 drawn items stop the walk. Each node
 * caches one contour per visit in its Tag, so reruns reuse the visuals and a final pass removes
 * those not revisited. The shared arrayList, arrayEndList and subList are filled at DJ_Init and
 * emptied on every exit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Garretor.Motion;
using global::Vision;
using XYZABCPosition = global::PLC.Data.Main.BaseStructure.XYZABCPosition;
using XYZPosition = global::PLC.Data.Main.BaseStructure.XYZPosition;

namespace PLC.Dispensing
{
	public partial class DisEdit : UserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RedrawProgram(View3D e)
		{
			// Filled by Demonstration when it rejects the program, and then shown in red in the
			// status bar.
			string errorMessage = "";
			// Running tool position, already including the global and subroutine offsets. Line,
			// polyline, arc and curve items start their drawn path here, and most drawing items
			// move it to their end point. C is kept as stored here, while contours get 360 - C.
			XYZABCPosition currentPosition = default(XYZABCPosition);
			// Set by DJ_Actuate and cleared by DJ_End, DJ_Dot and DJ_GroupLine. While it is true,
			// lines, polylines, arcs and curves are drawn red instead of white.
			bool dispensing = false;
			// Counts every drawn contour, including repeats from array loops and jumps. At 400 the
			// walk stops with a warning.
			int drawCount = 0;
			// Item position of the pending DJ_CallSub, or -1 when no call is active. Only one
			// return position is held, so a call made inside a subroutine replaces it.
			int returnIndex = -1;
			// Added to every drawn coordinate while a subroutine runs. DJ_CallSub sets it and the
			// DJ_SubEnd return zeroes it.
			XYZPosition subOffset = default(XYZPosition);
			// The lists start empty. DJ_Init refills them during the walk, and the finally block
			// empties them again.
			arrayList.Clear();
			arrayEndList.Clear();
			subList.Clear();
			try
			{
				// With no root node there is nothing to draw. The return still passes through
				// finally.
				if (treeView1.Nodes.Count == 0)
				{
					return;
				}
				// Only the children of the first root node are program lines. programItems[i]
				// matches treeView1.Nodes[0].Nodes[i], and the walk relies on this index match to
				// find each item's node.
				programItems = new object[treeView1.Nodes[0].Nodes.Count];
				for (int n = 0; n < treeView1.Nodes[0].Nodes.Count; n++)
				{
					TreeListNode treeListNode = treeView1.Nodes[0].Nodes[n];
					// AuxiliaryNum counts visits to this node in the current pass. It must be zero
					// before the walk so that each node's first visit reuses the first cached
					// contour in its Tag list.
					treeListNode.AuxiliaryNum = 0;
					programItems[n] = Dispensing.GetObject(treeListNode, Dis);
				}
				// The walk runs only if Demonstration accepts the item list, which it receives by
				// ref.
				if (Demonstration(en: false, ref programItems, ref errorMessage))
				{
					toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
					// Chinese and other languages read different string table entries for the same
					// status text.
					if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
					{
						toolStripStatusLabel1.Text = StringTable.Get(13512);
					}
					else
					{
						toolStripStatusLabel1.Text = StringTable.Get(13532);
					}
					// index is the program counter. Jumps set it to target - 1 because the loop's
					// index++ then lands on the target: a value of 6 makes item 7 the next one
					// read.
					for (int index = 0; index < programItems.Length; index++)
					{
						TreeListNode node = treeView1.Nodes[0].Nodes[index];
						// Visit number for this node before the increment below. It selects which
						// contour in the node's cached list this visit updates.
						int auxiliaryNum = node.AuxiliaryNum;
						object item = programItems[index];
						// DJ_Init builds the subroutine and array tables when the walk reaches it,
						// so items visited before it see empty tables. The scans start at 1 and
						// skip position 0.
						if (item is Dispensing.DJ_Init)
						{
							Dispensing.DJ_Sub sub = default(Dispensing.DJ_Sub);
							// Pairs each DJ_SubEnd with the most recent DJ_Sub before it. A
							// DJ_SubEnd with no earlier DJ_Sub adds a default entry that carries
							// only Index_SubEnd.
							for (int k = 1; k < programItems.Length; k++)
							{
								if (programItems[k] is Dispensing.DJ_Sub foundSub)
								{
									sub = foundSub;
									sub.Index_Sub = k;
								}
								else if (programItems[k] is Dispensing.DJ_SubEnd)
								{
									sub.Index_SubEnd = k;
									subList.Add(sub);
								}
							}
							// All ends are collected first because the array scan below looks them
							// up by Num.
							for (int k = 1; k < programItems.Length; k++)
							{
								if (programItems[k] is Dispensing.DJ_ArrayEnd foundEnd)
								{
									foundEnd.Index_End = k;
									arrayEndList.Add(foundEnd);
								}
							}
							// An array is paired with the first DJ_ArrayEnd that has the same Num.
							// If none matches, EndLine stays at its default.
							for (int k = 1; k < programItems.Length; k++)
							{
								if (programItems[k] is Dispensing.DJ_Array foundArray)
								{
									for (int m = 0; m < arrayEndList.Count; m++)
									{
										if (arrayEndList[m].Num == foundArray.Num)
										{
											foundArray.EndLine = arrayEndList[m].Index_End;
											break;
										}
									}
									// Each count is reduced by one so it becomes the highest valid
									// index, since the stepping code tests XIndex <= X_Count. A
									// grid of 3 columns gives X_Count 2, so XIndex runs 0, 1, 2.
									foundArray.StartLine = k;
									foundArray.X_Count--;
									foundArray.Y_Count--;
									foundArray.Z_Count--;
									arrayList.Add(foundArray);
								}
								if (programItems[k] is Dispensing.DJ_ArrayFollow foundFollow)
								{
									for (int m = 0; m < arrayEndList.Count; m++)
									{
										if (arrayEndList[m].Num == foundFollow.Num)
										{
											foundFollow.EndLine = arrayEndList[m].Index_End;
											break;
										}
									}
									foundFollow.StartLine = k;
									// A follower gets its own entry. It has the same Num, but its
									// StartLine is the follower's position. Its counts, enables
									// and Z data are copied from the source array when the
									// follower is reached.
									arrayList.Add(new Dispensing.DJ_Array
									{
										Num = foundFollow.Num,
										StartLine = foundFollow.StartLine,
										EndLine = foundFollow.EndLine
									});
								}
							}
						}
						else if (item is Dispensing.DJ_Move move)
						{
							// Tag caches one contour per visit from earlier redraws. Reusing the
							// same objects lets the Contains check below skip re-adding them to
							// the overlay. The cast assumes the Tag list matches this item type; a
							// mismatch throws and ends in the catch.
							List<PointContour3D> moveMarks = ((node.Tag != null) ? ((List<PointContour3D>)node.Tag) : new List<PointContour3D>());
							// AuxiliaryNum rises by one per visit, so auxiliaryNum is at most
							// Count and a single Add is enough to make the index valid.
							if (auxiliaryNum >= moveMarks.Count)
							{
								moveMarks.Add(new PointContour3D());
							}
							moveMarks[auxiliaryNum].Point.X = move.X + GetOffsetX() + subOffset.X;
							moveMarks[auxiliaryNum].Point.Y = move.Y + GetOffsetY() + subOffset.Y;
							moveMarks[auxiliaryNum].Point.Z = move.Z + GetOffsetZ() + subOffset.Z;
							moveMarks[auxiliaryNum].Point.A = move.A;
							moveMarks[auxiliaryNum].Point.B = move.B;
							// Contours receive 360 - C while currentPosition keeps C unchanged, so
							// C 90 is drawn as 270.
							moveMarks[auxiliaryNum].Point.C = 360.0 - move.C;
							moveMarks[auxiliaryNum].FillColor = Brushes.White;
							// Adds every cached mark not yet in the overlay, not only the current
							// one.
							foreach (PointContour3D mark in moveMarks)
							{
								if (!e.Overlays.Default.Contains(mark))
								{
									e.Overlays.Default.AddPoint(mark, mark.FillColor);
								}
							}
							node.Tag = moveMarks;
							// Counts this visit. Cached marks at or beyond the final count are
							// removed after the walk.
							node.AuxiliaryNum++;
							drawCount++;
							currentPosition.X = move.X + GetOffsetX() + subOffset.X;
							currentPosition.Y = move.Y + GetOffsetY() + subOffset.Y;
							currentPosition.Z = move.Z + GetOffsetZ() + subOffset.Z;
							currentPosition.A = move.A;
							currentPosition.B = move.B;
							currentPosition.C = move.C;
						}
						else if (item is Dispensing.DJ_Start start)
						{
							// Start moves the position without drawing anything.
							currentPosition.X = start.X + GetOffsetX() + subOffset.X;
							currentPosition.Y = start.Y + GetOffsetY() + subOffset.Y;
							currentPosition.Z = start.Z + GetOffsetZ() + subOffset.Z;
							currentPosition.A = start.A;
							currentPosition.B = start.B;
							currentPosition.C = start.C;
						}
						else if (item is Dispensing.DJ_End)
						{
							dispensing = false;
						}
						else if (item is Dispensing.DJ_Line line)
						{
							List<LineContour3D> lineContours = ((node.Tag != null) ? ((List<LineContour3D>)node.Tag) : new List<LineContour3D>());
							if (auxiliaryNum >= lineContours.Count)
							{
								lineContours.Add(new LineContour3D());
							}
							lineContours[auxiliaryNum].Start.Point.X = currentPosition.X;
							lineContours[auxiliaryNum].Start.Point.Y = currentPosition.Y;
							lineContours[auxiliaryNum].Start.Point.Z = currentPosition.Z;
							// Rotation components of both ends are written only for Dis.Mode
							// values 5 or 6. Otherwise A, B and C keep whatever the cached contour
							// already held.
							int tableMode = (int)Dis.Mode;
							if (tableMode == 5 || tableMode == 6)
							{
								lineContours[auxiliaryNum].Start.Point.A = currentPosition.A;
								lineContours[auxiliaryNum].Start.Point.B = currentPosition.B;
								lineContours[auxiliaryNum].Start.Point.C = 360.0 - currentPosition.C;
							}
							lineContours[auxiliaryNum].End.Point.X = line.X + subOffset.X + GetOffsetX();
							lineContours[auxiliaryNum].End.Point.Y = line.Y + subOffset.Y + GetOffsetY();
							lineContours[auxiliaryNum].End.Point.Z = line.Z + subOffset.Z + GetOffsetZ();
							tableMode = (int)Dis.Mode;
							if (tableMode == 5 || tableMode == 6)
							{
								lineContours[auxiliaryNum].End.Point.A = line.A;
								lineContours[auxiliaryNum].End.Point.B = line.B;
								lineContours[auxiliaryNum].End.Point.C = 360.0 - line.C;
							}
							// The selected item turns green only on its first visit. Later visits
							// from loops or jumps use the dispensing colour.
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								lineContours[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								lineContours[auxiliaryNum].FillColor = (dispensing ? Brushes.Red : Brushes.White);
							}
							foreach (LineContour3D contour in lineContours)
							{
								if (!e.Overlays.Default.Contains(contour))
								{
									e.Overlays.Default.AddLine(contour, contour.FillColor);
								}
							}
							node.Tag = lineContours;
							node.AuxiliaryNum++;
							drawCount++;
							// The new position is read back from the contour, so C is turned back
							// from 360 - C. In modes 5 and 6, a line with C 30 stores 330 and
							// currentPosition.C becomes 30 again.
							currentPosition.X = lineContours[auxiliaryNum].End.Point.X;
							currentPosition.Y = lineContours[auxiliaryNum].End.Point.Y;
							currentPosition.Z = lineContours[auxiliaryNum].End.Point.Z;
							currentPosition.A = lineContours[auxiliaryNum].End.Point.A;
							currentPosition.B = lineContours[auxiliaryNum].End.Point.B;
							currentPosition.C = 360.0 - lineContours[auxiliaryNum].End.Point.C;
						}
						else if (item is Dispensing.DJ_Lines lines)
						{
							List<PolylineContour3D> polylines = ((node.Tag != null) ? ((List<PolylineContour3D>)node.Tag) : new List<PolylineContour3D>());
							if (auxiliaryNum >= polylines.Count)
							{
								polylines.Add(new PolylineContour3D());
							}
							// The polyline is rebuilt on each visit: first the current position,
							// then every stored position with only the subroutine offset added.
							polylines[auxiliaryNum].KeyPoints.Clear();
							polylines[auxiliaryNum].KeyPoints.Add(new PointContour3D(currentPosition.X, currentPosition.Y, currentPosition.Z, currentPosition.A, 0.0, currentPosition.C));
							for (int k = 0; k < lines.Position.Count; k++)
							{
								polylines[auxiliaryNum].KeyPoints.Add(new PointContour3D(lines.Position[k].X + subOffset.X, lines.Position[k].Y + subOffset.Y, lines.Position[k].Z + subOffset.Z, lines.Position[k].A, lines.Position[k].B, 360.0 - lines.Position[k].C));
							}
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								polylines[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								polylines[auxiliaryNum].FillColor = (dispensing ? Brushes.Red : Brushes.White);
							}
							foreach (PolylineContour3D polyline in polylines)
							{
								if (!e.Overlays.Default.Contains(polyline))
								{
									e.Overlays.Default.AddPolyline(polyline, polyline.FillColor);
								}
							}
							node.Tag = polylines;
							node.AuxiliaryNum++;
							drawCount++;
							// An empty position list draws just the start point and leaves
							// currentPosition unchanged.
							if (lines.Position.Count > 0)
							{
								int last = lines.Position.Count - 1;
								currentPosition.X = lines.Position[last].X + GetOffsetX() + subOffset.X;
								currentPosition.Y = lines.Position[last].Y + GetOffsetY() + subOffset.Y;
								currentPosition.Z = lines.Position[last].Z + GetOffsetZ() + subOffset.Z;
								// A, B and C follow the last position only for Dis.Mode 5 or 6.
								int tableMode = (int)Dis.Mode;
								if (tableMode == 5 || tableMode == 6)
								{
									currentPosition.A = lines.Position[last].A;
									currentPosition.B = lines.Position[last].B;
									currentPosition.C = lines.Position[last].C;
								}
							}
						}
						else if (item is Dispensing.DJ_GroupLine groupLine)
						{
							List<LineContour3D> groupLines = ((node.Tag != null) ? ((List<LineContour3D>)node.Tag) : new List<LineContour3D>());
							// A new group line carries two child LineContour3D visuals, which the
							// extension code below reads as Children[2] and Children[3].
							if (auxiliaryNum >= groupLines.Count)
							{
								LineContour3D lineContour3D = new LineContour3D();
								((ModelVisual3D)lineContour3D).Children.Add(new LineContour3D
								{
									BaseColor = Brushes.White
								});
								((ModelVisual3D)lineContour3D).Children.Add(new LineContour3D
								{
									BaseColor = Brushes.White
								});
								groupLines.Add(lineContour3D);
							}
							XYZPosition startPoint = default(XYZPosition);
							XYZPosition endPoint = default(XYZPosition);
							XYZPosition extendPoint = default(XYZPosition);
							startPoint.X = groupLine.Start.X + subOffset.X + GetOffsetX();
							startPoint.Y = groupLine.Start.Y + subOffset.Y + GetOffsetY();
							startPoint.Z = groupLine.Start.Z + subOffset.Z + GetOffsetZ();
							endPoint.X = groupLine.End.X + subOffset.X + GetOffsetX();
							endPoint.Y = groupLine.End.Y + subOffset.Y + GetOffsetY();
							endPoint.Z = groupLine.End.Z + subOffset.Z + GetOffsetZ();
							groupLines[auxiliaryNum].Start.Point.X = startPoint.X;
							groupLines[auxiliaryNum].Start.Point.Y = startPoint.Y;
							groupLines[auxiliaryNum].Start.Point.Z = startPoint.Z;
							groupLines[auxiliaryNum].End.Point.X = endPoint.X;
							groupLines[auxiliaryNum].End.Point.Y = endPoint.Y;
							groupLines[auxiliaryNum].End.Point.Z = endPoint.Z;
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								groupLines[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								// Group line colour comes from the item's own Value, not from the
								// dispensing flag. Any Value above zero draws red.
								groupLines[auxiliaryNum].FillColor = ((groupLine.Value > 0.0) ? Brushes.Red : Brushes.White);
							}
							// Any non-zero Extend_F, positive or negative, draws the front
							// extension.
							if (Math.Abs(groupLine.Extend_F) > 0.0)
							{
								// The segment is shifted so that Start is the origin. LineExtend's
								// result is then used as an offset added to the drawn start point.
								startPoint.X = 0.0;
								startPoint.Y = 0.0;
								startPoint.Z = 0.0;
								endPoint.X = groupLine.End.X - groupLine.Start.X;
								endPoint.Y = groupLine.End.Y - groupLine.Start.Y;
								endPoint.Z = groupLine.End.Z - groupLine.Start.Z;
								extendPoint = PLC.Data.Main.Calculate.LineExtend(endPoint, startPoint, groupLine.Extend_F);
								LineContour3D frontExtension = (LineContour3D)((ModelVisual3D)groupLines[auxiliaryNum]).Children[2];
								frontExtension.Start.Point.X = groupLines[auxiliaryNum].Start.Point.X;
								frontExtension.Start.Point.Y = groupLines[auxiliaryNum].Start.Point.Y;
								frontExtension.Start.Point.Z = groupLines[auxiliaryNum].Start.Point.Z;
								frontExtension.Start.Point.A = 0.0;
								frontExtension.Start.Point.B = 0.0;
								frontExtension.Start.Point.C = 0.0;
								frontExtension.End.Point.X = groupLines[auxiliaryNum].Start.Point.X + extendPoint.X;
								frontExtension.End.Point.Y = groupLines[auxiliaryNum].Start.Point.Y + extendPoint.Y;
								frontExtension.End.Point.Z = groupLines[auxiliaryNum].Start.Point.Z + extendPoint.Z;
								frontExtension.End.Point.A = 0.0;
								frontExtension.End.Point.B = 0.0;
								frontExtension.End.Point.C = 0.0;
							}
							// With a rear extension, the new position is the start plus the
							// extension offset rather than the group line end. Without one it is
							// the end point. In both cases A and C reset to 0 while B keeps its
							// value.
							if (Math.Abs(groupLine.Extend_R) > 0.0)
							{
								startPoint.X = 0.0;
								startPoint.Y = 0.0;
								startPoint.Z = 0.0;
								endPoint.X = groupLine.End.X - groupLine.Start.X;
								endPoint.Y = groupLine.End.Y - groupLine.Start.Y;
								endPoint.Z = groupLine.End.Z - groupLine.Start.Z;
								extendPoint = PLC.Data.Main.Calculate.LineExtend(startPoint, endPoint, groupLine.Extend_R);
								LineContour3D rearExtension = (LineContour3D)((ModelVisual3D)groupLines[auxiliaryNum]).Children[3];
								rearExtension.Start.Point.X = groupLines[auxiliaryNum].End.Point.X;
								rearExtension.Start.Point.Y = groupLines[auxiliaryNum].End.Point.Y;
								rearExtension.Start.Point.Z = groupLines[auxiliaryNum].End.Point.Z;
								rearExtension.Start.Point.A = 0.0;
								rearExtension.Start.Point.B = 0.0;
								rearExtension.Start.Point.C = 0.0;
								rearExtension.End.Point.X = groupLines[auxiliaryNum].Start.Point.X + extendPoint.X;
								rearExtension.End.Point.Y = groupLines[auxiliaryNum].Start.Point.Y + extendPoint.Y;
								rearExtension.End.Point.Z = groupLines[auxiliaryNum].Start.Point.Z + extendPoint.Z;
								rearExtension.End.Point.A = 0.0;
								rearExtension.End.Point.B = 0.0;
								rearExtension.End.Point.C = 0.0;
								currentPosition.X = groupLine.Start.X + GetOffsetX() + subOffset.X + extendPoint.X;
								currentPosition.Y = groupLine.Start.Y + GetOffsetY() + subOffset.Y + extendPoint.Y;
								currentPosition.Z = groupLine.Start.Z + GetOffsetZ() + subOffset.Z + extendPoint.Z;
								currentPosition.A = 0.0;
								currentPosition.C = 0.0;
							}
							else
							{
								currentPosition.X = groupLine.End.X + GetOffsetX() + subOffset.X;
								currentPosition.Y = groupLine.End.Y + GetOffsetY() + subOffset.Y;
								currentPosition.Z = groupLine.End.Z + GetOffsetZ() + subOffset.Z;
								currentPosition.A = 0.0;
								currentPosition.C = 0.0;
							}
							foreach (LineContour3D groupContour in groupLines)
							{
								if (!e.Overlays.Default.Contains(groupContour))
								{
									e.Overlays.Default.AddLine(groupContour, groupContour.FillColor);
								}
							}
							node.Tag = groupLines;
							node.AuxiliaryNum++;
							drawCount++;
							// A group line always leaves dispensing off.
							dispensing = false;
						}
						else if (item is Dispensing.DJ_Dot dot)
						{
							List<PointContour3D> dots = ((node.Tag != null) ? ((List<PointContour3D>)node.Tag) : new List<PointContour3D>());
							if (auxiliaryNum >= dots.Count)
							{
								dots.Add(new PointContour3D());
							}
							((HelixToolkit.Wpf.SphereVisual3D)dots[auxiliaryNum]).Radius = dot.Diameter / 2.0;
							dots[auxiliaryNum].Point.X = dot.X + GetOffsetX() + subOffset.X;
							dots[auxiliaryNum].Point.Y = dot.Y + GetOffsetY() + subOffset.Y;
							dots[auxiliaryNum].Point.Z = dot.Z + GetOffsetZ() + subOffset.Z;
							dots[auxiliaryNum].Point.A = dot.A;
							dots[auxiliaryNum].Point.B = dot.B;
							dots[auxiliaryNum].Point.C = 360.0 - dot.C;
							// Selection wins over Value: green on the selected dot's first visit,
							// otherwise red when Value > 0, otherwise white.
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								dots[auxiliaryNum].FillColor = Brushes.Green;
							}
							else if (dot.Value > 0.0)
							{
								dots[auxiliaryNum].FillColor = Brushes.Red;
							}
							else
							{
								dots[auxiliaryNum].FillColor = Brushes.White;
							}
							foreach (PointContour3D dotMark in dots)
							{
								if (!e.Overlays.Default.Contains(dotMark))
								{
									e.Overlays.Default.AddPoint(dotMark, dotMark.FillColor);
								}
							}
							node.Tag = dots;
							node.AuxiliaryNum++;
							drawCount++;
							dispensing = false;
							currentPosition.X = dot.X + GetOffsetX() + subOffset.X;
							currentPosition.Y = dot.Y + GetOffsetY() + subOffset.Y;
							currentPosition.Z = dot.Z + GetOffsetZ() + subOffset.Z;
							currentPosition.A = dot.A;
							currentPosition.B = dot.B;
							currentPosition.C = dot.C;
						}
						else if (item is Dispensing.DJ_Actuate actuate)
						{
							// Convert.ToBoolean maps any non-zero Value to true and 0 to false.
							dispensing = Convert.ToBoolean(actuate.Value);
						}
						else if (item is Dispensing.DJ_Arc_Pass arcPass)
						{
							List<CurveContour3D> passArcs = ((node.Tag != null) ? ((List<CurveContour3D>)node.Tag) : new List<CurveContour3D>());
							if (auxiliaryNum >= passArcs.Count)
							{
								passArcs.Add(new CurveContour3D());
							}
							passArcs[auxiliaryNum].KeyPoints.Clear();
							// Three key points: the current position, the pass-through point with
							// zero rotation, and the end point.
							passArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(currentPosition.X, currentPosition.Y, currentPosition.Z, currentPosition.A, currentPosition.B, 360.0 - currentPosition.C));
							passArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(arcPass.Pass.X + subOffset.X + GetOffsetX(), arcPass.Pass.Y + subOffset.Y + GetOffsetY(), arcPass.Pass.Z + subOffset.Z + GetOffsetZ(), 0.0, 0.0, 0.0));
							passArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(arcPass.X + subOffset.X + GetOffsetX(), arcPass.Y + subOffset.Y + GetOffsetY(), arcPass.Z + subOffset.Z + GetOffsetZ(), arcPass.A, arcPass.B, 360.0 - arcPass.C));
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								passArcs[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								passArcs[auxiliaryNum].FillColor = (dispensing ? Brushes.Red : Brushes.White);
							}
							foreach (CurveContour3D passArc in passArcs)
							{
								if (!e.Overlays.Default.Contains(passArc))
								{
									e.Overlays.Default.AddCurve(passArc, passArc.FillColor);
								}
							}
							node.Tag = passArcs;
							node.AuxiliaryNum++;
							drawCount++;
							currentPosition.X = arcPass.X + GetOffsetX() + subOffset.X;
							currentPosition.Y = arcPass.Y + GetOffsetY() + subOffset.Y;
							currentPosition.Z = arcPass.Z + GetOffsetZ() + subOffset.Z;
							currentPosition.A = arcPass.A;
							currentPosition.B = arcPass.B;
							currentPosition.C = arcPass.C;
						}
						else if (item is Dispensing.DJ_Arc_Cen arcCen)
						{
							List<CurveContour3D> centerArcs = ((node.Tag != null) ? ((List<CurveContour3D>)node.Tag) : new List<CurveContour3D>());
							if (auxiliaryNum >= centerArcs.Count)
							{
								centerArcs.Add(new CurveContour3D());
							}
							centerArcs[auxiliaryNum].KeyPoints.Clear();
							// Centre arcs store 2 + Type as the curve mode, so Type 1 gives mode
							// value 3. The middle key point is the centre, and direction and turn
							// count come from the item.
							centerArcs[auxiliaryNum].Mode = (TrajectoryPlanning.PathIntplCurveType)(2 + (int)arcCen.Type);
							centerArcs[auxiliaryNum].Dir = arcCen.ArcDir;
							centerArcs[auxiliaryNum].NumOfTurns = arcCen.Circle;
							centerArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(currentPosition.X, currentPosition.Y, currentPosition.Z, currentPosition.A, currentPosition.B, 360.0 - currentPosition.C));
							centerArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(arcCen.Cen.X + subOffset.X + GetOffsetX(), arcCen.Cen.Y + subOffset.Y + GetOffsetY(), arcCen.Z + subOffset.Z + GetOffsetZ(), 0.0, 0.0, 0.0));
							centerArcs[auxiliaryNum].KeyPoints.Add(new PointContour3D(arcCen.X + subOffset.X + GetOffsetX(), arcCen.Y + subOffset.Y + GetOffsetY(), arcCen.Z + subOffset.Z + GetOffsetZ(), arcCen.A, arcCen.B, 360.0 - arcCen.C));
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								centerArcs[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								centerArcs[auxiliaryNum].FillColor = (dispensing ? Brushes.Red : Brushes.White);
							}
							foreach (CurveContour3D centerArc in centerArcs)
							{
								if (!e.Overlays.Default.Contains(centerArc))
								{
									e.Overlays.Default.AddCurve(centerArc, centerArc.FillColor);
								}
							}
							node.Tag = centerArcs;
							node.AuxiliaryNum++;
							drawCount++;
							currentPosition.X = arcCen.X + GetOffsetX() + subOffset.X;
							currentPosition.Y = arcCen.Y + GetOffsetY() + subOffset.Y;
							currentPosition.Z = arcCen.Z + GetOffsetZ() + subOffset.Z;
							currentPosition.A = arcCen.A;
							currentPosition.B = arcCen.B;
							currentPosition.C = arcCen.C;
						}
						else if (item is Dispensing.DJ_Curve curve)
						{
							List<CurveContour3D> curves = ((node.Tag != null) ? ((List<CurveContour3D>)node.Tag) : new List<CurveContour3D>());
							if (auxiliaryNum >= curves.Count)
							{
								curves.Add(new CurveContour3D());
							}
							curves[auxiliaryNum].KeyPoints.Clear();
							// The curve mode is the item's Type cast directly. Key points are the
							// current position, then every stored position with only the
							// subroutine offset added. An empty list leaves the position
							// unchanged.
							curves[auxiliaryNum].Mode = (TrajectoryPlanning.PathIntplCurveType)curve.Type;
							curves[auxiliaryNum].KeyPoints.Add(new PointContour3D(currentPosition.X, currentPosition.Y, currentPosition.Z, currentPosition.A, currentPosition.B, 360.0 - currentPosition.C));
							for (int k = 0; k < curve.Position.Count; k++)
							{
								curves[auxiliaryNum].KeyPoints.Add(new PointContour3D(curve.Position[k].X + subOffset.X, curve.Position[k].Y + subOffset.Y, curve.Position[k].Z + subOffset.Z, curve.Position[k].A, curve.Position[k].B, 360.0 - curve.Position[k].C));
							}
							if (index == SelectionPosition && auxiliaryNum == 0)
							{
								curves[auxiliaryNum].FillColor = Brushes.Green;
							}
							else
							{
								curves[auxiliaryNum].FillColor = (dispensing ? Brushes.Red : Brushes.White);
							}
							foreach (CurveContour3D curveContour in curves)
							{
								if (!e.Overlays.Default.Contains(curveContour))
								{
									e.Overlays.Default.AddCurve(curveContour, curveContour.FillColor);
								}
							}
							node.Tag = curves;
							node.AuxiliaryNum++;
							drawCount++;
							if (curve.Position.Count > 0)
							{
								int last = curve.Position.Count - 1;
								currentPosition.X = curve.Position[last].X + GetOffsetX() + subOffset.X;
								currentPosition.Y = curve.Position[last].Y + GetOffsetY() + subOffset.Y;
								currentPosition.Z = curve.Position[last].Z + GetOffsetZ() + subOffset.Z;
								currentPosition.A = curve.Position[last].A;
								currentPosition.B = curve.Position[last].B;
								currentPosition.C = curve.Position[last].C;
							}
						}
						else if (item is Dispensing.DJ_Vision visionItem)
						{
							// Vision marks are drawn as rectangles and do not move
							// currentPosition. FillColor is not set here.
							List<PointContour3D> visionMarks = ((node.Tag != null) ? ((List<PointContour3D>)node.Tag) : new List<PointContour3D>());
							if (auxiliaryNum >= visionMarks.Count)
							{
								visionMarks.Add(new PointContour3D());
							}
							visionMarks[auxiliaryNum].Point.X = visionItem.X + GetOffsetX() + subOffset.X;
							visionMarks[auxiliaryNum].Point.Y = visionItem.Y + GetOffsetY() + subOffset.Y;
							visionMarks[auxiliaryNum].Point.Z = visionItem.Z + GetOffsetZ() + subOffset.Z;
							visionMarks[auxiliaryNum].Point.A = visionItem.A;
							visionMarks[auxiliaryNum].Point.B = visionItem.B;
							visionMarks[auxiliaryNum].Point.C = 360.0 - visionItem.C;
							visionMarks[auxiliaryNum].Symbol = PointContour3D.PointSymbolType.Rect;
							foreach (PointContour3D visionMark in visionMarks)
							{
								if (!e.Overlays.Default.Contains(visionMark))
								{
									e.Overlays.Default.AddPoint(visionMark, visionMark.FillColor);
								}
							}
							node.Tag = visionMarks;
							node.AuxiliaryNum++;
							drawCount++;
						}
						else if (item is Dispensing.DJ_AOI aoi)
						{
							// AOI marks follow the vision rules: rectangle symbol, no position
							// change.
							List<PointContour3D> aoiMarks = ((node.Tag != null) ? ((List<PointContour3D>)node.Tag) : new List<PointContour3D>());
							if (auxiliaryNum >= aoiMarks.Count)
							{
								aoiMarks.Add(new PointContour3D());
							}
							aoiMarks[auxiliaryNum].Point.X = aoi.X + GetOffsetX() + subOffset.X;
							aoiMarks[auxiliaryNum].Point.Y = aoi.Y + GetOffsetY() + subOffset.Y;
							aoiMarks[auxiliaryNum].Point.Z = aoi.Z + GetOffsetZ() + subOffset.Z;
							aoiMarks[auxiliaryNum].Point.A = aoi.A;
							aoiMarks[auxiliaryNum].Point.B = aoi.B;
							aoiMarks[auxiliaryNum].Point.C = 360.0 - aoi.C;
							aoiMarks[auxiliaryNum].Symbol = PointContour3D.PointSymbolType.Rect;
							foreach (PointContour3D aoiMark in aoiMarks)
							{
								if (!e.Overlays.Default.Contains(aoiMark))
								{
									e.Overlays.Default.AddPoint(aoiMark, aoiMark.FillColor);
								}
							}
							node.Tag = aoiMarks;
							node.AuxiliaryNum++;
							drawCount++;
						}
						else if (item is Dispensing.DJ_Altimetry altimetry)
						{
							// Altimetry marks also follow the vision rules.
							List<PointContour3D> altimetryMarks = ((node.Tag != null) ? ((List<PointContour3D>)node.Tag) : new List<PointContour3D>());
							if (auxiliaryNum >= altimetryMarks.Count)
							{
								altimetryMarks.Add(new PointContour3D());
							}
							altimetryMarks[auxiliaryNum].Point.X = altimetry.X + GetOffsetX() + subOffset.X;
							altimetryMarks[auxiliaryNum].Point.Y = altimetry.Y + GetOffsetY() + subOffset.Y;
							altimetryMarks[auxiliaryNum].Point.Z = altimetry.Z + GetOffsetZ() + subOffset.Z;
							altimetryMarks[auxiliaryNum].Point.A = altimetry.A;
							altimetryMarks[auxiliaryNum].Point.B = altimetry.B;
							altimetryMarks[auxiliaryNum].Point.C = 360.0 - altimetry.C;
							altimetryMarks[auxiliaryNum].Symbol = PointContour3D.PointSymbolType.Rect;
							foreach (PointContour3D altimetryMark in altimetryMarks)
							{
								if (!e.Overlays.Default.Contains(altimetryMark))
								{
									e.Overlays.Default.AddPoint(altimetryMark, altimetryMark.FillColor);
								}
							}
							node.Tag = altimetryMarks;
							node.AuxiliaryNum++;
							drawCount++;
						}
						else if (item is Dispensing.DJ_Array array)
						{
							// An array node keeps a single ModelContour3D in Tag, not a list. It
							// is added to the overlay if missing, or created on the first visit.
							if (!e.Overlays.Default.Contains((ModelContour3D)node.Tag) && node.Tag != null)
							{
								e.Overlays.Default.AddModel((ModelContour3D)node.Tag);
							}
							ModelContour3D modelContour = (ModelContour3D)node.Tag;
							if (modelContour == null)
							{
								modelContour = new ModelContour3D();
								node.Tag = modelContour;
								e.Overlays.Default.AddModel((ModelContour3D)node.Tag);
							}
							// Replaces the item with the first arrayList entry that has this Num.
							// That entry holds the step state (XIndex, YIndex, ZIndex) carried
							// between passes.
							array = arrayList.Find(a => a.Num == array.Num);
							int arrayPosition = arrayList.IndexOf(array);
							// XY_Sort skips disabled cells of Enables[X, Y] moving along X first,
							// wrapping to X 0 on the next Y. The loop stops once Y passes Y_Count,
							// leaving the indexes out of range.
							if (array.Mode == Dispensing.ArrayMode.XY_Sort)
							{
								while (!array.Enables[array.XIndex, array.YIndex])
								{
									array.XIndex++;
									if (array.XIndex > array.X_Count)
									{
										array.XIndex = 0;
										array.YIndex++;
										if (array.YIndex > array.Y_Count)
										{
											break;
										}
									}
								}
							}
							else if (array.Mode == Dispensing.ArrayMode.YX_Sort)
							{
								// YX_Sort skips cells the same way, with Y as the fast index.
								while (!array.Enables[array.XIndex, array.YIndex])
								{
									array.YIndex++;
									if (array.YIndex > array.Y_Count)
									{
										array.YIndex = 0;
										array.XIndex++;
										if (array.XIndex > array.X_Count)
										{
											break;
										}
									}
								}
							}
							// For an enabled cell, the offset is both grid step vectors scaled by
							// the indexes. X_Offset (10, 0), Y_Offset (0, 5), XIndex 2 and YIndex
							// 1 give (20, 5). Z is Z_Offset times the layer.
							if (array.XIndex <= array.X_Count && array.YIndex <= array.Y_Count)
							{
								array.CurrentOffset.X = array.X_Offset.X * array.XIndex + array.Y_Offset.X * array.YIndex;
								array.CurrentOffset.Y = array.Y_Offset.Y * array.YIndex + array.X_Offset.Y * array.XIndex;
								array.CurrentOffset.Z = array.Z_Offset * array.ZIndex;
							}
							else
							{
								// With no enabled cell left, the jump makes the matching
								// DJ_ArrayEnd at EndLine the next item read, and it then resets X
								// and Y.
								index = array.EndLine - 1;
							}
							// Writes the updated indexes and offset back so that DJ_ArrayEnd and
							// later passes see them.
							arrayList[arrayPosition] = array;
						}
						else if (item is Dispensing.DJ_ArrayFollow arrayFollow)
						{
							if (!e.Overlays.Default.Contains((ModelContour3D)node.Tag) && node.Tag != null)
							{
								e.Overlays.Default.AddModel((ModelContour3D)node.Tag);
							}
							ModelContour3D followModel = (ModelContour3D)node.Tag;
							if (followModel == null)
							{
								followModel = new ModelContour3D();
								node.Tag = followModel;
								e.Overlays.Default.AddModel((ModelContour3D)node.Tag);
							}
							// Copied to a local for use in the lambdas below.
							int followIndex = index;
							// The source is the entry with this Num that was not created for this
							// follower. The follower's own entry is the one whose StartLine is
							// this line.
							Dispensing.DJ_Array sourceArray = arrayList.Find(a => a.Num == arrayFollow.Num && a.StartLine != followIndex);
							Dispensing.DJ_Array followArray = arrayList.Find(a => a.Num == arrayFollow.Num && a.StartLine == followIndex);
							int followPosition = arrayList.IndexOf(followArray);
							// Enables is cloned so the follower steps over its own grid. Counts,
							// rotations and Z_Offset are copied as well, but only when the source
							// already has a grid.
							if (sourceArray.Enables != null)
							{
								followArray.Enables = (bool[,])sourceArray.Enables.Clone();
								followArray.X_Count = sourceArray.X_Count;
								followArray.Y_Count = sourceArray.Y_Count;
								followArray.Z_Count = sourceArray.Z_Count;
								followArray.A = sourceArray.A;
								followArray.B = sourceArray.B;
								followArray.C = sourceArray.C;
								followArray.Z_Offset = sourceArray.Z_Offset;
							}
							// The follower uses the same cell skipping and offset rules as
							// DJ_Array, applied to its own entry.
							if (followArray.Mode == Dispensing.ArrayMode.XY_Sort)
							{
								while (!followArray.Enables[followArray.XIndex, followArray.YIndex])
								{
									followArray.XIndex++;
									if (followArray.XIndex > followArray.X_Count)
									{
										followArray.XIndex = 0;
										followArray.YIndex++;
										if (followArray.YIndex > followArray.Y_Count)
										{
											break;
										}
									}
								}
							}
							else if (followArray.Mode == Dispensing.ArrayMode.YX_Sort)
							{
								while (!followArray.Enables[followArray.XIndex, followArray.YIndex])
								{
									followArray.YIndex++;
									if (followArray.YIndex > followArray.Y_Count)
									{
										followArray.YIndex = 0;
										followArray.XIndex++;
										if (followArray.XIndex > followArray.X_Count)
										{
											break;
										}
									}
								}
							}
							if (followArray.XIndex <= followArray.X_Count && followArray.YIndex <= followArray.Y_Count)
							{
								followArray.CurrentOffset.X = followArray.X_Offset.X * followArray.XIndex + followArray.Y_Offset.X * followArray.YIndex;
								followArray.CurrentOffset.Y = followArray.Y_Offset.Y * followArray.YIndex + followArray.X_Offset.Y * followArray.XIndex;
								followArray.CurrentOffset.Z = followArray.Z_Offset * followArray.ZIndex;
							}
							else
							{
								index = followArray.EndLine - 1;
							}
							arrayList[followPosition] = followArray;
						}
						else if (item is Dispensing.DJ_ArrayEnd arrayEnd)
						{
							// Only the first arrayList entry with this Num is advanced; the break
							// below ends the search.
							for (int k = 0; k < arrayList.Count; k++)
							{
								if (arrayList[k].Num == arrayEnd.Num)
								{
									Dispensing.DJ_Array current = arrayList[k];
									// Trace for XY_Sort with X_Count 1, Y_Count 0 and Z_Count 0.
									// On pass one, XIndex 0 becomes 1 and the walk jumps to
									// StartLine. On pass two everything resets and the walk
									// continues past this item.
									if (current.XIndex <= current.X_Count && current.YIndex <= current.Y_Count)
									{
										if (current.Mode == Dispensing.ArrayMode.XY_Sort)
										{
											if (current.XIndex < current.X_Count)
											{
												current.XIndex++;
												// StartLine - 1 makes the DJ_Array line itself the
												// next item, which re-checks Enables and recomputes
												// the offset for the new cell.
												index = current.StartLine - 1;
											}
											else
											{
												current.XIndex = 0;
												if (current.YIndex < current.Y_Count)
												{
													current.YIndex++;
													index = current.StartLine - 1;
												}
												else
												{
													current.YIndex = 0;
													if (current.ZIndex < current.Z_Count)
													{
														current.ZIndex++;
														index = current.StartLine - 1;
													}
													else
													{
														// All layers are done, so indexes and offset go back
														// to zero and a later entry into the array starts
														// over. index is left alone, so the walk continues
														// after this item.
														current.ZIndex = 0;
														current.CurrentOffset.X = 0.0;
														current.CurrentOffset.Y = 0.0;
														current.CurrentOffset.Z = 0.0;
													}
												}
											}
										}
										else if (current.Mode == Dispensing.ArrayMode.YX_Sort)
										{
											if (current.YIndex < current.Y_Count)
											{
												current.YIndex++;
												index = current.StartLine - 1;
											}
											else
											{
												current.YIndex = 0;
												if (current.XIndex < current.X_Count)
												{
													current.XIndex++;
													index = current.StartLine - 1;
												}
												else
												{
													current.XIndex = 0;
													if (current.ZIndex < current.Z_Count)
													{
														current.ZIndex++;
														index = current.StartLine - 1;
													}
													else
													{
														current.ZIndex = 0;
														current.CurrentOffset.X = 0.0;
														current.CurrentOffset.Y = 0.0;
														current.CurrentOffset.Z = 0.0;
													}
												}
											}
										}
									}
									else
									{
										// The indexes are already out of range because the cell
										// search ran off the grid. The walk moves to the next Z
										// layer at cell 0, 0, or finishes the array.
										current.XIndex = 0;
										current.YIndex = 0;
										if (current.ZIndex < current.Z_Count)
										{
											current.ZIndex++;
											index = current.StartLine - 1;
										}
										else
										{
											current.ZIndex = 0;
											current.CurrentOffset.X = 0.0;
											current.CurrentOffset.Y = 0.0;
											current.CurrentOffset.Z = 0.0;
										}
									}
									// Stores the changed copy back in arrayList.
									arrayList[k] = current;
									break;
								}
							}
						}
						else if (item is Dispensing.DJ_Goto gotoItem)
						{
							// The next item read is at position Goto.
							index = gotoItem.Goto - 1;
						}
						else if (item is Dispensing.DJ_SubEnd)
						{
							// Returns only when a call is pending. A DJ_SubEnd reached by plain
							// flow is passed over.
							if (returnIndex > 0)
							{
								subOffset.X = 0.0;
								subOffset.Y = 0.0;
								subOffset.Z = 0.0;
								// The offset returns to zero, then the walk resumes right after
								// the calling DJ_CallSub once the loop's index++ runs.
								index = returnIndex;
								returnIndex = -1;
								if (index == programItems.Length)
								{
									break;
								}
							}
						}
						else if (item is Dispensing.DJ_CallSub callSub)
						{
							// A disabled call, or a Num with no matching subroutine, does nothing
							// and the walk continues with the next item.
							if (callSub.Enable)
							{
								for (int k = 0; k < subList.Count; k++)
								{
									if (subList[k].Num == callSub.Num)
									{
										// The call's offsets shift every coordinate drawn until
										// the matching return.
										subOffset.X = callSub.X_Offset;
										subOffset.Y = callSub.Y_Offset;
										subOffset.Z = callSub.Z_Offset;
										returnIndex = index;
										// Index_Sub points at the DJ_Sub item, so the next item
										// read is the first line inside the subroutine.
										index = subList[k].Index_Sub;
										break;
									}
								}
							}
						}
						else if (item is Dispensing.DJ_ProEnd)
						{
							// DJ_ProEnd stops the walk, and the pruning pass below still runs.
							break;
						}
						// The cap also bounds loops made by jumps, as long as each loop draws
						// something.
						if (drawCount >= 400)
						{
							if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
							{
								toolStripStatusLabel1.Text = StringTable.Get(13542);
							}
							else
							{
								toolStripStatusLabel1.Text = StringTable.Get(13712);
							}
							toolStripStatusLabel1.ForeColor = System.Drawing.Color.Yellow;
							break;
						}
					}
					// Removes cached contours not revisited in this pass. Entries from
					// AuxiliaryNum to the end of each node's Tag list leave both the overlay and
					// the list. Node names matched against string table entries choose the list
					// type to cast to. Nodes with other names, including array nodes holding a
					// ModelContour3D, are left as they are.
					foreach (TreeListNode treeNode in treeView1.Nodes[0].Nodes)
					{
						string text = treeNode.Name;
						if (text == StringTable.Get(9808) || text == StringTable.Get(8720) || text == StringTable.Get(4716) || text == StringTable.Get(4732) || text == StringTable.Get(4742))
						{
							if (treeNode.Tag == null || ((List<PointContour3D>)treeNode.Tag).Count <= 0)
							{
								continue;
							}
							List<PointContour3D> pointList = (List<PointContour3D>)treeNode.Tag;
							int count = pointList.Count;
							// Each step removes the element at AuxiliaryNum and the rest shift
							// down. count - AuxiliaryNum removals therefore leave exactly
							// AuxiliaryNum items: a Tag of 5 with AuxiliaryNum 2 ends with 2.
							for (int k = treeNode.AuxiliaryNum; k < count; k++)
							{
								if (e.Overlays.Default.Contains(pointList[treeNode.AuxiliaryNum]))
								{
									e.Overlays.Default.Remove(pointList[treeNode.AuxiliaryNum]);
								}
								pointList.RemoveAt(treeNode.AuxiliaryNum);
							}
						}
						else if (text == StringTable.Get(9844) || text == StringTable.Get(9870))
						{
							if (treeNode.Tag == null || ((List<LineContour3D>)treeNode.Tag).Count <= 0)
							{
								continue;
							}
							List<LineContour3D> lineList = (List<LineContour3D>)treeNode.Tag;
							int count = lineList.Count;
							for (int k = treeNode.AuxiliaryNum; k < count; k++)
							{
								if (e.Overlays.Default.Contains(lineList[treeNode.AuxiliaryNum]))
								{
									e.Overlays.Default.Remove(lineList[treeNode.AuxiliaryNum]);
								}
								lineList.RemoveAt(treeNode.AuxiliaryNum);
							}
						}
						else if (text == StringTable.Get(9856))
						{
							if (treeNode.Tag == null || ((List<PolylineContour3D>)treeNode.Tag).Count <= 0)
							{
								continue;
							}
							List<PolylineContour3D> polylineList = (List<PolylineContour3D>)treeNode.Tag;
							int count = polylineList.Count;
							for (int k = treeNode.AuxiliaryNum; k < count; k++)
							{
								if (e.Overlays.Default.Contains(polylineList[treeNode.AuxiliaryNum]))
								{
									e.Overlays.Default.Remove(polylineList[treeNode.AuxiliaryNum]);
								}
								polylineList.RemoveAt(treeNode.AuxiliaryNum);
							}
						}
						else if (text == StringTable.Get(12544) || text == StringTable.Get(12564) || text == StringTable.Get(12582))
						{
							if (treeNode.Tag != null && ((List<CurveContour3D>)treeNode.Tag).Count > 0)
							{
								List<CurveContour3D> curveList = (List<CurveContour3D>)treeNode.Tag;
								int count = curveList.Count;
								for (int k = treeNode.AuxiliaryNum; k < count; k++)
								{
									if (e.Overlays.Default.Contains(curveList[treeNode.AuxiliaryNum]))
									{
										e.Overlays.Default.Remove(curveList[treeNode.AuxiliaryNum]);
									}
									curveList.RemoveAt(treeNode.AuxiliaryNum);
								}
							}
						}
					}
				}
				else
				{
					toolStripStatusLabel1.Text = errorMessage;
					toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a node Tag of the wrong type, is shown in a message box
				// with its full text. Contours already added stay in the overlay.
				MessageBox.Show(FindForm(), ex.ToString());
			}
			finally
			{
				// Runs on every exit, including the early return and exceptions, so table state
				// never carries into the next redraw.
				arrayList.Clear();
				arrayEndList.Clear();
				subList.Clear();
			}
		}
	}
}
