/*
 * Represents one valve-action step of a dispensing program and converts it between fields, an
 * editable TreeListNode tree and a queued command. ToObj resets the fields with Init and then
 * fills them from named child nodes. ToNode builds the matching tree. It offers Count, OnDistance
 * and OffDistance under the Cmpare child only in DOT mode, which is also the only mode in which
 * ToObj reads them back. Run copies the valve index, value, rate and mode into Dis.DispensingSync
 * and, when valves are enabled, hands the whole struct to Dis.Output_Valve for buffer i.
 */
using System;
using PLC.Control.Main;
using PLC.DispensingEx;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// As a value type, ToObj, ToNode and Run change only the instance they are called on, so a
        /// copy taken from a property or list keeps none of their updates.
        /// </summary>
        public struct DJ_Actuate
        {
            /// <summary>
            /// Valve index. ToNode passes Dis.Valve.Count - 1 with it as a bound, so the editing
            /// range follows the number of valves Dis holds; with three valves that bound is 2.
            /// </summary>
            public int Num;

            #region 点胶控制
            public double Value;
            /// <summary>
            /// Trigger mode. It decides which TimeDistRate settings ToNode offers and whether the
            /// DOT-only children Count, OnDistance and OffDistance appear in the tree.
            /// </summary>
            public PLC.DispensingEx.DispensingEx.CmpareMode Mode;
            public uint LineCount;
            /// <summary>
            /// Its tag in ToNode depends on Mode: SameAs.ms for the TIME modes, SameAs.um for the
            /// DIST and DOT modes, SameAs.Pulse for DOT_VECTOR, and it is forced to 0 for the
            /// NORMAL modes.
            /// </summary>
            public double TimeDistRate;
            /// <summary>
            /// DOT-only field: ToNode writes it and ToObj reads it, along with OnDistance and
            /// OffDistance, only when Mode is DOT.
            /// </summary>
            public uint Count;
            public double OnDistance;
            public double OffDistance;
            #endregion

            #region 序列化

            /// <summary>
            /// Returns false and leaves the struct untouched unless Node is named Actuate and has
            /// at least one child. The &amp; evaluates both operands, so Node.Nodes is read even
            /// when the name does not match.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if ((Node.Name == "Actuate") & (Node.Nodes.Count > 0))
                {
                    // Init runs first, so a missing child keeps its default rather than a value
                    // from an earlier load; a tree without a LineCount child yields LineCount 1.
                    this.Init();
                    foreach (TreeListNode node in Node.Nodes)
                    {
                        // Children are matched by Name, not by position. Unknown names are
                        // ignored, and if a name repeats, the later child wins.
                        switch (node.Name)
                        {
                            case "Num":
                                {
                                    this.Num = (int)node.Value;
                                }
                                break;
                            case "Value":
                                {
                                    this.Value = (double)node.Value;
                                }
                                break;
                            case "Cmpare":
                                {
                                    // The stored value is the integer that ToNode wrote with
                                    // (int)this.Mode, cast back to the enum.
                                    this.Mode = (CmpareMode)node.Value;
                                    // Count, OnDistance and OffDistance are nested under the
                                    // Cmpare node and are read only in DOT mode. In every other
                                    // mode they keep their Init values.
                                    if (this.Mode == CmpareMode.DOT)
                                    {
                                        // Only children of the Cmpare node are searched, so Count,
                                        // OnDistance or OffDistance placed directly under Actuate
                                        // are ignored.
                                        foreach (TreeListNode node1 in node.Nodes)
                                        {
                                            switch (node1.Name)
                                            {
                                                case "Count":
                                                    {
                                                        this.Count = (uint)node1.Value;
                                                    }
                                                    break;
                                                case "OnDistance":
                                                    {
                                                        this.OnDistance = (double)node1.Value;
                                                    }
                                                    break;
                                                case "OffDistance":
                                                    {
                                                        this.OffDistance = (double)node1.Value;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            case "LineCount":
                                {
                                    this.LineCount = (uint)node.Value;
                                }
                                break;
                            case "TimeDistRate":
                                {
                                    this.TimeDistRate = (double)node.Value;
                                }
                                break;
                        }
                    }
                    // The caption is rebuilt after reading so it shows the loaded valve index; for
                    // example, Num 2 gives a caption ending in 2.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("阀体动作: {0}", this.Num);
                    }
                    else
                    {
                        Node.Text = string.Format("Valve Actions: {0}", this.Num);
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }

            /// <summary>
            /// Builds the editing tree for this step. Both language branches give the nodes the
            /// same Name values and differ only in display text, so ToObj reads a tree from either
            /// branch the same way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    TreeListNode NNN = new TreeListNode("Actuate", string.Format("阀体动作: {0}", this.Num), OperationType.Command);
                    NNN.Nodes.Add(new TreeListNode("Num", "Num", this.Num, 0, Dis.Valve.Count - 1, -1, ""));
                    NNN.Nodes.Add(new TreeListNode("Value", "Value", this.Value, 2, 100, 0, SameAs.Pulse));
                    NNN.Nodes.Add(new TreeListNode("LineCount", "LineCount", this.LineCount, 0, 100, 1, ""));
                    // Mode is stored as an int together with the enum names, and ToObj casts it
                    // back. The DOT-only children are added to this node, not to the Actuate node.
                    TreeListNode RNNN = new TreeListNode("Cmpare", "Cmpare", (int)this.Mode, CmpareModeStr, GetEnumNames<CmpareMode>());
                    // Each case adds exactly one TimeDistRate child to the Actuate node. A Mode
                    // that matches no case adds none, and on reload ToObj then leaves TimeDistRate
                    // at its Init value of 0.
                    switch (this.Mode)
                    {
                        case CmpareMode.DOT_NORMAL:
                        case CmpareMode.LINE_NORMAL:
                            {
                                // Building the node also changes state. In DOT_NORMAL and LINE_NORMAL modes
                                // TimeDistRate is reset to 0, which is the only value those modes
                                // allow.
                                this.TimeDistRate = 0;
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "TimeDistRate", this.TimeDistRate, 3, 0, 0, ""));
                            }
                            break;
                        case CmpareMode.DOT_TIME:
                        case CmpareMode.LINE_TIME:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "TimeDistRate", this.TimeDistRate, 3, 10000, 0, SameAs.ms(1000)));
                            }
                            break;
                        case CmpareMode.DOT_DIST:
                        case CmpareMode.LINE_DIST:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "TimeDistRate", this.TimeDistRate, 3, 1000, 0, SameAs.um(0.0)));
                            }
                            break;
                        case CmpareMode.DOT_VECTOR:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "TimeDistRate", this.TimeDistRate, 3, 100, 0, SameAs.Pulse));
                            }
                            break;
                        // DOT is the only case that adds the extra children, which matches the DOT
                        // check in ToObj, so those three values survive a save and reload only in
                        // this mode.
                        case CmpareMode.DOT:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "TimeDistRate", this.TimeDistRate, 3, 1000, 0, SameAs.um(0.0)));
                                RNNN.Nodes.Add(new TreeListNode("Count", "Count", this.Count, 0, 10000, 0, ""));
                                RNNN.Nodes.Add(new TreeListNode("OnDistance", "OnDistance", this.OnDistance, 3, 1000, 0, SameAs.um(0.0)));
                                RNNN.Nodes.Add(new TreeListNode("OffDistance", "OffDistance", this.OffDistance, 3, 1000, 0, SameAs.um(0.0)));
                            }
                            break;
                    }
                    // Cmpare is appended after TimeDistRate. ToObj matches children by name and
                    // does not depend on this order.
                    NNN.Nodes.Add(RNNN);
                    return NNN;
                }
                else
                {
                    // English branch: the node names and bounds are the same as in the Chinese
                    // branch, with display labels such as Valve and Trigger instead.
                    TreeListNode NNN = new TreeListNode("Actuate", string.Format("Valve Actions: {0}", this.Num), OperationType.Command);
                    NNN.Nodes.Add(new TreeListNode("Num", "Valve", this.Num, 0, Dis.Valve.Count - 1, -1, ""));
                    NNN.Nodes.Add(new TreeListNode("Value", "Value", this.Value, 2, 100, 0, SameAs.Pulse));
                    NNN.Nodes.Add(new TreeListNode("LineCount", "LiDis Time", this.LineCount, 0, 100, 1, ""));
                    TreeListNode RNNN = new TreeListNode("Cmpare", "Trigger", (int)this.Mode, CmpareModeStr, GetEnumNames<CmpareMode>());
                    switch (this.Mode)
                    {
                        case CmpareMode.DOT_NORMAL:
                        case CmpareMode.LINE_NORMAL:
                            {
                                // This is the same reset as in the Chinese branch, so ToNode
                                // changes TimeDistRate whichever language is active.
                                this.TimeDistRate = 0;
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "AutoTimes", this.TimeDistRate, 3, 0, 0, ""));
                            }
                            break;
                        case CmpareMode.DOT_TIME:
                        case CmpareMode.LINE_TIME:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "AutoTimes", this.TimeDistRate, 3, 10000, 0, SameAs.ms(1000)));
                            }
                            break;
                        case CmpareMode.DOT_DIST:
                        case CmpareMode.LINE_DIST:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "AutoTimes", this.TimeDistRate, 3, 1000, 0, SameAs.um(0.0)));
                            }
                            break;
                        case CmpareMode.DOT_VECTOR:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "AutoTimes", this.TimeDistRate, 3, 100, 0, SameAs.Pulse));
                            }
                            break;
                        case CmpareMode.DOT:
                            {
                                NNN.Nodes.Add(new TreeListNode("TimeDistRate", "AutoTimes", this.TimeDistRate, 3, 1000, 0, SameAs.um(0.0)));
                                RNNN.Nodes.Add(new TreeListNode("Count", "Numbt", this.Count, 0, 10000, 0, ""));
                                RNNN.Nodes.Add(new TreeListNode("OnDistance", "OnDist", this.OnDistance, 3, 1000, 0, SameAs.um(0.0)));
                                RNNN.Nodes.Add(new TreeListNode("OffDistance", "OffDist", this.OffDistance, 3, 1000, 0, SameAs.um(0.0)));
                                break;
                            }
                    }
                    NNN.Nodes.Add(RNNN);
                    return NNN;
                }

            }
            #endregion

            #region 其他
  
            /// <summary>
            /// Sets the defaults: valve 0, value 1, DOT_NORMAL trigger, one line, one count, and zero
            /// rate and distances.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Init()
            {
                this.Num = 0;
                this.Value = 1;
                this.Mode = CmpareMode.DOT_NORMAL;
                this.LineCount = 1;
                this.TimeDistRate = 0;
                this.Count = 1;
                this.OnDistance = 0;
                this.OffDistance = 0;
            }

            #endregion

            /// <summary>
            /// Queues this step for buffer i. When no valves are configured it does nothing, not
            /// even the DispensingSync update.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run(int i, Dispensing Dis)
            {
                if (Dis.Valve.Count > 0)
                {
                    // DispensingSync receives this step's values whether or not ValveEN then lets
                    // the valve be driven.
                    Dis.DispensingSync.Num = this.Num;
                    Dis.DispensingSync.Value = this.Value;
                    Dis.DispensingSync.TimeDistRate = this.TimeDistRate;
                    Dis.DispensingSync.Mode = this.Mode;

                    if (Dis.ValveEN)
                    {
                        // The whole struct is passed, including LineCount and the DOT fields,
                        // which DispensingSync does not receive here.
                        Dis.Output_Valve(this, (uint)i);
                    }
                }
            }
        }
    }
}
