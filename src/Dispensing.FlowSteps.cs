/*
 * Defines program steps for a dispensing interpreter: array follow, array end, jump, pause,
 * subroutine start and subroutine return. Each struct loads from and saves to a TreeListNode
 * through ToObj and ToNode, matching on the node's Name. Most structs also have a Run method that
 * can change the step number i through a ref parameter. Array follow and array end share state
 * through the entries in Dis.DJArray. Follow copies grid settings into one array, scans it for the
 * next enabled point, buffers a delay and sets CurrentOffset. Array end then advances that array's
 * indices and sends execution back to StartLine - 1 until every point and Z layer is done.
 */
using PLC.Control.Main;
using System;
using System.Windows.Forms;
namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// 多阵列指令
        /// </summary>
        public struct DJ_ArrayFollow
        {
            /// <summary>
            /// 阵列序号
            /// </summary>
            public int Num;
            /// <summary>
            /// 跟随阵列序号
            /// </summary>
            public int FollowNum;
            /// <summary>
            /// 跳点1延时 未作用
            /// </summary>
            public int FirstDelay;
            /// <summary>
            /// 每个点跳转延时
            /// </summary>
            public int Delay;

            internal int Index_follow;
            internal int Num_Count;
            internal bool Follow_Started;
            internal int StartLine;
            internal int EndLine;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // The match uses Name, not Text, because Text is rewritten below into a label in
                // the current language. ToNode gives the node the same Chinese name in both
                // languages, so the node is still recognised whichever language is active.
                if (Node.Name == "多阵列跟随")
                {
                    // A follow node with no children is not claimed here and returns false. Other
                    // instruction types in this document accept their node even when it has no
                    // children.
                    if (Node.Nodes.Count > 0)
                    {
                        // Resetting first means a missing child leaves its field at 0, not at a
                        // value from an earlier load.
                        Init();
                        foreach (TreeListNode item in Node.Nodes)
                        {
                            switch (item.Name)
                            {
                                case "序号":
                                    // The cast unboxes Value, so the node must hold a boxed int.
                                    // Any other boxed type, such as long or double, throws
                                    // InvalidCastException here.
                                    Num = (int)item.Value;
                                    break;
                                case "跟随者":
                                    FollowNum = (int)item.Value;
                                    break;
                                case "跳延时":
                                    FirstDelay = (int)item.Value;
                                    break;
                                case "点延时":
                                    Delay = (int)item.Value;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Text is rewritten on every load, so the label follows the current Num
                        // and language. Name is left untouched, so the next load still matches.
                        if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                        {
                            Node.Text = string.Format("多阵列跟随<{0}> 专属执行阵列", Num);
                        }
                        else
                        {
                            Node.Text = string.Format("Multi-array Following<{0}> Exclusive Execution Array", Num);
                        }
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// 将此参数对象转为设置节点
            /// </summary>
            /// <param name="Dis">主类</param>
            /// <returns>设置节点</returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    // The first argument of each child is the name ToObj switches on, and it is
                    // the same Chinese string in both branches. A node saved under one language
                    // therefore loads under the other; only the second argument, the displayed
                    // label, is translated.
                    return new TreeListNode("多阵列跟随", string.Format("多阵列跟随<{0}> 专属执行阵列", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                        new TreeListNode("序号", "序号", Num, 0,99, 0, ""),
                        new TreeListNode("跟随者", "跟随者", FollowNum, 0,99, 0, ""),
                        new TreeListNode("跳延时","跳延时", FirstDelay, 0,1000000, 0,"us"),
                        new TreeListNode("点延时","点延时", Delay, 0,1000000, 0,"us")
                    }
                    };
                }
                else
                {
                    return new TreeListNode("多阵列跟随", string.Format("Multi-array Following<{0}> Exclusive Execution Array", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                        new TreeListNode("序号", "Num", Num, 0,99, 0, ""),
                        new TreeListNode("跟随者", "Follower", FollowNum, 0,99, 0, ""),
                        new TreeListNode("跳延时","Hop delay", FirstDelay, 0,1000000, 0,"us"),
                        new TreeListNode("点延时","Point delay", Delay, 0,1000000, 0,"us")
                    }
                    };
                }
            }

            /// <summary>
            /// 该指令初始化
            /// </summary>
            public void Init()
            {
                // Only the four public settings are reset. Index_follow, Num_Count,
                // Follow_Started, StartLine and EndLine keep their values.
                Num = 0;
                FollowNum = 0;
                FirstDelay = 0;
                Delay = 0;
            }




            /// <summary>
            /// 运行本指令
            /// </summary>
            /// <param name="i">程序步数，可Ref修改</param>
            /// <param name="Dis">运行该指令的Dispensing类对象</param>
            internal void Run(ref int i, Dispensing Dis)
            {
                // Num and FollowNum are copied into locals because a lambda inside a struct's
                // instance method cannot use the struct's own fields.
                int num = Num;
                int followNum = FollowNum;

                // Settings flow from the array numbered FollowNum (mArray) into the array numbered
                // Num (fArray). fArray is the array whose indices are scanned and stored back at
                // the end.
                DJ_Array mArray = Dis.DJArray.Find(e => e.Num == followNum);
                DJ_Array fArray = Dis.DJArray.Find(e => e.Num == num);

                //获取跟随阵列对象
                var Index = Dis.DJArray.IndexOf(fArray);
                // Dis.ArrayIndex is set to fArray's position in the list before any of fArray's
                // fields are changed.
                Dis.ArrayIndex = Index;

                //调用跟随阵列的阵列参数刷新掉原来的
                fArray.Enables = (bool[,])mArray.Enables.Clone();
                fArray.Offset = (Garretor.Motion.TrajectoryPlanning.XYZ[,])mArray.Offset.Clone();

                // These counts are copied on every run, so fArray's grid size matches mArray at
                // each step. Several fields are not copied and stay fArray's own: XIndex, YIndex,
                // ZIndex, Mode, X_Offset, Y_Offset, FirstDelay, Delay, FirstDone and EndLine. This
                // keeps fArray's scan position, scan order, per-point step and delays separate
                // from mArray.
                fArray.X_Count = mArray.X_Count;
                fArray.Y_Count = mArray.Y_Count;
                fArray.Z_Count = mArray.Z_Count;

                fArray.A = mArray.A;
                fArray.B = mArray.B;
                fArray.C = mArray.C;

                fArray.Z_Offset = mArray.Z_Offset;

                fArray.IsBowShape = mArray.IsBowShape;

                //调用跟随阵列的执行点位，并执行，不能跳过

                int i2, j2;

                // The scan starts at the current indices and does not move first, so the point
                // left by the last array-end step is tested before any other.
                switch (fArray.Mode)
                {
                    //X行优先
                    case ArrayMode.XY_Sort:
                        // The loop stops at the first enabled point, after buffering a delay, or
                        // when YIndex passes Y_Count.
                        while (true)
                        {
                            // Grid indices are inclusive, so a row has X_Count + 1 points. In
                            // bow-shape mode, odd rows run backwards. For example, with X_Count =
                            // 3 on row 1, XIndex 0 maps to column 3.
                            if (fArray.YIndex % 2 == 0 || !fArray.IsBowShape)
                            {
                                i2 = fArray.XIndex;
                            }
                            else
                            {
                                i2 = fArray.X_Count - fArray.XIndex;
                            }


                            j2 = fArray.YIndex;

                            // Enables is indexed [column, row]. It must be at least (X_Count + 1)
                            // by (Y_Count + 1), or this line throws IndexOutOfRangeException.
                            if (fArray.Enables[i2, j2])
                            {
                                // The first enabled point reached in fArray gets
                                // fArray.FirstDelay, and later points get fArray.Delay. The delay
                                // fields on this instruction are not used here.
                                if (!fArray.FirstDone)
                                {
                                    Dis.BufDelay(fArray.FirstDelay, (uint)i);
                                    fArray.FirstDone = true;
                                }
                                else
                                {
                                    Dis.BufDelay(fArray.Delay, (uint)i);

                                }
                                break;
                            }
                            // Example with X_Count = 2: at XIndex 1 with Enables[1,0] false,
                            // XIndex becomes 2 and the next pass tests column 2. If that point is
                            // also disabled, XIndex becomes 3, which is past 2, so it wraps to 0
                            // and YIndex moves to 1.
                            fArray.XIndex = fArray.XIndex + 1;
                            if (fArray.XIndex > fArray.X_Count)
                            {
                                fArray.XIndex = 0;
                                fArray.YIndex = fArray.YIndex + 1;
                                if (fArray.YIndex > fArray.Y_Count)
                                {
                                    // This break leaves the while loop with YIndex = Y_Count + 1,
                                    // which the check after the switch treats as a used-up grid.
                                    break;
                                }

                            }


                        }
                        break;
                    //Y行优先
                    case ArrayMode.YX_Sort:
                        // This mirrors the X-first scan with the axes swapped: Y is the inner axis
                        // and X the outer. In bow-shape mode, odd columns run Y backwards. For
                        // example, with Y_Count = 2 in column 1, YIndex 0 tests row 2.
                        while (true)
                        {

                            i2 = fArray.XIndex;

                            if (fArray.XIndex % 2 == 0 || !fArray.IsBowShape)
                            {
                                j2 = fArray.YIndex;
                            }
                            else
                            {
                                j2 = fArray.Y_Count - fArray.YIndex;
                            }

                            if (fArray.Enables[i2, j2])
                            {
                                if (!fArray.FirstDone)
                                {
                                    Dis.BufDelay(fArray.FirstDelay, (uint)i);
                                    fArray.FirstDone = true;
                                }
                                else
                                {
                                    Dis.BufDelay(fArray.Delay, (uint)i);

                                }
                                break;
                            }
                            fArray.YIndex = fArray.YIndex + 1;
                            if (fArray.YIndex > fArray.Y_Count)
                            {
                                fArray.YIndex = 0;
                                fArray.XIndex = fArray.XIndex + 1;
                                if (fArray.XIndex > fArray.X_Count)
                                {
                                    // The loop ends here with XIndex = X_Count + 1 and YIndex = 0,
                                    // so the check below takes the used-up branch.
                                    break;
                                }
                            }

                        }

                        break;
                    // With any other Mode, no point is searched. The offset switch further down
                    // also leaves CurrentOffset unchanged for that mode.
                    default:
                        break;

                }

                // An index past its count means the grid is used up. The offset is cleared and
                // execution jumps to the follower's EndLine, skipping the rest of the array body.
                if (fArray.XIndex > fArray.X_Count || fArray.YIndex > fArray.Y_Count)
                {
                    fArray.CurrentOffset.X = 0;
                    fArray.CurrentOffset.Y = 0;
                    fArray.CurrentOffset.Z = 0;
                    i = fArray.EndLine;
                }
                else
                {
                    switch (fArray.Mode)
                    {
                        //X行优先
                        case ArrayMode.XY_Sort:
                            if (fArray.YIndex % 2 == 0 || !fArray.IsBowShape)
                            {
                                // Each axis steps by X_Offset and Y_Offset per index, including
                                // cross terms for a skewed grid. For example, with X_Offset.X = 2,
                                // XIndex = 3, Y_Offset.X = 0.5 and YIndex = 1, the X offset is
                                // 2*3 + 0.5*1 = 6.5.
                                fArray.CurrentOffset.X = fArray.X_Offset.X * fArray.XIndex + fArray.Y_Offset.X * fArray.YIndex;
                                fArray.CurrentOffset.Y = fArray.Y_Offset.Y * fArray.YIndex + fArray.X_Offset.Y * fArray.XIndex;
                            }
                            else
                            {
                                // On reversed rows, the X term uses the mirrored column (X_Count -
                                // XIndex), so the offset matches the point chosen in the scan.
                                fArray.CurrentOffset.X = fArray.X_Offset.X * (fArray.X_Count - fArray.XIndex) + fArray.Y_Offset.X * fArray.YIndex;
                                fArray.CurrentOffset.Y = fArray.Y_Offset.Y * fArray.YIndex + fArray.X_Offset.Y * (fArray.X_Count - fArray.XIndex);
                            }
                            // Z comes from the layer index alone. For example, with Z_Offset = 0.5
                            // and ZIndex = 2, Z is 1.0.
                            fArray.CurrentOffset.Z = fArray.Z_Offset * fArray.ZIndex;
                            break;

                        //Y行优先
                        case ArrayMode.YX_Sort:

                            if (fArray.XIndex % 2 == 0 || !fArray.IsBowShape)
                            {
                                fArray.CurrentOffset.Y = fArray.Y_Offset.Y * fArray.YIndex + fArray.X_Offset.Y * fArray.XIndex;
                                fArray.CurrentOffset.X = fArray.X_Offset.X * fArray.XIndex + fArray.Y_Offset.X * fArray.YIndex;
                            }
                            else
                            {
                                // On reversed columns, the Y term uses the mirrored row (Y_Count -
                                // YIndex).
                                fArray.CurrentOffset.Y = fArray.Y_Offset.Y * (fArray.Y_Count - fArray.YIndex) + fArray.X_Offset.Y * fArray.XIndex;
                                fArray.CurrentOffset.X = fArray.X_Offset.X * fArray.XIndex + fArray.Y_Offset.X * (fArray.Y_Count - fArray.YIndex);
                            }

                            fArray.CurrentOffset.Z = fArray.Z_Offset * fArray.ZIndex;

                            break;

                        default:
                            break;
                    }

                }




                // The updated indices, FirstDone, settings and offset are stored back at Index, so
                // the next instruction that reads this list entry sees them.
                Dis.DJArray[Index] = fArray;

            }
        }

        /// <summary>
        /// 阵列结束指令
        /// </summary>
        public struct DJ_ArrayEnd
        {
            //阵列号
            public int Num;

            internal int Index_End;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Unlike the follow step, the end node is accepted even with no children, in which
                // case Num stays 0 from Init.
                if (Node.Name == "多阵列结束")
                {
                    Init();
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        switch (item.Name)
                        {
                            case "序号":
                                Num = (int)item.Value;
                                break;

                            default:
                                break;
                        }
                    }

                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("多阵列结束<{0}> 仅执行自己的阵列直到完成,跳过原来对应的普通指令", Num);
                    }
                    else
                    {
                        Node.Text = string.Format("Multi-array end<{0}> Only executes its own array until completion and skips the original corresponding normal instructions", Num);
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 将此参数对象转为设置节点
            /// </summary>
            /// <param name="Dis">主类</param>
            /// <returns>设置节点</returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("多阵列结束", string.Format("多阵列结束<{0}> 仅执行自己的阵列直到完成,跳过原来对应的普通指令", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("序号", "序号", Num, 0,99, 0, ""),
                    }
                    };
                }
                else
                {
                    return new TreeListNode("多阵列结束", string.Format("Multi-array end<{0}> Only executes its own array until completion and skips the original corresponding normal instructions", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("序号", "Num", Num, 0,99, 0, ""),
                    }
                    };
                }
            }

            /// <summary>
            /// 该指令初始化
            /// </summary>
            public void Init()
            {
                Num = 0;

            }




            /// <summary>
            /// 运行本指令
            /// </summary>
            /// <param name="i">程序步数，可Ref修改</param>
            /// <param name="Dis">运行该指令的Dispensing类对象</param>
            internal void Run(ref int i, Dispensing Dis)
            {
                // Num is copied into a local for the lambda, for the same reason as in the follow
                // step.
                int num = Num;
                DJ_Array Array0 = Dis.DJArray.Find(e => e.Num == num);

                //获取该对象
                var Index = Dis.DJArray.IndexOf(Array0);

                // An index past its count means the follow step found no enabled point left in
                // this layer. The grid restarts at (0,0).
                if (Array0.XIndex > Array0.X_Count || Array0.YIndex > Array0.Y_Count)
                {
                    Array0.XIndex = 0;
                    Array0.YIndex = 0;

                    // In this branch Z acts as the outer loop. For example, with Z_Count = 1, a
                    // used-up grid at ZIndex 0 restarts at (0,0) on ZIndex 1. After the last
                    // layer, ZIndex returns to 0.
                    if (Array0.ZIndex < Array0.Z_Count)
                    {
                        Array0.ZIndex++;
                        // The step is set one before StartLine, matching how GOTO stores Goto -
                        // 1, so execution resumes at the array start.
                        i = Array0.StartLine - 1;
                    }
                    else
                    {
                        // After the last layer, every index is 0 and the offset is cleared. i is
                        // left as it is, so execution continues past this instruction instead of
                        // looping back.
                        Array0.ZIndex = 0;

                        Array0.CurrentOffset.X = 0;
                        Array0.CurrentOffset.Y = 0;
                        Array0.CurrentOffset.Z = 0;

                    }

                }
                else
                {
                    // Otherwise the indices advance by one step, like an odometer, and each step
                    // that still has points left sends execution back to the array start.
                    switch (Array0.Mode)
                    {
                        //X行优先
                        case ArrayMode.XY_Sort:

                            // Z is the innermost loop. Each XY point is repeated for Z_Count + 1
                            // layers before X advances, and ZIndex returns to 0 whenever X or Y
                            // moves on.
                            if (Array0.ZIndex < Array0.Z_Count)
                            {
                                Array0.ZIndex = Array0.ZIndex + 1;
                                i = Array0.StartLine - 1;

                            }
                            else
                            {
                                Array0.ZIndex = 0;
                                // Example with X_Count = 1, Y_Count = 1 and Z_Count = 0:
                                // successive calls move from (0,0) to (1,0), then (0,1), then
                                // (1,1). The call after (1,1) resets everything and lets execution
                                // fall through.
                                if (Array0.XIndex < Array0.X_Count)
                                {
                                    Array0.XIndex = Array0.XIndex + 1;
                                    i = Array0.StartLine - 1;
                                }
                                else
                                {
                                    Array0.XIndex = 0;
                                    if (Array0.YIndex < Array0.Y_Count)
                                    {
                                        Array0.YIndex = Array0.YIndex + 1;

                                        i = Array0.StartLine - 1;
                                    }
                                    else
                                    {
                                        // The last point is done, so YIndex wraps to 0 and the
                                        // offset is cleared. Because i is not changed, the program
                                        // runs on past this instruction.
                                        Array0.YIndex = 0;
                                        Array0.CurrentOffset.X = 0;
                                        Array0.CurrentOffset.Y = 0;
                                        Array0.CurrentOffset.Z = 0;


                                    }
                                }

                            }

                            break;
                        // In Y-first mode, Z is still innermost, then Y, then X, which matches the
                        // column-by-column scan in the follow step.
                        case ArrayMode.YX_Sort:

                            if (Array0.ZIndex < Array0.Z_Count)
                            {
                                Array0.ZIndex = Array0.ZIndex + 1;
                                i = Array0.StartLine - 1;
                            }
                            else
                            {
                                Array0.ZIndex = 0;
                                if (Array0.YIndex < Array0.Y_Count)
                                {
                                    Array0.YIndex = Array0.YIndex + 1;
                                    i = Array0.StartLine - 1;
                                }
                                else
                                {
                                    Array0.YIndex = 0;
                                    if (Array0.XIndex < Array0.X_Count)
                                    {
                                        Array0.XIndex = Array0.XIndex + 1;

                                        i = Array0.StartLine - 1;
                                    }
                                    else
                                    {
                                        // The last column is done, so all indices are back at 0
                                        // and i is untouched, which ends the loop.
                                        Array0.XIndex = 0;
                                        Array0.CurrentOffset.X = 0;
                                        Array0.CurrentOffset.Y = 0;
                                        Array0.CurrentOffset.Z = 0;

                                    }
                                }

                            }

                            break;
                        // For any other Mode, neither the indices nor i change.
                        default:
                            break;
                    }

                }

                // The list entry is replaced with the updated value, so the next follow step
                // starts from these indices.
                Dis.DJArray[Index] = Array0;

            }
        }

        /// <summary>
        /// GOTO指令
        /// </summary>
        public struct DJ_Goto
        {
            /// <summary>
            /// 跳转行
            /// </summary>
            public int Goto;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                if (Node.Name == "GOTO")
                {
                    Init();
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        switch (item.Name)
                        {
                            case "GOTO":
                                // The child node shares the parent's name "GOTO". ToNode builds it
                                // the same way, so a saved jump loads back.
                                Goto = (int)item.Value;
                                break;

                            default:
                                break;
                        }
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("跳转 --> {0}", Goto);
                    }
                    else
                    {
                        Node.Text = string.Format("Jump --> {0}", Goto);
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 将此参数对象转为设置节点
            /// </summary>
            /// <param name="Dis">主类</param>
            /// <returns>设置节点</returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("GOTO", string.Format("跳转 --> {0}", Goto), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("GOTO", "GOTO", Goto, 0,999, 0, ""),
                    }
                    };
                }
                else
                {

                    return new TreeListNode("GOTO", string.Format("Jump --> {0}", Goto), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("GOTO", "Jump", Goto, 0,999, 0, ""),
                    }
                    };
                }
            }

            /// <summary>
            /// 该指令初始化
            /// </summary>
            public void Init()
            {
                Goto = 0;
            }

            /// <summary>
            /// 运行本指令
            /// </summary>
            /// <param name="i">程序步数，可Ref修改</param>
            /// <param name="Dis">运行该指令的Dispensing类对象</param>
            internal void Run(ref int i, Dispensing Dis)
            {
                // A Goto of 0, the value Init sets, means no jump. For example, Goto = 5 sets i to
                // 4, one below the target line.
                if (Goto > 0)
                {
                    i = Goto - 1;
                }
            }
        }

        /// <summary>
        /// 询问加胶继续
        /// </summary>
        public struct DJ_Pause
        {
            /// <summary>
            /// 暂停等待点胶使能
            /// </summary>
            public bool EN;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // A pause node keeps its flag in its own Value and has no child nodes.
                if (Node.Name == "暂停")
                {
                    if (Node.Value == null)
                    {
                        // A null Value is replaced with false on the node itself, so later loads
                        // and the cast below see a bool.
                        Node.Value = false;
                    }
                    EN = (bool)Node.Value;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 将此参数对象转为设置节点
            /// </summary>
            /// <param name="Dis">主类</param>
            /// <returns>设置节点</returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("暂停", "询问点胶", EN);
                }
                else
                {
                    return new TreeListNode("暂停", "ask for glue", EN);
                }
            }

            /// <summary>
            /// 该指令初始化
            /// </summary>
            public void Init()
            {
                EN = false;
            }

            /// <summary>
            /// 运行本指令
            /// </summary>
            /// <param name="i">程序步数</param>
            /// <param name="Dis">运行该指令的Dispensing类对象</param>
            /// <returns>返回true可继续，否则不继续</returns>
            internal bool Run(int i, Dispensing Dis)
            {
                // When EN is false, Run returns true at once without waiting.
                if (EN)
                {
                    // This polls every millisecond until CheckBufferOK returns true. It blocks the
                    // calling thread with no timeout.
                    while (!Dis.CheckBufferOK())
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        // MessageBox.Show is modal, so the run waits here until the operator
                        // closes the box. The result is ignored and Run returns true either way,
                        // so the program always continues.
                        MessageBox.Show("请检查料管后，点胶继续,当前组:" + Dis.GroupIndex.ToString() + "继续", "请检查料管后，点胶继续,当前组:" + Dis.GroupIndex.ToString());
                    }
                    else
                    {
                        MessageBox.Show("请检查料管后，点胶继续,当前组:" + Dis.GroupIndex.ToString() + "继续", "请检查料管后，点胶继续,当前组:" + Dis.GroupIndex.ToString());
                    }
                    return true;
                }
                return true;

            }
        }

        /// <summary>
        /// 是子程序
        /// </summary>
        public struct DJ_Sub
        {
            /// <summary>
            /// 子程序序号
            /// </summary>
            public int Num;

            internal int Index_Sub;

            internal int Index_SubEnd;
            internal int SubEndNum;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // A subroutine start is matched by its single-character name and carries only Num.
                if (Node.Name == "子")
                {
                    Init();
                    foreach (TreeListNode item in Node.Nodes)
                    {
                        switch (item.Name)
                        {
                            case "序号":
                                Num = (int)item.Value;
                                break;

                            default:
                                break;
                        }
                    }
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        Node.Text = string.Format("子<[{0}]> 今后视为一个子程序段", Num);
                    }
                    else
                    {
                        Node.Text = string.Format("子<[{0}]> From now on, it will be regarded as a subroutine", Num);
                    }
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 将此参数对象转为设置节点
            /// </summary>
            /// <param name="Dis">主类</param>
            /// <returns>设置节点</returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    return new TreeListNode("子", string.Format("子<[{0}]> 今后视为一个子程序段", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("序号", "序号", Num, 0,99, 0, ""),
                    }
                    };
                }
                else
                {
                    return new TreeListNode("子", string.Format("子<[{0}]> From now on, it will be regarded as a subroutine", Num), OperationType.Command)
                    {
                        Nodes =
                    {
                       new TreeListNode("序号", "Num", Num, 0,99, 0, ""),
                    }
                    };
                }
            }

            /// <summary>
            /// 该指令初始化
            /// </summary>
            public void Init()
            {
                Num = 0;
                // SubEndNum has no node of its own; -1 matches no called number (the editor's check).
                SubEndNum = -1;
            }

            /// <summary>
            /// 运行本指令
            /// </summary>
            /// <param name="i">程序步数，可Ref修改</param>
            /// <param name="Dis">运行该指令的Dispensing类对象</param>
            internal void Run(ref int i, Dispensing Dis)
            {
                //如果当前不在子程序段
                if (Dis.SubReturnIndex < 0)
                {
                    // When no call is active, i jumps to Index_SubEnd - 1, which skips the body.
                    // When a call is active, i is unchanged and the body runs. For example,
                    // Index_SubEnd = 20 sets i to 19.
                    i = Index_SubEnd - 1;
                }
            }

            /// <summary>
            /// 复制一个子程序指令
            /// </summary>
            /// <param name="DJ_Sub">被复制的指令</param>
            internal DJ_Sub(DJ_Sub DJ_Sub)
            {
                // The constructor copies Num and both line indices from the given instruction.
                Num = DJ_Sub.Num;
                Index_Sub = DJ_Sub.Index_Sub;
                Index_SubEnd = DJ_Sub.Index_SubEnd;
            }
        }

        /// <summary>
        /// 子程序运行结束指令
        /// </summary>
        public partial struct DJ_SubEnd
        {
            /// <summary>
            /// 运行跳转行数
            /// </summary>
            internal int GO;

            /// <summary>
            /// 判断此参数是否属于本指令的节点，如果是则加载此参数，返回True
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // The return node has no parameters. It is matched by name only, and GO is not set
                // here.
                if (Node.Name == "返回主程序")
                {
                    return true;
                }
                return false;
            }
        }
    }
}
