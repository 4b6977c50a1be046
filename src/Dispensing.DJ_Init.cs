/*
 * Prepares a dispensing run: it switches off valve and general outputs, clears the run state,
 * checks the program in Dis.Continue_Obj, then sets the start point and hands it to the path code.
 * The checks run in a fixed order. First the array end markers are collected, then arrays and
 * follow entries are matched to them, then each pair of array ranges is checked against the
 * others. After that, subroutine end markers and the ProEnd position are collected, Sub/SubEnd
 * pairs are checked, and every CallSub target is checked. Any failed check throws
 * ArgumentException whose message holds the offending list position. Resets of sync, AOI, actions
 * and alarm run only after every check passes.
 */
using System;
using System.Linq;

namespace PLC.Dispensing
{
    //基本结构
    partial class Dispensing
    {
        public partial struct DJ_Init
        {
            /// <summary>
            /// Marked unsafe because Dis.CCD_Pos is used through a pointer; i is later passed to
            /// Conti_Line as uint, so a negative value would wrap to a large number.
            /// </summary>
            internal unsafe void Run(int i, Dispensing Dis)
            {
                if (Dis.Valve.Count>0)
                {
                    for (int k = 0; k < Dis.Valve.Count; k++)
                    {
                        // Only valves that are YK_Y outputs are touched; other entries in
                        // Dis.Valve are skipped here but still count toward the size of ValveOn
                        // below.
                        if (Dis.Valve[k] is YKM.YK_Y out_v)
                        {
                            out_v.Y_EX = true;
                            out_v.Out = false;
                        }
                    } 
                }

                // Each general output gets Y_EX set and Out cleared, the same treatment as the
                // YK_Y valves above.
                if (Dis.YOut.Count>0)
                {
                    for (int k = 0; k < Dis.YOut.Count; k++)
                    {
                        Dis.YOut[k].Y_EX = true;
                        Dis.YOut[k].Out = false;
                    }
                }

                // Camera position records are reset only when a camera number is set (zero or
                // more) and this struct's DataInti is zero; otherwise the camera data is left as
                // it was.
                if (Dis.CameraNum >= 0 && DataInti == 0)
                {
                    for (int k = 0; k < Dis.CCD_Pos_List.Length; k++)
                    {
                        Dis.CCD_Pos_List[k].Init();
                    }

                    Dis.CCD_Pos->Init();
                }

                // Run counters and the array/subroutine tables are cleared before validation, so a
                // throw further down leaves these lists holding whatever was collected up to the
                // failing entry.
                Dis.ZOffset = 0;
                
                Dis.RunStep = 0;
                Dis.DJArray.Clear();
                Dis.DJArrayEnd.Clear();
                Dis.DJSub.Clear();
                Dis.DJSubEnd.Clear();
                Dis.ArrayIndex = -1;
                Dis.SubReturnIndex = -1;
                Dis.ClearCount = 0;
                // A fresh all-false flag array is made, one slot per entry in Dis.Valve, including
                // entries that are not YK_Y.
                Dis.ValveOn = new bool[Dis.Valve.Count];
                //枪头循环边
                for (int IterationCount = 1; IterationCount < Dis.Continue_Obj.Count; IterationCount++)
                {
                    // First pass, from position 1 onward: every DJ_ArrayEnd is recorded with its
                    // list position in Index_End. A second end marker with the same Num throws, so
                    // each Num names at most one end.
                    if (Dis.Continue_Obj[IterationCount] is DJ_ArrayEnd Arr_A)
                    {
                        for (int LoopCounter = 0; LoopCounter < Dis.DJArrayEnd.Count; LoopCounter++)
                        {
                            if (Dis.DJArrayEnd[LoopCounter].Num == Arr_A.Num)
                            {
                                throw new ArgumentException("数组:" + IterationCount.ToString() + "重复，请删除重复值");
                            }
                        }

                        Arr_A.Index_End = IterationCount;
                        Dis.DJArrayEnd.Add(Arr_A);
                    }
                }

                //直排循环边
                for (int IterationCount = 1; IterationCount < Dis.Continue_Obj.Count; IterationCount++)
                {
                    // Second pass: arrays and follow entries are matched by Num to the end markers
                    // already collected. Because all ends are known before this pass, an end may
                    // sit after its array.
                    if (Dis.Continue_Obj[IterationCount] is DJ_Array Arr_A)
                    {
                        for (int LoopCounter = 0; LoopCounter < Dis.DJArray.Count; LoopCounter++)
                        {
                            if (Dis.DJArray[LoopCounter].Num == Arr_A.Num)
                            {
                                throw new ArgumentException("数组:" + IterationCount.ToString() + "重复，请删除重复值");
                            }
                        }

                        // Stops a program with more arrays than end markers; e.g. with two end
                        // markers, the third array or follow entry throws here before any Num
                        // lookup.
                        if (Dis.DJArray.Count >= Dis.DJArrayEnd.Count)
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "前面没有循环边");
                        }

                        if (Dis.DJArrayEnd.Count > 0)
                        {
                            // Linear search for the end with the same Num. The last-index test
                            // runs only after the match test, so a match on the final end still
                            // breaks out cleanly instead of throwing.
                            for (int LoopCounter = 0; LoopCounter < Dis.DJArrayEnd.Count; LoopCounter++)
                            {
                                if (Dis.DJArrayEnd[LoopCounter].Num == Arr_A.Num)
                                {
                                    Arr_A.EndLine = Dis.DJArrayEnd[LoopCounter].Index_End;
                                    break;
                                }

                                if (LoopCounter == Dis.DJArrayEnd.Count - 1)
                                {
                                    throw new ArgumentException("数组:" + IterationCount.ToString() + "找不到循环边");
                                }
                            }
                        }
                        else
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "找不到循环边");
                        }

