/*
 * Builds and runs three dispensing program commands for DispensingArc: an initialisation step, a
 * choice of pin height compensation set, and a circle command's parameters. DJ_Init.Run resets the
 * valve, camera positions, step counters and AOI/Action flags, then plans a first move to the wait
 * height through Path_Param and Conti_Line. DJ_SetMoveSelect and DJ_Circular each convert between
 * their fields and a TreeListNodeArc: ToNode builds the editable node and its parameter children,
 * and ToObj reads the edited children back and rebuilds the caption. The offset index chosen by
 * DJ_SetMoveSelect.Run is the same MoveOffset.Num that DJ_Init resets to zero before it computes
 * the wait point.
 */
using System;
using PLC;
using PLC.Data;
using System.Runtime.InteropServices;
using PLC.Control.Main;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
	public partial class DispensingArc : DispensingArcEx
	{
		public partial struct DJ_Init
		{
			/// <summary>
			/// Run is unsafe because it dereferences the CCD_Pos pointer. The index i is passed on
			/// to Conti_Line as an unsigned value.
			/// </summary>
			internal unsafe void Run(int i, DispensingArc Dis)
			{
				Dis.Valve.Y_EX = true;
				Dis.Valve.Out = false;
				// Camera positions are reset only when a camera is assigned; a negative CameraNum
				// skips both the list and the CCD_Pos entry.
				if (Dis.CameraNum >= 0)
				{
					for (int j = 0; j < Dis.CCD_Pos_List.Length; j++)
					{
						Dis.CCD_Pos_List[j].Init();
					}
					(*Dis.CCD_Pos).Init();
				}
				Dis.ZOffset = 0;
				Dis.StepIndex = -1;
				Dis.ClearCount = 0;
				// Every AOI and Action flag is set to 无效, so no state left over from a previous
				// run carries into this one.
				for (int aoiIndex = 0; aoiIndex < Dis.AOI.Count; aoiIndex++)
				{
					Dis.AOI[aoiIndex].Flag = Dispensing.State.无效;
				}
				for (int actionIndex = 0; actionIndex <= Dis.Action.Count - 1; actionIndex++)
				{
					Dis.Action[actionIndex].Flag = Dispensing.State.无效;
				}
				Dis.ALM_Code = PLC.DispensingEx.DispensingArcEx.DJ_ALM.Ok;
				// Num must be reset before the wait point below is computed, because those lines
				// index the offset arrays with it, so offset set 0 is the one used here.
				Dis.MoveOffset.Num = 0;
				// The wait point is the current X/Y axis position converted back to program
				// coordinates by subtracting the origin (added back by Conti_Line) and the active set, so
				// the move keeps X/Y in place and changes only the height.
				Dis.WaitDot.Position.X = Dis.AxisX.Position - Dis.tempPosition.X - Dis.MoveOffset.X[Dis.MoveOffset.Num];
				Dis.WaitDot.Position.Y = Dis.AxisY.Position - Dis.tempPosition.Y - Dis.MoveOffset.Y[Dis.MoveOffset.Num];
				// Z comes from WaitPos_Z rather than the current axis, so this first move always
				// rises or drops to the configured safe height. For example, WaitPos_Z 20 with
				// origin Z 2 and set Z offset 0.5 gives 17.5.
				Dis.WaitDot.Position.Z = Dis.WaitPos_Z - Dis.tempPosition.Z - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
				Dis.WaitDot.Type = DJ_Type.Init;
				// MaxSpeed is scaled by AxixZSpeed taken as a percentage; for example, AxixZSpeed
				// 50 with MaxSpeed 200 gives 100.
				Dis.WaitDot.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100d;
				Dis.WaitDot.MoveSelect = Dis.MoveOffset.Num;
				// StartDot is a copy of WaitDot, so the path's start point is also the wait point.
				Dis.StartDot.Position.X = Dis.WaitDot.Position.X;
				Dis.StartDot.Position.Y = Dis.WaitDot.Position.Y;
				Dis.StartDot.Position.Z = Dis.WaitDot.Position.Z;
				Dis.StartDot.Vel = Dis.WaitDot.Vel;
				Dis.StartDot.Type = Dis.WaitDot.Type;
				Dis.StartDot.MoveSelect = Dis.MoveOffset.Num;
				Dis.Path_Param();
				Dis.Conti_Line(Dis.WaitDot, false, (uint)i);
			}
		}

		/// <summary>
		/// Selects which MoveOffset set applies. MoveSelect is the index into MoveOffset's X/Y/Z
		/// arrays and into its Str/StrE caption arrays.
		/// </summary>
		public struct DJ_SetMoveSelect
		{
			/// <summary>
			/// 顶针补偿
			/// </summary>
			public int MoveSelect;
			public bool ToObj(TreeListNodeArc Node, DispensingArc Dis)
			{
				// Only a node named No_0 belongs to this command; for any other node the fields
				// are left unchanged and false is returned.
				if (Node.Name == "No_0")
				{
					{
						foreach (TreeListNodeArc i in Node.Nodes)
						{
							if (i.Name == "顶针补偿")
							{
								// The child's Value must hold a boxed int for this cast. A
								// negative index is raised to 0 so that the caption lookup below
								// stays in range from below.
								MoveSelect = (int)i.Value;
								if (MoveSelect < 0)
                                {
									MoveSelect = 0;
								}
							}
						}
					}
					if (Language.SysLanguage == Language.LanguageEnum.Chinese)
					{
						// StrE is used when the language is Chinese and Str otherwise, the same way
						// round as in ToNode, so the caption matches whichever tree built the
						// node.
						Node.Text = "顶针补偿" + Dis.MoveOffset.StrE[MoveSelect];
					}
					else
					{
						Node.Text = "顶针补偿" + Dis.MoveOffset.Str[MoveSelect];
					}
					return true;
				}
				return false;
			}
			/// <summary>
			/// The child carries both caption arrays as its choices; only its display text differs
			/// by language.
			/// </summary>
			public TreeListNodeArc ToNode(DispensingArc Dis)
			{
				if (Language.SysLanguage == Language.LanguageEnum.Chinese)
				{
					return new TreeListNodeArc("No_0", "顶针补偿" + Dis.MoveOffset.StrE[MoveSelect], PLC.DispensingEx.DispensingArcEx.OperationType.Command)
					{
						Nodes =
							{
								new TreeListNodeArc("顶针补偿", "顶针补偿", MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data)
							}
					};
				}
				else
				{
					return new TreeListNodeArc("No_0", "顶针补偿" + Dis.MoveOffset.Str[MoveSelect], PLC.DispensingEx.DispensingArcEx.OperationType.Command)
					{
						Nodes =
							{
								new TreeListNodeArc("顶针补偿", "Pin Height Compensation", MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data)
							}
					};
				}
			}
			public void Init()
			{
				MoveSelect = 0;
			}
			/// <summary>
			/// 顶针补偿
			/// </summary>
			internal void Run(int i, DispensingArc Dis)
			{
				// The choice stays in Dis.MoveOffset.Num until another selection runs or DJ_Init
				// sets it back to 0. Because the assignment happens only on change, the value is
				// left alone when it already matches.
				if (MoveSelect != Dis.MoveOffset.Num)
				{
					Dis.MoveOffset.Num = MoveSelect;
				}
			}
		}

		public partial struct DJ_Circular
		{
			public double X;
			public double Y;
			public double Z;
			public double A;
			/// <summary>
			/// 旋转角
			/// </summary>
			public double C;
			public double Diameter;
			public double Circle;
			public int WaitDelay;
			public int StartDelay;
			public double OnAngle;
			public double OffAngle;
			public int LiftDelay;

			public double LiftDistance;
			public double LiftVel;
			public double Z_WaitPosition;
			public bool ToObj(TreeListNodeArc Node, DispensingArc Dis)
			{
				// The node must carry the name that ToNode gives it and have at least one child;
				// an empty node returns false without touching the fields.
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696) && Node.Nodes.Count > 0)
				{
					// Init runs first, so any parameter missing from the children gets its default
					// instead of a stale value. Init needs Dis to derive the default
					// Z_WaitPosition.
					Init(Dis);
					foreach (TreeListNodeArc i in Node.Nodes)
					{
						// Children are matched by their fixed Chinese names rather than their
						// display text, so the same keys work in both languages, and unknown names
						// are ignored. Each cast needs the boxed type that ToNode stored: int for
						// the three delays and double for the rest.
						switch (i.Name)
						{
							case "起始角度":
								OnAngle = (double)i.Value;
								break;
							case "结束角度":
								OffAngle = (double)i.Value;
								break;
							case "圆度":
								Circle = (double)i.Value;
								break;
							case "圆周间隔距离":
								LiftDistance = (double)i.Value;
								break;
							case "圆周间隔延时":
								LiftDelay = (int)i.Value;
								break;
							case "圆周间隔速度":
								LiftVel = (double)i.Value;
								break;
							case "回退Z":
								Z_WaitPosition = (double)i.Value;
								break;
							case "画圆等待时间":
								WaitDelay = (int)i.Value;
								break;
							case "开始点胶延时":
								StartDelay = (int)i.Value;
								break;
							case "X":
								X = (double)i.Value;
								break;
							case "Y":
								Y = (double)i.Value;
								break;
							case "Z":
								Z = (double)i.Value;
								break;
							case "A":
								A = (double)i.Value;
								break;
							case "C":
								C = (double)i.Value;
								break;
							case "直径":
								Diameter = (double)i.Value;
								break;
						}
					}
					if (Language.SysLanguage == Language.LanguageEnum.Chinese)
					{
						// The caption rounds to three decimals; for example, X 12.34567 shows as
						// 12.346.
						Node.Text = string.Format("画圆(X:{0:f3},Y:{1:f3},Z:{2:f3})", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
					}
					else
					{
						Node.Text = string.Format("Centered Painting(X:{0:f3},Y:{1:f3},Z:{2:f3})", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3));
					}
					return true;
				}
				return false;
			}
			public TreeListNodeArc ToNode(DispensingArc Dis)
			{
				if (Language.SysLanguage == Language.LanguageEnum.Chinese)
				{
					return new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696), string.Format("画圆(X:{0:f3},Y:{1:f3},Z:{2:f3})", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), PLC.DispensingEx.DispensingArcEx.OperationType.Command)
					{
						// X, Y and Z must stay the first three children, because
						// NodePositionUpdate reads their limits by index 0 to 2. C and both angles
						// are limited to 0–360°, the delays to 0–10000 ms, and 回退Z to between -100
						// and 0 mm.
						Nodes =
							{
								new TreeListNodeArc("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"),
								new TreeListNodeArc("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"),
								new TreeListNodeArc("Z", "Z", Z, 3, Dis.Z_Max, Dis.Z_Min, "mm"),
								new TreeListNodeArc("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "°"),
								new TreeListNodeArc("C", "C", C, 3, 360, 0, "°"),
								new TreeListNodeArc("直径", "直径", Diameter, 3, 100, 0.1, "mm"),
								new TreeListNodeArc("圆度", "圆度", Circle, 3, 10, 1, "圆度"),
								new TreeListNodeArc("画圆等待时间", "画圆等待时间", (int)WaitDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("开始点胶延时", "开始点胶延时", (int)StartDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("起始角度", "起始角度", OnAngle, 1, 360, 0, "°"),
								new TreeListNodeArc("结束角度", "结束角度", OffAngle, 1, 360, 0, "°"),
								new TreeListNodeArc("圆周间隔延时", "圆周间隔延时", (int)LiftDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("圆周间隔距离", "圆周间隔距离", LiftDistance, 3, 100, 0, "mm"),
								new TreeListNodeArc("圆周间隔速度", "圆周间隔速度", LiftVel, 3, 500, 0.1, "‰"),
								new TreeListNodeArc("回退Z", "回退Z", Z_WaitPosition, 3, 0, -100, "mm")
							}
					};
				}
				else
				{
					return new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696), string.Format("Centered Painting(X:{0:f3},Y:{1:f3},Z:{2:f3})", Math.Round(X, 3), Math.Round(Y, 3), Math.Round(Z, 3)), PLC.DispensingEx.DispensingArcEx.OperationType.Command)
					{
						// These are the same children and limits as the Chinese branch. Only the
						// display captions change; the names that ToObj matches stay in Chinese.
						Nodes =
							{
								new TreeListNodeArc("X", "X", X, 3, Dis.X_Max, Dis.X_Min, "mm"),
								new TreeListNodeArc("Y", "Y", Y, 3, Dis.Y_Max, Dis.Y_Min, "mm"),
								new TreeListNodeArc("Z", "Z", Z, 3, Dis.Z_Max, Dis.Z_Min, "mm"),
								new TreeListNodeArc("A", "A", A, 3, Dis.A_Max, Dis.A_Min, "°"),
								new TreeListNodeArc("C", "C", C, 3, 360, 0, "°"),
								new TreeListNodeArc("直径", "Diameter", Diameter, 3, 100, 0.1, "mm"),
								new TreeListNodeArc("圆度", "Circle", Circle, 3, 10, 1, "圆度"),
								new TreeListNodeArc("画圆等待时间", "Wait Time", (int)WaitDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("开始点胶延时", "Start Delay", (int)StartDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("起始角度", "Start Angle", OnAngle, 1, 360, 0, "°"),
								new TreeListNodeArc("结束角度", "End Angle", OffAngle, 1, 360, 0, "°"),
								new TreeListNodeArc("圆周间隔延时", "Circular Space Delay", (int)LiftDelay, 0, 10000, 0, "ms"),
								new TreeListNodeArc("圆周间隔距离", "Circular Space Dis", LiftDistance, 3, 100, 0, "mm"),
								new TreeListNodeArc("圆周间隔速度", "Circular Space Vel", LiftVel, 3, 500, 0.1, "‰"),
								new TreeListNodeArc("回退Z", "回退Z", Z_WaitPosition, 3, 0, -100, "mm")
							}
					};
				}
			}
			/// <summary>
			/// These are the defaults for a new circle command and for any parameter that ToObj
			/// does not find among the children.
			/// </summary>
			public void Init(DispensingArc Dis)
			{
				X = 0;
				Y = 0;
				Z = 0;
				A = 5;
                C = 0;
				Diameter = 3;
				Circle = 2;
				WaitDelay = 50;
				StartDelay = 10;
				OnAngle = 0;
				OffAngle = 90;
				LiftDelay = 50;
				LiftDistance = 3;
				LiftVel = 5;
				// The default retract height is the negated camera Z position. For example,
				// CamPos_Z 30 gives -30, which lies inside the -100 to 0 range set in ToNode.
				Z_WaitPosition = -Dis.CamPos_Z;
			}
			/// <summary>
			/// Clamps X, Y and Z into the limits of the first three child nodes and writes the
			/// clamped values back to both the struct and the nodes. For example, X 250 against a
			/// maximum of 200 becomes 200. The maximum is checked first and the minimum only
			/// otherwise, and the view is refreshed only when the node is attached to a tree.
			/// </summary>
			public void NodePositionUpdate(TreeListNodeArc Node, DispensingArc Dis)
			{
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
				if (Node.TreeView != null)
				{
					Node.TreeView.RefreshObject(Node);
				}
			}
		}
	}
}
