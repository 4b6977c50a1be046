/*
 * Converts between the motion group's axis positions and tool point coordinates through the
 * TrajectoryPlanning solver, and starts the group's run. Point coordinates carry Y and Z with the
 * opposite sign of the solver's, so each conversion negates both. Set_Inv loads camera calibration
 * and axis limits, then captures the current axes into InitAxisPos; Coord_to_Axis later passes
 * that C value to the inverse solver. Run checks the PLC state and Busy bit, prepares the group,
 * clears its warnings and starts Run_Thread on a new worker thread.
 */
using Kintai.Motion;
using PLC.Data.SerializerTool;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using static Kintai.Motion.TrajectoryPlanning;

namespace PLC.Dispensing.Dis
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        //获取自动树节点
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode GetNode(ushort Num)
        {
            // Any failure in the lookup or in deserialization yields null instead of an exception,
            // and the finally block releases DbMutex on every return path, including the early
            // ones.
            try
            {
                DbMutex.WaitOne();
                List<Main.Dis_row> list = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, Num);
                if (list.Count > 0)
                {
                    TreeListNode TreeVar = new TreeListNode();
                    // Only the first matching row is used: its Command bytes deserialize into a
                    // SaveNode that rebuilds the whole tree, and Num then selects one child, so
                    // Num 3 against three children gives null.
                    TreeVar.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(list[0].Command));

                    return (Num < TreeVar.Nodes.Count && Num >= 0) ? TreeVar.Nodes[Num] : null;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                DbMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearMark()
        {
            // While the group is busy the current mark is kept; otherwise -1 resets it.
            if (!Busy)
            {
                CurMark = -1;
            }
        }

        /// <summary>
        /// 轴坐标转点坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJ_Position Axis_to_Coord()
        {
            DJ_Position Position = new DJ_Position();

            // Reads the live positions of all six axes, so the result describes where the tool is
            // right now.
            XYZABC pfAxisPos = new XYZABC()
            {
                X = AxisX.Position,
                Y = AxisY.Position,
                Z = AxisZ.Position,
                A = AxisA.Position,
                B = AxisB.Position,
                C = AxisC.Position,
            };

            // If the forward solve fails, the position comes back as new DJ_Position left it and
            // no error is raised; the overload below throws instead.
            if (KT_RetCode.KT_OK == TrajectoryPlanning.Axis5ToPosAngDot(GroupIndex, pfAxisPos, out XYZABC plPosABC))
            {
                Position.Position.X = plPosABC.X;
                Position.Position.Y = -plPosABC.Y;
                Position.Position.Z = -plPosABC.Z;
                Position.A = plPosABC.A;
                Position.B = plPosABC.B;
                Position.C = plPosABC.C;
            }

            return Position;
        }

        /// <summary>
        /// 轴坐标转点坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJ_Position Axis_to_Coord(XYZABC pfAxisPos)
        {
            DJ_Position Position = new DJ_Position();

            KT_RetCode RetCode = TrajectoryPlanning.Axis5ToPosAngDot(GroupIndex, pfAxisPos, out XYZABC plPosABC);
            if (RetCode != KT_RetCode.KT_OK)
            {
                throw new ArgumentException(string.Format("轴坐标转点坐标出错!:" + "{0}", RetCode));
            }
            Position.Position.X = plPosABC.X;
            Position.Position.Y = -plPosABC.Y;
            Position.Position.Z = -plPosABC.Z;
            Position.A = plPosABC.A;
            Position.B = plPosABC.B;
            // C is rounded to four decimals and then reduced with %, which keeps the sign:
            // 725.12345 becomes 725.1235 and then 5.1235, while -370 becomes -10.
            Position.C = Math.Round(plPosABC.C, 4) % 360;

            return Position;
        }

        /// <summary>
        /// 点坐标转轴坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XYZABC Coord_to_Axis(DJ_Position Position, bool SetMoveSelect)
        {
            XYZABC Axis = new XYZABC();

            // Y and Z are negated back into the solver's convention, mirroring Axis_to_Coord, so a
            // round trip keeps their signs.
            XYZABC plPosABC = new XYZABC()
            {
                X = Position.Position.X,
                Y = -Position.Position.Y,
                Z = -Position.Position.Z,
                A = Position.A,
                B = Position.B,
                C = Position.C % 360
            };

            //改变补偿参数
            if (SetMoveSelect)
            {
                // Loads the tool offset chosen by the point's MoveSelect before solving, so the
                // inverse uses that offset set.
                Set_Inv_PhyAxis_Offset(Position.MoveSelect);
            }

            // Passes the C stored in InitAxisPos by RefreshInitAxisPos along with the target, and
            // throws with the solver's code if the solve fails.
            KT_RetCode RetCode = TrajectoryPlanning.PosAngToAxis5Dot(GroupIndex, plPosABC, out XYZABC pfAxisPos, InitAxisPos.C);
            if (RetCode != KT_RetCode.KT_OK)
            {
                throw new ArgumentException(string.Format("点坐标转轴坐标出错!:" + "{0}", RetCode));
            }
            Axis.X = pfAxisPos.X;
            Axis.Y = pfAxisPos.Y;
            Axis.Z = pfAxisPos.Z;
            Axis.A = pfAxisPos.A;
            Axis.B = pfAxisPos.B;
            Axis.C = Math.Round(pfAxisPos.C, 4) % 360;

            return Axis;
        }

        /// <summary>
        /// 设置逆解参数 轴位置-点坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set_Inv_PhyAxis_Offset(int MoveSelect)
        {
            MoveOffset.Num = MoveSelect;
            // MoveSelect indexes the X, Y and Z offset tables, so entry 2 sends X[2], Y[2] and
            // Z[2] to the solver as one three-value offset.
            double[] plPr3Offset = new double[] { MoveOffset.X[MoveSelect], MoveOffset.Y[MoveSelect], MoveOffset.Z[MoveSelect] };
            KT_RetCode RetCode = TrajectoryPlanning.Tool_PhyAxis_Offset(GroupIndex, plPr3Offset);
            if (RetCode != KT_RetCode.KT_OK)
            {
                throw new ArgumentException(string.Format("设置逆解参数出错!:" + "{0}", RetCode));
            }
        }

        /// <summary>
        /// 设置逆解补偿数据和工作坐标系
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Set_Inv(int MoveSelect = 0)
        {
            //视觉标定
            if (Mode == TableMode.HoleNotBaseD || Mode == TableMode.HoleNotBaseD_R90)
            {
                KT_RetCode retCode;

                // Calibration data is read from CalibrationPath followed by SolutionSensor and the
                // group index. A solver error throws, while a CameraStatus of -1 returns false.
                retCode = TrajectoryPlanning.SetStructDataAfterCameraChanged(GroupIndex, CalibrationPath + "SolutionSensor" + GroupIndex.ToString(), NpiontsDot, out CameraStatus);
                if (retCode != KT_RetCode.KT_OK)
                {
                    throw new ArgumentException(string.Format("获取过胶标板数据出错!:" + "{0}", retCode));
                }
                else
                {
                    if (CameraStatus == -1)
                    {
                        return false;
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    // Applies the maximum and then the minimum limit for axes 0 to 5. A zero
                    // result stops setup with false, so later axes stay unset and InitAxisPos
                    // stays unchanged.
                    if (!Convert.ToBoolean(TrajectoryPlanning.Set_Axis_Limit(GroupIndex, (Axis)i, Axis_MaxPos[i], Axis_MinPos[i])))
                    {
                        return false;
                    }
                }

                // The current axes become the inverse solver's reference only after calibration
                // and limits succeed, and the fixed B-axis state is cleared at the same point.
                RefreshInitAxisPos(true);
                FixedAxisState.FixedAxisB = false;
                FixedAxisState.FixedAxisB_Pos = 0;
                MoveOffset.Num = MoveSelect;
            }

            // Modes other than the two HoleNotBaseD ones do nothing here and report success.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal XYZABC RefreshInitAxisPos(bool refresh)
        {
            // With refresh false the stored values are returned unchanged. A is never updated
            // here.
            if (refresh)
            {
                InitAxisPos.X = AxisX.Position;
                InitAxisPos.Y = AxisY.Position;
                InitAxisPos.Z = AxisZ.Position;
                InitAxisPos.C = AxisC.Position;
                InitAxisPos.B = AxisB.Position;
            }

            return InitAxisPos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeinitGroup(Dispensing dispensing, DJ_ALM alarm)
        {
            // Only the four Hole modes go through the five-axis library. Mode is read from this
            // instance, while the group index comes from dispensing.
            if (Mode == TableMode.HoleBaseD || Mode == TableMode.HoleBaseD_R90 || Mode == TableMode.HoleNotBaseD || Mode == TableMode.HoleNotBaseD_R90)
            {
                YKCat2.RetCode retCode = FiveAxisLib.ProConEx.YKM_DeInitGroup(dispensing.GroupIndex);
                PLC.Data.PLC.ErrProcess("YKM_DeInitGroup", retCode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReinitGroup(Dispensing dispensing)
        {
            if (Mode == TableMode.HoleBaseD || Mode == TableMode.HoleBaseD_R90 || Mode == TableMode.HoleNotBaseD || Mode == TableMode.HoleNotBaseD_R90)
            {
                // The profile is set before YKM_InitGroupEx. Each code is passed to ErrProcess,
                // and the second call runs whatever the first returned.
                YKCat2.RetCode retCode = FiveAxisLib.ProConEx.YKM_SetGroupProfile(dispensing.GroupIndex, dispensing.FiveProfile);
                PLC.Data.PLC.ErrProcess("YKM_SetGroupProfile", retCode);

                retCode = FiveAxisLib.ProConEx.YKM_InitGroupEx(dispensing.GroupIndex, dispensing.FiveConfig);
                PLC.Data.PLC.ErrProcess("YKM_InitGroupEx", retCode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe bool Run()
        {
            if (!PLC.Data.PLC.PLCRun)
            {
                return false;
            }

            // Proceeds only when no worker is alive and the group's Busy bit is clear; otherwise
            // it returns false and changes nothing.
            if (!WorkerThread.IsAlive == true && !YK_Controler.DisBase.Bit_Base[(int)GroupIndex].Busy)
            {
                Read_db(false);

                #region 软件下发值
                // OriginPos is a raw pointer, which is why the method is unsafe. Only X, Y, Z and
                // C are copied.
                OriginPosition.X = OriginPos->X;
                OriginPosition.Y = OriginPos->Y;
                OriginPosition.Z = OriginPos->Z;
                OriginPosition.C = OriginPos->C;
                #endregion

                if (AxisYx.Count == 2)
                {
                    // With two Y axes, AxisY_Num picks which one AxisY refers to.
                    if (AxisYx[AxisY_Num] != AxisY)
                    {
                        AxisY = AxisYx[AxisY_Num];
                    }
                }

                if (Mode == TableMode.HoleNotBaseD || Mode == TableMode.HoleNotBaseD_R90)
                {
                    // A failed calibration or limit setup returns before warnings are cleared or
                    // the thread is started.
                    if (!Set_Inv())
                    {
                        return false;
                    }
                }

                YKCat2.RetCode retCode;

                // None and HoleBase use the plain YKCat2 controller, and every other mode clears
                // warnings through the five-axis library.
                if (Mode == TableMode.None || Mode == TableMode.HoleBase)
                {
                    retCode = YKCat2.ProCon.YKM_ClearGroupWarn(GroupIndex);
                }
                else
                {
                    retCode = FiveAxisLib.ProConEx.YKM_ClearGroupWarn(GroupIndex);
                }

                PLC.Data.PLC.ErrProcess("清除组轴告警", retCode);

                if (WorkerThread.IsAlive == false)
                {
                    // Busy is raised before the thread starts, so the check above turns away a
                    // second Run call.
                    YK_Controler.DisBase.Bit_Base[(int)GroupIndex].RunEn = false;
                    YK_Controler.DisBase.Bit_Base[(int)GroupIndex].Busy = true;

                    WorkerThread = new Thread(delegate () { Run_Thread(); });
                    WorkerThread.Start();
                }
                else
                {
                    return false;
                }

                // The profile is applied and RunFlags[0] is set only after the worker has started.
                ApplyGroupProfile();
                RunFlags[0] = true;
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
