/*
 * Defines the trigger-output, wait-for-input, wait-for-axis and extra-axis-run command structs of
 * the dispensing program. Each editable struct round-trips through the tree editor: ToNode builds
 * a named parent node with one child per field, and ToObj checks the parent name, resets defaults
 * with Init, reads the children back by name and refreshes the caption. The execution methods take
 * the step index and the owning Dispensing instance and resolve configured port or axis numbers
 * through its XIn or AxisExt lists. The wait methods then issue a controller call on GroupIndex
 * with the step index as mark and pass the return code to ErrProcess.
 */
using KT_Viewer;
using PLC.Control;
using PLC.Control.Main.Language;
using PLC.Data;
using PLC.DispensingEx;
using PLC.YKM;
using System;



namespace PLC.Dispensing.Dis
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        #region 触发输出指令

        public partial struct DJ_Out
        {
            /// <summary>
            /// Resets the output step to its defaults: port 0, enabled, position compare with
            /// output after start, one line and one count, and zero on/off distances and
            /// time-distance rate.
            /// </summary>
            public void Init()
            {
                Num = 0;
                State = true;
                Mode = CmpareMode.位置比较_开启后输出;
                LineCount = 1;
                TimeDistRate = 0f;
                Count = 1;
                OnDistance = 0f;
                OffDistance = 0f;
            }

            #region 方法

            /// <summary>
            /// The call is skipped when YOut is empty; otherwise the struct and the step index go
            /// to Output_Out, and the cast means a negative Index would wrap to a large uint.
            /// </summary>
            internal readonly void ApplyOutput(int Index, Dispensing Dis)
            {
                if (Dis.YOut.Count > 0) Dis.Output_Out(this, (uint)Index);
            }

            #endregion
        }


        #endregion

        #region 等待输入

        /// <summary>
        /// 等待输入
        /// </summary>
        public struct DigitalInputWaitStep
        {
            /// <summary>
            /// Position in Dis.XIn, not a hardware address; WaitDigitalInput reads the channel and
            /// bit from that entry.
            /// </summary>
            public int Num;//输入端口
            /// <summary>
            /// Passed unchanged to the controller as trig_mode; Init sets EDGE_UP_TRIG.
            /// </summary>
            public YKCat2.YKM_TrigMode Mode;//边沿触发方式

            /// <summary>
            /// 从TreeListNode载入指令
            /// </summary>
            public bool ToObj(TreeListNode Node)
            {
                // Only a node with this exact name and at least one child is accepted; otherwise
                // false is returned and the struct is left as it was. Init runs first, so a field
                // with no matching child gets its default instead of a stale value.
                if (Node.Name == "等待输入配置" && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode Node1 in Node.Nodes)
                    {
                        switch (Node1.Name)
                        {
                            // These are unboxing casts, so each child's Value must box exactly the
                            // expected type or an InvalidCastException is thrown; unknown child
                            // names are ignored.
                            case "编号": Num = (int)Node1.Value; break;
                            case "模式": Mode = (YKCat2.YKM_TrigMode)Node1.Value; break;
                            default: break;
                        }
                    }
                    // Uses the same caption formula as ToNode so the tree shows the loaded port,
                    // e.g. Num 3 ends the text with "(3)".
                    Node.Text = CmdMessages.String[12] + new Message("等待输入").String + string.Format("({0})", Num);
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// 将指令转换为节点
            /// </summary>
            public readonly TreeListNode ToNode(Dispensing Dis)
            {
                // Child names must match the case labels in ToObj for the round trip to work; the
                // port range is taken from XIn.Count at the moment the node is built.
                return new TreeListNode(
                    Name: "等待输入配置",
                    Text: CmdMessages.String[12] + new Message("等待输入").String + string.Format("({0})", Num),
                    OperType: MyTreeListView.OperationType.None
                )
                {
                    ImageIndex = 12,
                    IsCommand = true,
                    IsMove = true,
                    Nodes =
                {
                        new TreeListNode("编号", new Message("编号","编号","Num","Num","NUM").String, Num, 0, Dis.XIn.Count - 1, -1,""),
                        new TreeListNode("模式", new Message("模式").String, (int)Mode, Mode.GetType(),GetEnumNames<YKCat2.YKM_TrigMode>())
                } };
            }

            /// <summary>
            /// Defaults used by ToObj before reading children: port 0, rising-edge trigger.
            /// </summary>
            public void Init()
            {
                Num = 0;
                Mode = YKCat2.YKM_TrigMode.EDGE_UP_TRIG;
            }


            #region 方法

            internal readonly void WaitDigitalInput(int Index, Dispensing Dis)
            {
                // Does nothing when no inputs are configured or Num is negative. Num is used as an
                // index into XIn without an upper range check here, so a Num above the range throws.
                // The editor limits it to -1..XIn.Count-1.
                if (Dis.XIn.Count > 0 && this.Num >= 0)
                {
                    // The XIn entry's channel becomes byte_index and its bit number becomes
                    // bit_offset; mark carries the step index Index.
                    YKCat2.YKM_CrdDigitalInputConfig Config = new YKCat2.YKM_CrdDigitalInputConfig
                    {
                        byte_index = (uint)Dis.XIn[this.Num].ActualAddr.CH,
                        bit_offset = (uint)Dis.XIn[this.Num].ActualAddr.No,
                        mark = (uint)Index,
                        trig_mode = Mode
                    };
                    YKCat2.RetCode Err = YKCat2.ProCon.YKM_GroupWaitDigitalInput(Dis.GroupIndex, Config);
                    // The tag names the struct and controller call so a failure reported by
                    // ErrProcess can be traced to this step.
                    PLC.Data.PLC.ErrProcess("[DJ_In][YKM_GroupWaitDigitalInput]", Err, true, null);
                }
            }
            #endregion
        }

        #endregion
        #region 等待轴指令

        /// <summary>
        /// 等待轴指令
        /// </summary>
        public struct DJ_AxisWait
        {
            /// <summary>
            /// Position in Dis.AxisExt; Do sends that entry's Num as the controller axis number,
            /// not this value.
            /// </summary>
            public int AxisNum;//轴编号
            public YKCat2.YKM_AxisItemType ItemType;//项目类型
            public YKCat2.YKM_TrigMode TrigMode;//触发方式
            /// <summary>
            /// Compared against the item chosen by ItemType using TrigMode; the editor bounds it to
            /// -2000..2000.
            /// </summary>
            public double TrigValue;//触发值

            /// <summary>
            /// 从TreeListNode载入指令
            /// </summary>
            public bool ToObj(TreeListNode Node)
            {
                // Same loading pattern as the input wait: name and child check, Init, then a
                // name-matched fill of the fields.
                if (Node.Name == "等待轴配置" && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode Node1 in Node.Nodes)
                    {
                        switch (Node1.Name)
                        {
                            case "轴号": AxisNum = (int)Node1.Value; break;
                            case "项目类型": ItemType = (YKCat2.YKM_AxisItemType)Node1.Value; break;
                            case "触发模式": TrigMode = (YKCat2.YKM_TrigMode)Node1.Value; break;
                            // Unboxed as double, so a child holding a float or int would throw
                            // rather than convert.
                            case "触发值": TrigValue = (double)Node1.Value; break;
                            default: break;
                        }
                    }
                    // Caption is rebuilt from the loaded axis number, matching the text ToNode
                    // produces.
                    Node.Text = CmdMessages.String[13] + new Message("等待轴").String + string.Format("({0})", AxisNum);
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// 将指令转换为节点
            /// </summary>
            public readonly TreeListNode ToNode(Dispensing Dis)
            {
                return new TreeListNode(
                    Name: "等待轴配置",
                    Text: CmdMessages.String[13] + new Message("等待轴").String + string.Format("({0})", AxisNum),
                    OperType: MyTreeListView.OperationType.None
                )
                {
                    ImageIndex = 13,
                    IsCommand = true,
                    IsMove = true,
                    Nodes =
                {
                        new TreeListNode("轴号", new Message("轴号","轴编号","Axis Num","Eje Num","Eje Num").String, AxisNum, 0, Dis.AxisExt.Count - 1, -1, ""),
                        new TreeListNode("项目类型", new Message("项目类型").String, (int)ItemType, ItemType.GetType(), GetEnumNames<YKCat2.YKM_AxisItemType>()),
                        new TreeListNode("触发模式", new Message("模式").String, (int)TrigMode, TrigMode.GetType(),GetEnumNames<YKCat2.YKM_TrigMode>()),
                        new TreeListNode("触发值", new Message("比较位置(Y-MM,X-DEG)","比较位置(Y-MM,X-DEG)","Compared position (Y-MM, X-DEG)","Posición de comparación (Y-MM, X-DEG)","Posición de comparación (Y-MM, X-DEG)").String, TrigValue, 2, 2000, -2000,"")
                } };
            }

            /// <summary>
            /// Defaults: axis 0, current command position, trigger once when greater than the
            /// value, value 0.
            /// </summary>
            public void Init()
            {
                AxisNum = 0;
                ItemType = YKCat2.YKM_AxisItemType.AXIS_NCUR_COMMAND_POS;
                TrigMode = YKCat2.YKM_TrigMode.BIG_THAN_TRIG_ONCE;
                TrigValue = 0;
            }

            #region 方法

            internal readonly void Do(int Index, Dispensing Dis)
            {
                // Does nothing when no extra axes are configured or AxisNum is negative. AxisNum
                // indexes AxisExt and is translated to the controller's own axis number through Num.
                if (Dis.AxisExt.Count > 0 && this.AxisNum >= 0)
                {
                    // AxisNum has no upper check here, so an index past the end of AxisExt fails
                    // on this lookup; mark carries the step index.
                    YKCat2.YKM_CrdWaitAxisConfig Config = new YKCat2.YKM_CrdWaitAxisConfig
                    {
                        axis_index = Dis.AxisExt[this.AxisNum].Num,
                        item_type = ItemType,
                        trig_mode = TrigMode,
                        trig_value = TrigValue,
                        mark = (uint)Index,
                    };
                    YKCat2.RetCode Err = YKCat2.ProCon.YKM_GroupWaitAxis(Dis.GroupIndex, Config);
                    // The return code goes to ErrProcess with a tag naming this struct and call.
                    PLC.Data.PLC.ErrProcess("[DJ_AxisWait][YKM_GroupWaitAxis]", Err, true, null);
                }
            }

            #endregion
        }

        #endregion
        #region 运行轴指令

        /// <summary>
        /// 轴运动指令
        /// </summary>
        public partial struct DJ_AxisRun
        {
            public int AxisNum;//轴编号
            /// <summary>
            /// Compare mode; Init sets position compare with output after start.
            /// </summary>
            public CmpareMode Mode;//比较模式
            /// <summary>
            /// Number of compares, editor range 0..100; stored as uint, so ToObj needs the child to
            /// box a uint.
            /// </summary>
            public uint LineCount;//触发次数
            /// <summary>
            /// Compare distance in MM or DEG, editor range 0..1000 with three decimals.
            /// </summary>
            public double Distance;//比较距离
            /// <summary>
            /// Motion mode for the extra axis; Init sets ABS.
            /// </summary>
            public ExtAxisMode AxisMode;//运动模式
            /// <summary>
            /// Target position in MM or DEG, editor range -2000..2000.
            /// </summary>
            public double PositionDistance;//目标位置
            /// <summary>
            /// Speed in Rps; the editor minimum of 0.01 keeps it from being set to zero there.
            /// </summary>
            public double Speed;//运动速度
            /// <summary>
            /// When true the step is meant to wait for the axis to stop; Init sets false.
            /// </summary>
            public bool WaitStop;//等待停止

            /// <summary>
            /// 从TreeListNode载入指令
            /// </summary>
            public bool ToObj(TreeListNode Node)
            {
                // This command's node name is "RunAxisConfig", unlike the other structs; ToNode
                // must use the same string or ToObj will reject the node.
                if (Node.Name == "RunAxisConfig" && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode Node1 in Node.Nodes)
                    {
                        switch (Node1.Name)
                        {
                            case "轴号": AxisNum = (int)Node1.Value; break;
                            case "比较模式": Mode = (CmpareMode)Node1.Value; break;
                            // ToNode stores LineCount itself, a uint, so nodes built there unbox
                            // cleanly here.
                            case "比较次数": LineCount = (uint)Node1.Value; break;
                            case "比较距离": Distance = (double)Node1.Value; break;
                            case "运动模式": AxisMode = (ExtAxisMode)Node1.Value; break;
                            case "目标位置": PositionDistance = (double)Node1.Value; break;
                            case "运动速度": Speed = (double)Node1.Value; break;
                            case "等待停止": WaitStop = (bool)Node1.Value; break;
                            default: break;
                        }
                    }
                    // Caption formula matches ToNode, ending with the axis number in parentheses.
                    Node.Text = CmdMessages.String[17] + new Message("运行轴").String + string.Format("({0})", AxisNum);
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// 将指令转换为节点
            /// </summary>
            public readonly TreeListNode ToNode(Dispensing Dis)
            {
                // The limits set on these children are the only range checks shown for this
                // command; ToObj copies values without validating them.
                return new TreeListNode(
                    Name: "RunAxisConfig",
                    Text: CmdMessages.String[17] + new Message("运行轴").String + string.Format("({0})", AxisNum),
                    OperType: MyTreeListView.OperationType.None
                )
                {
                    ImageIndex = 17,
                    IsCommand = true,
                    IsMove = true,
                    Nodes =
                {
                        new TreeListNode("轴号", new Message("轴号","轴编号","Axis Num","Eje Num","Eje Num").String, AxisNum, 0, Dis.AxisExt.Count - 1, -1, ""),
                        new TreeListNode("比较模式", new Message("比较模式").String, (int)Mode, Mode.GetType(),CmpareModeMessages.String),
                        new TreeListNode("比较次数", new Message("比较次数").String, LineCount, 0, 100, 0,""),
                        new TreeListNode("比较距离", new Message("比较距离").String, Distance, 3, 1000,0,"MM|DEG"),
                        new TreeListNode("运动模式", new Message("运动模式").String, (int)AxisMode, AxisMode.GetType(),GetEnumNames<ExtAxisMode>()),
                        new TreeListNode("目标位置", new Message("目标位置","目标位置(Y-MM,X-DEG)","Target position(Y-MM,X-DEG)","La posición objetivo (Y-MM, X-DEG)","Posición de destino (Y-MM, X-DEG)").String, PositionDistance, 3, 2000,-2000,"MM|DEG"),
                        new TreeListNode("运动速度", new Message("速度","运动速度","Speed","velocidad","velocidad").String, Speed, 2, 1000,0.01,"Rps"),
                        new TreeListNode("等待停止", new Message("等待停止").String, WaitStop)
                } };
            }

            /// <summary>
            /// Defaults applied before loading: axis 0, one compare, zero distance and target,
            /// absolute mode, speed 10, no wait for stop.
            /// </summary>
            public void Init()
            {
                AxisNum = 0;
                Mode = CmpareMode.位置比较_开启后输出;
                LineCount = 1;
                Distance = 0;
                AxisMode = ExtAxisMode.ABS;
                PositionDistance = 0;
                Speed = 10;
                WaitStop = false;
            }
        }
        #endregion
    }
}
