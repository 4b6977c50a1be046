using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PLC.Data.Main.BaseStructure;
using PLC.YKM;
using YKCat2;
using static Garretor.Motion.TrajectoryPlanning;

namespace PLC.Dispensing
{
    public partial class Dispensing : DispensingEx.DispensingEx
    {
        /// <summary>Mutex of the program store (Dis_db): held while a program is read, copied or written.</summary>
        public static Mutex DbMutex = new Mutex();

        /// <summary>Target the running step builds and hands to Conti_Line.</summary>
        public DJ_Position CurrentPos;

        /// <summary>Last path segment queued (line, arc, curve, dot), for the backtrack of DJ_End.</summary>
        internal PathObject LastEndObj;

        /// <summary>Shift of the running subroutine, set by DJ_CallSub and cleared by DJ_SubEnd.</summary>
        public XYZPosition SubOffset;

        /// <summary>Line of the DJ_CallSub the running subroutine returns to; below 0 outside a subroutine.</summary>
        internal int SubReturnIndex = -1;

        /// <summary>Calibration status from the last Set_Inv; -1 when no calibration data was found.</summary>
        private double CameraStatus;

        /// <summary>Kinematic modes: targets are absolute coordinates, converted to axes with Coord_to_Axis.</summary>
        internal bool AbsoluteMode;

        /// <summary>Chord angle of an arc queued as straight moves.</summary>
        private const double ArcStep = Math.PI / 36;

        /// <summary>State of one run of the program, shared by the steps of RunProgram.</summary>
        private class RunContext
        {
            public Dispensing Owner;
            /// <summary>Line being generated.</summary>
            public int Index;
            /// <summary>Line generation resumes from.</summary>
            public int StartIndex;
            /// <summary>Vision step waiting for its camera result.</summary>
            public DJ_Vision Vision;

            /// <summary>
            /// Runs on the UI thread when the camera found fewer points than the vision step expects:
            /// the operator takes the picture again or ends the run.
            /// </summary>
            public void ManualSelect()
            {
                int found = Camera.Camera.Cam.cloneobject.visionOperates[Owner.CameraNum].VisionResults.Count;
                if (MessageBox.Show(found + " / " + Vision.FindCount, Owner.Name, MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                {
                    Camera.Camera.Cam.SetTrigger(Owner.CameraNum, Owner.TriggerNum);
                }
                else
                {
                    Owner.ALM_Code = DJ_ALM.ALM04;
                    YK_Controler.DisBase.Bit_Base[Owner.GroupIndex].Busy = false;
                }
            }
        }

        public void SetAbsoluteMode(bool Absolute)
        {
            AbsoluteMode = Absolute;
        }

        /// <summary>Closes the continuous section once the moves up to its DJ_End have finished.</summary>
        internal void EndAsyncQueue()
        {
            IsAsyncRun = false;
            AsyncStartIndex = -1;
        }

        /// <summary>A run that ended on an alarm leaves a warning, so the next run waits before it starts.</summary>
        private void OnRunComplete(Dispensing Dis, DJ_ALM ALM_Code)
        {
            if (ALM_Code != DJ_ALM.ALM00) Warnning = true;
        }

        /// <summary>A started run raises RunStart once the card executes a line after DJ_Init.</summary>
        private void OnDisStart(Dispensing Dis)
        {
            _emergencyStopComplete = 1;
        }

        /// <summary>
        /// Queues one interpolated straight move to EndDot. Smooth blends it into the next move over
        /// DJINIT.CornerDistance; without Smooth the axes stop at EndDot. StartDot becomes EndDot.
        /// </summary>
        public void Conti_Line(DJ_Position EndDot, bool Smooth, uint mark)
        {
            CheckReady(EndDot.Vel);
            QueueLine(EndDot, Smooth, mark);
            SetStartDot(EndDot);
        }

        /// <summary>Queues an arc from StartDot through PassDot to EndDot; A, B and C change evenly along it.</summary>
        public void Conti_Helix_Pass(DJ_Position PassDot, DJ_Position EndDot, bool Smooth, uint mark)
        {
            CheckReady(EndDot.Vel);
            double[] p0 = Xyz(StartDot), p1 = Xyz(PassDot), p2 = Xyz(EndDot);
            double[] a = Sub(p1, p0), b = Sub(p2, p0), n = Cross(a, b);
            double nn = DotProduct(n, n);
            if (nn < 1e-12)
            {
                // Three points on one line: the arc is the straight move to the end.
                QueueLine(EndDot, Smooth, mark);
                SetStartDot(EndDot);
                return;
            }
            double[] w = Add(Scale(Cross(b, n), DotProduct(a, a)), Scale(Cross(n, a), DotProduct(b, b)));
            double[] c = Add(p0, Scale(w, 1 / (2 * nn)));
            double[] r0 = Sub(p0, c);
            double r = Math.Sqrt(DotProduct(r0, r0));
            double[] u = Scale(r0, 1 / r);
            double[] v = Scale(Cross(n, r0), 1 / (Math.Sqrt(nn) * r));
            double t1 = Angle(Sub(p1, c), u, v), t2 = Angle(Sub(p2, c), u, v);
            double sweep = t1 <= t2 ? t2 : t2 - 2 * Math.PI;
            DJ_Position start = StartDot;
            int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / ArcStep));
            for (int k = 1; k < count; k++)
            {
                double t = sweep * k / count;
                double[] p = Add(c, Add(Scale(u, r * Math.Cos(t)), Scale(v, r * Math.Sin(t))));
                QueueLine(Between(start, EndDot, (double)k / count, p), true, mark);
            }
            QueueLine(EndDot, Smooth, mark);
            SetStartDot(EndDot);
        }

