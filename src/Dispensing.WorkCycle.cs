/*
 * Keeps one dispensing station in step with the motion card and the shared status area, and
 * supplies geometry helpers for its paths. WorkEx1 is the work step: it copies the task status
 * into the shared area, updates CurMark, starts a requested run, forwards the editor's go-to and
 * raises an event when the move offset changes. It then publishes the current coordinates for the
 * touch screen. Pause, Resume and Stop act only while Busy. XY and XYZ tables go through ProCon,
 * and all other modes go through FiveAxisLib.ProConEx.
 */
using PLC.Data.Main;
using PLC.YKM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Garretor.Motion.TrajectoryPlanning;
using PLC.DispensingEx;
using YKCat2;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>
        /// Builds the editor row for point i, always with X, Y and Z children bounded by the
        /// station's axis limits in mm. XYZBC adds B and U, and XYZABC adds A, B and U. U is always
        /// bounded to 0–360°.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode NewPositionDot(int i)
        {
            //填充表格内属性
            var dot = new TreeListNode(i.ToString(),i.ToString(),OperationType.Position);
            //填充并生成下拉选项
            dot.Nodes.Add(new TreeListNode("X","X",0.0, 3, X_Max, X_Min, "mm"));
            dot.Nodes.Add(new TreeListNode("Y", "Y", 0.0, 3, Y_Max, Y_Min, "mm"));
            dot.Nodes.Add(new TreeListNode("Z", "Z", 0.0, 3, Z_Max, Z_Min, "mm"));
            
            // Only the two five-axis modes add rows, so XY and XYZ points both get the same three
            // children, Z included.
            switch (Mode)
            {
                case TableMode.XYZBC:
                    dot.Nodes.Add(new TreeListNode("B", "B", 0.0, 3, B_Max, B_Min, "°"));
                    dot.Nodes.Add(new TreeListNode("U", "U", 0.0, 3, 360, 0, "°"));
                    break;
                case TableMode.XYZABC:
                    dot.Nodes.Add(new TreeListNode("A", "A", 0.0, 3, A_Max, A_Min, "°"));
                    dot.Nodes.Add(new TreeListNode("B", "B", 0.0, 3, B_Max, B_Min, "°"));
                    dot.Nodes.Add(new TreeListNode("U", "U", 0.0, 3, 360, 0, "°"));
                    break;
            }

            return dot;
        }

        /// <summary>
        /// 工位工作状态
        /// YKM.YK_Controler.DisBase 共享变量区
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WorkEx1()
        {
            //工位独立工作状态 
            YK_Controler.DisBase.Bit_Base[GroupIndex].Status = _runTask.Status;

            //工作控制            
            GetState();
            // Pause reads CurMark, so while idle the -1 here never reaches it.
            if (Busy) CurMark = (int)GroupStatus.movMark;
            else CurMark = -1;
            // RunEn is cleared only when Run returns true. After a failed start the flag stays
            // set, and the next WorkEx1 call tries Run again.
            if (YK_Controler.DisBase.Bit_Base[GroupIndex].RunEn) if (Run()) YK_Controler.DisBase.Bit_Base[GroupIndex].RunEn = false;
            // The editor's go-to, while no program runs.
            GoWork(Busy);
            //运动偏置补偿
            if(MoveOffset.X[1] != _moveOffsetBackup.X || MoveOffset.Y[1] != _moveOffsetBackup.Y || MoveOffset.Z[1] != _moveOffsetBackup.Z)
            {
                // The cached copy is updated before the call, so MoveOffsetChangeRaise runs once per change
                // of offset.
                _moveOffsetBackup.X = MoveOffset.X[1];
                _moveOffsetBackup.Y = MoveOffset.Y[1];
                _moveOffsetBackup.Z = MoveOffset.Z[1];
                MoveOffsetChangeRaise();
            }

            //触摸屏坐标赋值
            switch (Mode)
            {
               // XY and XYZ copy raw axis positions. In XY mode GroupPositionZ, and in both modes
               // A, B and C, keep whatever value they last had.
               case TableMode.XY:
                   GroupPositionX = AxisX.Position;
                   GroupPositionY = AxisY.Position;
                   break;
               case TableMode.XYZ:
                   GroupPositionX = AxisX.Position;
                   GroupPositionY = AxisY.Position;
                   GroupPositionZ = AxisZ.Position;
                   break;
                case TableMode.XYZBC:
                    // In five-axis modes, Axis_to_Coord converts the axis positions to a tool
                    // coordinate. XYZBC leaves GroupPositionA untouched.
                    DJ_Position backxyzbu = Axis_to_Coord();
                    GroupPositionX = backxyzbu.Position.X;
                    GroupPositionY = backxyzbu.Position.Y;
                    GroupPositionZ = backxyzbu.Position.Z;
                    GroupPositionB = backxyzbu.B;
                    GroupPositionC = backxyzbu.C;
                    break;
                case TableMode.XYZABC:
                    DJ_Position backxyzau = Axis_to_Coord();
                    GroupPositionX = backxyzau.Position.X;
                    GroupPositionY = backxyzau.Position.Y;
                    GroupPositionZ = backxyzau.Position.Z;
                    GroupPositionA = backxyzau.A;
                    GroupPositionB = backxyzau.B;
                    GroupPositionC = backxyzau.C;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // Clearing Busy stops the group on the card and ends the run loop. RunStop is raised
            // only when this cuts a running program short, not when the loop ends by itself.
            if (!Busy) return;            
            // The shared Busy bit is read before the local Busy is cleared, so the event decision
            // rests on the state before stopping.
            bool running = YK_Controler.DisBase.Bit_Base[GroupIndex].Busy;
            Busy = false;
            if (running) RunStopRaise();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Pause()
        {
            if (!Busy) return;
            RetCode ret;
            // RunStart is raised again once the resumed run passes the line it was paused on.
            _emergencyStopComplete = CurMark + 1;
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    if (Valve.Count > 0)
                    {
                        for (int i = 0; i < Valve.Count; i++)
                        {
                            // Before pausing, each valve's output is saved into ValveOn at the
                            // same index and then switched off. Entries that are not YK_Y are
                            // skipped, and their ValveOn slot keeps its old value.
                            YK_Y valvei = Valve[i] as YK_Y;
                            if(valvei != null)
                            {
                                ValveOn[i] = valvei.Out;
                                valvei.Out = false;
                            }
                        }
                    }
                    ret = ProCon.YKM_PauseGroup(this.GroupIndex);
                    PLC.Data.PLC.ErrProcess("暂停：", ret, true);
                    break;
                default:
                    // Five-axis modes pause the group without saving or closing any valve.
                    ret = FiveAxisLib.ProConEx.YKM_PauseGroup(this.GroupIndex);
                    PLC.Data.PLC.ErrProcess("暂停：", ret, true);
                    break;
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resume()
        {
            if (!Busy) return;
            RetCode ret;                     
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    if (Valve.Count > 0)
                    {
                        for (int i = 0; i < Valve.Count; i++)
                        {
                            YK_Y valvei = Valve[i] as YK_Y;
                            if (valvei != null)
                            {
                                // Each output is set back from ValveOn, so it gets the value the
                                // last Pause saved, before the group is started again.
                                valvei.Out = ValveOn[i];
                            }
                        }
                    }
                    ret = ProCon.YKM_StartGroup(this.GroupIndex);
                    PLC.Data.PLC.ErrProcess("继续：", ret, true);
                    break;
                default:
                    ret = FiveAxisLib.ProConEx.YKM_StartGroup(this.GroupIndex);
                    PLC.Data.PLC.ErrProcess("继续：", ret, true);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetLiftOffset(int index) => (1 != index? 0.0: -L针头抬升.Value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] GetEnumNames<TEnum>()
        {
            // Enum.GetNames returns the names sorted by underlying value, and the copy keeps that
            // order.
            List<string> list = new List<string>();
            foreach (string name in Enum.GetNames(typeof(TEnum)))
            {
                list.Add(name);
            }
            return list.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XYZABC AxisZ_ArriveTo(UInt32 stationID, XYZABC startp, double coorZ) //基于参考补偿到某坐标
        {
            // A raise with factor 1 gives a reference point, and converting both points to
            // five-axis values measures how far one unit of raise moves axis index 2. The
            // requested distance divided by that gives the raise factor. Example: a unit raise
            // taking axis 2 from 10 to 12 with coorZ 16 gives 6 / 2 = 3.
            XYZABC startp1 = Garretor.Motion.TrajectoryPlanning.AxisZ_Raise(stationID, startp, 1);
            double[] axis5_startp, axis5_startp1;
            Garretor.Motion.TrajectoryPlanning.PosAngToAxis5Dot(stationID, startp.ToArray(), out axis5_startp, startp.C);
            Garretor.Motion.TrajectoryPlanning.PosAngToAxis5Dot(stationID, startp1.ToArray(), out axis5_startp1, startp1.C);
            // Both distances are absolute, so a coorZ 4 below the start gives the same factor as
            // one 4 above it. If the unit raise does not move axis 2, the divisor is 0 and the
            // factor is infinite or NaN.
            double distStartE = Math.Abs(axis5_startp[2] - axis5_startp1[2]);
            double distStartCoorZ = Math.Abs(coorZ - axis5_startp[2]);
            XYZABC backp = Garretor.Motion.TrajectoryPlanning.AxisZ_Raise(stationID, startp, distStartCoorZ / distStartE);
            return backp;
        }
        
        /// <summary>
        /// 以线延长线上距离点为距离求解坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LineExtend(Data.Main.BaseStructure.XYZPosition p1, Data.Main.BaseStructure.XYZPosition p2, double mDistance, ref DJ_Position Result)
        {
            var nowDistance = Data.Main.Calculate.GetDistance(p1, p2);
            // The ratio places the result mDistance beyond p2 along the direction from p1 to p2,
            // and a negative mDistance moves back toward p1. Example: p1 (0,0,0), p2 (3,4,0),
            // mDistance 5 gives ratio 2 and the point (6,8,0). Identical points give a zero
            // divisor.
            double ratio = (double)(1 + mDistance / nowDistance);
            // Only Result.Position is written. Any other fields of Result keep the values the
            // caller passed in.
            Result.Position.X = p1.X + ratio * (p2.X - p1.X);
            Result.Position.Y = p1.Y + ratio * (p2.Y - p1.Y);
            Result.Position.Z = p1.Z + ratio * (p2.Z - p1.Z);
        }
    }
}
