/*
 * Holds two program-step structs of the dispensing controller that move between the editor's
 * parameter tree and their own fields. DJ_AxisRun turns itself into a command node with one child
 * per parameter, reads those children back, and at run time queues an absolute or relative move of
 * one external axis on the coordinated group. Each ToObj resets the fields to defaults first and
 * then overwrites only the children it recognises. DJ_Vision reads its fields the same way and
 * then rewrites the node's caption with its X, Y and Z.
 */
using System;
using PLC.Control;
using PLC.Control.Main;
using PLC.Data;
using PLC.DispensingEx;
using YKCat2;

namespace PLC.Dispensing
{
	public partial class Dispensing : PLC.DispensingEx.DispensingEx
	{
		public partial struct DJ_AxisRun
		{
			/// <summary>
			/// Returns false and leaves the fields untouched unless the node is named JGXZ and has
			/// children. Init runs first, so a missing child keeps its default and an unknown child
			/// is ignored. The casts unbox node.Value, so each value must be boxed as that exact
			/// type, for example TXCF as a uint; any other type throws InvalidCastException.
			/// </summary>
			public bool ToObj(TreeListNode Node, Dispensing Dis)
			{
				if (Node.Name == "JGXZ" && Node.Nodes.Count > 0)
				{
					Init();
					foreach (TreeListNode node in Node.Nodes)
					{
						switch (node.Name)
						{
						case "OAXIS":
							AxisNum = (int)node.Value;
							break;
						case "TXZDX":
							Mode = (CmpareMode)node.Value;
							break;
						case "TXCF":
							LineCount = (uint)node.Value;
							break;
						case "DJDIS":
							Distance = (double)node.Value;
							break;
						case "WZMOD":
							// WZMOD is stored as an int, matching the (int)AxisMode that ToNode
							// writes, so it is unboxed as int before the enum conversion.
							AxisMode = (ExtAxisMode)(int)node.Value;
							break;
						case "WZDIS":
							PositionDistance = (double)node.Value;
							break;
						case "ZXSD":
							Speed = (double)node.Value;
							break;
						case "DDTH":
							WaitStop = (bool)node.Value;
							break;
						}
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Both language branches build the same child names in the same order with the same
			/// values and numeric bounds, and only the captions differ. ToObj matches children by
			/// name, so it reads a node built in either language. The enum parameters are written
			/// as ints.
			/// </summary>
			public TreeListNode ToNode(Dispensing Dis)
			{
				if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
				{
					return new TreeListNode("JGXZ", "Group execute axis move", OperationType.Command)
					{
						Nodes = 
						{
							new TreeListNode("OAXIS", "OAXIS", AxisNum, 0, Dis.AxisExt.Count - 1, -1.0, ""),
							new TreeListNode("TXZDX", "TXZDX", (int)Mode, CmpareModeStr, GetEnumNames<CmpareMode>()),
							new TreeListNode("TXCF", "TXCF", LineCount, 0, 100.0, 0.0, ""),
							new TreeListNode("DJDIS", "DJDIS", Distance, 3, 1000.0, 0.0, "(mm)"),
							new TreeListNode("WZMOD", "WZMOD", (int)AxisMode, GetEnumNames<ExtAxisMode>(), GetEnumNames<ExtAxisMode>()),
							new TreeListNode("WZDIS", "WZDIS", PositionDistance, 3, 2000.0, -2000.0, "(mm)"),
							new TreeListNode("ZXSD", "ZXSD", Speed, 2, 1000.0, 0.01, "(mm/s)"),
							new TreeListNode("DDTH", "DDTH", WaitStop)
						}
					};
				}
				return new TreeListNode("JGXZ", "分组执行遍历轴运动", OperationType.Command)
				{
					Nodes = 
					{
						new TreeListNode("OAXIS", "外部轴", AxisNum, 0, Dis.AxisExt.Count - 1, -1.0, ""),
						new TreeListNode("TXZDX", "TX比较值大小方向", (int)Mode, CmpareModeStr, GetEnumNames<CmpareMode>()),
						new TreeListNode("TXCF", "间隔行数", LineCount, 0, 100.0, 0.0, ""),
						new TreeListNode("DJDIS", "比较值", Distance, 3, 1000.0, 0.0, "(mm)"),
						new TreeListNode("WZMOD", "移动模式", (int)AxisMode, GetEnumNames<ExtAxisMode>(), GetEnumNames<ExtAxisMode>()),
						new TreeListNode("WZDIS", "移动距离/位置", PositionDistance, 3, 2000.0, -2000.0, "(mm)"),
						new TreeListNode("ZXSD", "移动速度", Speed, 2, 1000.0, 0.01, "(mm/s)"),
						new TreeListNode("DDTH", "外部轴到达后触发", WaitStop)
					}
				};
			}

			/// <summary>
			/// These are the defaults ToObj falls back on for any child a node lacks: axis 0,
			/// absolute mode, span 1, speed 10 and no wait.
			/// </summary>
			public void Init()
			{
				AxisNum = 0;
				Mode = CmpareMode.DOT_DIST;
				LineCount = 1u;
				Distance = 0.0;
				AxisMode = ExtAxisMode.ABS;
				PositionDistance = 0.0;
				Speed = 10.0;
				WaitStop = false;
			}

			/// <summary>
			/// The step index i is passed as the mark of every command queued here, so the move and
			/// the optional wait carry the same tag.
			/// </summary>
			internal void Run(int i, Dispensing Dis)
			{
				// With no external axes configured, or AxisNum at the editor's minimum of -1, the
				// step is skipped silently, before AxisNum is used as an index into AxisExt.
				if (Dis.AxisExt.Count <= 0 || AxisNum < 0)
				{
					return;
				}
				RetCode retCode;
				if (AxisMode == ExtAxisMode.ABS)
				{
					YKM_CrdMoveAbsoluteConfig cfg_move_to = default(YKM_CrdMoveAbsoluteConfig);
					// AxisNum has no upper range check here; the node editor limits it to
					// AxisExt.Count-1, so a value loaded from elsewhere beyond that range
					// throws.
					cfg_move_to.axis_index = Dis.AxisExt[AxisNum].Num;
					// The compare mode is converted by its numeric value, so CmpareMode and
					// YKM_CrdCmpareMode must keep matching numbering. The compare source is fixed
					// and is not an editor parameter.
					cfg_move_to.cmp_mode = (YKM_CrdCmpareMode)Mode;
					cfg_move_to.cmp_src = YKM_AxisCmpType.CMP_AUX_CMD_POS;
					cfg_move_to.time_dist_rate = Distance;
					cfg_move_to.span = LineCount;
					cfg_move_to.mark = (uint)i;
					cfg_move_to.movabs.acceleration = Dis.AxisExt[AxisNum].Acc;
					cfg_move_to.movabs.deceleration = Dis.AxisExt[AxisNum].Dec;
					// Jerk is derived from the axis acceleration rather than edited. For example,
					// Acc 500 gives jerk 15000.
					cfg_move_to.movabs.jerk = Dis.AxisExt[AxisNum].Acc * 30.0;
					cfg_move_to.movabs.position = PositionDistance;
					cfg_move_to.movabs.velocity = Speed;
					retCode = ProCon.YKM_GroupMoveAbsolute(Dis.GroupIndex, cfg_move_to);
					// The return code of the move is passed to ErrProcess together with a fixed
					// message.
					PLC.Data.PLC.ErrProcess("外部轴移动失败\r\n", retCode, true);
				}
				else
				{
					// This branch mirrors the absolute one field for field. The only difference is
					// that PositionDistance is sent as a distance instead of a target position.
					YKM_CrdMoveRelativeConfig movinc = default(YKM_CrdMoveRelativeConfig);
					movinc.axis_index = Dis.AxisExt[AxisNum].Num;
					movinc.cmp_mode = (YKM_CrdCmpareMode)Mode;
					movinc.cmp_src = YKM_AxisCmpType.CMP_AUX_CMD_POS;
					movinc.time_dist_rate = Distance;
					movinc.span = LineCount;
					movinc.mark = (uint)i;
					movinc.movinc.acceleration = Dis.AxisExt[AxisNum].Acc;
					movinc.movinc.deceleration = Dis.AxisExt[AxisNum].Dec;
					movinc.movinc.jerk = Dis.AxisExt[AxisNum].Acc * 30.0;
					movinc.movinc.distance = PositionDistance;
					movinc.movinc.velocity = Speed;
					retCode = ProCon.YKM_GroupMoveRelative(Dis.GroupIndex, movinc);
					PLC.Data.PLC.ErrProcess("外部轴移动失败\r\n", retCode, true);
				}
				// When WaitStop is set, a wait on the same axis for the AXIS_NOT_BUSY state is
				// queued after the move, with an immediate trigger and a trigger value of 0.
				if (WaitStop)
				{
					YKM_CrdWaitAxisConfig wait_axis = default(YKM_CrdWaitAxisConfig);
					wait_axis.axis_index = Dis.AxisExt[AxisNum].Num;
					wait_axis.item_type = YKM_AxisItemType.AXIS_NOT_BUSY;
					wait_axis.trig_mode = YKM_TrigMode.TRIG_IMMEDIATELY;
					wait_axis.trig_value = 0.0;
					wait_axis.mark = (uint)i;
					retCode = ProCon.YKM_GroupWaitAxis(Dis.GroupIndex, wait_axis);
					PLC.Data.PLC.ErrProcess("外部轴等待到位失败", retCode, true);
				}
			}
		}

		public partial struct DJ_Vision
		{
			/// <summary>
			/// X, Y and Z are always taken from the node when present, while A, B and C depend on
			/// the table mode in ToObj.
			/// </summary>
			public double X;

			public double Y;

			public double Z;

			public double A;

			public double B;

			public double C;

			public int Delay;

			public int T_Num;

			public int FindCount;

			public bool IsBowShape;

			public PLC.Data.PLC.CalculateMode CalculateMode;

			public int SavePos;

			public int NG_Goto;

			public bool Follow;

			public int FollowArray;

			public ArrayMode Mode;

			public double LineSpacing;

			/// <summary>
			/// VisionPosition is not assigned by ToObj and is not read from any tree node.
			/// </summary>
			internal PLC.Data.Main.BaseStructure.XYPosition VisionPosition;

			/// <summary>
			/// Unlike DJ_AxisRun, Init here takes Dis. Each case compares node.Name with a string
			/// returned by the lookup call, and the first equal one wins. As in DJ_AxisRun, every
			/// value is unboxed to the field's exact type.
			/// </summary>
			public bool ToObj(TreeListNode Node, Dispensing Dis)
			{
				if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716) && Node.Nodes.Count > 0)
				{
					Init(Dis);
					foreach (TreeListNode node in Node.Nodes)
					{
						switch (node.Name)
						{
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638):
							X = (double)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644):
							Y = (double)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650):
							Z = (double)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342):
							// A is read only for the ABC table, while B and C are read for every
							// mode from XYZBC upward; in other modes the Init values are
							// kept.
							if (Dis.Mode == TableMode.XYZABC)
							{
								A = (double)node.Value;
							}
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356):
							// These checks rely on TableMode values being ordered, so that every
							// mode from XYZBC upward compares as greater than or equal.
							if (Dis.Mode >= TableMode.XYZBC)
							{
								B = (double)node.Value;
							}
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(13290):
							if (Dis.Mode >= TableMode.XYZBC)
							{
								C = (double)node.Value;
							}
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892):
							Delay = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428):
							T_Num = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49408):
							FindCount = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49430):
							IsBowShape = (bool)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45442):
							CalculateMode = (PLC.Data.PLC.CalculateMode)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45472):
							SavePos = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49454):
							NG_Goto = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49472):
							Follow = (bool)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49488):
							FollowArray = (int)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618):
							Mode = (ArrayMode)node.Value;
							break;
						case var _ when node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49514):
							LineSpacing = (double)node.Value;
							break;
						}
					}
					// The caption is rewritten only when parsing succeeds, using X, Y and Z
					// rounded to three decimals. For example, X 12.34567 shows as 12.346.
					if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
					{
						Node.Text = $"Visual move X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}";
					}
					else
					{
						Node.Text = $"视觉运动 X:{Math.Round(X, 3)} Y:{Math.Round(Y, 3)} Z:{Math.Round(Z, 3)}";
					}
					return true;
				}
				return false;
			}
		}
	}
}