        /// <summary>
        /// Queues an arc from StartDot about Center to EndDot in Dir (HunYuan clockwise), plus Circle
        /// full turns. Radius, Z, A, B and C change evenly from the start to the end, so unequal radii
        /// give a spiral and unequal heights a helix. Equal start and end angles make a full turn.
        /// </summary>
        public void Conti_Helix_Center(DJ_Position Center, DJ_Position EndDot, PLC.Data.PLC.Arc_Dir Dir, int Circle, ArcType Type, bool Smooth, uint mark)
        {
            CheckReady(EndDot.Vel);
            DJ_Position start = StartDot;
            double cx = Center.Position.X, cy = Center.Position.Y;
            double r0 = Math.Sqrt(Math.Pow(start.Position.X - cx, 2) + Math.Pow(start.Position.Y - cy, 2));
            double r1 = Math.Sqrt(Math.Pow(EndDot.Position.X - cx, 2) + Math.Pow(EndDot.Position.Y - cy, 2));
            double a0 = Math.Atan2(start.Position.Y - cy, start.Position.X - cx);
            double a1 = Math.Atan2(EndDot.Position.Y - cy, EndDot.Position.X - cx);
            double sweep = a1 - a0;
            if (Dir == PLC.Data.PLC.Arc_Dir.HunYuan)
            {
                while (sweep > 1e-9) sweep -= 2 * Math.PI;
                if (sweep > -1e-9) sweep = -2 * Math.PI;
                sweep -= 2 * Math.PI * Math.Max(Circle, 0);
            }
            else
            {
                while (sweep < -1e-9) sweep += 2 * Math.PI;
                if (sweep < 1e-9) sweep = 2 * Math.PI;
                sweep += 2 * Math.PI * Math.Max(Circle, 0);
            }
            int count = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / ArcStep));
            for (int k = 1; k < count; k++)
            {
                double f = (double)k / count;
                double ang = a0 + sweep * f, rad = r0 + (r1 - r0) * f;
                double[] p = { cx + rad * Math.Cos(ang), cy + rad * Math.Sin(ang), start.Position.Z + (EndDot.Position.Z - start.Position.Z) * f };
                QueueLine(Between(start, EndDot, f, p), true, mark);
            }
            QueueLine(EndDot, Smooth, mark);
            SetStartDot(EndDot);
        }

        /// <summary>Queues a blended path through the points in order; Smooth applies to the last one.</summary>
        public void Conti_Curve(List<DJ_Position> Points, bool Smooth, uint mark)
        {
            for (int k = 0; k < Points.Count; k++)
            {
                Conti_Line(Points[k], k < Points.Count - 1 || Smooth, mark);
            }
        }

        /// <summary>Queues arcs through the points taken two at a time (pass point, end point); a last single point is a straight move.</summary>
        public void Conti_SpaceArc(List<DJ_Position> Points, bool Smooth, uint mark)
        {
            int k = 0;
            for (; k + 1 < Points.Count; k += 2)
            {
                Conti_Helix_Pass(Points[k], Points[k + 1], k + 2 < Points.Count || Smooth, mark);
            }
            if (k < Points.Count)
            {
                Conti_Line(Points[k], Smooth, mark);
            }
        }

        /// <summary>The group's axes must be powered and homed and the PLC running, and a move needs a speed.</summary>
        private void CheckReady(double Vel)
        {
            foreach (MotorAxel axis in MoveAxes())
            {
                if (!PLC.Data.PLC.PLCRun || !axis.PowerOn)
                {
                    throw new ArgumentException("请重新上电");
                }
                if (!axis.IsHomed)
                {
                    throw new ArgumentException("请重新回零");
                }
            }
            if (Vel <= 0)
            {
                throw new ArgumentException("速度不能小于等于0");
            }
        }

        /// <summary>Axes a group move drives: X, Y, then Z, A, B, C as the table has them.</summary>
        private List<MotorAxel> MoveAxes()
        {
            List<MotorAxel> axes = new List<MotorAxel>();
            foreach (MotorAxel axis in new[] { AxisX, AxisY, AxisZ, AxisA, AxisB, AxisC })
            {
                if (axis != null) axes.Add(axis);
            }
            return axes;
        }

        /// <summary>
        /// Sends one straight move to EndDot. Kinematic modes in absolute mode convert the target with
        /// Coord_to_Axis (tool offset of EndDot.MoveSelect); otherwise the origin and the selected tool
        /// offset are added to X, Y and Z.
        /// </summary>
        private void QueueLine(DJ_Position EndDot, bool Smooth, uint mark)
        {
            double x, y, z, a = EndDot.A, b = EndDot.B, c = EndDot.C;
            if (AbsoluteMode && (Mode == TableMode.XYZBC || Mode == TableMode.XYZABC))
            {
                XYZABC axis = Coord_to_Axis(EndDot, true);
                x = axis.X; y = axis.Y; z = axis.Z; a = axis.A; b = axis.B; c = axis.C;
            }
            else
            {
                x = EndDot.Position.X + CurrentXyzcPosition.X + MoveOffset.X[EndDot.MoveSelect];
                y = EndDot.Position.Y + CurrentXyzcPosition.Y + MoveOffset.Y[EndDot.MoveSelect];
                z = EndDot.Position.Z + CurrentXyzcPosition.Z + MoveOffset.Z[EndDot.MoveSelect];
            }
            YKM_MoveLinearAbsoluteConfigEx para = new YKM_MoveLinearAbsoluteConfigEx
            {
                mark = mark,
                axis_list = new uint[32],
                position = new double[32],
                velocity = EndDot.Vel,
                acceleration = AxisX.Acc,
                deceleration = AxisX.Acc,
                jerk = AxisX.Acc * 30
            };
            MotorAxel[] axes = { AxisX, AxisY, AxisZ, AxisA, AxisB, AxisC };
            double[] values = { x, y, z, a, b, c };
            for (int k = 0; k < axes.Length; k++)
            {
                if (axes[k] == null) continue;
                para.axis_list[para.axis_num] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(axes[k].Num);
                para.position[para.axis_num] = values[k];
                para.axis_num++;
            }
            if (Smooth)
            {
                para.bufferMode = YKM_BufferMode.BL_PREFER;
                para.transMode = YKM_TransitionMode.CornerDistAbsolute;
                para.transPara.x = DJINIT.CornerDistance;
                para.transPara.y = DJINIT.CornerDistance;
                para.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                para.bufferMode = YKM_BufferMode.BL_PREVENT;
                para.transMode = YKM_TransitionMode.NONE;
            }
            RetCode ret;
            switch (Mode)
            {
                case TableMode.XY:
                case TableMode.XYZ:
                    ret = ProCon.YKM_MoveLinearAbsoluteEx(GroupIndex, para);
                    break;
                default:
                    ret = FiveAxisLib.ProConEx.YKM_MoveLinearAbsoluteEx(GroupIndex, para);
                    break;
            }
            PLC.Data.PLC.ErrProcess("Conti_Line", ret, true);
        }

        /// <summary>StartDot takes the target without offsets, so the next segment starts from it.</summary>
        private void SetStartDot(DJ_Position EndDot)
        {
            StartDot.Position = EndDot.Position;
            StartDot.A = EndDot.A;
            StartDot.B = EndDot.B;
            StartDot.C = EndDot.C;
            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }

        /// <summary>A point of an arc: position p, and A, B, C a fraction f of the way from start to end.</summary>
        private static DJ_Position Between(DJ_Position start, DJ_Position end, double f, double[] p)
        {
            DJ_Position dot = end;
            dot.Position.X = p[0];
            dot.Position.Y = p[1];
            dot.Position.Z = p[2];
            dot.A = start.A + (end.A - start.A) * f;
            dot.B = start.B + (end.B - start.B) * f;
            dot.C = start.C + (end.C - start.C) * f;
            return dot;
        }

        private static double[] Xyz(DJ_Position p) => new[] { p.Position.X, p.Position.Y, p.Position.Z };

        private static double[] Add(double[] a, double[] b) => new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };

        private static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };

        private static double[] Scale(double[] a, double s) => new[] { a[0] * s, a[1] * s, a[2] * s };

        private static double DotProduct(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

        private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        /// <summary>Angle of d in the plane (u, v), from 0 to 2π.</summary>
        private static double Angle(double[] d, double[] u, double[] v)
        {
            double t = Math.Atan2(DotProduct(d, v), DotProduct(d, u));
            return t < 0 ? t + 2 * Math.PI : t;
        }
    }
}