                        Arr_A.StartLine = IterationCount;
                        // The three counts stored on the array are each lowered by one before it
                        // is added to DJArray.
                        Arr_A.X_Count--;
                        Arr_A.Y_Count--;
                        Arr_A.Z_Count--;
                        // An end marker placed before its array is rejected; e.g. array at
                        // position 8 paired with an end at position 3 throws.
                        if (Arr_A.EndLine < Arr_A.StartLine)
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "循环边在当前数组后面");
                        }

                        Dis.DJArray.Add(Arr_A);
                    }
                    //跟随边
                    else
                    if (Dis.Continue_Obj[IterationCount] is DJ_ArrayFollow Arr_F)
                    {
                        // The duplicate check is against DJArray, which already holds both arrays
                        // and earlier follow entries, so an array and a follow entry cannot share
                        // a Num.
                        for (int LoopCounter = 0; LoopCounter < Dis.DJArray.Count; LoopCounter++)
                        {
                            if (Dis.DJArray[LoopCounter].Num == Arr_F.Num)
                            {
                                throw new ArgumentException("数组:" + IterationCount.ToString() + "重复，请删除重复值");
                            }
                        }

                        if (Dis.DJArray.Count >= Dis.DJArrayEnd.Count)
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "前面没有循环边");
                        }

                        if (Dis.DJArrayEnd.Count > 0)
                        {
                            for (int LoopCounter = 0; LoopCounter < Dis.DJArrayEnd.Count; LoopCounter++)
                            {
                                if (Dis.DJArrayEnd[LoopCounter].Num == Arr_F.Num)
                                {
                                    Arr_F.EndLine = Dis.DJArrayEnd[LoopCounter].Index_End;
                                    break;
                                }

                                if (LoopCounter == Dis.DJArrayEnd.Count - 1)
                                {
                                    throw new ArgumentException("数组:" + IterationCount.ToString() + "找不到循环边");
                                }
                            }
                        }
                        else
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "找不到循环边");
                        }

                        Arr_F.StartLine = IterationCount;
                        if (Arr_F.EndLine < Arr_F.StartLine)
                        {
                            throw new ArgumentException("数组:" + IterationCount.ToString() + "循环边在当前数组后面");
                        }

                        // A follow entry is stored as a new DJ_Array that carries only Num,
                        // StartLine and EndLine; its X/Y/Z counts keep their default values.
                        Dis.DJArray.Add(new DJ_Array
                        {
                            Num = Arr_F.Num,
                            StartLine = Arr_F.StartLine,
                            EndLine = Arr_F.EndLine
                        });
                    }
                }

                // Since array Nums are unique and each array found its own end, equal counts mean
                // every end marker has exactly one array or follow entry.
                if (Dis.DJArray.Count != Dis.DJArrayEnd.Count)
                {
                    throw new ArgumentException("出图执行无效，循环边和阵列有区别，请删除重复等值");
                }
                //矩阵运点检查
                if (Dis.DJArray.Count > 1)
                {
                    for (int LoopCounter = 0; LoopCounter < Dis.DJArray.Count; LoopCounter++)
                    {
                        if (LoopCounter > 0)
                        {
                            for (int IterationCount = 0; IterationCount < LoopCounter; IterationCount++)
                            {
                                // When the current range starts first, it must either end before
                                // the other starts or end after the other ends.
                                if (Dis.DJArray[LoopCounter].StartLine < Dis.DJArray[IterationCount].StartLine)
                                {
                                    if (!((Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].EndLine) || (Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].EndLine)))
                                    {
                                        throw new ArgumentException("数组" + Dis.DJArray[LoopCounter].StartLine.ToString() + "--" + Dis.DJArray[LoopCounter].EndLine.ToString() + "和数组" + "绑定错误");
                                    }
                                }

                                // When the current range starts later, this test rejects only an
                                // end equal to the other's end; a later range that runs past the
                                // other's end is caught when the pair is tested the other way
                                // round.
                                if (Dis.DJArray[LoopCounter].StartLine > Dis.DJArray[IterationCount].StartLine)
                                {
                                    if (!((Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].EndLine) || (Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].EndLine)))
                                    {
                                        throw new ArgumentException("数组" + Dis.DJArray[LoopCounter].StartLine.ToString() + "--" + Dis.DJArray[LoopCounter].EndLine.ToString() + "和数组" + "绑定错误");
                                    }
                                }
                            }
                        }

                        if (LoopCounter < Dis.DJArray.Count - 1)
                        {
                            for (int IterationCount = LoopCounter + 1; IterationCount < Dis.DJArray.Count; IterationCount++)
                            {
                                if (Dis.DJArray[LoopCounter].StartLine < Dis.DJArray[IterationCount].StartLine)
                                {
                                    if (!((Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].EndLine) || (Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].EndLine)))
                                    {
                                        throw new ArgumentException("数组" + Dis.DJArray[LoopCounter].StartLine.ToString() + "--" + Dis.DJArray[LoopCounter].EndLine.ToString() + "和数组" + "绑定错误");
                                    }
                                }

                                if (Dis.DJArray[LoopCounter].StartLine > Dis.DJArray[IterationCount].StartLine)
                                {
                                    if (!((Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].EndLine) || (Dis.DJArray[LoopCounter].EndLine > Dis.DJArray[IterationCount].StartLine && Dis.DJArray[LoopCounter].EndLine < Dis.DJArray[IterationCount].EndLine)))
                                    {
                                        throw new ArgumentException("数组" + Dis.DJArray[LoopCounter].StartLine.ToString() + "--" + Dis.DJArray[LoopCounter].EndLine.ToString() + "和数组" + "绑定错误");
                                    }
                                }
                            }
                        }
                    }
                }

                // ProEndIndex stays 0 when there is no DJ_ProEnd; since positions start at 1, the
                // "before main loop" check below then never fires.
                int ProEndIndex = 0;
                bool InSub = false;
                //子程序循环边
                for (int IterationCount = 1; IterationCount < Dis.Continue_Obj.Count; IterationCount++)
                {
                    // Every subroutine end marker stores its own list position in GO. If several
                    // DJ_ProEnd entries exist, the last one's position is kept.
                    if (Dis.Continue_Obj[IterationCount] is DJ_SubEnd Sub_E)
                    {
                        Sub_E.GO = IterationCount;
                        Dis.DJSubEnd.Add(Sub_E);
                    }
                    else
                    //记录Pro End
                    if (Dis.Continue_Obj[IterationCount] is DJ_ProEnd)
                    {
                        ProEndIndex = IterationCount;
                    }
                }
                //子程序配对
                for (int IterationCount = 1; IterationCount < Dis.Continue_Obj.Count; IterationCount++)
                {
                    // Each Sub must come after ProEnd and must not open while another Sub is still
                    // open. Its Num must be unique. It also needs an unused end marker: with one
                    // SubEnd in the program, a second Sub throws here.
                    if (Dis.Continue_Obj[IterationCount] is DJ_Sub Sub)
                    {
                        if (IterationCount <= ProEndIndex)
                        {
                            throw new ArgumentException("子程序" + IterationCount.ToString() + "在主循环之前");
                        }

                        if (InSub)
                        {
                            throw new ArgumentException("子程序" + IterationCount.ToString() + "子程序里套子程序");
                        }

                        InSub = true;
                        for (int LoopCounter = 0; LoopCounter < Dis.DJSub.Count; LoopCounter++)
                        {
                            if (Dis.DJSub[LoopCounter].Num == Sub.Num)
                            {
                                throw new ArgumentException("子程序:" + IterationCount.ToString() + "重复，请删除重复值");
                            }
                        }

                        if (Dis.DJSub.Count >= Dis.DJSubEnd.Count)
                        {
                            throw new ArgumentException("子程序" + IterationCount.ToString() + "没有结束标志");
                        }

                        Sub.Index_Sub = IterationCount;
                        Dis.DJSub.Add(Sub);
                    }
                    else
                    if (Dis.Continue_Obj[IterationCount] is DJ_SubEnd)
                    {
                        if (InSub)
                        {
                            InSub = false;
                        }
                        else
                        {
                            throw new ArgumentException("子程序:" + IterationCount.ToString() + "找不到标志");
                        }
                    }
                }

                //调用子程序是否配对
                var CallIndex = 1;
                while (CallIndex < Dis.Continue_Obj.Count)
                {
                    // Each CallSub must name an existing Sub by Num, and its Led value must not
                    // equal the Num of any Sub.
                    if (Dis.Continue_Obj[CallIndex] is DJ_CallSub CallSub)
                    {
                        if (Dis.DJSub.FindAll(s => s.Num == CallSub.Num).Count == 0)
                        {
                            throw new ArgumentException("主程序" + CallIndex.ToString() + "调用子程序没找到");
                        }

                        if (Dis.DJSub.FindAll(s => s.Num == CallSub.Led).Count > 0)
                        {
                            throw new ArgumentException("主程序" + CallIndex.ToString() + "调用子程序标志错误，在Led前");
                        }
                    }

                    CallIndex++;
                }

                //子程序是否漏写
                if (InSub)
                {
                    throw new ArgumentException("找不到子程序默认结束值999" + ",请在CAD结尾处添加回到中心的Jump动作");
                }

                //复位输出
                Dis.DispensingSync.Init();
                //初始化AOI
                for (int k = 0; k < Dis.AOI.Count; k++)
                {
                    // Every AOI and action entry is reset to State.无效 so results from a previous
                    // run are not reused.
                    Dis.AOI[k].Flag = State.无效;
                }

                for (int k = 0; k <= Dis.Action.Count - 1; k++)
                {
                    Dis.Action[k].Flag = State.无效;
                }
                //初始化报警
                Dis.ALM_Code = DJ_ALM.ALM00;
                Dis.AlarmFlag = false;
                // For the tilting-table modes, the start point is taken from the axes converted to
                // coordinates, with the inverse physical-axis offset for the chosen nozzle applied
                // first; A, B and C are filled here.
                if (Dis.Mode == TableMode.XYZBC || Dis.Mode == TableMode.XYZABC)
                {
                    /*1.01 左右摆动点胶设置绝对坐标*/
                    Dis.SetAbsoluteMode(true);
                    // MoveSelect is a member of this struct; it picks which offset set the table
                    // uses.
                    Dis.MoveOffset.Num = MoveSelect;
                    Dis.Set_Inv_PhyAxis_Offset(Dis.MoveOffset.Num);
                    var coord = Dis.Axis_to_Coord();
                    Dis.CurrentPos.Position.X = (double)coord.Position.X;
                    Dis.CurrentPos.Position.Y = (double)coord.Position.Y;
                    Dis.CurrentPos.Position.Z = (double)coord.Position.Z;
                    Dis.CurrentPos.A = (double)coord.A;
                    Dis.CurrentPos.B = (double)coord.B;
                    Dis.CurrentPos.C = (double)coord.C;
                    Dis.CurrentPos.Type = DJ_Type.Init;
                    // Start speed is a percentage of MaxSpeed; e.g. AxixZSpeed 50 and MaxSpeed 200
                    // give 50 * 200 / 100 = 100.
                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                    Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;

                    // StartDot gets a copy of CurrentPos field by field, so later changes to
                    // CurrentPos do not move the recorded start.
                    Dis.StartDot.Position.X = Dis.CurrentPos.Position.X;
                    Dis.StartDot.Position.Y = Dis.CurrentPos.Position.Y;
                    Dis.StartDot.Position.Z = Dis.CurrentPos.Position.Z;
                    Dis.StartDot.A = Dis.CurrentPos.A;
                    Dis.StartDot.B = Dis.CurrentPos.B;
                    Dis.StartDot.C = Dis.CurrentPos.C;
                    Dis.StartDot.Vel = Dis.CurrentPos.Vel;
                    Dis.StartDot.Type = Dis.CurrentPos.Type;
                    Dis.StartDot.MoveSelect = Dis.MoveOffset.Num;
                }
                //出图模式.
                else
                {

                    /*1.01单吸嘴不需要设置定位*/
                    Dis.MoveOffset.Num = MoveSelect;
                    // Start X is the axis position minus the current XYZC origin and the selected
                    // nozzle offset; e.g. axis 120, origin 20, offset 5 gives 95. Y is computed
                    // the same way.
                    Dis.CurrentPos.Position.X = Dis.AxisX.Position - Dis.CurrentXyzcPosition.X - Dis.MoveOffset.X[Dis.MoveOffset.Num];
                    Dis.CurrentPos.Position.Y = Dis.AxisY.Position - Dis.CurrentXyzcPosition.Y - Dis.MoveOffset.Y[Dis.MoveOffset.Num];
                    // Z is taken from the waiting height WaitPos_Z, not from an axis reading, so
                    // the path starts from that height.
                    Dis.CurrentPos.Position.Z = Dis.WaitPos_Z - Dis.CurrentXyzcPosition.Z - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
                    Dis.CurrentPos.Type = DJ_Type.Init;
                    Dis.CurrentPos.Vel = Dis.DJINIT.AxixZSpeed * Dis.DJINIT.MaxSpeed / 100.0;
                    Dis.CurrentPos.MoveSelect = Dis.MoveOffset.Num;

                    // In this mode A, B and C of CurrentPos and StartDot are not set here and keep
                    // their previous values.
                    Dis.StartDot.Position.X = Dis.CurrentPos.Position.X;
                    Dis.StartDot.Position.Y = Dis.CurrentPos.Position.Y;
                    Dis.StartDot.Position.Z = Dis.CurrentPos.Position.Z;
                    Dis.StartDot.Vel = Dis.CurrentPos.Vel;
                    Dis.StartDot.Type = Dis.CurrentPos.Type;
                    Dis.StartDot.MoveSelect = Dis.MoveOffset.Num;
                }

                // Path parameters are set up before the first continuous segment is queued from
                // CurrentPos, with i cast to uint as the last argument.
                Dis.Path_Param();
                Dis.Conti_Line(Dis.CurrentPos, false, (uint)i);
            }
        }
    }
}
