/*
 * Defines value types for the output, input-wait and axis-wait commands of the Dispensing class,
 * and declares the fields of DJ_AxisRun. Each of the first three can build itself into a
 * TreeListNode subtree and read itself back from one. ToNode emits a command node whose children
 * carry each field's value under a fixed key, with display text chosen by Language.SysLanguage.
 * ToObj walks such a subtree, resetting the fields through Init before copying values from
 * children whose Name matches a key. Run then acts on the Dispensing instance passed in: DJ_Out
 * calls Dis.Output_Out, while the two wait commands fill a controller config and call a ProCon
 * group wait function on Dis.GroupIndex, each doing nothing when YOut, XIn or AxisExt is empty.
 */
using LZ2IU5zq6KbxOHu7ZY;
using PLC.Control;
using PLC.Control.Main;
using PLC.Data;
using PLC.DispensingEx;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using YKCat2;
using static PLC.DispensingEx.DispensingEx;

namespace PLC.Dispensing
{
    /// <summary>
    /// 点胶模块逻辑。
    /// </summary>
    public partial class Dispensing : DispensingEx.DispensingEx
    {


        /// <summary>
        /// DJ结构体
        /// </summary>
        public struct DJ_Out
        {
            /// <summary>
            /// Index into Dis.YOut. ToNode pairs it with YOut.Count - 1, and Run only proceeds when
            /// YOut has entries.
            /// </summary>
            public int Num;
            public bool State;
            /// <summary>
            /// Selects which TimeDistRate child ToNode emits, and whether the DOT-only fields below
            /// are written to or read from the tree.
            /// </summary>
            public CmpareMode Mode;
            public uint LineCount;
            /// <summary>
            /// Its meaning and the figures passed with it follow Mode. ToNode resets it to 0 for
            /// DOT_NORMAL and LINE_NORMAL.
            /// </summary>
            public Double TimeDistRate;
            /// <summary>
            /// Count, OnDistance and OffDistance travel as children of the Mode node and are only
            /// read or written when Mode is DOT. Otherwise they keep what they held, which after a
            /// successful ToObj is the Init default (1, 0, 0).
            /// </summary>
            public uint Count;
            public double OnDistance;
            public double OffDistance;
            /// <summary>
            /// Loads the fields from a command node shaped like ToNode's output. When the node's
            /// Name is not the output key, or it has no children, it returns false and leaves every
            /// field as it was. Because this is a struct, the values land in the instance the call
            /// is made on, not in any copy held elsewhere.
            /// </summary>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9924) && Node.Nodes.Count > 0)
                {
                    // Resetting before the loop means a subtree without, for example, the
                    // LineCount child yields LineCount 1 rather than the previous value.
                    Init();
                    foreach (TreeListNode x in Node.Nodes)
                    {
                        // Each child is compared with the known keys in turn. Unknown names are
                        // skipped, and if a key appears twice the later child wins. The unboxing
                        // casts throw InvalidCastException when a Value is not boxed as the type
                        // it is cast to.
                        switch (x.Name)
                        {
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714):
                                Num = (int)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48780):
                                State = (bool)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618):
                                Mode = (CmpareMode)(x.Value);
                                // Worked case: a Mode child holding DOT, with nested children
                                // giving 3, 0.5 and 1.2, sets Count 3, OnDistance 0.5 and
                                // OffDistance 1.2. With Mode LINE_DIST the nested children are
                                // never visited and Count stays 1.
                                if (Mode == CmpareMode.DOT)
                                {
                                    foreach (TreeListNode nd in x.Nodes)
                                    {
                                        switch (nd.Name)
                                        {
                                            case var _ when nd.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8432):
                                                Count = (uint)nd.Value;
                                                break;
                                            case var _ when nd.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8446):
                                                OnDistance = (double)nd.Value;
                                                break;
                                            case var _ when nd.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8470):
                                                OffDistance = (double)nd.Value;
                                                break;
                                        }
                                    }
                                }
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48644):
                                LineCount = (uint)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666):
                               TimeDistRate = (Double)x.Value;
                                break;
                        }
                    }
                    // The header text is rebuilt from the loaded Num with the same format strings
                    // ToNode uses, so the label matches the value just read.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                    {
                        Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48794), Num);
                    }
                    else
                    {
                        Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48824), Num);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Builds the subtree ToObj reads back: a command node with Num, State and LineCount
            /// children, then a TimeDistRate child shaped by Mode, then the Mode node. The English
            /// and other-language branches use the same Name keys and differ only in display texts,
            /// so ToObj reads a tree from either branch the same way. Any change to one branch's
            /// structure must be repeated in the other.
            /// </summary>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                {
                    TreeListNode r = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9924), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48794), Num), (int)OperationType.Command);
                    // The figure after 0 is YOut.Count - 1, for example 7 for eight outputs, and
                    // -1 when YOut is empty.
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), Num, 0, Dis.YOut.Count - 1, -1.0, ""));
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48780), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48780), State));
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48644), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48644), LineCount, 0,
                        100, 1.0, ""));
                    // Fn is created before the switch so the DOT case can attach Count, OnDistance
                    // and OffDistance beneath it, where ToObj looks for them. It is added to r
                    // only after the TimeDistRate child.
                    TreeListNode Fn = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), (int)Mode, CmpareModeStr, GetEnumNames<CmpareMode>());
                    // A Mode value matched by no case adds no TimeDistRate child, so a later ToObj
                    // of that tree leaves TimeDistRate at its Init value of 0.
                    switch (Mode)
                    {
                        case CmpareMode.DOT_NORMAL:
                        case CmpareMode.LINE_NORMAL:
                            // This writes to the struct itself. After ToNode on an instance with
                            // Mode LINE_NORMAL and TimeDistRate 5, the instance holds 0 and the
                            // node carries 0.
                            TimeDistRate = 0.0;
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), TimeDistRate, 3,0, 0.0, ""));
                            break;
                        case CmpareMode.DOT_TIME:
                        case CmpareMode.LINE_TIME:
                            // The TIME, DIST, VECTOR and DOT variants differ only in the figure
                            // after 3 (10000, 1000, 100 and 1000) and in the trailing text. The
                            // NORMAL case passes 0 there with an empty text.
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), TimeDistRate, 3, 10000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8418)));
                            break;
                        case CmpareMode.DOT_DIST:
                        case CmpareMode.LINE_DIST:
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), TimeDistRate, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            break;
                        case CmpareMode.DOT_VECTOR:
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), TimeDistRate, 3, 100, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8426)));
                            break;
                        case CmpareMode.DOT: 
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), TimeDistRate, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8432), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8432), Count, 0, 10000, 0.0, ""));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8446), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8446), OnDistance, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8470), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8470), OffDistance, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            break;
                    }
                    r.Nodes.Add(Fn);
                    return r;
                }
                else
                {
                    // Mirrors the English branch with separate display texts. The first argument
                    // of every node, which ToObj matches on, is the same key as in the English
                    // branch.
                    TreeListNode r = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9924), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48824), Num), (int)OperationType.Command);
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45824), Num, 0, Dis.YOut.Count - 1, -1.0, ""));
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48780), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48850), State));
                    r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48644), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48756), LineCount, 0,
                        100, 1.0, ""));
                    TreeListNode Fn = new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45692), (int)Mode, CmpareModeStr, GetEnumNames<CmpareMode>());
                    switch (Mode)
                    {
                        case CmpareMode.DOT_NORMAL:
                        case CmpareMode.LINE_NORMAL:
                            TimeDistRate = 0.0;
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48768), TimeDistRate, 3, 0, 0.0, ""));
                            break;
                        case CmpareMode.DOT_TIME:
                        case CmpareMode.LINE_TIME:
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48768), TimeDistRate, 3, 10000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8418)));
                            break;
                        case CmpareMode.DOT_DIST:
                        case CmpareMode.LINE_DIST:
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48768), TimeDistRate, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            break;
                        case CmpareMode.DOT_VECTOR:
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48768), TimeDistRate, 3, 100, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8426)));
                            break;
                        case CmpareMode.DOT: 
                            r.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48666), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48768), TimeDistRate, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8432), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8496), Count, 0, 10000, 0.0, ""));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8446), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8504), OnDistance, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            Fn.Nodes.Add(new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8470), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(8516), OffDistance, 3, 1000, 0.0, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1094)));
                            break;
                    }
                    r.Nodes.Add(Fn);
                    return r;
                }
            }
            /// <summary>
            /// Called at the start of a successful ToObj, so these are the values a field takes
            /// when its child node is absent or belongs to another mode.
            /// </summary>
            public void Init()
            {
                Num = 0;
                State = true;
                Mode = CmpareMode.DOT_NORMAL;
                LineCount = 1;
                TimeDistRate = 0;
                Count = 1;
                OnDistance = 0;
                OffDistance = 0;
            }
            /// <summary>
            /// Runs the output command only when Dis.YOut has entries, handing this struct and i to
            /// Dis.Output_Out. i must be non-negative, since the uint cast turns a negative value
            /// into a large one.
            /// </summary>
            internal void Run(int i, Dispensing Dis)
            {
                if (Dis.YOut.Count > 0)
                {
                    Dis.Output_Out(this, (uint)i);
                }
            }
        }
        /// <summary>
        /// DJ结构体
        /// </summary>
        public struct DJ_In
        {
            /// <summary>
            /// Index into Dis.XIn. Run reads XIn[Num] for the hardware address, so Num must be
            /// below XIn.Count.
            /// </summary>
            public int Num;
            /// <summary>
            /// Sent to the controller as trig_mode. Init sets it to YKM_HIGH_LEVEL.
            /// </summary>
            public YKM_TrigMode Mode;
            /// <summary>
            /// Follows the same steps as DJ_Out.ToObj, using the input key and only the Num and
            /// Mode children. A wrong or childless node gives false with the fields untouched.
            /// Otherwise it runs Init, copies the matched children and refreshes the header text
            /// from Num.
            /// </summary>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9934) && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode x in Node.Nodes)
                    {
                        switch (x.Name)
                        {
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714):
                                Num = (int)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618):
                                Mode = (YKM_TrigMode)x.Value;
                                break;
                        }
                    }
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                    {
                        Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48858), Num);
                    }
                    else
                    {
                        Node.Text = string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48886), Num);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Builds a command node with a Num child paired with XIn.Count - 1 and a Mode child
            /// offering the YKM_TrigMode names. Both language branches share the Name keys that
            /// ToObj matches.
            /// </summary>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                {
                    return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9934), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48858), Num), (int)OperationType.Command)
                    {
                        Nodes = { new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), Num, 0, Dis.XIn.Count - 1, -1.0, ""), new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), (int)Mode, YKM_TrigModeStr, GetEnumNames<YKM_TrigMode>()) }
                    };
                }
                else
                {
                    return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(9934), string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48886), Num), (int)OperationType.Command)
                    {
                        Nodes = { new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45714), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45824), Num, 0, Dis.XIn.Count - 1, -1.0, ""), new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45618), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45692), (int)Mode, YKM_TrigModeStr, GetEnumNames<YKM_TrigMode>()) }
                    };
                }
            }
            /// <summary>
            /// Applied by ToObj before reading children, so a missing Mode child leaves the
            /// high-level trigger in place.
            /// </summary>
            public void Init()
            {
                Num = 0;
                Mode = YKM_TrigMode.YKM_HIGH_LEVEL;
            }
            /// <summary>
            /// Calls ProCon.YKM_GroupWaitDigitalInput for group Dis.GroupIndex. The byte and bit
            /// come from XIn[Num].ActualAddr, i becomes the mark, and the return code goes to
            /// PLC.Data.PLC.ErrProcess with a fixed label. Nothing is sent when XIn is empty.
            /// </summary>
            internal void Run(int i, Dispensing Dis)
            {
                if (Dis.XIn.Count > 0)
                {
                    YKM_CrdDigitalInputConfig Conf = new YKM_CrdDigitalInputConfig();
                    // Worked case: an input whose ActualAddr has CH 2 and No 5 gives byte_index 2
                    // and bit_offset 5.
                    Conf.byte_index = (uint)Dis.XIn[Num].ActualAddr.CH;
                    Conf.bit_offset = (uint)Dis.XIn[Num].ActualAddr.No;
                    Conf.mark =(uint)i;
                    Conf.trig_mode = Mode;
                    RetCode rt = ProCon.YKM_GroupWaitDigitalInput(Dis.GroupIndex, Conf);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48916), rt);
                }
            }
        }

        /// <summary>
        /// DJ结构体
        /// </summary>
        public struct DJ_AxisWait
        {
            /// <summary>
            /// Index into Dis.AxisExt, not the controller's axis number. Run translates it through
            /// AxisExt[AxisNum].Num.
            /// </summary>
            public int AxisNum;
            public YKM_AxisItemType ItemType;
            public YKM_TrigMode TrigMode;
            /// <summary>
            /// Sent as trig_value together with ItemType and TrigMode. ToNode passes it with the
            /// figures 2, 2000 and -2000.
            /// </summary>
            public double TrigValue;
            /// <summary>
            /// Unlike the other ToObj methods, this one does not rewrite Node.Text. ToNode gives
            /// this command a fixed header instead of one formatted from a field.
            /// </summary>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32238) && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode x in Node.Nodes)
                    {
                        switch (x.Name)
                        {
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48970):
                                AxisNum = (int)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48988):
                                ItemType = (YKM_AxisItemType)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49008):
                                TrigMode = (YKM_TrigMode)x.Value;
                                break;
                            case var _ when x.Name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49028):
                                TrigValue = (double)x.Value;
                                break;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Builds the command node with AxisNum (paired with AxisExt.Count - 1), ItemType,
            /// TrigMode and TrigValue children. The header is a fixed string per language.
            /// </summary>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.English)
                {
                    return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32238), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49050), (int)OperationType.Command)
                    {
                        Nodes = {
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48970), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48970), AxisNum, 0, Dis.AxisExt.Count - 1, -1.0, ""),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48988), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48988), (int)ItemType, YKM_AxisItemTypeStr, GetEnumNames<YKM_AxisItemType>()),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49008), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49008), (int)TrigMode, YKM_TrigModeStr, GetEnumNames<YKM_TrigMode>()),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49028),LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49028) , TrigValue, 2, 2000, -2000, "")
                        }
                    };
                }
                else
                {
                    return new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32238), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49076), (int)OperationType.Command)
                    {
                        Nodes = {
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48970), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49090), AxisNum, 0, Dis.AxisExt.Count - 1, -1.0, ""),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(48988), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(39294), (int)ItemType, YKM_AxisItemTypeStr, GetEnumNames<YKM_AxisItemType>()),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49008), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(45692), (int)TrigMode, YKM_TrigModeStr, GetEnumNames<YKM_TrigMode>()),
                            new TreeListNode(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49028), LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(39374), TrigValue, 2, 2000, -2000, "")
                        }
                    };
                }
            }
            /// <summary>
            /// Applied by ToObj before reading children: axis list entry 0, position item,
            /// high-level trigger and value 0.
            /// </summary>
            public void Init()
            {
                AxisNum = 0;
                ItemType = YKM_AxisItemType.YKM_AXIS_POS;
                TrigMode = YKM_TrigMode.YKM_HIGH_LEVEL;
                TrigValue = 0;
            }
            /// <summary>
            /// Calls ProCon.YKM_GroupWaitAxis on Dis.GroupIndex with the chosen axis, item, trigger
            /// and value, marked with i. The return code then goes to ErrProcess with a fixed
            /// label. Nothing is sent when AxisExt is empty.
            /// </summary>
            internal void Run(int i, Dispensing Dis)
            {
                if (Dis.AxisExt.Count > 0)
                {
                    YKM_CrdWaitAxisConfig Conf = new YKM_CrdWaitAxisConfig();
                    // Worked case: AxisNum 1, where AxisExt[1].Num is 4, sends axis_index 4.
                    Conf.axis_index = Dis.AxisExt[AxisNum].Num;
                    Conf.item_type = ItemType;
                    Conf.trig_mode = TrigMode;
                    Conf.trig_value = TrigValue;
                    Conf.mark = (uint)i;
                    RetCode rt = ProCon.YKM_GroupWaitAxis(Dis.GroupIndex, Conf);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(49100), rt);
                }

            }
        }


        /// <summary>
        /// DJ结构体
        /// </summary>
        public partial struct DJ_AxisRun
        {
            /// <summary>
            /// Mode uses the same CmpareMode enum as DJ_Out.Mode, and LineCount has the same uint
            /// type as DJ_Out.LineCount.
            /// </summary>
            public int AxisNum;
            public CmpareMode Mode;
            public uint LineCount;
            public double Distance;
            public ExtAxisMode AxisMode;
            public double PositionDistance;
            public double Speed;
            public bool WaitStop;
        }

    }
}
