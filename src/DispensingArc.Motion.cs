/*
 * Builds and runs the motion buffer of one dispensing axis group, working from the shared
 * GroupIndex, StartDot, MoveOffset and DJINIT state of the owning DispensingArc. DJ_Init stores
 * speed and corner-blend settings and converts them to and from a TreeListNodeArc. DJ_Position is
 * a path point tied to one needle offset. Conti_Z, BufDelay and Output_Valve each queue one
 * command carrying a mark number. Execute waits for all axes to stop and then starts the group,
 * while CheckBufferOK, GetFreeBuffer and GetCurMark call GetState first so they read fresh group
 * status.
 */
using System.Collections.Generic;
using System.Threading;
using PLC.Data;
using PLC.DispensingEx;
using PLC.YKM;
using YKCat2;
using FiveAxisLib;
using PLC.Data.Main.BaseStructure;
using System;
using System.Windows;
using PLC.Control.Main;

namespace PLC.Dispensing {
    public partial class DispensingArc : DispensingArcEx {
        public partial struct DJ_Init {
            /// <summary>
            /// XYZ点胶合成速度(mm/s)
            /// </summary>
            public double MaxSpeed;
            /// <summary>
            /// 移动速度(mm/s)
            /// </summary>
            public double MoveSpeed;
            /// <summary>
            /// 点胶速度(mm/s)
            /// </summary>
            public double LineSpeed;
            /// <summary>
            /// Z轴运动速度(mm/s)
            /// </summary>
            public double AxixZSpeed;
            /// <summary>
            /// 拐角细分距离(mm)
            /// </summary>
            public double CornerDistance;
            /// <summary>
            /// 将节点信息转换为点胶信息
            /// </summary>
            /// <param name="Node">节点信息</param>
            /// <param name="Dis">点胶信息</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool ToObj(TreeListNodeArc Node, DispensingArc Dis) {
                // Only a node named DJ_Init that has children is accepted. Init runs first, so any
                // child missing from the node keeps its default and children with unknown names
                // are skipped.
                if (Node.Name == "DJ_Init" && Node.Nodes.Count > 0) {
                    this.Init(Dis);
                    foreach (TreeListNodeArc nd in Node.Nodes) {
                        switch (nd.Name) {
                            case "MaxSpeed":
                                // Each case reads the child's Value through a direct double cast,
                                // so a value stored as another type is not converted here.
                                this.MaxSpeed = (double)nd.Value;
                                break;
                            case "MoveSpeed":
                                this.MoveSpeed = (double)nd.Value;
                                break;
                            case "LineSpeed":
                                this.LineSpeed = (double)nd.Value;
                                break;
                            case "AxixZSpeed":
                                this.AxixZSpeed = (double)nd.Value;
                                break;
                            case "CornerDistance":
                                this.CornerDistance = (double)nd.Value;
                                break;
                            default:
                                break;
                        }
                    }
                    // True means the fields were loaded; on false, Init is not called and the
                    // struct is left as it was.
                    return true;
                }
                return false;
            }
            /// <summary>
            /// 转换为节点
            /// </summary>
            /// <param name="Dis">点胶信息</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TreeListNodeArc ToNode(DispensingArc Dis) {
                // The first argument of each child (the key) must match a case label in ToObj so a
                // node made here reads back into the same field. Only the display text differs
                // between the two language branches.
                if (Language.SysLanguage == Language.LanguageEnum.Chinese) {
                    return new TreeListNodeArc("DJ_Init", "初始化参数", OperationType.Command) {
                        Nodes = {
                            new("MaxSpeed","MaxSpeed",this.MaxSpeed,2,Dis.MaxSpeed,10,"mm/s"),
                            new("MoveSpeed","MoveSpeed",this.MoveSpeed,2,100.0,0.01,"%"),
                            new("LineSpeed","LineSpeed",this.LineSpeed,2,100.0,0.01,"%"),
                            new("AxixZSpeed","AxixZSpeed",this.AxixZSpeed,2,100.0,0.01,"%"),
                            new("CornerDistance","CornerDistance",this.CornerDistance,3,1,0,"mm"),
                        }
                    };
                }
                else {
                    return new TreeListNodeArc("DJ_Init", "Initialisation parameters", OperationType.Command) {
                        Nodes = {
                            new("MaxSpeed","XYZ Synthetic speed",this.MaxSpeed,2,Dis.MaxSpeed,10,"mm/s"),
                            new("MoveSpeed","Move speed",this.MoveSpeed,2,100.0,0.01,"%"),
                            new("LineSpeed","Dispensing speed",this.LineSpeed,2,100.0,0.01,"%"),
                            new("AxixZSpeed","Z axisnotion speed",this.AxixZSpeed,2,100.0,0.01,"%"),
                            new("CornerDistance","Corner distance",this.CornerDistance,3,1,0,"mm"),
                        }
                    };
                }

            }
            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="Dis">点胶信息</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Init(DispensingArc Dis) {
                // MaxSpeed is copied from the owner, while the other four fields get fixed
                // defaults. ToNode labels MoveSpeed, LineSpeed and AxixZSpeed with "%", so here
                // they are 100, 10 and 50.
                this.MaxSpeed = Dis.MaxSpeed;
                this.MoveSpeed = 100;
                this.LineSpeed = 10;
                this.AxixZSpeed = 50;
                this.CornerDistance = 0.1;
            }
        }
        /// <summary>
        /// MoveSelect is an index into the MoveOffset X/Y/Z arrays and records which needle offset
        /// Position was taken with.
        /// </summary>
        public struct DJ_Position {
            /// <summary>
            /// 点胶主轴位置
            /// </summary>
            public XYZPosition Position;
            /// <summary>
            /// mark定位点位置
            /// </summary>
            public XYPosition PtPos;
            /// <summary>
            /// a轴角度
            /// </summary>
            public double A;
            /// <summary>
            /// c轴角度
            /// </summary>
            public double C;
            /// <summary>
            /// 速度
            /// </summary>
            public double Vel;
            /// <summary>
            /// 运动类型
            /// </summary>
            public DJ_Type Type;
            /// <summary>
            /// 针头选择
            /// </summary>
            public int MoveSelect;
            /// <summary>
            /// 是否固定B轴
            /// </summary>
            public bool FixedAxisB;
            /// <summary>
            /// 固定B轴位置
            /// </summary>
            public double FixedAxisB_Pos;
            /// <summary>
            /// 根据当前针头改变对应位置坐标
            /// </summary>
            /// <param name="Dis">点胶</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Changed(DispensingArc Dis) {
                // Moves the point from the offset of the needle it was recorded with to the offset
                // of the current needle (MoveOffset.Num). Example: with X offsets {0, 5},
                // MoveSelect 0 and Num 1, X changes by 0 − 5 = −5. A second call adds zero because
                // MoveSelect then equals Num.
                this.Position.X += Dis.MoveOffset.X[this.MoveSelect] - Dis.MoveOffset.X[Dis.MoveOffset.Num];
                this.Position.Y += Dis.MoveOffset.Y[this.MoveSelect] - Dis.MoveOffset.Y[Dis.MoveOffset.Num];
                this.Position.Z += Dis.MoveOffset.Z[this.MoveSelect] - Dis.MoveOffset.Z[Dis.MoveOffset.Num];
                this.MoveSelect = Dis.MoveOffset.Num;
            }
        }
        /// <summary>
        /// EndType sets how the ordered Positions list is read. The two-point constructor always
        /// gives Line, the three-point one defaults to Arc, and the type-only one starts with an
        /// empty list for the caller to fill.
        /// </summary>
        internal struct PathSegment {
            /// <summary>
            /// 终点类型
            /// </summary>
            public EndObj_Type EndType;
            /// <summary>
            /// 位置信息
            /// </summary>
            public List<DJ_Position> Positions;
            /// <summary>
            /// 构造函数
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PathSegment(DJ_Position start, DJ_Position end) {
                this.EndType = EndObj_Type.Line;
                Positions = new() {
                    start,
                    end
                };
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PathSegment(DJ_Position start, DJ_Position middle, DJ_Position end, EndObj_Type type = EndObj_Type.Arc) {
                this.EndType = type;
                Positions = new() {
                    start,
                    middle,
                    end
                };
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PathSegment(EndObj_Type type) {
                this.EndType = type;
                Positions = new();
            }
        }
        /// <summary>
        /// 轴运动到指定位置
        /// </summary>
        /// <param name="EndDot">终点和速度</param>
        /// <param name="Smooth">是否平滑</param>
        /// <param name="mark">mark标记号</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Conti_Z(DJ_Position EndDot,bool Smooth, uint mark) {
            // Checks run before anything is queued: the PLC must be running and all seven axes
            // powered, then all seven homed, and the velocity must be positive. Each failure
            // throws ArgumentException.
            if (!PLC.Data.PLC.PLCRun || !AxisX.PowerOn || !AxisY.PowerOn || !AxisZ.PowerOn || !AxisA.PowerOn || !AxisC.PowerOn || !AxisX1.PowerOn || !AxisY1.PowerOn) {
                throw new System.ArgumentException("运动控制器未启动！");
            }
            if (!AxisX.IsHomed || !AxisY.IsHomed || !AxisZ.IsHomed || !AxisA.IsHomed || !AxisC.IsHomed || !AxisX1.IsHomed || !AxisY1.IsHomed) {
                throw new System.ArgumentException("轴未全部归零！");
            }
            if (EndDot.Vel <= 0) {
                throw new System.ArgumentException("运动速度异常！");
            }
            RetCode retcode;
            YKM_MoveLinearAbsoluteConfigEx lineConfig = new YKM_MoveLinearAbsoluteConfigEx { mark = mark };
            lineConfig.axis_list = new uint[32];
            // The axis entry is Z's index inside the group's axis list, not its axis number. Only
            // slot 0 of the 32-entry arrays is used, matching axis_num = 1.
            lineConfig.axis_list[0] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisZ.Num);
            lineConfig.axis_num = 1;
            lineConfig.acceleration = AxisZ.Acc;
            lineConfig.deceleration = AxisZ.Acc;
            // Acceleration and deceleration both come from AxisZ.Acc, but jerk is AxisX.Acc times
            // 30; for example, an X acceleration of 1000 gives a jerk of 30000.
            lineConfig.jerk = AxisX.Acc * 30;
            // Smooth queues with BL_PREFER and an absolute corner-distance transition that uses
            // DJINIT.CornerDistance on x, y and z (default 0.1 mm). Otherwise BL_PREVENT is used
            // with no transition.
            if (Smooth) {
                lineConfig.bufferMode = YKM_BufferMode.BL_PREFER;
                lineConfig.transMode = YKM_TransitionMode.CornerDistAbsolute;
                lineConfig.transPara.x = DJINIT.CornerDistance;
                lineConfig.transPara.y = DJINIT.CornerDistance;
                lineConfig.transPara.z = DJINIT.CornerDistance;
            }
            else {
                lineConfig.bufferMode = YKM_BufferMode.BL_PREVENT;
                lineConfig.transMode = YKM_TransitionMode.NONE;
            }
            lineConfig.velocity = EndDot.Vel;
            lineConfig.position = new double[32];
            // The commanded Z is the stored point plus tempPosition.Z plus the Z offset of the
            // needle the point belongs to. Example: 5 + 2 + 0.5 gives 7.5.
            lineConfig.position[0] = EndDot.Position.Z + tempPosition.Z + MoveOffset.Z[EndDot.MoveSelect];
            retcode = ProCon.YKM_MoveLinearAbsoluteEx((ushort)GroupIndex, lineConfig);
            PLC.Data.PLC.ErrProcess("Z轴直线运动", retcode);

            // StartDot becomes the end of this move so the next queued move starts from it.
            // MoveSelect is set to the current needle, not EndDot.MoveSelect, and the FixedAxisB
            // fields are not copied.
            this.StartDot.Position.X = EndDot.Position.X;
            this.StartDot.Position.Y = EndDot.Position.Y;
            this.StartDot.Position.Z = EndDot.Position.Z;
            this.StartDot.PtPos.X = EndDot.PtPos.X;
            this.StartDot.PtPos.Y = EndDot.PtPos.Y;
            this.StartDot.A = EndDot.A;
            this.StartDot.C = EndDot.C;
            this.StartDot.Vel = EndDot.Vel;
            this.StartDot.Type = EndDot.Type;
            this.StartDot.MoveSelect = this.MoveOffset.Num;
        }
        /// <summary>
        /// 缓冲区延时
        /// </summary>
        /// <param name="delayTime">延时时间(ms)</param>
        /// <param name="mark">Mark标记</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BufDelay(double delayTime, uint mark) {
            // A zero delay queues nothing. Other values are converted from milliseconds to
            // microseconds, so 2.5 ms becomes 2500 µs, and the uint cast drops any fraction of a
            // microsecond.
            if (delayTime == 0) {
                return;
            }
            YKM_CrdDelayConfig delayConfig = new YKM_CrdDelayConfig {
                delay_us = (uint)(delayTime * 1000),
                mark = mark
            };
            var retcode = FiveAxisLib.ProConEx.YKM_GroupDelay((ushort)this.GroupIndex, delayConfig);
            PLC.Data.PLC.ErrProcess("缓冲区延时指令", retcode);
        }
        /// <summary>
        /// 输出针阀
        /// </summary>
        /// <param name="Value">目标值</param>
        /// <param name="mark">mark标记</param>
        /// <param name="time_dist_rate">时间/距离比率</param>
        /// <param name="mode">比较模式</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Output_Valve(bool Value, uint mark, double time_dist_rate = 0, YKM_CrdCmpareMode mode = YKM_CrdCmpareMode.PERIOD_CLEAR) {
            // The valve output is queued in the group buffer rather than set at once.
            // Valve.ActualAddr.CH becomes the byte index and No the bit offset, true or false
            // becomes 1 or 0, and the compare source is distance scaled by time_dist_rate (default
            // 0, with PERIOD_CLEAR mode).
            YKM_CrdDoConfig cfg = new YKM_CrdDoConfig {
                cmp_mode = mode,
                out_mode = YKM_CrdDoMode.DO_OUTPUT,
                byte_index = (uint)this.Valve.ActualAddr.CH,
                bit_offset = (uint)this.Valve.ActualAddr.No,
                value = Convert.ToUInt32(Value),
                span = 0,
                mark = mark,
                cmp_src = YKM_AxisCmpType.DIST,
                time_dist_rate = time_dist_rate,
                number = 0,
                time_dist_on = 0,
                time_dist_off = 0,
                alter_unit = 0
            };
            DigitalOutput(cfg);
        }
        /// <summary>
        /// 缓冲区开始执行
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute() {
            //等待轴静止
            while (!AxesStop()) {
                // Polls every millisecond with no timeout, so the calling thread blocks until
                // AxesStop reports every axis idle.
                Thread.Sleep(1);                
            }
            // Status is refreshed after the axes stop so the buffer count checked next is current.
            this.GetState();
            // The group is started only when the reported free buffer count is below 4096;
            // otherwise Execute returns without starting.
            if (this.GroupStatus.BufferIdel < 4096) {
                RetCode retcode = ProCon.YKM_StartGroup((ushort)this.GroupIndex);
                PLC.Data.PLC.ErrProcess("缓冲区开始执行", retcode);
            }
        }
        /// <summary>
        /// 初始化路径参数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Path_Param() {
            // Hands group setup to InitGroup on the controller's group at GroupIndex; call it
            // before queueing a new path.
            YK_Controler.Groups[GroupIndex].InitGroup();
        }
        /// <summary>
        /// 检查缓冲区内容是否处理完毕
        /// </summary>
        /// <returns>缓冲区是否执行完毕</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckBufferOK() {
            this.GetState();
            // Done is fetched fresh by GetState and converted so that any nonzero value means the
            // buffer has finished.
            return Convert.ToBoolean(this.GroupStatus.Done);
        }
        /// <summary>
        /// 判断轴是否静止
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AxesStop() {
            // True only when none of X, Y, Z, A, C, X1 and Y1 is Busy.
            return !AxisX.Busy && !AxisY.Busy && !AxisZ.Busy && !AxisA.Busy && !AxisC.Busy && !AxisX1.Busy && !AxisY1.Busy;
        }
        /// <summary>
        /// 获取轴组状态
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetState() {
            // The status is written into the controller's shared Bit_Base entry for this group.
            // The query methods call this first and then read this.GroupStatus.
            RetCode retcode = ProCon.YKM_GetGroupStatus((ushort)this.GroupIndex, out YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus);
            PLC.Data.PLC.ErrProcess("轴组状态", retcode);
        }
        /// <summary>
        /// 获取缓冲区剩余数量
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetFreeBuffer() {
            this.GetState();
            // The free count drives the start decision in Execute and can be polled while queueing
            // to track buffer space.
            return this.GroupStatus.BufferIdel;
        }
        /// <summary>
        /// 获取当前Mark
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetCurMark() {
            GetState();
            // movMark reports the mark number of the command now executing, matching the mark
            // values passed to Conti_Z, BufDelay and Output_Valve.
            return this.GroupStatus.movMark;
        }
        /// <summary>
        /// IO数字量输出
        /// </summary>
        /// <param name="config">通用IO数字量输出配置</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DigitalOutput(YKM_CrdDoConfig config) {
            // Sends the output config to the group as a buffered command; the return code goes to
            // ErrProcess like every other controller call here.
            RetCode retcode = ProCon.YKM_GroupDigitalOutput((ushort)this.GroupIndex, config);
            PLC.Data.PLC.ErrProcess("IO数字量输出", retcode);
        }
    }
}
