/*
 * Defines steps of a dispensing program. Each step converts between its own fields and a
 * TreeListNodeArc tree for editing, and acts on a DispensingArc when run. ToNode builds a parent
 * node whose children carry a value, a decimal count, a maximum, a minimum and a unit, with X/Y/Z
 * limits taken from the DispensingArc. ToObj resets defaults with Init, then reads the children
 * back by name, and NodePositionUpdate clamps X, Y and Z to the children's limits. Run either maps
 * a stored XY through CCD_Pos[0] into the shared Dis.MovePoint and queues a line move and a delay
 * on buffer i, or selects a module by setting Dis.runIndex and its flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;
using PLC.Data.Main;
using BrightIdeasSoftware;

namespace PLC.Dispensing
{
	public partial class DispensingArc : PLC.DispensingEx.DispensingArcEx
	{
		public partial struct DJ_AOI //排列组合模板
		{
 		/// <summary>
 		/// Builds the editing node: a Command node titled with X, Y, Z rounded to three decimals,
 		/// e.g. X=12.34567 shows as "X:12.346". Its children are X, Y and Z with three decimals and
 		/// limits from Dis, the module index Num limited to 0..Dis.AOI.Count-1, T_Num 0..999, Delay
 		/// 0..100000 ms, and a group of ten outputs for Data. X, Y and Z must stay the first three
 		/// children, because NodePositionUpdate reads them by index.
 		/// </summary>
 		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TreeListNodeArc ToNode(DispensingArc Dis)
		{
			// A default struct has a null array, and the loops below read ten entries, so the
			// array is created here first.
			if(Data==null)
			{
				Data=new int[10];
				}
			// Both branches build the same node names and limits; only some display labels differ.
			if(PLC.Control.Main.Language.SysLanguage==PLC.Control.Main.Language.LanguageEnum.Chinese)
			{
				TreeListNodeArc DJ=new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732),string.Format("X:{0} Y:{1} Z:{2}",Math.Round(X,3),Math.Round(Y,3),Math.Round(Z,3)),OperationType.Command);
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638),"位置X",X,3,Dis.X_Max,Dis.X_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644),"位置Y",Y,3,Dis.Y_Max,Dis.Y_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650),"位置Z",Z,3,Dis.Z_Max,Dis.Z_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714),"模块ID",Num,0,Dis.AOI.Count-1,0,""));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428),"次数",T_Num,0,999,0,""));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892),"延时",Delay,0,100000,0,"ms"));
				TreeListNodeArc AOIIO=new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724),"输出控制",OperationType.None);
				for(int i=0;i<10;i++)
				{
					// Each output child is named from the group name plus its index and accepts
					// the full int range.
					AOIIO.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724)+i.ToString(),"输出控制"+i.ToString(),Data[i],0,int.MaxValue,int.MinValue,""));
					}
				DJ.Nodes.Add(AOIIO);
				return DJ;
				}
			{
				TreeListNodeArc DJ=new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732),string.Format("X:{0} Y:{1} Z:{2}",Math.Round(X,3),Math.Round(Y,3),Math.Round(Z,3)),OperationType.Command);
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8638),"位置X",X,3,Dis.X_Max,Dis.X_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8644),"位置Y",Y,3,Dis.Y_Max,Dis.Y_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8650),"位置Z",Z,3,Dis.Z_Max,Dis.Z_Min,"mm"));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714),"模块修改次数",Num,0,Dis.AOI.Count-1,0,""));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45428),"次数修改次数",T_Num,0,999,0,""));
				DJ.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9892),"延时修改次数",Delay,0,100000,0,"ms"));
				TreeListNodeArc AOIIO=new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724),"输出控制修改次数",OperationType.None);
				for(int i=0;i<10;i++)
				{
					AOIIO.Nodes.Add(new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45724)+i.ToString(),"输出控制修改次数"+i.ToString(),Data[i],0,int.MaxValue,int.MinValue,""));
					}
				DJ.Nodes.Add(AOIIO);
				return DJ;
				}
			}
		/// <summary>
		/// Clamps X, Y and Z into the limits stored on the node's first three children, then writes
		/// each value back to its child even when it was already in range. Example: with child 0 at
		/// maximum 300 and X=310.5, X becomes 300 and child 0 shows 300.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void NodePositionUpdate(TreeListNodeArc Node,DispensingArc Dis)
		{
			if(X>Node.Nodes[0].Maximum)
			{
				this.X=Node.Nodes[0].Maximum;
				}
			else if(X<Node.Nodes[0].Minimum)
			{
				this.X=Node.Nodes[0].Minimum;
				}
			Node.Nodes[0].Value=this.X;
			if(Y>Node.Nodes[1].Maximum)
			{
				this.Y=Node.Nodes[1].Maximum;
				}
			else if(Y<Node.Nodes[1].Minimum)
			{
				this.Y=Node.Nodes[1].Minimum;
				}
			Node.Nodes[1].Value=this.Y;
			if(Z>Node.Nodes[2].Maximum)
			{
				this.Z=Node.Nodes[2].Maximum;
				}
			else if(Z<Node.Nodes[2].Minimum)
			{
				this.Z=Node.Nodes[2].Minimum;
				}
			Node.Nodes[2].Value=this.Z;
			// A node not yet placed in a view has no TreeView, so the refresh is skipped; when it
			// is placed, the view is cast to ObjectListView.
			if(Node.TreeView!=null)
			{
				((ObjectListView)Node.TreeView).RefreshObject(Node);
				}
			}
		/// <summary>
		/// Resets to defaults: position at the origin, module 0, T_Num 0, a 100 ms delay and all
		/// outputs zero. An existing Data array keeps its length and is only cleared.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Init()
		{
			if(Data==null)
			{
				Data=new int[10];
				}
			X=0;
			Y=0;
			Z=0;
			Num=0;
			T_Num=0;
			Delay=100;
			Array.Clear(Data,0,Data.Length);
			}
		/// <summary>
		/// Returns false and queues nothing when Num is negative. Otherwise it records Num as
		/// Dis.runIndex, marks that AOI module as 执行, maps X and Y through CCD_Pos[0] into PtPos,
		/// and queues a line move and then a delay on buffer i.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal unsafe bool Run(int i,DispensingArc Dis)
		{
			if(this.Num>=0)
			{
				Dis.runIndex=Num;
				Dis.AOI[Dis.runIndex].Flag=Dispensing.State.执行;
				PLC.Data.Main.BaseStructure.XYPosition Pt=new PLC.Data.Main.BaseStructure.XYPosition();
				Pt.X=X;
				Pt.Y=Y;
				PLC.Data.Main.BaseStructure.XYPosition Ipos=new PLC.Data.Main.BaseStructure.XYPosition();
				 PLC.Data.Main.Calculate.OperationPos(Pt, Dis.CCD_Pos[0],ref Ipos);
				Dis.MovePoint.Type=DJ_Type.AOI;
				// Position X and Y stay zero because the planar target travels in PtPos, while Z
				// is the stored height plus CamPos_Z.
				Dis.MovePoint.Position.X=0;
				Dis.MovePoint.Position.Y=0;
				Dis.MovePoint.Position.Z=Z+Dis.CamPos_Z;
				Dis.MovePoint.PtPos.X=Ipos.X;
				Dis.MovePoint.PtPos.Y=Ipos.Y;
				Dis.MovePoint.A=0;
				Dis.MovePoint.C=0;
				// The speed is LineSpeed taken as a percentage of MaxSpeed; e.g. LineSpeed 50 and
				// MaxSpeed 200 gives 100.
				Dis.MovePoint.Vel=Dis.DJINIT.LineSpeed*Dis.DJINIT.MaxSpeed/100;
				Dis.MovePoint.MoveSelect=Dis.MoveOffset.Num;
				// The delay is queued after the move, on the same buffer index i.
				Dis.Conti_Line(Dis.MovePoint,false,(uint)i);
				Dis.BufDelay(Delay,(uint)i);
				return true;
				}
			return false;
			}
			}
		/// <summary>
		/// A positioned step carrying a delay, a SavePos index (0..9999 in the editor) and a
		/// Tolerance in mm (0.01..100 in the editor, 0.2 by default).
		/// </summary>
		public struct DJ_Altimetry
		{
		public double X;
		public double Y;
		public double Z;
		public int Delay;
		public int SavePos;
		public double Tolerance;
 		/// <summary>
 		/// Returns false and leaves the fields untouched unless the node has the altimetry node
 		/// name and at least one child. On a match it resets to the Init defaults first, so any
 		/// child that is absent leaves its default rather than the old value. It then copies
 		/// children by name, ignores unknown names and rewrites the node title from the new X, Y
 		/// and Z.
 		/// </summary>
 		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ToObj(TreeListNodeArc Node,DispensingArc Dis)
		{
			if(Node.Name==LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742)&&Node.Nodes.Count>0)
			{
				Init();
				foreach(TreeListNodeArc item in Node.Nodes)
				{
					switch(item.Name)
					{
						case "位置X":
							this.X=(double)item.Value;
							break;
						case "位置Y":
							this.Y=(double)item.Value;
							break;
						case "位置Z":
							this.Z=(double)item.Value;
							break;
						case "延时":
							this.Delay=(int)item.Value;
							break;
						case "取料出胶位":
							this.SavePos=(int)item.Value;
							break;
						case "取料高度补偿":
							this.Tolerance=(double)item.Value;
							break;
						default:
							break;
						}
					}
				if(PLC.Control.Main.Language.SysLanguage==PLC.Control.Main.Language.LanguageEnum.Chinese)
				{
					Node.Text=string.Format("排列组合 X:{0} Y:{1} Z:{2} ",Math.Round(this.X,3),Math.Round(this.Y,3),Math.Round(this.Z,3));
					}
				else
				{
					Node.Text=string.Format("排列组合 X:{0} Y:{1} Z:{2} ",Math.Round(this.X,3),Math.Round(this.Y,3),Math.Round(this.Z,3));
					}
				return true;
				}
			return false;
			}
		/// <summary>
		/// Uses the same name lookup as ToObj and gives each child the name ToObj switches on, so a
		/// node built here reads back into an equal step. X, Y and Z come first for
		/// NodePositionUpdate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TreeListNodeArc ToNode(DispensingArc Dis)
		{
			if(PLC.Control.Main.Language.SysLanguage==PLC.Control.Main.Language.LanguageEnum.Chinese)
			{
				return new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742),string.Format("排列组合 X:{0} Y:{1} Z:{2} ",Math.Round(X,3),Math.Round(Y,3),Math.Round(Z,3)),OperationType.Command)
				{
					Nodes=
					{
						new TreeListNodeArc("位置X","位置X",X,3,Dis.X_Max,Dis.X_Min,"mm"),
						new TreeListNodeArc("位置Y","位置Y",Y,3,Dis.Y_Max,Dis.Y_Min,"mm"),
						new TreeListNodeArc("位置Z","位置Z",Z,3,Dis.Z_Max,Dis.Z_Min,"mm"),
						new TreeListNodeArc("延时","延时",Delay,0,100000,0,"ms"),
						new TreeListNodeArc("取料出胶位","取料出胶位",SavePos,0,9999,0,""),
						new TreeListNodeArc("取料高度补偿","取料高度补偿",Tolerance,3,100,0.01,"mm")
						}};
				}
			return new TreeListNodeArc(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742),string.Format("排列组合 X:{0} Y:{1} Z:{2} ",Math.Round(X,3),Math.Round(Y,3),Math.Round(Z,3)),OperationType.Command)
			{
				Nodes=
				{
					new TreeListNodeArc("位置X","位置X",X,3,Dis.X_Max,Dis.X_Min,"mm"),
					new TreeListNodeArc("位置Y","位置Y",Y,3,Dis.Y_Max,Dis.Y_Min,"mm"),
					new TreeListNodeArc("位置Z","位置Z",Z,3,Dis.Z_Max,Dis.Z_Min,"mm"),
					new TreeListNodeArc("延时","延时修改次数",Delay,0,100000,0,"ms"),
					new TreeListNodeArc("取料出胶位","取料出胶位",SavePos,0,9999,0,""),
					new TreeListNodeArc("取料高度补偿","取料高度补偿",Tolerance,3,100,0.01,"mm")
					}};
			}
		/// <summary>
		/// Clamps in the same way as the placed-point step, e.g. Z=-5 with a child 2 minimum of 0
		/// becomes 0 and is written back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void NodePositionUpdate(TreeListNodeArc Node,DispensingArc Dis)
		{
			if(X>Node.Nodes[0].Maximum)
			{
				this.X=Node.Nodes[0].Maximum;
				}
			else if(X<Node.Nodes[0].Minimum)
			{
				this.X=Node.Nodes[0].Minimum;
				}
			Node.Nodes[0].Value=this.X;
			if(Y>Node.Nodes[1].Maximum)
			{
				this.Y=Node.Nodes[1].Maximum;
				}
			else if(Y<Node.Nodes[1].Minimum)
			{
				this.Y=Node.Nodes[1].Minimum;
				}
			Node.Nodes[1].Value=this.Y;
			if(Z>Node.Nodes[2].Maximum)
			{
				this.Z=Node.Nodes[2].Maximum;
				}
			else if(Z<Node.Nodes[2].Minimum)
			{
				this.Z=Node.Nodes[2].Minimum;
				}
			Node.Nodes[2].Value=this.Z;
			if(Node.TreeView!=null)
			{
				((ObjectListView)Node.TreeView).RefreshObject(Node);
				}
			}
		/// <summary>
		/// Provides the defaults for a new step, and ToObj also applies them before it reads a
		/// node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Init()
		{
			this.X=0;
			this.Y=0;
			this.Z=0;
			this.Delay=100;
			this.SavePos=0;
			this.Tolerance=0.2;
			}
		/// <summary>
		/// Queues the same move and delay as the placed-point step, but with no Num check. It tags
		/// the point as Altimetry and leaves runIndex and the module flags unchanged. SavePos and
		/// Tolerance play no part here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal unsafe void Run(int i,DispensingArc Dis)
		{
			PLC.Data.Main.BaseStructure.XYPosition Pt=new PLC.Data.Main.BaseStructure.XYPosition();
			Pt.X=X;
			Pt.Y=Y;
			PLC.Data.Main.BaseStructure.XYPosition Ipos=new PLC.Data.Main.BaseStructure.XYPosition();
			 PLC.Data.Main.Calculate.OperationPos(Pt, Dis.CCD_Pos[0],ref Ipos);
			Dis.MovePoint.Type=DJ_Type.Altimetry;
			Dis.MovePoint.Position.X=0;
			Dis.MovePoint.Position.Y=0;
			Dis.MovePoint.Position.Z=Z+Dis.CamPos_Z;
			Dis.MovePoint.PtPos.X=Ipos.X;
			Dis.MovePoint.PtPos.Y=Ipos.Y;
			Dis.MovePoint.A=0;
			Dis.MovePoint.C=0;
			Dis.MovePoint.Vel=Dis.DJINIT.LineSpeed*Dis.DJINIT.MaxSpeed/100;
			Dis.MovePoint.MoveSelect=Dis.MoveOffset.Num;
			Dis.Conti_Line(Dis.MovePoint,false,(uint)i);
			Dis.BufDelay(Delay,(uint)i);
			}
			}
		/// <summary>
		/// A step that selects a flow module by index and carries ten output values edited through
		/// the tree.
		/// </summary>
		public struct DJ_Action //流程模块 ID
		{
		public int Num;
		public int []Data;
 		/// <summary>
 		/// Matches only a node named 流程模块 that has children, resets via Init, then reads 模块ID into
 		/// Num. It reads the 输出控制 group by position: the k-th child fills Data[k] only if its name
 		/// is 输出控制 followed by k. Example: a child in position 3 named 输出控制3 fills Data[3]; under
 		/// any other name Data[3] stays 0 from Init.
 		/// </summary>
 		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ToObj(TreeListNodeArc Node,DispensingArc Dis)
		{
			if(Data==null)
			{
				Data=new int[10];
				}
			if(Node.Name=="流程模块"&&Node.Nodes.Count>0)
			{
				Init();
				foreach(TreeListNodeArc item in Node.Nodes)
				{
					if(item.Name=="模块ID")
					{
						this.Num=(int)item.Value;
						continue;
						}
					if(item.Name=="输出控制")
					{
						// ih counts positions, not matches, so a child with a mismatched name
						// leaves only its own slot untouched and later children still land at
						// their own index.
						int ih=0;
						foreach(TreeListNodeArc item5 in item.Nodes)
						{
							string sName="输出控制"+ih.ToString();
							if(item5.Name==sName)
							{
								Data[ih]=(int)item5.Value;
								}
							ih++;
							}
						}
					}
				if(PLC.Control.Main.Language.SysLanguage==PLC.Control.Main.Language.LanguageEnum.Chinese)
				{
					Node.Text=string.Format("流程模块 ID {0}",Num);
					}
				else
				{
					Node.Text=string.Format("流程模块 ID {0}",Num);
					}
				return true;
				}
			return false;
			}
		/// <summary>
		/// Builds a None-type node, unlike the Command nodes of the positioned steps. The module
		/// index is limited to 0..Dis.Action.Count-1, and the outputs are named so that ToObj's
		/// positional name check succeeds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TreeListNodeArc ToNode(DispensingArc Dis)
		{
			if(Data==null)
			{
				Data=new int[10];
				}
			if(PLC.Control.Main.Language.SysLanguage==PLC.Control.Main.Language.LanguageEnum.Chinese)
			{
				TreeListNodeArc DJ=new TreeListNodeArc("流程模块",string.Format("流程模块 ID {0}",Num),OperationType.None);
				DJ.Nodes.Add(new TreeListNodeArc("模块ID","模块ID",Num,0,Dis.Action.Count-1,0,""));
				TreeListNodeArc AOIIO=new TreeListNodeArc("输出控制","输出控制",OperationType.None);
				for(int i=0;i<10;i++)
				{
					AOIIO.Nodes.Add(new TreeListNodeArc("输出控制"+i.ToString(),"输出控制"+i.ToString(),Data[i],0,int.MaxValue,int.MinValue,""));
					}
				DJ.Nodes.Add(AOIIO);
				return DJ;
				}
			{
				TreeListNodeArc DJ=new TreeListNodeArc("流程模块",string.Format("流程模块 ID {0}",Num),OperationType.None);
				DJ.Nodes.Add(new TreeListNodeArc("模块ID","模块修改次数",Num,0,Dis.Action.Count-1,0,""));
				TreeListNodeArc AOIIO=new TreeListNodeArc("输出控制","输出控制修改次数",OperationType.None);
				for(int i=0;i<10;i++)
				{
					AOIIO.Nodes.Add(new TreeListNodeArc("输出控制"+i.ToString(),"输出控制修改次数"+i.ToString(),Data[i],0,int.MaxValue,int.MinValue,""));
					}
				DJ.Nodes.Add(AOIIO);
				return DJ;
				}
			}
		/// <summary>
		/// Resets Num to 0 and clears the outputs, creating the array first if it is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Init()
		{
			if(Data==null)
			{
				Data=new int[10];
				}
			Num=0;
			Array.Clear(Data,0,Data.Length);
			}
		/// <summary>
		/// Queues no motion and ignores i. It selects module Num only when Num is non-negative and
		/// the Action list is not empty, storing Num in Dis.runIndex; otherwise it returns false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool Run(int i,DispensingArc Dis)
		{
			if(Num>=0&&Dis.Action.Count>0)
			{
				Dis.runIndex=Num;
				// The selected module is marked 执行, as the placed-point step marks its module.
				Dis.Action[Num].Flag=Dispensing.State.执行;
				return true;
				}
			return false;
			}
			}
		/// <summary>
		/// None of the step structs above reads the enums below.
		/// </summary>
		public enum ArcType
		{
		Arc,
		Evolvent,
		EvolventClose,
		}
		public enum ArrayMode
		{
		XY_Sort,
		YX_Sort,
		}
		public enum CalculateMode
		{
		不定位,
		定位,
		}
		}
	}
