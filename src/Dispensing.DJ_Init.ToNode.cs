/*
 * Builds a two-level tree of the DJ_Init struct's settings for display, and resets those settings
 * to defaults. ToNode reads the current field values and some limits from the owning Dispensing
 * object. Init writes defaults, taking the same object's MaxSpeed, CamPos_Z and Z limits. Both
 * branches of ToNode build the same structure and differ only in the second label string of each
 * node, which is chosen by the system language. DJ_Init is a struct, so Init changes only the
 * instance it is called on.
 */
using System.Runtime.CompilerServices;
using PLC.DispensingEx;

namespace PLC.Dispensing;

public partial class Dispensing : PLC.DispensingEx.DispensingEx
{
	public partial struct DJ_Init
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TreeListNode ToNode(Dispensing Dis)
		{
			// Only the English setting takes this branch. Every other language falls through to
			// the _Cn and Y-suffixed labels below, so a new node must be added in both branches to
			// appear in every language.
			if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
			{
				TreeListNode treeListNode = new TreeListNode("XYZ_Speed_Control_Parameter", "XYZ_Speed_Control_Parameter_Title", OperationType.Command);
				// The bound here is the machine-wide Dis.MaxSpeed rather than a constant. A stored
				// MaxSpeed can therefore sit above it if Dis.MaxSpeed is lowered after the value
				// was set.
				treeListNode.Nodes.Add(new TreeListNode("MaxSpeed", "MaxSpeed", MaxSpeed, 2, Dis.MaxSpeed, 10.0, "RateE"));
				treeListNode.Nodes.Add(new TreeListNode("MoveSpeed", "MoveSpeed", MoveSpeed, 2, 100.0, 0.01, "DefaultTxt"));
				treeListNode.Nodes.Add(new TreeListNode("LineSpeed", "LineSpeed", LineSpeed, 2, 100.0, 0.01, "DefaultTxt"));
				treeListNode.Nodes.Add(new TreeListNode("AxisZSpeed", "AxisZSpeed", AxixZSpeed, 2, 100.0, 0.01, "DefaultTxt"));
				treeListNode.Nodes.Add(new TreeListNode("CornerDistance", "CornerDistance", CornerDistance, 3, 100.0, 0.0, "MillimetreTree"));
				// The data-init choice is shown only when Dis.CameraNum is zero or more. With a
				// negative count the node is left out of the tree, but DataInti keeps its value.
				if (Dis.CameraNum >= 0)
				{
					treeListNode.Nodes.Add(new TreeListNode("DataInitTree", "DataInitTree", (int)DataInti, DataInitStr, GetEnumNames<DataInit_Type>()));
				}
				// The option lists come from Dis.MoveOffset, so MoveSelect is read against those
				// lists. Both the plain and E-suffixed arrays are passed in either language
				// branch.
				treeListNode.Nodes.Add(new TreeListNode("MoveSelectTree", "MoveSelectTree", MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data));
				// The glue timing and backtrack groups are attached as children of the speed root.
				// They are created with OperationType.None, while the root uses Command.
				TreeListNode treeListNode2 = new TreeListNode("GlueControlParameters", "GlueControlParameters_En", OperationType.None);
				treeListNode2.Nodes.Add(new TreeListNode("OnTimeTree", "OnTimeTree", OnTime, 0, 100000.0, 0.0, "ControlPointMsS"));
				treeListNode2.Nodes.Add(new TreeListNode("OffTimeTree", "OffTimeTree", OffTime, 0, 100000.0, 0.0, "ControlPointMsS"));
				treeListNode2.Nodes.Add(new TreeListNode("DotCountTree", "DotCountTree", DotCount, 0, 1000.0, 1.0, ""));
				treeListNode2.Nodes.Add(new TreeListNode("ON_DelayTree", "ON_DelayTree", ON_Delay, 0, 100000.0, 0.0, "ControlPointMsS"));
				treeListNode2.Nodes.Add(new TreeListNode("Up_DelayTree", "Up_DelayTree", Up_Delay, 0, 100000.0, 0.0, "ControlPointMsS"));
				treeListNode2.Nodes.Add(new TreeListNode("SlowTree", "SlowTree", Slow, 2, 100.0, 0.01, "RateE"));
				treeListNode2.Nodes.Add(new TreeListNode("Slow_LTreeTree", "Slow_LTreeTree", Slow_L, 3, 100.0, 0.0, "MillimetreTree"));
				// Instead of constants, this node takes the same Z_MaxDotEnd and Z_MinDotEnd pair
				// that Init uses to clamp WaitPosZ.
				treeListNode2.Nodes.Add(new TreeListNode("WaitPosZTreeTree", "WaitPosZTreeTree", WaitPosZ, 3, Dis.Z_MaxDotEnd, Dis.Z_MinDotEnd, "MillimetreTree"));
				treeListNode.Nodes.Add(treeListNode2);
				TreeListNode treeListNode3 = new TreeListNode("BacktrackTree", "BacktrackParameterTree", OperationType.None);
				treeListNode3.Nodes.Add(new TreeListNode("BacktrackDistanceTree", "BacktrackDistanceTree_En", BacktrackLength, 3, 100.0, 0.0, "MillimetreTree"));
				treeListNode3.Nodes.Add(new TreeListNode("BacktrackGapTree", "BacktrackGapTree_En", BacktrackGap, 3, 10.0, 0.0, "MillimetreTree"));
				treeListNode3.Nodes.Add(new TreeListNode("BacktrackSpeedTree", "BacktrackSpeedTree_En", BacktrackSpeed, 2, 500.0, 0.1, "RateE"));
				// Enum fields are passed as int, together with the name list from GetEnumNames for
				// the same enum type.
				treeListNode3.Nodes.Add(new TreeListNode("BacktrakeTypeTree", "BacktrakeTypeTree_En", (int)BacktrackType, BacktrackTypeStr, GetEnumNames<PlaneAlogrithm.Trajectory.BacktrackType>()));
				treeListNode.Nodes.Add(treeListNode3);
				return treeListNode;
			}
			// Mirror of the English tree. Keep node names, value order and bounds in step with it
			// when either branch changes.
			TreeListNode treeListNode4 = new TreeListNode("XYZ_Speed_Control_Parameter", "XYZ_Speed_Control_Parameter_Cn", OperationType.Command);
			treeListNode4.Nodes.Add(new TreeListNode("MaxSpeed", "MaxSpeedY", MaxSpeed, 2, Dis.MaxSpeed, 10.0, "RateE"));
			treeListNode4.Nodes.Add(new TreeListNode("MoveSpeed", "MoveSpeedY", MoveSpeed, 2, 100.0, 0.01, "DefaultTxt"));
			treeListNode4.Nodes.Add(new TreeListNode("LineSpeed", "LineSpeedY", LineSpeed, 2, 100.0, 0.01, "DefaultTxt"));
			treeListNode4.Nodes.Add(new TreeListNode("AxisZSpeed", "AxisZSpeedY", AxixZSpeed, 2, 100.0, 0.01, "DefaultTxt"));
			treeListNode4.Nodes.Add(new TreeListNode("CornerDistance", "CornerDistanceY", CornerDistance, 3, 100.0, 0.0, "MillimetreTree"));
			if (Dis.CameraNum >= 0)
			{
				treeListNode4.Nodes.Add(new TreeListNode("DataInitTree", "DataInitTree_Cn", (int)DataInti, DataInitStr, GetEnumNames<DataInit_Type>()));
			}
			treeListNode4.Nodes.Add(new TreeListNode("MoveSelectTree", "MoveSelectTree_Cn", MoveSelect, Dis.MoveOffset.Str.data, Dis.MoveOffset.StrE.data));
			TreeListNode treeListNode5 = new TreeListNode("GlueControlParameters", "GlueControlParameters_Cn", OperationType.None);
			treeListNode5.Nodes.Add(new TreeListNode("OnTimeTree", "OnTimeTree_Cn", OnTime, 0, 100000.0, 0.0, "ControlPointMsS"));
			treeListNode5.Nodes.Add(new TreeListNode("OffTimeTree", "OffTimeTree_Cn", OffTime, 0, 100000.0, 0.0, "ControlPointMsS"));
			treeListNode5.Nodes.Add(new TreeListNode("DotCountTree", "DotCountTree_Cn", DotCount, 0, 1000.0, 1.0, ""));
			treeListNode5.Nodes.Add(new TreeListNode("ON_DelayTree", "ON_DelayTree_Cn", ON_Delay, 0, 100000.0, 0.0, "ControlPointMsS"));
			treeListNode5.Nodes.Add(new TreeListNode("Up_DelayTree", "Up_DelayTree_Cn", Up_Delay, 0, 100000.0, 0.0, "ControlPointMsS"));
			treeListNode5.Nodes.Add(new TreeListNode("SlowTree", "SlowTree_Cn", Slow, 2, 100.0, 0.01, "RateE"));
			treeListNode5.Nodes.Add(new TreeListNode("Slow_LTreeTree", "Slow_LTreeTree_Cn", Slow_L, 3, 100.0, 0.0, "MillimetreTree"));
			treeListNode5.Nodes.Add(new TreeListNode("WaitPosZTreeTree", "WaitPosZTreeTree_Cn", WaitPosZ, 3, Dis.Z_MaxDotEnd, Dis.Z_MinDotEnd, "MillimetreTree"));
			treeListNode4.Nodes.Add(treeListNode5);
			TreeListNode treeListNode6 = new TreeListNode("BacktrackTree", "BacktrackParameterTree_Cn", OperationType.None);
			treeListNode6.Nodes.Add(new TreeListNode("BacktrackDistanceTree", "BacktrackDistanceTree_Cn", BacktrackLength, 3, 100.0, 0.0, "MillimetreTree"));
			treeListNode6.Nodes.Add(new TreeListNode("BacktrackGapTree", "BacktrackGapTree_Cn", BacktrackGap, 3, 10.0, 0.0, "MillimetreTree"));
			treeListNode6.Nodes.Add(new TreeListNode("BacktrackSpeedTree", "BacktrackSpeedTree_Cn", BacktrackSpeed, 2, 500.0, 0.1, "RateE"));
			treeListNode6.Nodes.Add(new TreeListNode("BacktrakeTypeTree", "BacktrakeTypeTree_Cn", (int)BacktrackType, BacktrackTypeStr, GetEnumNames<PlaneAlogrithm.Trajectory.BacktrackType>()));
			treeListNode4.Nodes.Add(treeListNode6);
			return treeListNode4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(Dispensing Dis)
		{
			// Starts MaxSpeed at the machine value, which is also the bound ToNode passes for this
			// field.
			MaxSpeed = Dis.MaxSpeed;
			MoveSpeed = 100.0;
			LineSpeed = 10.0;
			AxixZSpeed = 50.0;
			CornerDistance = 0.2;
			DataInti = DataInit_Type.Init;
			MoveSelect = 0;
			OnTime = 100;
			OffTime = 0;
			// DotCount starts at 1, which matches the 1.0 passed beside the 1000.0 for this field
			// in ToNode.
			DotCount = 1;
			ON_Delay = 50;
			Up_Delay = 0;
			Slow = 0.0;
			Slow_L = 0.0;
			// The wait height is the negated camera Z position. For example, CamPos_Z = -12 gives
			// 12, and with Z_MaxDotEnd = 10 the first check lowers it to 10.
			WaitPosZ = 0.0 - Dis.CamPos_Z;
			if (WaitPosZ > Dis.Z_MaxDotEnd)
			{
				WaitPosZ = Dis.Z_MaxDotEnd;
			}
			// The max check runs before the min check, so if Z_MinDotEnd were above Z_MaxDotEnd,
			// WaitPosZ would end at Z_MinDotEnd.
			if (WaitPosZ < Dis.Z_MinDotEnd)
			{
				WaitPosZ = Dis.Z_MinDotEnd;
			}
			BacktrackLength = 0.0;
			BacktrackGap = 0.0;
			// BacktrackSpeed starts at 5.0, which lies between the 0.1 and 500.0 passed for it in
			// ToNode. Length and gap start at 0.0.
			BacktrackSpeed = 5.0;
			BacktrackType = PlaneAlogrithm.Trajectory.BacktrackType.AfterOnAndOff;
		}
	}
}
