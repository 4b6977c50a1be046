/*
 * Converts one straight-line dispensing step between its DJ_GroupLine fields and a tree of
 * TreeListNode entries shown in an editable list. ToNode builds a parent node holding a
 * start-point node and an end-point node, each with X, Y and Z children, followed by valve index,
 * operation point, two extension lengths, offset and speed children. ToObj reads such a tree back
 * by matching child names, then rewrites the display texts. NodePositionUpdate clamps the
 * coordinates into each child's limits and writes them into the tree, and StartEx and EndEx derive
 * extended points through Dispensing.LineExtend. Node names are the keys shared by both
 * directions, while visible text follows Language.SysLanguage.
 */
using BrightIdeasSoftware;
using PLC.Control.Main;
using PLC.Data.Main;
using PLC.DispensingEx;
using PLC.Data.Main.BaseStructure;
using static System.Windows.Forms.DataFormats;


using System;
using System.Security.Authentication;
using System.Windows.Media.Media3D;
using Vision;
using PLC.Data;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// 直线点胶参数
        /// </summary>
        public partial struct DJ_GroupLine
		{
            /// <summary>
            /// 将<see cref="TreeListNode"/>转化为<see cref="DJ_GroupLine"/>
            /// </summary>
            /// <param name="Node">待转化的对象</param>
            /// <returns>如果转化成功返回true，否则返回false</returns>
            public bool ToObj(TreeListNode Node,Dispensing Dis)
            {
                // 如果待转换的对象是直线
                if (Node.Name == "Dispensing.cs[321]:直线" && Node.Nodes.Count > 0)
                {
                    // 初始化
                    Init();
                    // 遍历子节点
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        // Children are matched by Name, not by position, so the order of the
                        // non-coordinate children does not matter and unknown names are skipped,
                        // leaving those fields at the values Init just set.
                        switch (item.Name)
                        {
                            // 如果为<起点>
                            case "Dispensing.cs[331]:动作序号":
                                // 遍历<起点>的子节点
                                foreach (TreeListNode itemsub in item.Nodes)
                                    switch (itemsub.Name)
                                    {
                                        // 如果为<X坐标>
                                        case "X":
                                            // Under the start-point node each coordinate child is
                                            // found by its name X, Y or Z; a missing one keeps the
                                            // value Init gave it.
                                            Start.X = (double)itemsub.Value;
                                            break;
                                        // 如果为<Y坐标>
                                        case "Y":
                                            Start.Y = (double)itemsub.Value;
                                            break;
                                        // 如果为<Z坐标>
                                        case "Z":
                                            Start.Z = (double)itemsub.Value;
                                            break;
                                    }
                                break;
                            // 如果为<终点>
                            case "Dispensing.cs[356],宽度":
                                // Same walk as for the start point, filling End from the X, Y and
                                // Z children of the node that ToNode creates as the end point.
                                foreach (TreeListNode itemsub in item.Nodes)
                                    switch (itemsub.Name)
                                    {
                                        // 如果为<X坐标>
                                        case "X":
                                            End.X = (double)itemsub.Value;
                                            break;
                                        // 如果为<Y坐标>
                                        case "Y":
                                            End.Y = (double)itemsub.Value;
                                            break;
                                        // 如果为<Z坐标>
                                        case "Z":
                                            End.Z = (double)itemsub.Value;
                                            break;
                                    }
                                break;
                            // 如果为<阀的序号>
                            case "ActuateNum":
                                    ActuateNum = (int)item.Value;
                                break;
                            // 如果为<操作点>
                            case "Value":
                                Value = (double)item.Value;
                                break;
                            // 如果为<起点延长>
                            case "Extend_F":
                                // Extend_F and Extend_R feed StartEx and EndEx, and Shift is
                                // applied in both of them.
                                Extend_F = (double)item.Value;
                                break; 
                            // 如果为<终点延长>
                            case "Extend_R":
                                Extend_R = (double)item.Value;
                                break; 
                            // 如果为<对中偏移>
                            case "Shift":
                                Shift = (double)item.Value;
                                break;
                            // 如果为<动态速度>
                            case "Speed":
                                Speed = (double)item.Value;
                                break;
                        }
                    }
                    // Only the texts are rebuilt here, since the values were read from the node
                    // itself; coordinates are rounded to three decimals, so an X of 12.34567 shows
                    // as 12.346.
                    if (Language.SysLanguage == Language.LanguageEnum.English)
                    {
                        Node.Text = $"Line(START X:{Math.Round(Start.X, 3)}"+
                             $", Y:{Math.Round(Start.Y, 3)}" +
                             $", Z:{Math.Round(Start.Z, 3)}" +
                             $";END X:{Math.Round(End.X, 3)}" +
                             $", Y:{Math.Round(End.Y, 3)}" +
                             $", Z:{Math.Round(End.Z, 3)})";
                        // Assumes the start node sits at index 0 and the end node at index 1, the
                        // order ToNode adds them in; the entry check above only requires at least
                        // one child.
                        Node.Nodes[0].Text =
                            $"START:(X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)})";
                        Node.Nodes[1].Text =
                            $"END:(X{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})";
                    }
                    else
                    {
                        Node.Text = $"直线(开始 X:{Math.Round(Start.X, 3)}" +
                            $", Y:{Math.Round(Start.Y, 3)}" +
                            $", Z:{Math.Round(Start.Z, 3)}" +
                            $";终止 X:{Math.Round(End.X, 3)}" +
                            $", Y:{Math.Round(End.Y, 3)}" +
                            $", Z:{Math.Round(End.Z, 3)})";
                        Node.Nodes[0].Text =
                            $"开始点: (X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)})";
                        Node.Nodes[1].Text =
                            $"结束点: (X{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})";
                    }
                    // True means the fields were refilled from the node; on the false path nothing
                    // in the struct changes, because Init is only called inside this branch.
                    return true;
                }
               
                // 如果不是则返回false
                return false;
			}
            /// <summary>
            /// 将<see cref="DJ_GroupLine"/>转化为<see cref="TreeListNode"/>
            /// </summary>
            /// <returns>返回转化的对象</returns>
            public TreeListNode ToNode(Dispensing Dis)
			{
                ModelVisual3D MotionLine = new LineContour3D();
                MotionLine.Children.Add(new LineContour3D());
                MotionLine.Children.Add(new LineContour3D());
                // 如果是英文
                if (Language.SysLanguage == Language.LanguageEnum.English)
                {
                    #region 动作轨迹
                    // The first argument is the key that ToObj switches on and is identical in
                    // both language branches; only the visible text is translated, so a tree built
                    // under one language is read back the same way under the other.
                    TreeListNode Node = new TreeListNode("Dispensing.cs[321]:直线", $"Line(START X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)};END X:{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})", OperationType.Command);
                    #region 开始坐标
                    // 创建<开始点>节点
                    TreeListNode Node_Start = new TreeListNode("Dispensing.cs[331]:动作序号", $"START:(X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)})", OperationType.Command);
                    // 创建子节点——X
                    Node_Start.Nodes.Add(new TreeListNode("X", "X", Start.X, 3, Dis.X_Max, Dis.X_Min, "位置"));
                    // 创建子节点——Y
                    Node_Start.Nodes.Add(new TreeListNode("Y", "Y", Start.Y, 3, Dis.Y_Max, Dis.Y_Min, "位置"));
                    // 创建子节点——Z
                    Node_Start.Nodes.Add(new TreeListNode("Z", "Z", Start.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "位置"));
                    // 添加节点到<Node>中
                    Node.Nodes.Add(Node_Start);
                    #endregion
                    #region 结束坐标
                    // 创建<结束点>节点
                    TreeListNode Node_End = new TreeListNode("Dispensing.cs[356],宽度", $"END:(X{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})", OperationType.Command);
                    // 创建子节点——X
                    Node_End.Nodes.Add(new TreeListNode("X", "X", End.X, 3, Dis.X_Max, Dis.X_Min, "位置"));
                    // 创建子节点——Y
                    Node_End.Nodes.Add(new TreeListNode("Y", "Y", End.Y, 3, Dis.Y_Max, Dis.Y_Min, "位置"));
                    // 创建子节点——Z
                    Node_End.Nodes.Add(new TreeListNode("Z", "Z", End.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "位置"));
                    // 添加节点到<Node>中
                    Node.Nodes.Add(Node_End);
                    #endregion
                    #region 气阀动作序号
                    // The valve index is given a range from -1 up to one less than
                    // Dis.Valve.Count; with four valves that is -1 to 3.
                    Node.Nodes.Add(new TreeListNode("ActuateNum", "ActuateNum", ActuateNum, 0, Dis.Valve.Count - 1, -1, ""));
                    #endregion
                    #region 操作点
                    // 操作点
                    Node.Nodes.Add(new TreeListNode("Value", "Value", Value, 2, 100, 0, "%"));
                    // 延长量
                    Node.Nodes.Add(new TreeListNode("Extend_F", "Extend_F", Extend_F, 3, 500, 0, "位置"));
                    // 延长量
                    Node.Nodes.Add(new TreeListNode("Extend_R", "Extend_R", Extend_R, 3, 500, 0, "位置"));
                    // 偏移量
                    Node.Nodes.Add(new TreeListNode("Shift", "Shift", Shift, 3, 10, -10, "位置"));
                    // 动态速度
                    Node.Nodes.Add(new TreeListNode("Speed", "Speed", Speed, 2, 100, 0, "%"));
                    #endregion
                    #endregion
                    // The returned tree has two coordinate nodes first and five value children
                    // after them, which is the layout ToObj and NodePositionUpdate index into.
                    return Node;
                }
                #region 若是汉语版软件
                else
                {
                    #region 动作轨迹
                    // Mirror of the English branch with translated texts; names, limits and child
                    // order must stay in step with it, since ToObj and NodePositionUpdate depend
                    // on them.
                    TreeListNode Node = new TreeListNode("Dispensing.cs[321]:直线", $"直线(开始 X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)};终止 X:{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})", OperationType.Command);
                    #region 开始坐标
                    // 创建<开始点>节点
                    TreeListNode Node_Start = new TreeListNode("Dispensing.cs[331]:动作序号", $"开始点: (X:{Math.Round(Start.X, 3)}, Y:{Math.Round(Start.Y, 3)}, Z:{Math.Round(Start.Z, 3)})", OperationType.Command);
                    // 创建子节点——X
                    Node_Start.Nodes.Add(new TreeListNode("X", "X", Start.X, 3, Dis.X_Max, Dis.X_Min, "位置"));
                    // 创建子节点——Y
                    Node_Start.Nodes.Add(new TreeListNode("Y", "Y", Start.Y, 3, Dis.Y_Max, Dis.Y_Min, "位置"));
                    // 创建子节点——Z
                    Node_Start.Nodes.Add(new TreeListNode("Z", "Z", Start.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "位置"));
                    // 添加节点到<Node>中
                    Node.Nodes.Add(Node_Start);
                    #endregion
                    #region 结束坐标
                    // 创建<结束点>节点
                    TreeListNode Node_End = new TreeListNode("Dispensing.cs[356],宽度", $"结束点: (X{Math.Round(End.X, 3)}, Y:{Math.Round(End.Y, 3)}, Z:{Math.Round(End.Z, 3)})", OperationType.Command);
                    // 创建子节点——X
                    Node_End.Nodes.Add(new TreeListNode("X", "X", End.X, 3, Dis.X_Max, Dis.X_Min, "位置"));
                    // 创建子节点——Y
                    Node_End.Nodes.Add(new TreeListNode("Y", "Y", End.Y, 3, Dis.Y_Max, Dis.Y_Min, "位置"));
                    // 创建子节点——Z
                    Node_End.Nodes.Add(new TreeListNode("Z", "Z", End.Z, 3, Dis.Z_MaxDis, Dis.Z_MinDis, "位置"));
                    // 添加节点到<Node>中
                    Node.Nodes.Add(Node_End);
                    #endregion
                    #region 气阀动作序号
                    // Only the display label differs from the English branch; the key stays
                    // ActuateNum, so ToObj still finds it.
                    Node.Nodes.Add(new TreeListNode("ActuateNum", "阀的序号", ActuateNum, 0, Dis.Valve.Count - 1, -1, ""));
                    #endregion
                    #region 操作点
                    // 操作点
                    Node.Nodes.Add(new TreeListNode("Value", "操作点", Value, 2, 100, 0, "%"));
                    // 延长量
                    Node.Nodes.Add(new TreeListNode("Extend_F", "起点延长", Extend_F, 3, 500, 0, "位置"));
                    // 延长量
                    Node.Nodes.Add(new TreeListNode("Extend_R", "终点延长", Extend_R, 3, 500, 0, "位置"));
                    // 偏移量
                    Node.Nodes.Add(new TreeListNode("Shift", "对中偏移", Shift, 3, 10, -10, "位置"));
                    // 动态速度
                    Node.Nodes.Add(new TreeListNode("Speed", "动态速度", Speed, 2, 100, 0, "%"));
                    #endregion
                    #endregion
                    return Node;
                }
                #endregion
            }
            /// <summary>
            /// 更新节点坐标
            /// </summary>
            /// <param name="Node"></param>
            public void NodePositionUpdate(TreeListNode Node,Dispensing Dis)
			{
				//——起点
				if (Start.X > Node.Nodes[0].Nodes[0].Maximum)
					Start.X = Node.Nodes[0].Nodes[0].Maximum;
				else if (Start.X < Node.Nodes[0].Nodes[0].Minimum)
					Start.X = Node.Nodes[0].Nodes[0].Minimum;
				// Clamping happens before the write, so the node never receives an out-of-range
				// value: with a Maximum of 500 and Start.X at 520, both Start.X and the node
				// become 500. Because DJ_GroupLine is a struct, the clamped fields change only on
				// the instance this method is called on.
				Node.Nodes[0].Nodes[0].Value = Start.X;

				// Y and Z follow the same pattern, reading their limits from the second and third
				// children of the start node, the X, Y, Z order ToNode uses.
				if (Start.Y > Node.Nodes[0].Nodes[1].Maximum)
					Start.Y = Node.Nodes[0].Nodes[1].Maximum;
				else if (Start.Y < Node.Nodes[0].Nodes[1].Minimum)
					Start.Y = Node.Nodes[0].Nodes[1].Minimum;
				Node.Nodes[0].Nodes[1].Value = Start.Y;

				if (Start.Z > Node.Nodes[0].Nodes[2].Maximum)
					Start.Z = Node.Nodes[0].Nodes[2].Maximum;
				else if (Start.Z < Node.Nodes[0].Nodes[2].Minimum)
					Start.Z = Node.Nodes[0].Nodes[2].Minimum;
				Node.Nodes[0].Nodes[2].Value = Start.Z;

                //——终点
                if (End.X > Node.Nodes[1].Nodes[0].Maximum)
					End.X = Node.Nodes[1].Nodes[0].Maximum;
				else if (End.X < Node.Nodes[1].Nodes[0].Minimum)
					End.X = Node.Nodes[1].Nodes[0].Minimum;
				// The end point uses the children of Node.Nodes[1] in the same X, Y, Z order as
				// the start point.
				Node.Nodes[1].Nodes[0].Value = End.X;

				if (End.Y > Node.Nodes[1].Nodes[1].Maximum)
					End.Y = Node.Nodes[1].Nodes[1].Maximum;
				else if (End.Y < Node.Nodes[1].Nodes[1].Minimum)
					End.Y = Node.Nodes[1].Nodes[1].Minimum;
				Node.Nodes[1].Nodes[1].Value = End.Y;

				if (End.Z > Node.Nodes[1].Nodes[2].Maximum)
					End.Z = Node.Nodes[1].Nodes[2].Maximum;
				else if (End.Z < Node.Nodes[1].Nodes[2].Minimum)
					End.Z = Node.Nodes[1].Nodes[2].Minimum;
				// Last clamp and write; after it the tree view, when the node is attached to one,
				// redraws the node so the clamped values appear.
				Node.Nodes[1].Nodes[2].Value = End.Z;

				// 属性界面刷新
				Node.TreeView?.RefreshObject(Node);
			}
			/// <summary>
			/// 直线参数初始化
			/// </summary>
			public void Init()
			{
				 // Resets every field; ToObj calls this first so fields without a matching child
				 // fall back to these values rather than keeping those of an earlier line.
				 Start = new XYZPosition();
				 End =new XYZPosition();
				 ActuateNum = 0;
				 // Defaults are an operation point of 1, both extensions 2, and offset and speed
				 // 0.
				 Value = 1;
				 Extend_F = 2;
				 Extend_R = 2;
				 Shift = 0;
				 Speed = 0;
			}
			#region <求向起点延长的点>
			/// <summary>
			/// 求向起点延长的点
			/// </summary>
			public XYZPosition StartEx
			{
				// Computed on each read with nothing cached, so changing Start, End, Extend_F or
				// Shift changes the result the next time it is read.
				get
				{
					// Start and End are copied into new XYZPosition objects so LineExtend works on
					// separate instances rather than on the struct's own fields.
					XYZPosition start = new XYZPosition();
					start.X = Start.X;
					start.Y = Start.Y;
					start.Z = Start.Z;

					XYZPosition end= new XYZPosition();
					end.X = End.X;
					end.Y = End.Y;
					end.Z = End.Z;

					DJ_Position dj_Position = new DJ_Position();
					// End is passed first and Start second, with the amount Extend_F minus Shift;
					// EndEx reverses the order and adds Shift, so with Extend_F 2, Extend_R 2 and
					// Shift 0.5 the amounts are 1.5 here and 2.5 there.
					Dispensing.LineExtend(end, start, Extend_F - Shift, ref dj_Position);
					XYZPosition xyzPosition = new XYZPosition();
					// Only the Position part of the DJ_Position filled by LineExtend is copied out
					// and returned.
					xyzPosition.X = dj_Position.Position.X;
					xyzPosition.Y = dj_Position.Position.Y;
					xyzPosition.Z = dj_Position.Position.Z;
					return xyzPosition;
				}
			}
			#endregion
			#region <求向终点延长的点>
			/// <summary>
			/// 求向终点延长的点
			/// </summary>
			public XYZPosition EndEx
			{
				// Also computed on every read from the current fields, using the same
				// copy-then-extend steps as StartEx.
				get
				{
					XYZPosition start = new XYZPosition();
					start.X = Start.X;
					start.Y = Start.Y;
					start.Z = Start.Z;

					XYZPosition end = new XYZPosition();
					end.X = End.X;
					end.Y = End.Y;
					end.Z = End.Z;

					DJ_Position dj_Position = new DJ_Position();
					// Points go in Start, End order and the amount is Extend_R plus Shift; with
					// the Init defaults and Shift 0 the amount is 2, the same as for StartEx.
					Dispensing.LineExtend(start, end, Extend_R + Shift, ref dj_Position);
					XYZPosition xyzPosition = new XYZPosition();
					xyzPosition.X = dj_Position.Position.X;
					xyzPosition.Y = dj_Position.Position.Y;
					xyzPosition.Z = dj_Position.Position.Z;
					return xyzPosition;
				}
			}
			#endregion

		}
	}
}
