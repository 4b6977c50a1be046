/*
 * These nested structs are steps of a dispensing program. Each one is read from or written to a
 * tree-list node, and its Run queues moves, delays and valve outputs into the buffer numbered i
 * through the shared DispensingArc instance. DJ_Circular takes its point through the vision result
 * held in CCD_Pos and through the A and C offsets. It then moves in two segments and sweeps the
 * arc by turning C, with the valve switched by distance compare. DJ_Vision moves to a camera shot
 * point. DJ_Calculate then copies a saved result from CCD_Pos_List into CCD_Pos, which DJ_Circular
 * reads, so it must run before the steps that use it. DJ_AOI reads an inspection point and up to
 * ten data values from a node.
 */
using BrightIdeasSoftware;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main;
using BaseStructure = PLC.Data.Main.BaseStructure;
using static PLC.Data.PLC;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PLC.Dispensing
{
	public partial class DispensingArc : DispensingArcEx
	{
		/// <summary>
		/// 绘制顺圆算子
		/// </summary>
		public partial struct DJ_Circular
		{
			/// <summary>
			/// 执行
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe void Run(int i, DispensingArc Dis)
			{
				// position drives the first move only; the shared Dis.MovePoint carries the second
				// move, the rotation and the final Z moves, so its values stay in place from one
				// buffered call to the next.
				DJ_Position position = default(DJ_Position);
				BaseStructure.XYPosition xyposition = default(BaseStructure.XYPosition);
				BaseStructure.XYPosition xyposition2 = default(BaseStructure.XYPosition);
				BaseStructure.XYPosition xyposition3 = default(BaseStructure.XYPosition);
				BaseStructure.XYPosition targetPos = default(BaseStructure.XYPosition);
				BaseStructure.XYZPosition xyzposition = default(BaseStructure.XYZPosition);
				xyposition.X = this.X;
				xyposition.Y = this.Y;
				// The step's X/Y is combined with the current vision result in CCD_Pos; the result
				// xyposition2 only feeds PtPos of both moves below.
				Calculate.OperationPos(xyposition, *Dis.CCD_Pos, ref xyposition2, default(BaseStructure.XYPosition));
				// A point half the diameter out on negative X, for example (-5, 0) for Diameter
				// 10, is carried through OperationPos about the origin with angle C.
				xyposition.X = -this.Diameter / 2.0;
				xyposition.Y = 0.0;
				Calculate.OperationPos(xyposition, new BaseStructure.XYPosition(0.0, 0.0), this.C, ref xyposition3);
				xyposition.X = xyposition3.X;
				// The Y slot here holds a height: step Z plus the vision Z result Zp[0]. The pair
				// is processed about R_Offset with angle A, so its X result becomes machine X and
				// its Y result becomes the height, which gets CamPos_Z added below.
				xyposition.Y = this.Z + (*Dis.CCD_Pos).Zp[0];
				Calculate.OperationPos(xyposition, new BaseStructure.XYPosition(Dis.DefaultValue.R_Offset.X, Dis.DefaultValue.R_Offset.Y), this.A, ref targetPos);
				xyzposition.X = targetPos.X;
				// Y comes only from the C-based step, so A does not change it.
				xyzposition.Y = xyposition3.Y;
				xyzposition.Z = targetPos.Y + Dis.CamPos_Z;
				position.Type = DJ_Type.Circular;
				position.Position.X = xyzposition.X;
				position.Position.Y = xyzposition.Y;
				// The first move runs at the start dot's height, shifted by the difference between
				// the two MoveOffset slots. For example, StartDot Z 20, Z[StartDot.MoveSelect] 3
				// and Z[Num] 1 give 22. The computed target Z is not used here.
				if (Dis.StartDot.MoveSelect == Dis.MoveOffset.Num)
				{
					position.Position.Z = Dis.StartDot.Position.Z;
				}
				else
				{
					position.Position.Z = Dis.StartDot.Position.Z + Dis.MoveOffset.Z[Dis.StartDot.MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
				}
				position.A = this.A;
				position.C = this.C;
				position.PtPos.X = xyposition2.X;
				position.PtPos.Y = xyposition2.Y;
				// Speed is a percentage of MaxSpeed, for example 50 and 200 give 100.
				position.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100.0;
				position.MoveSelect = Dis.MoveOffset.Num;
				Dis.Conti_Line(position, false, (uint)i);
				// The second move keeps the same X/Y and goes to the computed height at the Z-axis
				// speed.
				Dis.MovePoint.Type = DJ_Type.Circular;
				Dis.MovePoint.Position.X = xyzposition.X;
				Dis.MovePoint.Position.Y = xyzposition.Y;
				Dis.MovePoint.Position.Z = xyzposition.Z;
				Dis.MovePoint.A = this.A;
				Dis.MovePoint.C = this.C;
				Dis.MovePoint.PtPos.X = xyposition2.X;
				Dis.MovePoint.PtPos.Y = xyposition2.Y;
				Dis.MovePoint.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
				Dis.MovePoint.MoveSelect = Dis.MoveOffset.Num;
				Dis.Conti_Line(Dis.MovePoint, false, (uint)i);
				// WaitDelay is queued after arriving and before any valve output.
				Dis.BufDelay(this.WaitDelay, (uint)i);
				// An OnAngle of 0 opens the valve at once with no compare. A positive OnAngle
				// opens it by distance compare once that amount of travel is reached.
				if (Dis.ValveEN && this.OnAngle == 0.0)
				{
					Dis.Output_Valve(true, (uint)i, 0.0, YKCat2.YKM_CrdCmpareMode.COMPARE_NONE);
				}
				if (Dis.ValveEN && this.OnAngle > 0.0)
				{
					Dis.Output_Valve(true, (uint)i, this.OnAngle, YKCat2.YKM_CrdCmpareMode.COMPARE_DISTANCE);
				}
				// The closing output is queued before the rotation, so its compare can fire during
				// the sweep.
				if (Dis.ValveEN)
				{
					Dis.Output_Valve(false, (uint)i, this.OffAngle, YKCat2.YKM_CrdCmpareMode.COMPARE_DISTANCE);
				}
				// For example, C 30 and Circle 1 give an end C of 390.
				Dis.MovePoint.C = this.C + 360 * this.Circle;
				// The arc is the C rotation itself: the end C, Circle full turns past the step's C, is the value
				// the rotation uses.
				Dis.Conti_C(Dis.MovePoint, false, (uint)i);
				// LiftDelay is queued after the rotation finishes and before any Z motion.
				Dis.BufDelay(this.LiftDelay, (uint)i);
				// With a lift set, Z first moves by minus LiftDistance at LiftVel. Then the Z-axis
				// speed is restored and Z goes to the wait height.
				if (this.LiftDistance > 0.0)
				{
					Dis.MovePoint.Position.Z -= this.LiftDistance;
					Dis.MovePoint.Vel = this.LiftVel;
					Dis.Conti_Z(Dis.MovePoint, true, (uint)i);
					Dis.MovePoint.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
					Dis.MovePoint.Position.Z = this.Z_WaitPosition + Dis.CamPos_Z;
					Dis.Conti_Z(Dis.MovePoint, false, (uint)i);
					// Returning here keeps the plain wait-height move below from being queued a
					// second time.
					return;
				}
				// With no lift, Z goes straight to Z_WaitPosition plus CamPos_Z.
				Dis.MovePoint.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
				Dis.MovePoint.Position.Z = this.Z_WaitPosition + Dis.CamPos_Z;
				Dis.Conti_Z(Dis.MovePoint, false, (uint)i);
			}
		}


		/// <summary>
		/// 视觉快速算子
		/// </summary>
		public struct DJ_Vision
		{
			/// <summary>
			/// Run uses X and Y as PtPos, and Z plus CamPos_Z as the move height. Run does not read
			/// T_Num, CalculateMode or SavePos; they are only parsed and shown in the node.
			/// </summary>
			public double X;
			public double Y;
			public double Z;
			public int Delay;
			public int T_Num;
			public CalculateMode CalculateMode;
			public int SavePos;


			/// <summary>
			/// 从节点解析对象
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ToObj(TreeListNodeArc Node, DispensingArc Dis)
			{
				// The node name must equal the key ToNode uses and the node must have children.
				// Otherwise the method returns false and leaves the struct unchanged.
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716) && Node.Nodes.Count > 0)
				{
					// Init sets defaults first, so a child that is absent keeps its default, for
					// example Delay 100.
					Init(Dis);
					foreach (TreeListNodeArc treeListNodeArc in Node.Nodes)
					{
						string name = treeListNodeArc.Name;
						if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638))
						{
							// Unboxing needs Value to hold exactly a boxed double, otherwise the
							// cast throws InvalidCastException.
							this.X = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644))
						{
							this.Y = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650))
						{
							this.Z = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892))
						{
							this.Delay = (int)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428))
						{
							this.T_Num = (int)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442))
						{
							this.CalculateMode = (CalculateMode)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472))
						{
							this.SavePos = (int)treeListNodeArc.Value;
						}
					}
					// The caption is rebuilt from the parsed values rounded to three decimals, for
					// example 12.34567 shows as 12.346.
					if (Language.SysLanguage == Language.LanguageEnum.Chinese)
					{
						Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45490), Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
					}
					else
					{
						Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45538), Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
					}
					return true;
				}
				return false;
			}


			/// <summary>
			/// 生成节点
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNodeArc ToNode(DispensingArc Dis)
			{
				bool chinese = Language.SysLanguage == Language.LanguageEnum.Chinese;
				string lengthUnit = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094);
				string text = string.Format(chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45490) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45538), Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
				TreeListNodeArc node = new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716), text, OperationType.Position);
				// X, Y and Z must stay the first three children, because NodePositionUpdate reads
				// them by index 0 to 2. Their limits come from Dis.X_Max and the matching fields.
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638), this.X, 3, Dis.X_Max, Dis.X_Min, lengthUnit));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644), this.Y, 3, Dis.Y_Max, Dis.Y_Min, lengthUnit));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650), this.Z, 3, Dis.Z_Max, Dis.Z_Min, lengthUnit));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45582), this.T_Num, 0, 999.0, 0.0, ""));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45594), (int)this.CalculateMode, GetEnumNames<CalculateMode>(), CalculateModeStrEn));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9550), this.Delay, 0, 100000.0, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8418)));
				// SavePos is limited to 0 to 9999. DJ_Calculate uses the same kind of value as an
				// index into CCD_Pos_List.
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45606), this.SavePos, 0, 9999.0, 0.0, ""));
				return node;
			}


			/// <summary>
			/// 节点更新范围
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void NodePositionUpdate(TreeListNodeArc Node, DispensingArc Dis)
			{
				// Each coordinate is clamped to its child's Minimum and Maximum and then written
				// back. For example, X 510 with a maximum of 500 becomes 500.
				if (this.X > Node.Nodes[0].Maximum)
				{
					this.X = Node.Nodes[0].Maximum;
				}
				else if (this.X < Node.Nodes[0].Minimum)
				{
					this.X = Node.Nodes[0].Minimum;
				}
				Node.Nodes[0].Value = this.X;
				if (this.Y > Node.Nodes[1].Maximum)
				{
					this.Y = Node.Nodes[1].Maximum;
				}
				else if (this.Y < Node.Nodes[1].Minimum)
				{
					this.Y = Node.Nodes[1].Minimum;
				}
				Node.Nodes[1].Value = this.Y;
				if (this.Z > Node.Nodes[2].Maximum)
				{
					this.Z = Node.Nodes[2].Maximum;
				}
				else if (this.Z < Node.Nodes[2].Minimum)
				{
					this.Z = Node.Nodes[2].Minimum;
				}
				Node.Nodes[2].Value = this.Z;
				// The refresh runs only when the node is attached to a view, which is cast to
				// ObjectListView.
				if (Node.TreeView != null)
				{
					((ObjectListView)Node.TreeView).RefreshObject(Node);
				}
			}


			/// <summary>
			/// 初始化
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init(DispensingArc Dis)
			{
				// These defaults apply whenever ToObj parses a node, before the child values
				// override them.
				this.X = 0.0;
				this.Y = 0.0;
				this.Z = 0.0;
				this.Delay = 100;
				this.T_Num = 0;
				this.CalculateMode = CalculateMode.定位;
				this.SavePos = 0;
			}


			/// <summary>
			/// 执行
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Run(int i, DispensingArc Dis)
			{
				// MoveOffset.Num is reset to 0, so later steps that read MoveOffset.Num use slot
				// 0.
				Dis.MoveOffset.Num = 0;
				// The machine X/Y of this move is 0. The shot point travels in PtPos, with A and C
				// set to zero.
				Dis.MovePoint.Type = DJ_Type.Vision;
				Dis.MovePoint.Position.X = 0.0;
				Dis.MovePoint.Position.Y = 0.0;
				Dis.MovePoint.Position.Z = this.Z + Dis.CamPos_Z;
				Dis.MovePoint.PtPos.X = this.X;
				Dis.MovePoint.PtPos.Y = this.Y;
				Dis.MovePoint.A = 0.0;
				Dis.MovePoint.C = 0.0;
				Dis.MovePoint.MoveSelect = Dis.MoveOffset.Num;
				Dis.MovePoint.Vel = Dis.DJINIT.MoveSpeed * Dis.DJINIT.MaxSpeed / 100.0;
				Dis.Conti_Line(Dis.MovePoint, false, (uint)i);
				// Delay is queued after the move, before the next step.
				Dis.BufDelay(this.Delay, (uint)i);
			}


		}


		/// <summary>
		/// 视觉计算算子
		/// </summary>
		public struct DJ_Calculate
		{
			/// <summary>
			/// Mode chooses between clearing the vision result and loading saved slot SavePos.
			/// </summary>
			public CalculateMode Mode;
			public int SavePos;


			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ToObj(TreeListNodeArc Node, DispensingArc Dis)
			{
				// Only the name is checked here, and this method leaves Node.Text unchanged.
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856) && Node.Nodes.Count > 0)
				{
					Init();
					foreach (TreeListNodeArc treeListNodeArc in Node.Nodes)
					{
						string name = treeListNodeArc.Name;
						// The SavePos key is tested first and the Mode key second. Children with
						// any other name are ignored.
						if (!(name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472)))
						{
							if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618))
							{
								this.Mode = (CalculateMode)treeListNodeArc.Value;
							}
						}
						else
						{
							this.SavePos = (int)treeListNodeArc.Value;
						}
					}
					return true;
				}
				return false;
			}


			/// <summary>
			/// 生成节点
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNodeArc ToNode(DispensingArc Dis)
			{
				bool chinese = Language.SysLanguage == Language.LanguageEnum.Chinese;
				TreeListNodeArc node = new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45630) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45676), "");
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45692), (int)this.Mode, GetEnumNames<CalculateMode>(), CalculateModeStrEn));
				node.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472), chinese ? LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472) : LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45700), this.SavePos, 0, 9999.0, 0.0, ""));
				return node;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init()
			{
				// The default is 不定位, while DJ_Vision defaults to 定位.
				this.Mode = CalculateMode.不定位;
				this.SavePos = 0;
			}


			/// <summary>
			/// 执行
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal unsafe ResultType Run(int i, DispensingArc Dis)
			{
				(*Dis.CCD_Pos).Init();
				// CCD_Pos is reset before the switch, so every path starts from a cleared result.
				switch (this.Mode)
				{
					// With no positioning, ZOffset is also cleared and the step reports OK.
					case CalculateMode.不定位:
						(*Dis.CCD_Pos).Init();
						Dis.ZOffset = 0.0;
						return ResultType.OK;
					case CalculateMode.定位:
						{
							// A slot that is not OK gives AnalysisFail, and CCD_Pos stays in its
							// reset state.
							if (!Dis.CCD_Pos_List[this.SavePos].OK)
							{
								return ResultType.AnalysisFail;
							}
							// Only element 0 of each array is filled; DJ_Circular reads CCD_Pos
							// and Zp[0].
							ref double ptr = ref (*Dis.CCD_Pos).X[0];
							ptr = Dis.CCD_Pos_List[this.SavePos].X;
							ref double ptr2 = ref (*Dis.CCD_Pos).Y[0];
							ptr2 = Dis.CCD_Pos_List[this.SavePos].Y;
							ref double ptr3 = ref (*Dis.CCD_Pos).Z[0];
							ptr3 = Dis.CCD_Pos_List[this.SavePos].Z;
							ref double ptr4 = ref (*Dis.CCD_Pos).Xp[0];
							ptr4 = Dis.CCD_Pos_List[this.SavePos].Xp;
							ref double ptr5 = ref (*Dis.CCD_Pos).Yp[0];
							ptr5 = Dis.CCD_Pos_List[this.SavePos].Yp;
							ref double ptr6 = ref (*Dis.CCD_Pos).Zp[0];
							ptr6 = Dis.CCD_Pos_List[this.SavePos].Zp;
							(*Dis.CCD_Pos).Cp[0] = 0.0;
							(*Dis.CCD_Pos).XYC.C = 0.0;
							(*Dis.CCD_Pos).Mode = global::PLC.Data.PLC.CalculateMode.定位;
							(*Dis.CCD_Pos).IsCalculateComplete = true;
							// Cp[0] and XYC.C are zeroed above, so this path applies no angle
							// correction. It also marks the calculation complete.
							return ResultType.OK;
						}
					// Any other mode clears the result and ZOffset the same way, but reports
					// AnalysisFail.
					default:
						(*Dis.CCD_Pos).Init();
						Dis.ZOffset = 0.0;
						return ResultType.AnalysisFail;
				}
			}
		}
		/// <summary>
		/// AOI检测
		/// </summary>
		public partial struct DJ_AOI
		{
			public double X;
			public double Y;
			public double Z;
			public int Delay;
			public int Num;
			public int T_Num;
			/// <summary>
			/// Data holds the values read from the data children, up to ten of them.
			/// </summary>
			public int[] Data;


			/// <summary>
			/// 从节点解析对象
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ToObj(TreeListNodeArc Node, DispensingArc Dis)
			{
				// A default struct has a null array, so Data gets ten slots before parsing.
				if (this.Data == null)
				{
					this.Data = new int[10];
				}
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732) && Node.Nodes.Count > 0)
				{
					Init();
					foreach (TreeListNodeArc treeListNodeArc in Node.Nodes)
					{
						string name = treeListNodeArc.Name;
						if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638))
						{
							this.X = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644))
						{
							this.Y = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650))
						{
							this.Z = (double)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714))
						{
							this.Num = (int)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428))
						{
							this.T_Num = (int)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892))
						{
							this.Delay = (int)treeListNodeArc.Value;
						}
						else if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724))
						{
							// Children are matched by position: the child at index n is read only
							// if its name is the data key followed by n, for example the third
							// child must end in 2. The counter advances even when a name does not
							// match.
							int num2 = 0;
							foreach (TreeListNodeArc treeListNodeArc2 in treeListNodeArc.Nodes)
							{
								string text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724) + num2.ToString();
								if (treeListNodeArc2.Name == text)
								{
									this.Data[num2] = (int)treeListNodeArc2.Value;
								}
								num2++;
							}
						}
					}
					// The caption uses the same three-decimal rounding as DJ_Vision, with its own
					// format for each language.
					if (Language.SysLanguage == Language.LanguageEnum.Chinese)
					{
						Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45736), Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
					}
					else
					{
						Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45778), Math.Round(this.X, 3), Math.Round(this.Y, 3), Math.Round(this.Z, 3));
					}
					return true;
				}
				return false;
			}

		}

 	}
}
