/*
 * Defines the program steps a dispensing job is built from: returning from a subroutine, calling a
 * subroutine with an X/Y/Z offset, ending the process, a needle-cleaning policy, dot-dispensing
 * parameters and line backtrack parameters. The step structs convert to a TreeListNode with ToNode
 * and are rebuilt from one with ToObj, by matching the node Name and the Names of its children. In
 * Run they act on the shared Dispensing instance. Call and return steps work together through
 * Dis.SubOffset and Dis.SubReturnIndex, moving the step index i that is passed by reference. The
 * cleaning step coordinates through Dis.ClearCount and Dis.ClearRun, and the dot step copies its
 * values into Dis.DJINIT.
 */
namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        #region [結束程序]

        public partial struct DJ_SubEnd
        {
            /// <summary>
            /// 轉成目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Only the description text follows the system language; the node name is the same
                // in both branches.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    return new TreeListNode("返回主程序", "返回執行先前被呼叫的主程式", default(PLC.DispensingEx.DispensingEx.OperationType));
                else
                    return new TreeListNode("返回主程序", "Returns self-executing parent program", default(PLC.DispensingEx.DispensingEx.OperationType));
            }

            /// <summary>
            /// 執行目錄節點
            /// </summary>
            /// <param name="i"></param>
            /// <param name="Dis"></param>
            internal void Run(ref int i, Dispensing Dis)
            {
                // A negative SubReturnIndex means no call is pending, so the step does nothing and
                // i is unchanged. For example, a return step reached in the main program is passed
                // over.
                if (Dis.SubReturnIndex >= 0)
                {
                    // Zeroing the offset drops the X/Y/Z shift that DJ_CallSub.Run stored when it
                    // entered the subroutine.
                    Dis.SubOffset.X = 0;
                    Dis.SubOffset.Y = 0;
                    Dis.SubOffset.Z = 0;
                    // i becomes the index of the call step that DJ_CallSub.Run saved. Setting
                    // SubReturnIndex back to -1 makes a second return step do nothing until
                    // another call is made.
                    i = Dis.SubReturnIndex;
                    Dis.SubReturnIndex = -1;
                }
            }
        }
        #endregion

        #region [呼叫子程序]

        /// <summary>
        /// Step that jumps into a subroutine. Num selects the entry of Dis.DJSub with the same Num,
        /// and the offsets are placed in Dis.SubOffset until DJ_SubEnd.Run clears them.
        /// </summary>
        public struct DJ_CallSub
        {
            public int Num;
            public bool Enable;
            public double X_Offset;
            public double Y_Offset;
            public double Z_Offset;
            internal int Led;
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Accepts only a node named 子程式 that has children. Otherwise it returns false and
                // leaves the fields as they were.
                if (Node.Name == "子程式" && Node.Nodes.Count > 0)
                {
                    // Init runs first, so any child missing from the node keeps its default, such
                    // as Enable true. Children with other names fall through the switch and are
                    // ignored.
                    Init();
                    foreach (TreeListNode Data in Node.Nodes)
                    {
                        switch (Data.Name)
                        {
                            case "子程式編號":
                                Num = (int)Data.Value;
                                break;
                            case "執行啟用":
                                Enable = (bool)Data.Value;
                                break;
                            case "X偏移位置":
                                X_Offset = (double)Data.Value;
                                break;
                            case "Y偏移位置":
                                Y_Offset = (double)Data.Value;
                                break;
                            case "上移位置":
                                Z_Offset = (double)Data.Value;
                                break;
                        }
                    }
                    // Refreshes the node's display text so it shows the subroutine number just
                    // read, in the current system language.
                    if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                        Node.Text = string.Format("呼叫子程式({0})", Num);
                    else
                        Node.Text = string.Format("Call Subroutien({0})", Num);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 轉成目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Child names equal the case labels in ToObj, so a node built here restores the
                // same fields. The offset children are given Dis's axis limits alongside their
                // values. The names stay the same in both language branches, so parsing does not
                // depend on the language the node was built in.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    return new TreeListNode("子程式", string.Format("呼叫子程式({0})", Num), default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("子程式編號", "子程式編號",Num,0,99,0,""),
                            new TreeListNode("執行啟用", "執行啟用",Enable),
                            new TreeListNode("X偏移位置", "X偏移位置",X_Offset,3,   Dis.X_Max,Dis.X_Min, "mm"),
                            new TreeListNode("Y偏移位置", "Y偏移位置",Y_Offset,3,   Dis.Y_Max,Dis.Y_Min, "mm"),
                            new TreeListNode("上移位置", "上移位置",Z_Offset,3,     Dis.Z_Max,Dis.Z_Min, "mm")
                         }
                    };
                else
                    return new TreeListNode("子程式", string.Format("Call Subroutien({0})", Num), default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("子程式編號", "子程式編號",Num,0,99,0,""),
                            new TreeListNode("執行啟用", "執行啟用",Enable),
                            new TreeListNode("X偏移位置", "X偏移位置",X_Offset,3,   Dis.X_Max,Dis.X_Min, "mm"),
                            new TreeListNode("Y偏移位置", "Y偏移位置",Y_Offset,3,   Dis.Y_Max,Dis.Y_Min, "mm"),
                            new TreeListNode("上移位置", "上移位置",Z_Offset,3,     Dis.Z_Max,Dis.Z_Min, "mm")
                         }
                    };

            }
            /// <summary>
            /// 初始化
            /// </summary>
            public void Init()
            {
                Num = 0;
                Enable = true;
                X_Offset = 0;
                Y_Offset = 0;
                Z_Offset = 0;
                // Led has no node of its own; -1 matches no subroutine number (DJ_Init's check).
                Led = -1;
            }
            /// <summary>
            /// 執行目錄節點
            /// </summary>
            internal void Run(ref int i, Dispensing Dis)
            {
                // A disabled call does nothing: i stays on this step, and SubOffset and
                // SubReturnIndex are untouched.
                if (Enable)
                {
                    // Linear search in which the first entry whose Num matches wins. If none
                    // matches, the step is passed over without a jump. Example: with Num 3 and
                    // entries numbered 1 and 3, the second entry is used.
                    for (int j = 0; j < Dis.DJSub.Count; j++)
                    {
                        if (Dis.DJSub[j].Num == Num)
                        {
                            Dis.SubOffset.X = X_Offset;
                            Dis.SubOffset.Y = Y_Offset;
                            Dis.SubOffset.Z = Z_Offset;
                            // A single return index is stored. It holds this step's index until
                            // DJ_SubEnd.Run consumes it.
                            Dis.SubReturnIndex = i;
                            // Because i is passed by ref, the new value redirects where the
                            // program continues, here to the subroutine's starting index.
                            i = Dis.DJSub[j].Index_Sub;
                            return;
                        }
                    }
                }
            }
        }
        #endregion

        #region [結束加工流程]

        /// <summary>
        /// Marks the end of the process. Its Run body is empty and takes i by value, so it cannot
        /// move the step index.
        /// </summary>
        public struct DJ_ProEnd
        {
            /// <summary>
            /// 建構目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Matched by name only; unlike the other parsed steps, no children are required.
                if (Node.Name == "結束加工流程")
                    return true;
                return false;
            }
            /// <summary>
            /// 轉出成目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    return new TreeListNode("結束加工流程", "結束加工流程", default(PLC.DispensingEx.DispensingEx.OperationType));
                else
                    return new TreeListNode("結束加工流程", "Process End", default(PLC.DispensingEx.DispensingEx.OperationType));
            }
            /// <summary>
            /// 執行目錄節點
            /// </summary>
            /// <param name="i"></param>
            /// <param name="Dis"></param>
            internal void Run(int i, Dispensing Dis)
            {
            }
        }
        #endregion

        #region [清針策略]

        /// <summary>
        /// Needle-cleaning policy holding Mode and Interval. Run counts executions and requests a
        /// clean once the count reaches Interval.
        /// </summary>
        public struct DJ_Clear
        {
            public int Mode;
            public int Interval;
            /// <summary>
            /// 建構目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Requires children. Init before the loop leaves Mode 0 and Interval 1 for any
                // child that is absent.
                if (Node.Name == "清針策略" && Node.Nodes.Count > 0)
                {
                    Init();
                    foreach (TreeListNode Data in Node.Nodes)
                    {
                        switch (Data.Name)
                        {
                            case "清針策略模式":
                                Mode = (int)Data.Value;
                                break;
                            case "每執行N次後清針":
                                Interval = (int)Data.Value;
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 轉成目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Only the child descriptions switch with the language. The parent's description
                // is the same Chinese text in both branches, and the child names match ToObj's
                // case labels.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    return new TreeListNode("清針策略", "將膠頭懸空移動用以清除膠尖上面所結的實塊", default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("清針策略模式","清針策略模式"  ,Mode, 0 , 1 , 0, ""),
                            new TreeListNode("每執行N次後清針","每執行N次後清針",Interval, 0 , 100 , 1, ""),
                         }
                    };
                else
                    return new TreeListNode("清針策略", "將膠頭懸空移動用以清除膠尖上面所結的實塊", default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("清針策略模式","Needle policy mode"  ,Mode, 0 , 1 , 0, ""),
                            new TreeListNode("每執行N次後清針","After each N points are executed, the needle is cleaned",Interval, 0 , 100 , 1, ""),
                         }
                    };
            }
            /// <summary>
            /// 初始化
            /// </summary>
            public void Init()
            {
                Mode = 0;
                // With Interval 1, every Run requests a clean.
                Interval = 1;
            }

            /// <summary>
            /// 執行目錄節點
            /// </summary>
            internal void Run(int i, Dispensing Dis)
            {
                // ClearCount lives on Dis, so every DJ_Clear step run against the same Dis
                // advances one shared counter.
                Dis.ClearCount++;
                // Example with Interval 3: counts 1 and 2 pass, and the third Run reaches 3,
                // resets the count to 0 and requests a clean. An Interval of 0 or 1 triggers on
                // every Run, because the count is at least 1 after the increment.
                if (Dis.ClearCount >= this.Interval)
                {
                    Dis.ClearCount = 0;
                    // ClearRun works as a handshake flag. This loop never clears it, so Run blocks
                    // here, polling every millisecond, until other code sets it to false.
                    Dis.ClearRun = true;
                    while (Dis.ClearRun)
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
        }
        #endregion

        #region [點膠參數設定]
        /// <summary>
        /// Dot-dispensing settings: times in ms, a dot count, a slow speed in mm/s, a slow distance
        /// in mm and a waiting Z height. Run makes them current by copying them into Dis.DJINIT.
        /// </summary>
        public struct DJ_DotParameter
        {
            public int OnTime;
            public int OffTime;
            public int DotCount;
            public int ON_Delay;
            public int Up_Delay;
            public double Slow;
            public double Slow_L;
            public double WaitPosZ;
            /// <summary>
            /// 從目錄節點中解析出物件
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Requires the exact name 點膠參數設定 and at least one child; otherwise it returns
                // false without touching the fields.
                if (Node.Name == "點膠參數設定" && Node.Nodes.Count > 0)
                {
                    // Init(Dis) runs first, so absent children keep the defaults, including a
                    // WaitPosZ already clamped to Dis's dot-end Z limits. A WaitPosZ read from a
                    // child is taken as is, without that clamp.
                    Init(Dis);
                    foreach (TreeListNode Data in Node.Nodes)
                    {
                        switch (Data.Name)
                        {
                            case "出膠時間":
                                OnTime = (int)Data.Value;
                                break;
                            case "間隔時間":
                                OffTime = (int)Data.Value;
                                break;
                            case "點膠數量":
                                DotCount = (int)Data.Value;
                                break;
                            case "出膠前等待時間":
                                ON_Delay = (int)Data.Value;
                                break;
                            case "提針前等待時間":
                                Up_Delay = (int)Data.Value;
                                break;
                            case "慢速速度":
                                Slow = (double)Data.Value;
                                break;
                            case "慢速距離":
                                Slow_L = (double)Data.Value;
                                break;
                            case "都隆等待高度":
                                WaitPosZ = (double)Data.Value;
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 轉成目錄節點
            /// </summary>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public TreeListNode ToNode(Dispensing Dis)
            {
                // Names match ToObj's labels in both languages. WaitPosZ is given Dis.Z_MaxDotEnd
                // and Dis.Z_MinDotEnd, the same limits that Init clamps to.
                if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.TW)
                    return new TreeListNode("點膠參數設定", "點膠參數設定", default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("出膠時間","出膠時間",OnTime,0 , 100000, 0, "ms"),
                            new TreeListNode("間隔時間","間隔時間",OffTime,0 , 100000,0, "ms"),
                            new TreeListNode("點膠數量","點膠數量",DotCount,0 , 1000 ,1, ""),
                            new TreeListNode("出膠前等待時間","出膠前等待時間",ON_Delay,0 , 100000,0, "ms"),
                            new TreeListNode("提針前等待時間","提針前等待時間",Up_Delay,0 , 100000,0, "ms"),
                            new TreeListNode("慢速速度","慢速速度",Slow, 2, 100 ,0.01, "mm/s"),
                            new TreeListNode("慢速距離","慢速距離",Slow_L, 3, 100 ,0 , "mm"),
                            new TreeListNode("都隆等待高度","都隆等待高度",WaitPosZ, 3, Dis.Z_MaxDotEnd ,Dis.Z_MinDotEnd, "mm")

                         }
                    };
                else
                    return new TreeListNode("點膠參數設定", "點膠參數設定", default(PLC.DispensingEx.DispensingEx.OperationType))
                    {
                        Nodes =
                        {
                            new TreeListNode("出膠時間","Let the ON signal light up and wait for the glue to fill the needle",OnTime,0 , 100000, 0, "ms"),
                            new TreeListNode("間隔時間","Pause time between two glue extraction points",OffTime,0 , 100000,0, "ms"),
                            new TreeListNode("點膠數量","Number of consecutive glue ejections at the same coordinate",DotCount,0 , 1000 ,1, ""),
                            new TreeListNode("出膠前等待時間","ON signal waits for oil filling time, and then starts to execute movement",ON_Delay,0 , 100000,0, "ms"),
                            new TreeListNode("提針前等待時間","The waiting time after dispensing is completed, and then start the needle withdrawal",Up_Delay,0 , 100000,0, "ms"),
                            new TreeListNode("慢速速度","The slow speed after dispensing is completed, at this speed, the slow distance length is performed, and then all packets are canceled",Slow, 2, 100 ,0.01, "mm/s"),
                            new TreeListNode("慢速距離","Slow moving distance length",Slow_L, 3, 100 ,0 , "mm"),
                            new TreeListNode("都隆等待高度","Waiting height after glue ejection",WaitPosZ, 3, Dis.Z_MaxDotEnd ,Dis.Z_MinDotEnd, "mm")

                         }
                    };
            }
            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="Dis"></param>
            public void Init(Dispensing Dis)
            {
                OnTime = 100;
                OffTime = 0;
                DotCount = 1;
                ON_Delay = 50;
                Up_Delay = 0;
                Slow = 10;
                Slow_L = 0;
                // The default wait height is the negated camera Z position, clamped into
                // Z_MinDotEnd..Z_MaxDotEnd. Example: CamPos_Z 5 gives -5; with limits 0 to 20, the
                // -5 is below 0 and becomes 0.
                WaitPosZ = -Dis.CamPos_Z;
                if (WaitPosZ > Dis.Z_MaxDotEnd)
                    WaitPosZ = Dis.Z_MaxDotEnd;
                // The lower bound is checked last, so it wins if Z_MinDotEnd is greater than
                // Z_MaxDotEnd.
                if (WaitPosZ < Dis.Z_MinDotEnd)
                    WaitPosZ = Dis.Z_MinDotEnd;
            }
            /// <summary>
            /// 執行目錄節點
            /// </summary>
            internal void Run(int i, Dispensing Dis)
            {
                // Run moves nothing itself. It overwrites every DJINIT field this struct holds, so
                // later readers of Dis.DJINIT see these values until another such step overwrites
                // them.
                Dis.DJINIT.OnTime = OnTime;
                Dis.DJINIT.OffTime = OffTime;
                Dis.DJINIT.DotCount = DotCount;
                Dis.DJINIT.ON_Delay = ON_Delay;
                Dis.DJINIT.Up_Delay = Up_Delay;
                Dis.DJINIT.Slow = Slow;
                Dis.DJINIT.Slow_L = Slow_L;
                Dis.DJINIT.WaitPosZ = WaitPosZ;
            }
        }
        #endregion

        #region [直線參數設定]

        public partial struct DJ_LineParameter
        {
            /// <summary>
            /// Backtrack length, gap and speed plus a Trajectory.BacktrackType, filled from child
            /// nodes by ToObj.
            /// </summary>
            public double BacktrackLength;
            public double BacktrackGap;
            public double BacktrackSpeed;
            public PlaneAlogrithm.Trajectory.BacktrackType BacktrackType;
            /// <summary>
            /// 從目錄節點中解析出物件
            /// </summary>
            /// <param name="Node"></param>
            /// <param name="Dis"></param>
            /// <returns></returns>
            public bool ToObj(TreeListNode Node, Dispensing Dis)
            {
                // Unlike the other steps, this one is matched by the English name LineParameter,
                // and it needs children.
                if (Node.Name == "LineParameter" && Node.Nodes.Count > 0)
                {
                    // Init resets the fields first, so a child that is absent leaves that field at
                    // Init's value.
                    Init();
                    foreach (TreeListNode Data in Node.Nodes)
                    {
                        switch (Data.Name)
                        {
                            case "BacktrackLength":
                                BacktrackLength = (double)Data.Value;
                                break;
                            case "BacktrackGap":
                                BacktrackGap = (double)Data.Value;
                                break;
                            case "BacktrackSpeed":
                                BacktrackSpeed = (double)Data.Value;
                                break;
                            case "BacktrackType":
                                BacktrackType = (PlaneAlogrithm.Trajectory.BacktrackType)Data.Value;
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}
