/*
 * Defines the program-tree commands that choose a move offset and perform a linear move, and
 * stores the fields of a start point. Each command converts itself to a TreeListNode for editing
 * (ToNode) and reads the edited node back (ToObj), which also refreshes the node's display text.
 * At execution, DJ_SetMoveSelect.Run changes the shared Dis.MoveOffset.Num. A later DJ_Move.Run
 * copies that value into Dis.CurrentPos. Both commands work through the shared Dispensing instance
 * rather than through their own state.
 */
using PLC.Control;
using PLC.Data.Main;
using PLC.DispensingEx;
using System;
using System.Windows.Forms;
using PLC.Data;
namespace PLC.Dispensing
{
	public partial class Dispensing : PLC.DispensingEx.DispensingEx
	{
		public partial struct DJ_Init
		{
		}
		public struct DJ_SetMoveSelect
		{
			public int MoveSelect;

			/// <summary>
			/// Returns false without changing anything unless the node's name matches. When it
			/// matches, the child value is read and the text is rebuilt in the system language.
			/// </summary>
			public bool ToObj(TreeListNode Node, Dispensing Dis)
			{
				if (Node.Name == StringTable.Get(7826))
				{
					foreach (TreeListNode i in Node.Nodes)
					{
						if (i.Name == StringTable.Get(44896))
						{
							MoveSelect = (int)i.Value;
							// Negative selections are raised to 0 so the label lookup below does
							// not get a negative index.
							if (MoveSelect < 0)
							{
								MoveSelect = 0;
							}
						}
					}
					if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
					{
						Node.Text = StringTable.Get(44912) + Dis.MoveOffset.StrE[MoveSelect];
					}
					else
					{
						Node.Text = StringTable.Get(44948) + Dis.MoveOffset.Str[MoveSelect];
					}
					return true;
				}
				return false;
			}

			public TreeListNode ToNode(Dispensing Dis)
			{
				if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
				{
					// The child carries the current selection and both label sets, so the editor
					// can offer the same options in either language.
					return new TreeListNode(StringTable.Get(7826), StringTable.Get(44912) + Dis.MoveOffset.StrE[MoveSelect], OperationType.Command)
					{
						Nodes = { new TreeListNode(StringTable.Get(44896), StringTable.Get(44896), (object)MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data) }
					};
				}
				return new TreeListNode(StringTable.Get(7826), StringTable.Get(44948) + Dis.MoveOffset.Str[MoveSelect], OperationType.Command)
				{
					Nodes = { new TreeListNode(StringTable.Get(44896), StringTable.Get(44448), (object)MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data) }
				};
			}

			public void Init()
			{
				MoveSelect = 0;
			}

			/// <summary>
			/// Does nothing when the selection already equals the active offset, so repeating this
			/// command has no effect.
			/// </summary>
			internal void Run(int i, Dispensing Dis)
			{
				if (MoveSelect != Dis.MoveOffset.Num)
				{
					Dis.MoveOffset.Num = MoveSelect;
					TableMode mode = Dis.Mode;
					// In five- and six-axis modes, StartDot is turned into axis values under the
					// old offset before the offset changes, then turned back into coordinates
					// under the new one. Swapping the order would convert with the new offset
					// twice and leave StartDot unchanged.
					if (mode == TableMode.XYZBC || mode == TableMode.XYZABC)
					{
						Garretor.Motion.TrajectoryPlanning.XYZABC axis = Dis.Coord_to_Axis(Dis.StartDot, false);
						Dis.Set_Inv_PhyAxis_Offset(Dis.MoveOffset.Num);
						DJ_Position coord = Dis.Axis_to_Coord(axis);
						Dis.StartDot.Position.X = coord.Position.X;
						Dis.StartDot.Position.Y = coord.Position.Y;
						Dis.StartDot.Position.Z = coord.Position.Z;
						Dis.StartDot.A = coord.A;
						Dis.StartDot.B = coord.B;
						Dis.StartDot.C = coord.C;
					}
				}
			}
		}
		public struct DJ_Move
		{
			public double X;
			public double Y;
			public double Z;
			public double A;
			public double B;
			public double C;
			public double Speed;
			public bool Smooth;
			public int EndDelay;

