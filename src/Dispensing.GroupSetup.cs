/*
 * Converts between one motion group's physical axis positions and its logical tool coordinates,
 * and prepares and starts that group's run. Axis_to_Coord maps axis values to a position through
 * Axis5ToPosAngDot and negates Y and Z. Coord_to_Axis negates them back before calling
 * PosAngToAxis5Dot. Coord_to_Axis also passes InitAxisPos.C, which Save_InitPos captures during
 * Set_Inv, so Set_Inv should run before reverse conversions. Run checks the PLC state and the Busy
 * flag, reads data and sets up the group, clears warnings, then starts RunProgram on a background
 * task.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static Garretor.Motion.TrajectoryPlanning;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// XYZ轴实际坐标转换成C轴实际坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJ_Position Axis_to_Coord()
        {
            // If the conversion fails, this overload returns a default DJ_Position instead of
            // throwing, unlike the overload that takes positions.
            DJ_Position dJPosition = new DJ_Position();
            // Only X, Y, Z, C and B are read from the axes, so A keeps its default value.
            XYZABC pfAxisPos = new XYZABC()
            {
                X = AxisX.Position,
                Y = AxisY.Position,
                Z = AxisZ.Position,
                C = AxisC.Position,
                B = AxisB.Position
            };

            if (Axis5ToPosAngDot(GroupIndex, pfAxisPos, out XYZABC xYZABC) == KT_RetCode.KT_RET_OK)
            {
                dJPosition.Position.X = xYZABC.X;
                // Y and Z are negated here, and Coord_to_Axis negates them again, so a round trip
                // returns the original signs.
                dJPosition.Position.Y = -xYZABC.Y;
                dJPosition.Position.Z = -xYZABC.Z;
                dJPosition.A = xYZABC.A;
                dJPosition.B = xYZABC.B;
                dJPosition.C = xYZABC.C;
            }

            return dJPosition;
        }

        /// <summary>
        /// XYZ轴实际坐标转换成C轴实际坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DJ_Position Axis_to_Coord(XYZABC pfAxisPos)
        {
            DJ_Position dJPosition = new DJ_Position();
            XYZABC pfAxisPos2 = pfAxisPos;
            KT_RetCode kT_RetCode = Axis5ToPosAngDot(GroupIndex, pfAxisPos2, out XYZABC xYZABC);
            // Any non-OK return code is formatted into the exception message.
            if (kT_RetCode != KT_RetCode.KT_RET_OK)
            {
                throw new ArgumentException(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32280), kT_RetCode));
            }

            dJPosition.Position.X = xYZABC.X;
            dJPosition.Position.Y = -xYZABC.Y;
            dJPosition.Position.Z = -xYZABC.Z;
            dJPosition.A = xYZABC.A;
            dJPosition.B = xYZABC.B;
            // C is rounded to 4 decimals and then reduced by C# %, which keeps the sign of the
            // dividend: 725.5 gives 5.5, and -370.12345 gives -10.1235, so the result lies in
            // (-360, 360).
            dJPosition.C = Math.Round(xYZABC.C, 4) % 360.0;
            return dJPosition;
        }

        /// <summary>
        /// XYZ逻辑坐标转换C轴位置实际坐标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XYZABC Coord_to_Axis(DJ_Position Position, bool SetMoveSelect)
        {
            XYZABC pfAxis = default(XYZABC);
            XYZABC pfPos = default(XYZABC);
            pfPos.X = Position.Position.X;
            pfPos.Y = -Position.Position.Y;
            pfPos.Z = -Position.Position.Z;
            pfPos.A = Position.A;
            pfPos.B = Position.B;
            // C is reduced modulo 360 but not rounded before conversion, so 400 becomes 40.
            pfPos.C = Position.C % 360.0;
            if (SetMoveSelect)
            {
                // The selected tool offset is sent before the conversion. When SetMoveSelect is
                // false, no offset is sent here.
                Set_Inv_PhyAxis_Offset(Position.MoveSelect);
            }

            // InitAxisPos.C is passed to PosAngToAxis5Dot as the reference C position.
            KT_RetCode kT_RetCode = PosAngToAxis5Dot(GroupIndex, pfPos, out XYZABC pfAxis2, InitAxisPos.C);
            if (kT_RetCode != KT_RetCode.KT_RET_OK)
            {
                throw new ArgumentException(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32324), kT_RetCode));
            }

            pfAxis.X = pfAxis2.X;
            pfAxis.Y = pfAxis2.Y;
            pfAxis.Z = pfAxis2.Z;
            pfAxis.A = pfAxis2.A;
            pfAxis.B = pfAxis2.B;
            // The result's C gets the same rounding and modulo rule as Axis_to_Coord.
            pfAxis.C = Math.Round(pfAxis2.C, 4) % 360.0;
            return pfAxis;
        }

        /// <summary>
        /// 设置外部物理工具偏移量
        /// </summary>
        /// <param name="MoveSelect">偏移量序号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set_Inv_PhyAxis_Offset(int MoveSelect)
        {
            // Num is recorded before the offset call, so it holds the new selection even if that
            // call fails and throws. MoveSelect indexes the X, Y and Z arrays and must be within
            // their bounds.
            MoveOffset.Num = MoveSelect;
            double[] pfOffsetXYZ = new double[3]
            {
                MoveOffset.X[MoveSelect],
                MoveOffset.Y[MoveSelect],
                MoveOffset.Z[MoveSelect]
            };

            KT_RetCode kT_RetCode = Tool_PhyAxis_Offset(GroupIndex, pfOffsetXYZ);
            if (kT_RetCode != KT_RetCode.KT_RET_OK)
            {
                throw new ArgumentException(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32368), kT_RetCode));
            }
        }

        /// <summary>
        /// 5轴位置 转换为逻辑坐标轴
        /// </summary>
        /// <param name="MoveSelect">偏移量序号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Set_Inv(int MoveSelect = 0)
        {
            // Only XYZBC and XYZABC do any work. Every other mode returns true without loading
            // calibration or setting limits.
            switch (base.Mode)
            {
                case TableMode.XYZBC:
                case TableMode.XYZABC:
                    {
                        // The calibration path is CalibrationPath, a fixed string and GroupIndex
                        // joined together. The call writes its status to the CameraStatus field.
                        KT_RetCode kT_RetCode = SetStructDataAfterCameraChanged(GroupIndex, CalibrationPath + LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32418) + GroupIndex, NpiontsDot, out CameraStatus);
                        if (kT_RetCode != KT_RetCode.KT_RET_OK)
                        {
                            throw new ArgumentException(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32468), kT_RetCode));
                        }

                        // A CameraStatus of -1.0 is treated as failure, and the method returns
                        // before any limits are set.
                        if (CameraStatus == -1.0)
                        {
                            return false;
                        }

                        // Indexes 0 to 5 are cast to the Axis enum, so Axis_MaxPos and Axis_MinPos
                        // need at least six entries. The loop stops at the first axis whose limit
                        // call returns zero.
                        for (int p = 0; p < 6; p++)
                        {
                            if (!Convert.ToBoolean(Set_Axis_Limit(GroupIndex, (Garretor.Motion.TrajectoryPlanning.Axis)p, Axis_MaxPos[p], Axis_MinPos[p])))
                            {
                                return false;
                            }
                        }

                        // Records the current axis positions as InitAxisPos, whose C value later
                        // serves as the reference in Coord_to_Axis.
                        Save_InitPos(true);
                        CurrentPos.FixedAxisB = false;
                        CurrentPos.FixedAxisB_Pos = 0.0;
                        // Only Num is updated here. No offset is sent to the library, unlike in
                        // Set_Inv_PhyAxis_Offset.
                        MoveOffset.Num = MoveSelect;
                        break;
                    }
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal XYZABC Save_InitPos(bool save)
        {
            // With save false, the stored positions are returned without reading the axes. A is
            // never updated.
            if (save)
            {
                InitAxisPos.X = AxisX.Position;
                InitAxisPos.Y = AxisY.Position;
                InitAxisPos.Z = AxisZ.Position;
                InitAxisPos.C = AxisC.Position;
                InitAxisPos.B = AxisB.Position;
            }

            return InitAxisPos;
        }

        /// <summary>
        /// Releases the group in the library for the four multi-axis modes and does nothing in
        /// other modes. It uses the GroupIndex of the instance passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Clear_Group(Dispensing dispensing, DJ_ALM alarm)
        {
            switch (base.Mode)
            {
                case TableMode.XYZB:
                case TableMode.XYZC:
                case TableMode.XYZBC:
                case TableMode.XYZABC:
                    // Failures are passed to ErrProcess and are not thrown here.
                    YKCat2.RetCode retCode = FiveAxisLib.ProConEx.YKM_DeInitGroup(dispensing.GroupIndex);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32542), retCode);
                    break;
            }
        }

        /// <summary>
        /// Sets the group profile before initializing the group with its configuration, for the
        /// same four modes Clear_Group handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitGroup(Dispensing dispensing)
        {
            switch (base.Mode)
            {
                case TableMode.XYZB:
                case TableMode.XYZC:
                case TableMode.XYZBC:
                case TableMode.XYZABC:
                    YKCat2.RetCode retCode = FiveAxisLib.ProConEx.YKM_SetGroupProfile(dispensing.GroupIndex, dispensing.FiveProfile);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32576), retCode);
                    retCode = FiveAxisLib.ProConEx.YKM_InitGroupEx(dispensing.GroupIndex, dispensing.FiveConfig);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32618), retCode);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe bool Run()
        {
            // Returns false without side effects while the PLC is not running.
            if (!PLC.Data.PLC.PLCRun)
            {
                return false;
            }

            // A busy group returns false, so a repeated call cannot start a second run.
            if (!Busy)
            {
                Read_db(false);
                // If Read_db leaves UpDate set, the method stops before touching positions or the
                // task.
                if (base.UpDate) return false;
                // Reads through the unsafe OriginPos pointer, which must point to valid memory
                // here.
                CurrentXyzcPosition.X = (*OriginPos).X;
                CurrentXyzcPosition.Y = (*OriginPos).Y;
                CurrentXyzcPosition.Z = (*OriginPos).Z;
                CurrentXyzcPosition.C = (*OriginPos).C;
                // With exactly two Y axes, AxisY_Num selects which one AxisY refers to.
                if (AxisYx.Count == 2 && AxisYx[AxisY_Num] != AxisY)
                {
                    AxisY = AxisYx[AxisY_Num];
                }

                switch (base.Mode)
                {
                    case TableMode.XYZBC:
                    case TableMode.XYZABC:
                        // A failed setup aborts before warnings are cleared or the task is
                        // started.
                        if (!Set_Inv())
                        {
                            return false;
                        }

                        break;
                }

                YKCat2.RetCode retCode;
                // XY and XYZ clear warnings through YKCat2.ProCon. Every other mode uses
                // FiveAxisLib.
                switch (base.Mode)
                {
                case TableMode.XY:
                case TableMode.XYZ:
                    retCode = YKCat2.ProCon.YKM_ClearGroupWarn(GroupIndex);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32652), retCode);
                    break;

                default:
                    retCode = FiveAxisLib.ProConEx.YKM_ClearGroupWarn(GroupIndex);
                    PLC.Data.PLC.ErrProcess(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(32652), retCode);
                    break;
                }

                // A new task is created only if the previous one is not in the Running state. The
                // group's Busy bit is set before the task starts.
                if (_runTask.Status != TaskStatus.Running)
                {
                    YKM.YK_Controler.DisBase.Bit_Base[(int)GroupIndex].Busy = true;
                    _runTask = new Task(RunProgram);
                    _runTask.Start();
                }

                // StepFlag[0] is set whether or not a new task was started.
                StepFlag[0] = true;
                return true;
            }

            return false;
        }
    }
}
