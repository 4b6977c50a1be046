/*
 * Defines two dispensing steps: a vision positioning step (DJ_Vision) and a vision calculation
 * step (DJ_Calculate), each able to show itself as an editable parameter tree and to run against a
 * Dispensing instance. DJ_Calculate.Run reads stored camera results from Dis.CCD_Pos_List and
 * writes a reference point and a rotation into *Dis.CCD_Pos. DJ_Vision.Run then uses *Dis.CCD_Pos
 * when Follow is on, and its rotation mode, so a calculation step must have filled it before a
 * following vision step runs. DJ_Vision.Run queues a linear move and a delay on Dis, then may turn
 * the C axis by the found angle. NodePositionUpdate keeps a DJ_Vision's coordinates and its tree
 * rows in step, clamping to the row limits.
 */
using PLC.Data;
using PLC.Data.Main;
using PLC.DispensingEx;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PLC.Dispensing
{
	public partial class Dispensing : PLC.DispensingEx.DispensingEx
	{
		public partial struct DJ_Vision
		{
			/// <summary>
			/// Builds the parameter tree for this vision step: a Position root whose caption shows
			/// X, Y and Z rounded to three decimals, with one child row per setting. The row order
			/// is fixed because NodePositionUpdate reads the axis rows by index.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNode ToNode(Dispensing Dis)
			{
				TreeListNode treeListNode;
				// Both branches add the same rows with the same node names. Only the captions
				// differ: the Chinese branch reuses the name as the caption, and the other branch
				// passes separate caption strings.
				if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
				{
					treeListNode = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45490), Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), OperationType.Position);
					// Each axis row carries the value shown with three decimals and the axis
					// limits taken from Dis. These are the Maximum and Minimum that
					// NodePositionUpdate later clamps against.
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), X, 3, Dis.X_Max, Dis.X_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), Y, 3, Dis.Y_Max, Dis.Y_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
					// Z takes the vision-specific limits Z_MaxVision/Z_MinVision, not the general
					// Z range, so a camera height can have its own travel window.
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), Z, 3, Dis.Z_MaxVision, Dis.Z_MinVision, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
					// The axis rows depend on the table mode. XYZBC adds B and C, and XYZABC adds A, B
					// and C. Any other mode adds none, which shifts every later row's index.
					switch (Dis.Mode)
					{
						case TableMode.XYZBC:
							treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), B, 3, Dis.B_Max, Dis.B_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
							// C gets a fixed 0 to 360 range instead of limits from Dis, unlike A
							// and B.
							treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), C, 3, 360.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
							break;
						case TableMode.XYZABC:
							treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), A, 3, Dis.A_Max, Dis.A_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
							treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), B, 3, Dis.B_Max, Dis.B_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
							treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), C, 3, 360.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
							break;
					}
					// The non-axis rows follow the axis rows, so T_Num sits at index 3, 5 or 6
					// depending on the mode; whole numbers use zero decimals.
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428), T_Num, 0, 999.0, 0.0, ""));
					// FindCount has a lower limit of 1 rather than 0, matching the default set in
					// Init.
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49408), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49408), FindCount, 0, 1000.0, 1.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49430), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49430), IsBowShape));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442), (int)CalculateMode, GetEnumNames<PLC.Data.PLC.CalculateMode>(), PLC.DispensingEx.DispensingEx.CalculateModeStrEn));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892), Delay, 0, 100000.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8418)));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472), SavePos, 0, 9999.0, 0.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), NG_Goto, 0, 999.0, 0.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49472), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49472), Follow));
					// FollowArray allows -1, the value DJ_Calculate.Run treats as no array to
					// follow.
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), FollowArray, 0, 99.0, -1.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), (int)Mode, ArrayModeStr, ArrayModeStrE));
					treeListNode.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49514), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49514), LineSpacing, 3, 100.0, 0.01, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
					return treeListNode;
				}
				// Same tree as the Chinese branch, row for row and in the same order, so
				// index-based reads work whichever language built the node.
				TreeListNode treeListNode2 = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45538), Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), OperationType.Position);
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), X, 3, Dis.X_Max, Dis.X_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), Y, 3, Dis.Y_Max, Dis.Y_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), Z, 3, Dis.Z_MaxVision, Dis.Z_MinVision, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
				switch (Dis.Mode)
				{
					case TableMode.XYZBC:
						treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), B, 3, Dis.B_Max, Dis.B_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
						treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), C, 3, 360.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
						break;
					case TableMode.XYZABC:
						treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), A, 3, Dis.A_Max, Dis.A_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
						treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), B, 3, Dis.B_Max, Dis.B_Min, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
						treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290), C, 3, 360.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1030)));
						break;
				}
				// The node name stays the same as in the Chinese branch while the caption differs;
				// lookups by name therefore do not depend on the language.
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45582), T_Num, 0, 999.0, 0.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49408), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49540), FindCount, 0, 1000.0, 1.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49430), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49552), IsBowShape));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45594), (int)CalculateMode, GetEnumNames<PLC.Data.PLC.CalculateMode>(), PLC.DispensingEx.DispensingEx.CalculateModeStrEn));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9550), Delay, 0, 100000.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8418)));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45606), SavePos, 0, 9999.0, 0.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49564), NG_Goto, 0, 999.0, 0.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49472), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49576), Follow));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49588), FollowArray, 0, 99.0, -1.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49600), (int)Mode, ArrayModeStr, ArrayModeStrE));
				treeListNode2.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49514), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49612), LineSpacing, 3, 100.0, 0.01, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
				return treeListNode2;
			}

			/// <summary>
			/// Clamps X, Y, Z and the mode's extra axes into the limits of the matching rows of
			/// Node, stores the clamped values back into this struct, and writes them into the
			/// rows. Node must come from ToNode under the same Dis.Mode, otherwise indices 3 to 5
			/// refer to other rows.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
			{
				// For example, X = 520 with a row Maximum of 500 sets X to 500, and the row then
				// shows 500; a value inside the range is left as is.
				if (X > Node.Nodes[0].Maximum)
				{
					X = Node.Nodes[0].Maximum;
				}
				else if (X < Node.Nodes[0].Minimum)
				{
					X = Node.Nodes[0].Minimum;
				}
				Node.Nodes[0].Value = X;
				if (Y > Node.Nodes[1].Maximum)
				{
					Y = Node.Nodes[1].Maximum;
				}
				else if (Y < Node.Nodes[1].Minimum)
				{
					Y = Node.Nodes[1].Minimum;
				}
				Node.Nodes[1].Value = Y;
				if (Z > Node.Nodes[2].Maximum)
				{
					Z = Node.Nodes[2].Maximum;
				}
				else if (Z < Node.Nodes[2].Minimum)
				{
					Z = Node.Nodes[2].Minimum;
				}
				Node.Nodes[2].Value = Z;
				// In XYZBC, index 3 is B and index 4 is C. In XYZABC, index 3 is A, index 4 is B and
				// index 5 is C. C is only written back, not clamped here; its node range is 0 to
				// 360.
				switch (Dis.Mode)
				{
					case TableMode.XYZBC:
						if (B > Node.Nodes[3].Maximum)
						{
							B = Node.Nodes[3].Maximum;
						}
						else if (B < Node.Nodes[3].Minimum)
						{
							B = Node.Nodes[3].Minimum;
						}
						Node.Nodes[3].Value = B;
						Node.Nodes[4].Value = C;
						break;
					case TableMode.XYZABC:
						if (A > Node.Nodes[3].Maximum)
						{
							A = Node.Nodes[3].Maximum;
						}
						else if (A < Node.Nodes[3].Minimum)
						{
							A = Node.Nodes[3].Minimum;
						}
						Node.Nodes[3].Value = A;
						if (B > Node.Nodes[4].Maximum)
						{
							B = Node.Nodes[4].Maximum;
						}
						else if (B < Node.Nodes[4].Minimum)
						{
							B = Node.Nodes[4].Minimum;
						}
						Node.Nodes[4].Value = B;
						Node.Nodes[5].Value = C;
						break;
				}
				// The view is refreshed only if the node is attached to one; a detached node just
				// carries the new values.
				if (Node.TreeView != null)
				{
					Node.TreeView.RefreshObject(Node);
				}
			}

			/// <summary>
			/// Resets the step to defaults: all coordinates 0, a delay of 100, one find, array mode
			/// XY_Sort and line spacing 1.0. Dis is not read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init(Dispensing Dis)
			{
				X = 0.0;
				Y = 0.0;
				Z = 0.0;
				A = 0.0;
				B = 0.0;
				C = 0.0;
				Delay = 100;
				T_Num = 0;
				FindCount = 1;
				IsBowShape = false;
				CalculateMode = PLC.Data.PLC.CalculateMode.Mode_NG_Goto;
				SavePos = 0;
				NG_Goto = 0;
				Follow = false;
				// -1 means no array to follow, which is also the lowest value the tree row allows.
				FollowArray = -1;
				Mode = ArrayMode.XY_Sort;
				LineSpacing = 1.0;
			}

			/// <summary>
			/// Runs this vision step as motion step i. It computes the target, optionally corrects
			/// it with the last vision calculation, queues a linear move and a delay on Dis, and
			/// then may turn the C axis.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe void Run(int i, Dispensing Dis)
			{
				PLC.Data.Main.BaseStructure.XYZPosition xYZPosition = default(PLC.Data.Main.BaseStructure.XYZPosition);
				// The target is the taught point plus the summed array offsets and the sub offset.
				// Z also adds CamPos_Z, so the move takes the camera height into account.
				PLC.Data.Main.BaseStructure.XYZPosition x = new PLC.Data.Main.BaseStructure.XYZPosition
				{
					X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X,
					Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y,
					Z = Z + Dis.SumArrayOffsetZ() + Dis.SubOffset.Z + Dis.CamPos_Z
				};
				if (Follow)
				{
					// With Follow on, Calculate.OperationPos corrects the target x using the
					// result in *Dis.CCD_Pos and the default centre, writing into xYZPosition.
					PLC.Data.Main.Calculate.OperationPos(x, *Dis.CCD_Pos, ref xYZPosition, Dis.DefaultValue.Cen);
					// VisionPosition holds how far the vision correction moved the target in X and Y.
					// It is zeroed when Follow is off, so later steps see no shift.
					VisionPosition.X = xYZPosition.X - x.X;
					VisionPosition.Y = xYZPosition.Y - x.Y;
				}
				else
				{
					xYZPosition.X = x.X;
					xYZPosition.Y = x.Y;
					xYZPosition.Z = x.Z;
					VisionPosition.X = 0.0;
					VisionPosition.Y = 0.0;
				}
				// The move offset selection is forced to 0, and MoveSelect below copies that 0.
				Dis.MoveOffset.Num = 0;
				Dis.CurrentPos.Type = DJ_Type.Vision;
				Dis.CurrentPos.Position.X = xYZPosition.X;
				Dis.CurrentPos.Position.Y = xYZPosition.Y;
				Dis.CurrentPos.Position.Z = xYZPosition.Z;
				Dis.CurrentPos.A = A;
				Dis.CurrentPos.B = B;
				Dis.CurrentPos.C = C;
				Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
				// Speed is a percentage of the maximum: MoveSpeed 50 with MaxSpeed 800 gives a Vel
				// of 400.
				Dis.CurrentPos.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100.0;
				// The move is queued before the delay, so the delay counts from after the move in
				// the buffer; i becomes the step number passed to both calls.
				Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
				Dis.BufDelay(Delay, (uint)i);
				// A rotate-C result without a C axis cannot be applied, so the step stops with an
				// ArgumentException that includes i.
				if (Dis.CCD_Pos->Mode == PLC.Data.PLC.CalculateMode.Mode_RotateC && Dis.AxisC == null)
				{
					throw new ArgumentException(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8816) + i.ToString() + LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49622));
				}
				if (Dis.CCD_Pos->Mode == PLC.Data.PLC.CalculateMode.Mode_RotateC && Dis.AxisC != null)
				{
					// Turns C to an absolute angle equal to the negated found rotation, converted
					// from radians to degrees: XYC.C = 0.01 gives about -0.573 degrees.
					PLC.YKM.YK_Controler.PMove(Dis.AxisC, *Dis.AxisC.DotMaxVel, -Dis.CCD_Pos->XYC.C * (180.0 / Math.PI), Dis.AxisC.Acc, PLC.YKM.YK_Controler.Posi_Mode.Absolute_Mode);
				}
			}
		}

		/// <summary>
		/// Vision calculation step: it picks which stored camera results to combine and how, and on
		/// Run writes the combined reference point and rotation into *Dis.CCD_Pos.
		/// </summary>
		public struct DJ_Calculate
		{
			public PLC.Data.PLC.CalculateMode Mode;

			public int NG_Goto;

			/// <summary>
			/// SavePos0 to SavePos2 are base indices into Dis.CCD_Pos_List. Only as many as the
			/// mode needs are read: one, two or three.
			/// </summary>
			public int SavePos0;

			public int SavePos1;

			public int SavePos2;

			/// <summary>
			/// Number of the DJ_Array whose current cell selects the result slots; a negative value
			/// uses the base slots directly.
			/// </summary>
			public int FollowArray;

			/// <summary>
			/// Loads the settings from a tree built by ToNode. It returns false, leaving the fields
			/// untouched, when the root name does not match or the node has no children.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ToObj(TreeListNode Node, Dispensing Dis)
			{
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856) && Node.Nodes.Count > 0)
				{
					// Init runs first, so settings missing from the tree keep their defaults;
					// child rows with unknown names are ignored.
					Init();
					foreach (TreeListNode node in Node.Nodes)
					{
						string name = node.Name;
						if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618))
						{
							Mode = (PLC.Data.PLC.CalculateMode)node.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454))
						{
							NG_Goto = (int)node.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45656))
						{
							SavePos0 = (int)node.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49680))
						{
							SavePos1 = (int)node.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49700))
						{
							SavePos2 = (int)node.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488))
						{
							FollowArray = (int)node.Value;
						}
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Builds the tree that ToObj reads back. Both language branches use the same child
			/// names and differ only in captions.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNode ToNode(Dispensing Dis)
			{
				if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
				{
					return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45630), "")
					{
						Nodes = 
						{
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), (int)Mode, GetEnumNames<PLC.Data.PLC.CalculateMode>(), PLC.DispensingEx.DispensingEx.CalculateModeStrEn),
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), NG_Goto, 0, 999.0, 0.0, ""),
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45656), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45656), SavePos0, 0, 9999.0, 0.0, ""),
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49680), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49680), SavePos1, 0, 9999.0, 0.0, ""),
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49700), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49700), SavePos2, 0, 9999.0, 0.0, ""),
							new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), FollowArray, 0, 99.0, -1.0, "")
						}
					};
				}
				return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45676), "")
				{
					Nodes = 
					{
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45692), (int)Mode, GetEnumNames<PLC.Data.PLC.CalculateMode>(), PLC.DispensingEx.DispensingEx.CalculateModeStrEn),
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49564), NG_Goto, 0, 999.0, 0.0, ""),
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45656), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45700), SavePos0, 0, 9999.0, 0.0, ""),
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49680), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49720), SavePos1, 0, 9999.0, 0.0, ""),
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49700), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49734), SavePos2, 0, 9999.0, 0.0, ""),
						new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49588), FollowArray, 0, 99.0, -1.0, "")
					}
				};
			}

			/// <summary>
			/// Defaults: the first CalculateMode value, all slot indices 0, and FollowArray -1 so
			/// no array is followed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init()
			{
				Mode = 0;
				NG_Goto = 0;
				SavePos0 = 0;
				SavePos1 = 0;
				SavePos2 = 0;
				FollowArray = -1;
			}

			/// <summary>
			/// Fills CCD_Pos from the vision results stored in CCD_Pos_List: slot SavePos0 gives the
			/// reference point (taught X/Y/Z[0], found deviation Xp/Yp/Zp[0]); the modes that store
			/// two or three slots per array position (as DJ_Vision does) turn the line from that
			/// point to SavePos1 (and SavePos2) into the rotation XYC.C (radians); the P-point modes
			/// that turn about an axis take the found angle of the single point. With FollowArray
			/// the slots of the array's current cell are read. A slot without a result fails.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe PLC.Data.PLC.ResultType Run(int i, Dispensing Dis)
			{
				// Reset before any slot is read. The fields are filled only after every slot
				// passes, so an AnalysisFail return leaves CCD_Pos in its reset state rather than
				// half filled.
				Dis.CCD_Pos->Init();
				int count;
				// Number of stored results this mode combines: one for the four single-point
				// modes, three for the two modes listed next, and two for every other mode.
				switch (Mode)
				{
					case PLC.Data.PLC.CalculateMode.P点寻址_绕R轴:
					case PLC.Data.PLC.CalculateMode.P点寻址_绕C轴:
					case PLC.Data.PLC.CalculateMode.P点寻址_不绕轴:
					case PLC.Data.PLC.CalculateMode.L点寻址:
						count = 1;
						break;
					case PLC.Data.PLC.CalculateMode.L点寻址_二维旋转:
					case PLC.Data.PLC.CalculateMode.L点寻址_补偿_2点:
						count = 3;
						break;
					default:
						count = 2;
						break;
				}
				int followIndex = 0;
				// When following an array, the array's current cell index picks which group of
				// slots to read. With XY_Sort the cells are counted along X first; otherwise along
				// Y first.
				if (FollowArray >= 0)
				{
					int followNum = FollowArray;
					DJ_Array array = Dis.DJArray.Find(a => a.Num == followNum);
					if (array.Mode == ArrayMode.XY_Sort)
					{
						// For example, with X_Count 3, YIndex 1 and XIndex 2, followIndex is 1 * 4
						// + 2 = 6.
						followIndex = array.YIndex * (array.X_Count + 1) + array.XIndex;
					}
					else
					{
						followIndex = array.XIndex * (array.Y_Count + 1) + array.YIndex;
					}
				}
				int[] slots = { SavePos0, SavePos1, SavePos2 };
				PLC.Data.Main.BaseStructure.XYZ_XpYpZpCp_Position[] p = new PLC.Data.Main.BaseStructure.XYZ_XpYpZpCp_Position[count];
				for (int k = 0; k < count; k++)
				{
					// Each array cell owns count consecutive groups of slots: with followIndex 6
					// and count 2, slot k reads index SavePos(k) + 12.
					p[k] = Dis.CCD_Pos_List[slots[k] + followIndex * count];
					if (!p[k].OK)
					{
						return PLC.Data.PLC.ResultType.AnalysisFail;
					}
				}
				double c = 0.0;
				if (count > 1)
				{
					for (int k = 1; k < count; k++)
					{
						// The taught angle uses the stored positions; the found angle adds each
						// point's deviation. With p1 taught 10 along X of p0 and p1 found 0.1
						// higher in Y, taught is 0 and found is about 0.01 rad.
						double taught = Math.Atan2(p[k].Y - p[0].Y, p[k].X - p[0].X);
						double found = Math.Atan2(p[k].Y + p[k].Yp - p[0].Y - p[0].Yp, p[k].X + p[k].Xp - p[0].X - p[0].Xp);
						// IEEERemainder wraps the difference into -π to π, so angles on either
						// side of the ±π seam do not give a turn of nearly 2π.
						c += Math.IEEERemainder(found - taught, 2.0 * Math.PI);
					}
					// With three slots, the angles from p0 to p1 and from p0 to p2 are averaged;
					// with two, the single angle is used.
					c /= count - 1;
				}
				else if (Mode == PLC.Data.PLC.CalculateMode.P点寻址_绕R轴 || Mode == PLC.Data.PLC.CalculateMode.P点寻址_绕C轴)
				{
					// The single-point rotate modes take the camera's own angle, in degrees, and
					// convert it to radians: Cp 90 gives π/2. Other single-point modes leave c at
					// 0.
					c = p[0].Cp * (Math.PI / 180.0);
				}
				Dis.CCD_Pos->X[0] = p[0].X;
				Dis.CCD_Pos->Y[0] = p[0].Y;
				Dis.CCD_Pos->Z[0] = p[0].Z;
				Dis.CCD_Pos->Xp[0] = p[0].Xp;
				Dis.CCD_Pos->Yp[0] = p[0].Yp;
				Dis.CCD_Pos->Zp[0] = p[0].Zp;
				// The same rotation goes into Cp[0] and XYC.C; DJ_Vision.Run reads XYC.C when
				// turning the C axis.
				Dis.CCD_Pos->Cp[0] = c;
				Dis.CCD_Pos->XYC.C = c;
				Dis.CCD_Pos->Mode = Mode;
				// Set only on the success path, after every field above is written.
				Dis.CCD_Pos->IsCalculateComplete = true;
				return PLC.Data.PLC.ResultType.OK;
			}
		}
	}
}