			/// <summary>
			/// Requires a matching name and at least one child. Init runs first, so any value whose
			/// child is missing stays zero.
			/// </summary>
			public bool ToObj(TreeListNode Node, Dispensing Dis)
			{
				if (Node.Name == StringTable.Get(9808) && Node.Nodes.Count > 0)
				{
					Init();
					foreach (TreeListNode i in Node.Nodes)
					{
						string name = i.Name;
						if (name == StringTable.Get(8638))
						{
							X = (double)i.Value;
						}
						else if (name == StringTable.Get(8644))
						{
							Y = (double)i.Value;
						}
						else if (name == StringTable.Get(8650))
						{
							Z = (double)i.Value;
						}
						else if (name == StringTable.Get(10342))
						{
							// A is read only in XYZABC mode. B and C use >= and depend on the enum
							// order, so they are read in XYZBC and in every later mode.
							if (Dis.Mode == TableMode.XYZABC)
							{
								A = (double)i.Value;
							}
						}
						else if (name == StringTable.Get(10356))
						{
							if (Dis.Mode >= TableMode.XYZBC)
							{
								B = (double)i.Value;
							}
						}
						else if (name == StringTable.Get(13290))
						{
							if (Dis.Mode >= TableMode.XYZBC)
							{
								C = (double)i.Value;
							}
						}
						else if (name == StringTable.Get(38732))
						{
							Speed = (double)i.Value;
						}
						else if (name == StringTable.Get(46728))
						{
							Smooth = (bool)i.Value;
						}
						else if (name == StringTable.Get(46744))
						{
							EndDelay = (int)i.Value;
						}
					}
					if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
					{
						// Values are rounded to three decimals for display only; the stored fields
						// keep full precision.
						Node.Text = string.Format(StringTable.Get(46764), Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
					}
					else
					{
						Node.Text = string.Format(StringTable.Get(46808), Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
					}
					return true;
				}
				return false;
			}

			public TreeListNode ToNode(Dispensing Dis)
			{
				bool english = PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English;
				string unitLength = StringTable.Get(1094);
				string unitAngle = StringTable.Get(1030);
				// The child order matters: X, Y, Z, then the rotary axes, then Speed, Smooth and
				// EndDelay. NodePositionUpdate reads limits and writes values by index.
				TreeListNode node = new TreeListNode(StringTable.Get(9808), string.Format(StringTable.Get(english ? 46764 : 46808), Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), OperationType.Command);
				node.Nodes.Add(new TreeListNode(StringTable.Get(8638), StringTable.Get(8638), (object)X, 3, Dis.X_Max, Dis.X_Min, unitLength));
				node.Nodes.Add(new TreeListNode(StringTable.Get(8644), StringTable.Get(8644), (object)Y, 3, Dis.Y_Max, Dis.Y_Min, unitLength));
				node.Nodes.Add(new TreeListNode(StringTable.Get(8650), StringTable.Get(8650), (object)Z, 3, Dis.Z_Max, Dis.Z_Min, unitLength));
				switch (Dis.Mode)
				{
					case TableMode.XYZBC:
						node.Nodes.Add(new TreeListNode(StringTable.Get(10356), StringTable.Get(10356), (object)B, 3, Dis.B_Max, Dis.B_Min, unitAngle));
						// C is bounded 0 to 360 here, not by machine limits like A and B.
						node.Nodes.Add(new TreeListNode(StringTable.Get(13290), StringTable.Get(13290), (object)C, 3, 360d, 0d, unitAngle));
						break;
					case TableMode.XYZABC:
						node.Nodes.Add(new TreeListNode(StringTable.Get(10342), StringTable.Get(10342), (object)A, 3, Dis.A_Max, Dis.A_Min, unitAngle));
						node.Nodes.Add(new TreeListNode(StringTable.Get(10356), StringTable.Get(10356), (object)B, 3, Dis.B_Max, Dis.B_Min, unitAngle));
						node.Nodes.Add(new TreeListNode(StringTable.Get(13290), StringTable.Get(13290), (object)C, 3, 360d, 0d, unitAngle));
						break;
				}
				// Speed is a percentage from 0 to 100 with two decimals. Run scales it against the
				// maximum speed.
				node.Nodes.Add(new TreeListNode(StringTable.Get(38732), StringTable.Get(english ? 38732 : 38796), (object)Speed, 2, 100d, 0d, StringTable.Get(8426)));
				node.Nodes.Add(new TreeListNode(StringTable.Get(46728), StringTable.Get(english ? 46728 : 46848), Smooth));
				node.Nodes.Add(new TreeListNode(StringTable.Get(46744), StringTable.Get(english ? 46744 : 46860), (object)EndDelay, 0, 100000d, 0d, StringTable.Get(8418)));
				return node;
			}

			/// <summary>
			/// Clamps each linear and rotary value to the Maximum and Minimum of its child node,
			/// stores it back and redraws the row. C is copied without clamping. The indexes assume
			/// the layout built by ToNode for the same mode.
			/// </summary>
			public void NodePositionUpdate(TreeListNode Node, Dispensing Dis)
			{
				X = Clamp(X, Node.Nodes[0]);
				Node.Nodes[0].Value = X;
				Y = Clamp(Y, Node.Nodes[1]);
				Node.Nodes[1].Value = Y;
				Z = Clamp(Z, Node.Nodes[2]);
				Node.Nodes[2].Value = Z;
				switch (Dis.Mode)
				{
					case TableMode.XYZBC:
						B = Clamp(B, Node.Nodes[3]);
						Node.Nodes[3].Value = B;
						Node.Nodes[4].Value = C;
						break;
					case TableMode.XYZABC:
						A = Clamp(A, Node.Nodes[3]);
						Node.Nodes[3].Value = A;
						B = Clamp(B, Node.Nodes[4]);
						Node.Nodes[4].Value = B;
						Node.Nodes[5].Value = C;
						break;
				}
				if (Node.TreeView != null)
				{
					((BrightIdeasSoftware.ObjectListView)Node.TreeView).RefreshObject(Node);
				}
			}

			/// <summary>
			/// Example: with limits 0 to 300, an input of 305 returns 300, -2 returns 0 and 150 is
			/// returned unchanged.
			/// </summary>
			private static double Clamp(double value, TreeListNode limits)
			{
				if (value > limits.Maximum)
				{
					return limits.Maximum;
				}
				if (value < limits.Minimum)
				{
					return limits.Minimum;
				}
				return value;
			}

			public void Init()
			{
				X = 0d;
				Y = 0d;
				Z = 0d;
				A = 0d;
				B = 0d;
				C = 0d;
				Speed = 0d;
				Smooth = false;
				EndDelay = 0;
			}

			/// <summary>
			/// Unsafe because CCD_Pos is a pointer that is dereferenced below.
			/// </summary>
			internal unsafe void Run(int i, Dispensing Dis)
			{
				PLC.Data.Main.BaseStructure.XYZPosition target = default(PLC.Data.Main.BaseStructure.XYZPosition);
				PLC.Data.Main.BaseStructure.XYZPosition operation = default(PLC.Data.Main.BaseStructure.XYZPosition);
				// The target is the taught point plus the array cell offset and the subroutine
				// offset. Z also adds CamPos_Z before the position is converted against CCD_Pos.
				target.X = X + Dis.SumArrayOffsetX() + Dis.SubOffset.X;
				target.Y = Y + Dis.SumArrayOffsetY() + Dis.SubOffset.Y;
				target.Z = Z + Dis.SumArrayOffsetZ() + Dis.CamPos_Z + Dis.SubOffset.Z;
				// OperationPos converts the target against the camera position into the machine
				// position written to CurrentPos. The rotary axes are passed through without
				// offsets.
				PLC.Data.Main.Calculate.OperationPos(target, *Dis.CCD_Pos, ref operation, default(PLC.Data.Main.BaseStructure.XYPosition));
				Dis.CurrentPos.Type = DJ_Type.Line;
				Dis.CurrentPos.Position.X = operation.X;
				Dis.CurrentPos.Position.Y = operation.Y;
				Dis.CurrentPos.Position.Z = operation.Z;
				Dis.CurrentPos.A = A;
				Dis.CurrentPos.B = B;
				Dis.CurrentPos.C = C;
				// A positive Speed is a percentage of MaxSpeed. Example: Speed 50 with MaxSpeed
				// 400 gives 200. A Speed of 0 falls back to the MoveSpeed percentage from DJINIT.
				if (Speed > 0d)
				{
					Dis.CurrentPos.Vel = Speed * Dis.DJINIT.MaxSpeed / 100d;
				}
				else
				{
					Dis.CurrentPos.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100d;
				}
				// Uses whatever offset a DJ_SetMoveSelect earlier in the run has set.
				Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;
				// The line segment is queued before the end delay, and both get the same index i.
				Dis.Conti_Line(Dis.CurrentPos, Smooth, (uint)i);
				Dis.BufDelay(EndDelay, (uint)i);
			}
		}
		public partial struct DJ_Start
		{
			public double X;
			public double Y;
			public double Z;
			public double A;
			public double B;
			public double C;
			public int Delay;
		}
	}
}
