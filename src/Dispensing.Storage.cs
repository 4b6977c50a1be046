/*
 * Converts dispensing step objects to and from tree nodes, and stores and loads step programs in
 * the database for each product. GetObject picks a step type from a node's name and fills it
 * through ToObj, while GetNode and GetType go the other way by testing the object's type, giving a
 * node through ToNode or a DJ_Type value. Adding a step type needs a case in GetObject and a
 * branch in both GetNode and GetType. Each database method takes DbMutex before using Dis_db and
 * releases it in a finally block. Read_db loads the first stored row for the current product,
 * GroupIndex and UseNum into DataRow, GetNode(ushort) reads that row into a separate tree, and
 * CopyTo copies the current product's rows to another product ID.
 */
using System;
using System.Collections.Generic;
using PLC.Data;
using PLC.Data.SerializerTool;
using PLC.Control.Main;
using PLC.DispensingEx;

namespace PLC.Dispensing;

public partial class Dispensing : DispensingEx.DispensingEx
{
	/// <summary>
	/// Builds a step object from a tree node. The match is on Node.Name, the name each step's ToNode
	/// gives its node. An unknown name, or a ToObj that returns false, gives null rather than
	/// throwing.
	/// </summary>
	public static object GetObject(TreeListNode Node, Dispensing Dis)
	{
		// Node must not be null, because its Name is read first. A null Name matches no constant
		// and no guarded case, so it falls to default. Cases are tried in order, so a guarded name
		// that equals a later constant label is taken by the earlier case.
		switch (Node.Name)
		{
		case "XYZ_Speed_Control_Parameter":
		{
			DJ_Init item = default(DJ_Init);
			// ToObj fills item from the node. If it returns false, the partly filled item is
			// dropped and the caller gets null, the same result as for an unknown name.
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		// Names a step's ToNode builds from the string table are compared through the same call,
		// so they are matched by a guard rather than a constant label.
		case string name when name == StringTable.Get(7826):
		{
			DJ_SetMoveSelect item = default(DJ_SetMoveSelect);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == StringTable.Get(9808):
		{
			DJ_Move item = default(DJ_Move);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "起点位置":
		{
			DJ_Start item = default(DJ_Start);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "结束位置":
		{
			DJ_End item = default(DJ_End);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "指令_点位":
		{
			DJ_Line item = default(DJ_Line);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		// Constant fields from other classes can be labels here only because they are compile-time
		// constants. A value computed at run time would need a guard like the StringTable cases.
		case Language.Str_RunSet:
		{
			DJ_Lines item = default(DJ_Lines);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "Dispensing.cs[321]:直线":
		{
			DJ_GroupLine item = default(DJ_GroupLine);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "DJ_Dot":
		{
			DJ_Dot item = default(DJ_Dot);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "點膠參數設定":
		{
			DJ_DotParameter item = default(DJ_DotParameter);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "Delay":
		{
			DJ_Delay item = default(DJ_Delay);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "Actuate":
		{
			DJ_Actuate item = default(DJ_Actuate);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9924):
		{
			DJ_Out item = default(DJ_Out);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9934):
		{
			DJ_In item = default(DJ_In);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32238):
		{
			DJ_AxisWait item = default(DJ_AxisWait);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case TextName.DJ_Arc_Pass:
		{
			DJ_Arc_Pass item = default(DJ_Arc_Pass);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "圆心弧线":
		{
			DJ_Arc_Cen item = default(DJ_Arc_Cen);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case XmlSet.BR_Curve:
		{
			DJ_Curve item = default(DJ_Curve);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "JGXZ":
		{
			DJ_AxisRun item = default(DJ_AxisRun);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716):
		{
			DJ_Vision item = default(DJ_Vision);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856):
		{
			DJ_Calculate item = default(DJ_Calculate);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "操作点位置":
		{
			DJ_AOI item = default(DJ_AOI);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "高度检测":
		{
			DJ_Altimetry item = default(DJ_Altimetry);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "Index":
		{
			DJ_Action item = default(DJ_Action);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case string name when name == StringTable.Get(4316):
		{
			DJ_Array item = default(DJ_Array);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "多阵列跟随":
		{
			DJ_ArrayFollow item = default(DJ_ArrayFollow);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "多阵列结束":
		{
			DJ_ArrayEnd item = default(DJ_ArrayEnd);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "GOTO":
		{
			DJ_Goto item = default(DJ_Goto);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "暂停":
		{
			DJ_Pause item = default(DJ_Pause);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "子":
		{
			DJ_Sub item = default(DJ_Sub);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "返回主程序":
		{
			DJ_SubEnd item = default(DJ_SubEnd);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "子程式":
		{
			DJ_CallSub item = default(DJ_CallSub);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "結束加工流程":
		{
			DJ_ProEnd item = default(DJ_ProEnd);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "清針策略":
		{
			DJ_Clear item = default(DJ_Clear);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "LineSpeed":
		{
			DJ_LineSpeed item = default(DJ_LineSpeed);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "LineParameter":
		{
			DJ_LineParameter item = default(DJ_LineParameter);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		case "DJ_Label":
		{
			DJ_Label item = default(DJ_Label);
			if (item.ToObj(Node, Dis))
			{
				return item;
			}
			return null;
		}
		// Unrecognised names end here, so a caller cannot tell an unknown step from one whose
		// ToObj failed.
		default:
			return null;
		}
	}

	/// <summary>
	/// Does the reverse of GetObject. The first type test that matches calls that step's ToNode, so
	/// a node rebuilt this way can be read back by GetObject only if its ToNode sets a Name that
	/// GetObject's switch lists.
	/// </summary>
	public static TreeListNode GetNode(object obj, Dispensing Dis)
	{
		// A null obj fails every is test and reaches the final return null, the same as an object
		// of an unlisted type.
		if (obj is DJ_Init)
		{
			return ((DJ_Init)obj).ToNode(Dis);
		}
		if (obj is DJ_SetMoveSelect)
		{
			return ((DJ_SetMoveSelect)obj).ToNode(Dis);
		}
		if (obj is DJ_Move)
		{
			return ((DJ_Move)obj).ToNode(Dis);
		}
		if (obj is DJ_Start)
		{
			return ((DJ_Start)obj).ToNode(Dis);
		}
		if (obj is DJ_End)
		{
			return ((DJ_End)obj).ToNode(Dis);
		}
		if (obj is DJ_Line)
		{
			return ((DJ_Line)obj).ToNode(Dis);
		}
		if (obj is DJ_Lines)
		{
			return ((DJ_Lines)obj).ToNode(Dis);
		}
		if (obj is DJ_GroupLine)
		{
			return ((DJ_GroupLine)obj).ToNode(Dis);
		}
		if (obj is DJ_Dot)
		{
			return ((DJ_Dot)obj).ToNode(Dis);
		}
		if (obj is DJ_Delay)
		{
			return ((DJ_Delay)obj).ToNode(Dis);
		}
		if (obj is DJ_Actuate)
		{
			return ((DJ_Actuate)obj).ToNode(Dis);
		}
		if (obj is DJ_Out)
		{
			return ((DJ_Out)obj).ToNode(Dis);
		}
		if (obj is DJ_In)
		{
			return ((DJ_In)obj).ToNode(Dis);
		}
		if (obj is DJ_AxisWait)
		{
			return ((DJ_AxisWait)obj).ToNode(Dis);
		}
		if (obj is DJ_Arc_Pass)
		{
			return ((DJ_Arc_Pass)obj).ToNode(Dis);
		}
		if (obj is DJ_Arc_Cen)
		{
			return ((DJ_Arc_Cen)obj).ToNode(Dis);
		}
		if (obj is DJ_Curve)
		{
			return ((DJ_Curve)obj).ToNode(Dis);
		}
		if (obj is DJ_AxisRun)
		{
			return ((DJ_AxisRun)obj).ToNode(Dis);
		}
		if (obj is DJ_Vision)
		{
			return ((DJ_Vision)obj).ToNode(Dis);
		}
		if (obj is DJ_Calculate)
		{
			return ((DJ_Calculate)obj).ToNode(Dis);
		}
		if (obj is DJ_AOI)
		{
			return ((DJ_AOI)obj).ToNode(Dis);
		}
		if (obj is DJ_Altimetry)
		{
			return ((DJ_Altimetry)obj).ToNode(Dis);
		}
		if (obj is DJ_Action)
		{
			return ((DJ_Action)obj).ToNode(Dis);
		}
		if (obj is DJ_Array)
		{
			return ((DJ_Array)obj).ToNode(Dis);
		}
		if (obj is DJ_ArrayFollow)
		{
			return ((DJ_ArrayFollow)obj).ToNode(Dis);
		}
		if (obj is DJ_ArrayEnd)
		{
			return ((DJ_ArrayEnd)obj).ToNode(Dis);
		}
		if (obj is DJ_Goto)
		{
			return ((DJ_Goto)obj).ToNode(Dis);
		}
		if (obj is DJ_Pause)
		{
			return ((DJ_Pause)obj).ToNode(Dis);
		}
		if (obj is DJ_Sub)
		{
			return ((DJ_Sub)obj).ToNode(Dis);
		}
		if (obj is DJ_SubEnd)
		{
			return ((DJ_SubEnd)obj).ToNode(Dis);
		}
		if (obj is DJ_CallSub)
		{
			return ((DJ_CallSub)obj).ToNode(Dis);
		}
		if (obj is DJ_ProEnd)
		{
			return ((DJ_ProEnd)obj).ToNode(Dis);
		}
		if (obj is DJ_Clear)
		{
			return ((DJ_Clear)obj).ToNode(Dis);
		}
		if (obj is DJ_DotParameter)
		{
			return ((DJ_DotParameter)obj).ToNode(Dis);
		}
		if (obj is DJ_LineParameter)
		{
			return ((DJ_LineParameter)obj).ToNode(Dis);
		}
		if (obj is DJ_LineSpeed)
		{
			return ((DJ_LineSpeed)obj).ToNode(Dis);
		}
		if (obj is DJ_Label)
		{
			return ((DJ_Label)obj).ToNode(Dis);
		}
		// Reached for null or for any type without a branch above, so callers must handle a null
		// node.
		return null;
	}

	/// <summary>
	/// Maps a step object to its DJ_Type by the same kind of type tests as GetNode. DJ_Type.None
	/// stands for null or an unlisted type.
	/// </summary>
	public static DispensingEx.DispensingEx.DJ_Type GetType(object obj)
	{
		if (obj is DJ_Init)
		{
			return DispensingEx.DispensingEx.DJ_Type.Init;
		}
		if (obj is DJ_SetMoveSelect)
		{
			return DispensingEx.DispensingEx.DJ_Type.SetMoveSelect;
		}
		if (obj is DJ_Move)
		{
			return DispensingEx.DispensingEx.DJ_Type.Move;
		}
		if (obj is DJ_Start)
		{
			return DispensingEx.DispensingEx.DJ_Type.Start;
		}
		if (obj is DJ_End)
		{
			return DispensingEx.DispensingEx.DJ_Type.End;
		}
		if (obj is DJ_Line)
		{
			return DispensingEx.DispensingEx.DJ_Type.Line;
		}
		if (obj is DJ_Lines)
		{
			return DispensingEx.DispensingEx.DJ_Type.Lines;
		}
		if (obj is DJ_GroupLine)
		{
			return DispensingEx.DispensingEx.DJ_Type.GroupLine;
		}
		if (obj is DJ_Dot)
		{
			return DispensingEx.DispensingEx.DJ_Type.Dot;
		}
		if (obj is DJ_Delay)
		{
			return DispensingEx.DispensingEx.DJ_Type.Delay;
		}
		if (obj is DJ_Actuate)
		{
			return DispensingEx.DispensingEx.DJ_Type.Actuate;
		}
		if (obj is DJ_Out)
		{
			return DispensingEx.DispensingEx.DJ_Type.Out;
		}
		if (obj is DJ_In)
		{
			return DispensingEx.DispensingEx.DJ_Type.In;
		}
		if (obj is DJ_AxisWait)
		{
			return DispensingEx.DispensingEx.DJ_Type.AxisWait;
		}
		if (obj is DJ_Arc_Pass)
		{
			return DispensingEx.DispensingEx.DJ_Type.Arc_Pass;
		}
		if (obj is DJ_Arc_Cen)
		{
			return DispensingEx.DispensingEx.DJ_Type.Arc_Cen;
		}
		if (obj is DJ_Curve)
		{
			return DispensingEx.DispensingEx.DJ_Type.Curve;
		}
		if (obj is DJ_AxisRun)
		{
			return DispensingEx.DispensingEx.DJ_Type.AxisRun;
		}
		if (obj is DJ_Vision)
		{
			return DispensingEx.DispensingEx.DJ_Type.Vision;
		}
		if (obj is DJ_Calculate)
		{
			return DispensingEx.DispensingEx.DJ_Type.Calculate;
		}
		if (obj is DJ_AOI)
		{
			return DispensingEx.DispensingEx.DJ_Type.AOI;
		}
		if (obj is DJ_Altimetry)
		{
			return DispensingEx.DispensingEx.DJ_Type.Altimetry;
		}
		if (obj is DJ_Action)
		{
			return DispensingEx.DispensingEx.DJ_Type.Action;
		}
		if (obj is DJ_Array)
		{
			return DispensingEx.DispensingEx.DJ_Type.Array;
		}
		if (obj is DJ_ArrayFollow)
		{
			return DispensingEx.DispensingEx.DJ_Type.ArrayFollow;
		}
		if (obj is DJ_ArrayEnd)
		{
			return DispensingEx.DispensingEx.DJ_Type.ArrayEnd;
		}
		if (obj is DJ_Goto)
		{
			return DispensingEx.DispensingEx.DJ_Type.Goto;
		}
		if (obj is DJ_Pause)
		{
			return DispensingEx.DispensingEx.DJ_Type.Pause;
		}
		if (obj is DJ_Sub)
		{
			return DispensingEx.DispensingEx.DJ_Type.Sub;
		}
		if (obj is DJ_SubEnd)
		{
			return DispensingEx.DispensingEx.DJ_Type.SubEnd;
		}
		if (obj is DJ_CallSub)
		{
			return DispensingEx.DispensingEx.DJ_Type.CallSub;
		}
		if (obj is DJ_ProEnd)
		{
			return DispensingEx.DispensingEx.DJ_Type.ProEnd;
		}
		if (obj is DJ_Clear)
		{
			return DispensingEx.DispensingEx.DJ_Type.Clear;
		}
		if (obj is DJ_LineSpeed)
		{
			return DispensingEx.DispensingEx.DJ_Type.LineSpeed;
		}
		if (obj is DJ_DotParameter)
		{
			return DispensingEx.DispensingEx.DJ_Type.DotParameter;
		}
		if (obj is DJ_LineParameter)
		{
			return DispensingEx.DispensingEx.DJ_Type.LineParameter;
		}
		if (obj is DJ_Label)
		{
			return DispensingEx.DispensingEx.DJ_Type.Label;
		}
		return DispensingEx.DispensingEx.DJ_Type.None;
	}

	/// <summary>
	/// Replaces every stored row of ProductID with a copy of the current product's rows. For
	/// example, with CurrentID 3 holding four rows and ProductID 5, the old rows of product 5 are
	/// deleted and the four rows are added again under ID 5.
	/// </summary>
	public static void CopyTo(long ProductID)
	{
		try
		{
			DbMutex.WaitOne();
			// Copying a product onto itself would delete the very rows it is about to read, so the
			// method returns early. The finally block still releases the mutex.
			if (ProductID == PLC.Data.PLC.CurrentID) return;
			// Deleting comes before the read and the add, so the target ends up holding only the
			// copied rows. If the current product has no rows, the target is simply left empty.
			Dis_db.Del(ProductID);
			List<Dis_row> list = Dis_db.Find(PLC.Data.PLC.CurrentID);
			if (list.Count > 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					// The rows read for the source are given the new ID in place and then added as
					// a batch.
					list[i].ProductID = ProductID;
				}
				Dis_db.AddRange(list);
			}
		}
		finally
		{
			DbMutex.ReleaseMutex();
		}
	}

	/// <summary>
	/// Reloads the selected program into DataRow only when the inherited UpDate flag is set or the
	/// caller forces it. Otherwise the call does nothing apart from taking and releasing the mutex.
	/// </summary>
	public void Read_db(bool UpDate = false)
	{
		try
		{
			DbMutex.WaitOne();
			// The non-short-circuit | still gives true if either flag is set. Passing true forces
			// a reload even when base.UpDate is false.
			if (base.UpDate | UpDate)
			{
				// Only the first matching row is used, and its Command bytes are deserialized as a
				// SaveNode.
				List<Dis_row> list = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, UseNum);
				if (list.Count > 0)
				{
					DataRow.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(list[0].Command));
				}
				// The flag is cleared even when no row was found. If the find or the deserialize
				// throws, this line is skipped, so the flag stays set and the next call tries
				// again.
				base.UpDate = false;
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			DbMutex.ReleaseMutex();
		}
	}

	/// <summary>
	/// Same as Read_db above, but it first selects program Num.
	/// </summary>
	public void Read_db(byte Num, bool Update = false)
	{
		try
		{
			DbMutex.WaitOne();
			if (base.UpDate | Update)
			{
				// UseNum changes only when a reload happens. With both flags false, Num is ignored
				// and the previous selection stays.
				UseNum = Num;
				List<Dis_row> list = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, UseNum);
				if (list.Count > 0)
				{
					DataRow.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(list[0].Command));
				}
				base.UpDate = false;
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			DbMutex.ReleaseMutex();
		}
	}

	/// <summary>
	/// Reads one step straight from the database without touching the loaded tree. The lookup uses
	/// the selected program UseNum, and Num is the index of the child node returned.
	/// </summary>
	public TreeListNode GetNode(ushort Num)
	{
		try
		{
			DbMutex.WaitOne();
			// The same lookup as Read_db, except that the result goes into a fresh TreeListNode,
			// so DataRow and the UpDate flag are left unchanged.
			List<Dis_row> list = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, UseNum);
			if (list.Count > 0)
			{
				TreeListNode treeListNode = new TreeListNode();
				treeListNode.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(list[0].Command));
				// Num counts top-level children only. With three children, Num 0 to 2 returns a
				// node and Num 3 returns null.
				if (Num >= 0 && Num < treeListNode.Nodes.Count)
				{
					return treeListNode.Nodes[Num];
				}
				return null;
			}
			return null;
		}
		catch (Exception)
		{
			// A failed find or deserialize is reported as null, the same as a missing row or an
			// index out of range.
			return null;
		}
		finally
		{
			DbMutex.ReleaseMutex();
		}
	}

	internal void ResetCurMark()
	{
		// While Busy is true, CurMark keeps its value. Otherwise -1 marks that no step is current.
		if (!Busy)
		{
			CurMark = -1;
		}
	}
}
