/*
 * Converts two dispensing commands, an actuation and an output, to and from editable tree nodes,
 * and hands an actuation's settings to the dispenser. ToNode writes each field as a child node and
 * nests a Mode node, whose own children appear only in JetTimeDistance mode. DJ_Out.ToObj reads
 * that same layout back, taking Count, OnDistance and OffDistance from under the Mode node.
 * SendToValves stores the actuation fields in the dispenser's CurrentActuate before any output is
 * sent.
 */
using System;
using System.Runtime.CompilerServices;
using PLC.Control.Main.Language;
using PLC.DispensingEx;
using PLC.YKM;
using PLC.YKM.Forms;
using PLC.YKM.Forms.RayCalculation;

namespace PLC.Dispensing.Dis
{
	public partial class Dispensing : PLC.DispensingEx.DispensingEx
	{
		public partial struct DJ_Actuate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNode ToNode(Dispensing Dis)
			{
				TreeListNode treeListNode = new TreeListNode("ActuationCmd", string.Format("{0} [{1} Ch{2}](Value:{3})", "DO" + Dispensing.CmdMessages.String[10] + "OUT", new Message("No", "No.", "針號", "针号", "针 ").String, Num, Value), MyTreeListView.OperationType.None)
				{
					ImageIndex = 10,
					IsCommand = true,
					IsMove = true
				};
				// The Num child's limit is Valve.Count - 1, so the channel range follows the
				// dispenser's valve list; with no valves this gives -1.
				treeListNode.Nodes.Add(new TreeListNode("Num", new Message("AxialFlow", "Num", "頻道", "频道", "Канал ").String, Num, 0, (double)(Dis.Valve.Count - 1), -1.0, ""));
				treeListNode.Nodes.Add(new TreeListNode("Value", new Message("Value", "Value", "數值", "数值", "Канал ").String, Value, 3, 100.0, 0.0, "CM/Sec"));
				treeListNode.Nodes.Add(new TreeListNode("LineCount", new Message("LineCount", "LineCount", "精密度", "精度", "Канал ").String, LineCount, 0, 100.0, 1.0, ""));
				// The Mode node is built before the switch so that JetTimeDistance can add its
				// extra fields beneath it, and it is appended last, after TimeDistRate.
				TreeListNode treeListNode2 = new TreeListNode("Mode", new Message("CmpareMode", "Mode", "比較模式", "比较模式", "Канал ").String, (int)Mode, Mode.GetType(), Dispensing.CmpareModeMessages.String);
				switch (Mode)
				{
				case CmpareMode.More:
				case CmpareMode.Less:
					// ToNode is not readonly, so this resets the struct's own TimeDistRate:
					// building a node in More or Less mode discards any stored rate, and the node
					// shows 0.
					TimeDistRate = 0.0;
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 0.0, 0.0, ""));
					break;
				// Each time or distance mode shows TimeDistRate with its own unit and limit:
				// Seconds for U_MoreTime and D_LessTime, Mill/Sec for U_LessTime and D_MoreTime,
				// and CM/Sec for U_MoreDist.
				case CmpareMode.U_MoreTime:
				case CmpareMode.D_LessTime:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 10000.0, 0.0, "Seconds"));
					break;
				case CmpareMode.U_LessTime:
				case CmpareMode.D_MoreTime:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 1000.0, 0.0, "Mill/Sec"));
					break;
				case CmpareMode.U_MoreDist:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 100.0, 0.0, "CM/Sec"));
					break;
				// Only JetTimeDistance adds Count, OnDistance and OffDistance, and it puts them
				// under the Mode node rather than the command node; a mode not listed here gets no
				// TimeDistRate child.
				case CmpareMode.JetTimeDistance:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 1000.0, 0.0, "Mill/Sec"));
					treeListNode2.Nodes.Add(new TreeListNode("Count", new Message("計數", "Count", "計數", "计数", "Канал ").String, Count, 0, 10000.0, 0.0, ""));
					treeListNode2.Nodes.Add(new TreeListNode("OnDistance", new Message("OnTimeDistance", "OnDistance", "加壓時間或距離(1米=1Mili)", "加压时间或距离(1米=1Mili)", "Канал ").String, OnDistance, 3, 1000.0, 0.0, "Mill/Sec"));
					treeListNode2.Nodes.Add(new TreeListNode("OffDistance", new Message("OffTimeDistance", "OffDistance", "開放時間或距離(1米=1Mili)", "开放时间或距离(1米=1Mili)", "Канал ").String, OffDistance, 3, 1000.0, 0.0, "Mill/Sec"));
					break;
				}
				treeListNode.Nodes.Add(treeListNode2);
				return treeListNode;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Init()
			{
				// These defaults pair More mode with TimeDistRate 0, which matches what ToNode
				// forces for that mode.
				Num = 0;
				Value = 1.0;
				Mode = CmpareMode.More;
				LineCount = 1u;
				TimeDistRate = 0.0;
				Count = 1u;
				OnDistance = 0.0;
				OffDistance = 0.0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal readonly void SendToValves(int index, Dispensing dis)
			{
				// With no valves, nothing happens, not even the CurrentActuate update.
				if (dis.Valve.Count > 0)
				{
					// Only Num, Value, TimeDistRate and Mode are copied. This happens even when
					// ValveEN is false, so CurrentActuate holds the last command whether or not it
					// was output.
					dis.CurrentActuate.Num = Num;
					dis.CurrentActuate.Value = Value;
					dis.CurrentActuate.TimeDistRate = TimeDistRate;
					dis.CurrentActuate.Mode = Mode;
					if (dis.ValveEN)
					{
						// Because the method is readonly, this passes an unchanged command; index
						// is cast to uint, so a negative index wraps to a large value.
						dis.Output_Valve(this, (uint)index);
					}
				}
			}
		}

		public partial struct DJ_Out
		{
			public int Num;

			public bool State;

			public CmpareMode Mode;

			public uint LineCount;

			public double TimeDistRate;

			public uint Count;

			public double OnDistance;

			public double OffDistance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool ToObj(TreeListNode Node)
			{
				// Only a node named YOut that has children is accepted; otherwise the method
				// returns false and leaves every field as it was.
				if (Node.Name == "YOut" && Node.Nodes.Count > 0)
				{
					// Init runs before any child is read, so a field whose child is missing keeps
					// the value Init sets instead of an earlier one.
					Init();
					foreach (TreeListNode node in Node.Nodes)
					{
						switch (node.Name)
						{
						case "Num":
							// Each Value is unboxed with a direct cast, so it must hold exactly
							// the boxed type (int, bool, uint or double); any other type throws
							// InvalidCastException.
							Num = (int)node.Value;
							break;
						case "State":
							State = (bool)node.Value;
							break;
						case "Mode":
							Mode = (CmpareMode)node.Value;
							// The nested Count, OnDistance and OffDistance children are read only
							// in JetTimeDistance mode, which mirrors ToNode creating them only
							// then.
							if (Mode != CmpareMode.JetTimeDistance)
							{
								break;
							}
							foreach (TreeListNode child in node.Nodes)
							{
								switch (child.Name)
								{
								case "Count":
									Count = (uint)child.Value;
									break;
								case "OnDistance":
									OnDistance = (double)child.Value;
									break;
								case "OffDistance":
									OffDistance = (double)child.Value;
									break;
								}
							}
							break;
						case "LineCount":
							LineCount = (uint)node.Value;
							break;
						case "TimeDistRate":
							TimeDistRate = (double)node.Value;
							break;
						}
					}
					// The label is rebuilt from the parsed Num and State in the same format as
					// ToNode, so it shows the edited values.
					Node.Text = string.Format("{0} [{1}{2}](State:{3})", "DO" + Dispensing.CmdMessages.String[11] + "OUT", new Message("No", "No.", "針號", "针号", "针 ").String, Num, State);
					return true;
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TreeListNode ToNode(Dispensing Dis)
			{
				TreeListNode treeListNode = new TreeListNode("YOut", string.Format("{0} [{1}{2}](State:{3})", "DO" + Dispensing.CmdMessages.String[11] + "OUT", new Message("No", "No.", "針號", "针号", "针 ").String, Num, State), MyTreeListView.OperationType.None)
				{
					ImageIndex = 11,
					IsCommand = true,
					IsMove = true
				};
				// As with the actuation, the Num limit is YOut.Count - 1.
				treeListNode.Nodes.Add(new TreeListNode("Num", new Message("AxialFlow", "Num", "頻道", "频道", "Канал ").String, Num, 0, (double)(Dis.YOut.Count - 1), -1.0, ""));
				treeListNode.Nodes.Add(new TreeListNode("State", new Message("Control", "State", "狀態", "状态", "Состояние").String, State));
				treeListNode.Nodes.Add(new TreeListNode("LineCount", new Message("LineCount", "LineCount", "精密度", "精度", "Канал ").String, LineCount, 0, 100.0, 1.0, ""));
				TreeListNode treeListNode2 = new TreeListNode("Mode", new Message("CmpareMode", "Mode", "比較模式", "比较模式", "Канал ").String, (int)Mode, Mode.GetType(), Dispensing.CmpareModeMessages.String);
				switch (Mode)
				{
				case CmpareMode.More:
				case CmpareMode.Less:
					// As in the actuation, building a node in More or Less mode clears this
					// struct's TimeDistRate.
					TimeDistRate = 0.0;
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 0.0, 0.0, ""));
					break;
				case CmpareMode.U_MoreTime:
				case CmpareMode.D_LessTime:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 10000.0, 0.0, "Seconds"));
					break;
				case CmpareMode.U_LessTime:
				case CmpareMode.D_MoreTime:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 1000.0, 0.0, "Mill/Sec"));
					break;
				case CmpareMode.U_MoreDist:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 100.0, 0.0, "CM/Sec"));
					break;
				case CmpareMode.JetTimeDistance:
					treeListNode.Nodes.Add(new TreeListNode("TimeDistRate", new Message("TimeDistRate", "TimeDistRate", "比較時間(秒)或距離(1米=1Mili)", "比较时间(秒)或距离(1米=1Mili)", "Канал ").String, TimeDistRate, 3, 1000.0, 0.0, "Mill/Sec"));
					treeListNode2.Nodes.Add(new TreeListNode("Count", new Message("計數", "Count", "計數", "计数", "Канал ").String, Count, 0, 10000.0, 0.0, ""));
					treeListNode2.Nodes.Add(new TreeListNode("OnDistance", new Message("OnTimeDistance", "OnDistance", "加壓時間或距離(1米=1Mili)", "加压时间或距离(1米=1Mili)", "Канал ").String, OnDistance, 3, 1000.0, 0.0, "Mill/Sec"));
					treeListNode2.Nodes.Add(new TreeListNode("OffDistance", new Message("OffTimeDistance", "OffDistance", "開放時間或距離(1米=1Mili)", "开放时间或距离(1米=1Mili)", "Канал ").String, OffDistance, 3, 1000.0, 0.0, "Mill/Sec"));
					break;
				}
				treeListNode.Nodes.Add(treeListNode2);
				return treeListNode;
			}
		}
	}
}
