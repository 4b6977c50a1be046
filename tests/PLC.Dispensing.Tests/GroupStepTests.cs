/*
 * Runs short programs of dispensing steps through the group's run on the simulated card and checks
 * what the card was told to do. Each test builds steps with the helpers below, stores them with
 * Load, starts the run in the PLC cycle and waits until Dis is no longer busy. It then reads
 * Trace, where each command's Mark is the index of its step in the stored list, with Init() at
 * index 0. Camera.Camera.Cam and Bits are static, so the constructor resets them before each test.
 * The class sits in the "Group run" collection, so xUnit does not run it in parallel with
 * RobotTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PLC.Data.Main.BaseStructure;
using PLC.DispensingEx;
using Xunit;
using YKCat2;
using static Garretor.Motion.TrajectoryPlanning;
using static PLC.Dispensing.Dispensing;
using static PLC.DispensingEx.DispensingEx;
using CalculateMode = PLC.Data.PLC.CalculateMode;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// The array, jump, subroutine, camera, height and AOI steps of a stored program run on the
    /// simulated card, with the camera stand-in and the host's handlers.
    /// </summary>
    [Collection("Group run")]
    public class GroupStepTests : GroupTest
    {
        public GroupStepTests()
        {
            // A new camera object for each test, so points queued in SimulatedResults and the
            // TriggerLog count start empty instead of carrying over from an earlier test.
            Camera.Camera.Cam = new Camera.Camera(8);
            // Both bits are static and the operator test sets VisionMan, so each test starts with
            // them off.
            Bits.VisionMan = Bits.OnlyVision = false;
        }

        /// <summary>Stores the steps through their own ToNode.</summary>
        private void Load(params object[] steps) => Store(steps.Select(s => GetNode(s, Dis)).ToArray());

        /// <summary>
        /// Blocks until Dis.Busy drops, so the asserts after it see the finished run, its alarm
        /// code and its whole Trace.
        /// </summary>
        private void RunToEnd(params object[] steps)
        {
            Load(steps);
            StartOnPlcCycle();
            WaitFor(() => !Dis.Busy);
        }

        /// <summary>
        /// Builds a move step to (x, y, z); every other setting keeps the value Init gives it.
        /// </summary>
        private static DJ_Move Move(double x, double y, double z)
        {
            DJ_Move s = new DJ_Move();
            s.Init();
            s.X = x; s.Y = y; s.Z = z;
            return s;
        }

        /// <summary>Targets (X,Y,Z) of the moves the card executed for a line, in order.</summary>
        private List<string> Moves(int line) => Trace.Where(c => c.Kind == SimCommandKind.LinearMove && c.Mark == line && c.Executed)
            .Select(c => string.Join(",", c.Target.Take(3).Select(v => Math.Round(v, 3)))).ToList();

        /// <summary>
        /// Builds an array step with every cell enabled and no cell offset set; tests switch cells
        /// off or set offsets afterwards.
        /// </summary>
        private DJ_Array Array(int num, int xCount, int yCount, XYPosition b, XYPosition c)
        {
            DJ_Array s = new DJ_Array();
            s.Init();
            s.Num = num;
            s.X_Count = xCount; s.Y_Count = yCount;
            s.Enables = new bool[xCount, yCount];
            // Walks the flat index row by row: with xCount 2 and yCount 2, i = 0..3 maps to (0,0),
            // (0,1), (1,0), (1,1).
            foreach (int i in Enumerable.Range(0, xCount * yCount)) s.Enables[i / yCount, i % yCount] = true;
            s.Offset = new XYZ[xCount, yCount];
            s.B = b; s.C = c;
            return s;
        }

        /// <summary>
        /// Closes the array or follower whose Num matches; the follower in the array test is closed
        /// with ArrayEnd(1).
        /// </summary>
        private static DJ_ArrayEnd ArrayEnd(int num) => new DJ_ArrayEnd { Num = num };

        /// <summary>
        /// Vision step at X = x that stores what it finds in CCD_Pos_List[savePos]; the vision
        /// tests read those slots back.
        /// </summary>
        private DJ_Vision Vision(double x, int savePos, int findCount = 1, int ngGoto = 0)
        {
            DJ_Vision s = new DJ_Vision();
            s.Init(Dis);
            s.X = x; s.SavePos = savePos; s.FindCount = findCount; s.NG_Goto = ngGoto;
            return s;
        }

        /// <summary>
        /// Calculation step over slots 0 and 1, which is where the vision tests store their first
        /// two results.
        /// </summary>
        private static DJ_Calculate Calculate(CalculateMode mode)
        {
            DJ_Calculate s = new DJ_Calculate();
            s.Init();
            s.Mode = mode; s.SavePos0 = 0; s.SavePos1 = 1;
            return s;
        }

        /// <summary>
        /// Queues the points camera 0 will report, each as a column and row value.
        /// </summary>
        private static void CameraFinds(params (double col, double row)[] points)
        {
            Camera.Camera.Cam.SimulatedResults[0].AddRange(points.Select(p => new Camera.VisionResult { Q_COL = p.col, Q_ROW = p.row }));
        }

        [Theory]
        [InlineData(false, 1)] // XY_Sort (A to B along X): rows, the second walked back
        [InlineData(true, 2)]  // YX_Sort (A to B along Y): columns, the second walked back; two layers a cell
        public void ArrayAndFollowRunTheirLinesOncePerEnabledCell(bool columnsFirst, int layers)
        {
            // With these positions the tests expect a cell pitch of 10 along X and 20 along Y in
            // the XY case, and 20 and 10 in the YX case, as pitchX and pitchY below state.
            DJ_Array array = columnsFirst ? Array(0, 2, 2, new XYPosition(0, 10), new XYPosition(20, 0)) : Array(0, 2, 2, new XYPosition(10, 0), new XYPosition(0, 20));
            // Cell (1,1) is switched off, so three of the four cells run.
            array.Enables[1, 1] = false;
            array.Offset[0, 1] = new XYZ { X = 0.5, Y = 0.25 };
            array.Z_Count = layers; array.Z_Offset = 1;
            // Both delays are given in milliseconds and appear as 7000 and 3000 microsecond delays
            // on the array's own line, Mark 1.
            array.FirstDelay = 7; array.Delay = 3;
            DJ_ArrayFollow follow = new DJ_ArrayFollow { Num = 1, FollowNum = 0 };

            // Lines: 0 Init, 1 array, 2 its move, 3 its end, 4 follower, 5 its move, 6 its end, 7
            // ProEnd.
            RunToEnd(Init(), array, Move(100, 100, -5), ArrayEnd(0), follow, Move(200, 100, -5), ArrayEnd(1), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            (int x, int y)[] cells = columnsFirst ? new[] { (0, 0), (0, 1), (1, 0) } : new[] { (0, 0), (1, 0), (0, 1) };
            double pitchX = columnsFirst ? 20 : 10, pitchY = columnsFirst ? 10 : 20;
            // The array adds each cell's own offset; the follower takes only the layout of the array it follows.
            IEnumerable<string> Expected(double x0, bool cellOffset) => cells.SelectMany(c => Enumerable.Range(0, layers).Select(z =>
                $"{x0 + c.x * pitchX + (cellOffset && c == (0, 1) ? 0.5 : 0)},{100 + c.y * pitchY + (cellOffset && c == (0, 1) ? 0.25 : 0)},{z - 5}"));
            Assert.Equal(Expected(100, true), Moves(2));
            Assert.Equal(Expected(200, false), Moves(5));
            // There is one delay per cell and layer, the first being FirstDelay and each later one
            // Delay. The YX case with two layers gives 7000 followed by five delays of 3000.
            Assert.Equal(new uint[] { 7000 }.Concat(Enumerable.Repeat(3000u, cells.Length * layers - 1)),
                Trace.Where(c => c.Kind == SimCommandKind.Delay && c.Mark == 1).Select(c => c.DelayUs));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AoiOrActionFailingInsideAnArrayGoesOnWithTheNextCell(bool action)
        {
            int calls = 0;
            // The same handler serves AOI and Action. Of its calls, one per cell, the second sets
            // State.失败 on the step kind under test and the others set State.成功.
            Work_Class.Work_Dl work = (g, num, data, ccd) => (action ? Dis.Action : Dis.AOI)[0].Flag = ++calls == 2 ? State.失败 : State.成功;
            Dis.AOI.Add(new Work_Class(work));
            Dis.Action.Add(new Work_Class(work));
            Dis.CameraNum = 0;
            DJ_AOI aoi = new DJ_AOI();
            aoi.Init();
            DJ_Action act = new DJ_Action();
            act.Init();

            RunToEnd(Init(), Array(0, 3, 1, new XYPosition(20, 0), new XYPosition(0, 0)), action ? (object)act : aoi, Move(100, 0, 0), ArrayEnd(0), new DJ_ProEnd());

            // The handler is called for every cell, and the failed middle cell drops only its own
            // move to X 110. The run still ends without an alarm.
            Assert.Equal(3, calls);
            Assert.Equal(new[] { "100,0,0", "120,0,0" }, Moves(3));
            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
        }

        [Fact]
        public void SubroutineRunsShiftedByItsCallAndReturnsAfterIt()
        {
            DJ_CallSub call = new DJ_CallSub();
            call.Init();
            call.X_Offset = 1; call.Y_Offset = 2; call.Z_Offset = 3;

            // Subroutine 0, the number a new call and a new subroutine start with.
            RunToEnd(Init(), call, Move(10, 10, 0), new DJ_ProEnd(), new DJ_Sub(), Move(0, 0, 0), new DJ_SubEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            Assert.Equal(new uint[] { 0, 5, 2 }, Trace.Where(c => c.Kind == SimCommandKind.LinearMove).Select(c => c.Mark));
            Assert.Equal(new[] { "1,2,3" }, Moves(5));
            Assert.Equal(new[] { "10,10,0" }, Moves(2));
        }

        [Fact]
        public void ExternalAxisStepWithAxisMinusOneIsSkipped()
        {
            DJ_AxisRun axisRun = new DJ_AxisRun();
            axisRun.Init();
            axisRun.AxisNum = -1;

            RunToEnd(Init(), axisRun, Move(10, 0, 0), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // No absolute axis move is issued for the skipped step, while the move after it still
            // runs.
            Assert.DoesNotContain(Trace, c => c.Kind == SimCommandKind.MoveAbsolute);
            Assert.Equal(new[] { "10,0,0" }, Moves(2));
        }

        [Fact]
        public void ParameterStepsSetTheRunSettingsOfTheStepsAfterThem()
        {
            Dis.MoveOffset.X[1] = 5;
            DJ_DotParameter dot = new DJ_DotParameter();
            dot.Init(Dis);
            dot.OnTime = 40;
            DJ_LineParameter line = new DJ_LineParameter();
            line.Init();
            line.BacktrackLength = 1.5;
            DJ_Move move = Move(10, 0, 0);
            move.Speed = 50; move.EndDelay = 20;

            // Lines: 0 Init, 1 dot, 2 line speed, 3 line parameter, 4 label, 5 move select, 6
            // move, 7 pause, 8 goto 10, 9 skipped move, 10 ProEnd.
            RunToEnd(Init(), dot, new DJ_LineSpeed { LineSpeed = 12 }, line, new DJ_Label { Text = "a" }, new DJ_SetMoveSelect { MoveSelect = 1 },
                move, new DJ_Pause(), new DJ_Goto { Goto = 10 }, Move(50, 50, 0), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // The parameter steps leave their values in Dis.DJINIT after the run.
            Assert.Equal((40, 12.0, 1.5), (Dis.DJINIT.OnTime, Dis.DJINIT.LineSpeed, Dis.DJINIT.BacktrackLength));
            SimCommand moved = Trace.Single(c => c.Kind == SimCommandKind.LinearMove && c.Mark == 6);
            // X 10 plus the slot's 5 gives 15, and a Speed of 50 gives half of Dis.MaxSpeed.
            Assert.Equal((15.0, Dis.MaxSpeed / 2), (moved.Target[0], moved.Velocity));
            // An EndDelay of 20 appears as a 20000 microsecond delay on the move's line.
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.Delay && c.Mark == 6 && c.DelayUs == 20000);
            Assert.DoesNotContain(Trace, c => c.Mark == 9);
        }

        [Fact]
        public void ClearStepHoldsTheRunUntilTheHostHasCleared()
        {
            DJ_Clear clear = new DJ_Clear();
            clear.Init();
            Load(Init(), Move(1, 0, 0), clear, Move(2, 0, 0), new DJ_ProEnd());
            StartOnPlcCycle();
            // The clear step raises Dis.ClearRun for the host and waits.
            WaitFor(() => Dis.ClearRun);

            PLC.Data.PLC.Scan();
            Assert.True(Dis.Busy);
            Assert.DoesNotContain(Trace, c => c.Mark == 3);

            // The host lowers the flag and the run goes on to its last move.
            Dis.ClearRun = false;
            WaitFor(() => !Dis.Busy);
            Assert.Equal(new[] { "2,0,0" }, Moves(3));
            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VisionResultsCorrectTheMovesAfterTheCalculation(bool simulated)
        {
            Dis.CameraNum = 0;
            Dis.VisionSimulation = simulated;
            // Camera 0 reports the point (1000, 500).
            CameraFinds((1000, 500));

            RunToEnd(Init(), Vision(10, 0), Vision(20, 1), Calculate(CalculateMode.TwoPoint), Move(15, 5, 0), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // The camera is triggered only with VisionSimulation off, once per vision step.
            Assert.Equal(simulated ? 0 : 2, Camera.Camera.Cam.TriggerLog.Count);
            double dx = simulated ? 0 : 1, dy = simulated ? 0 : 0.5;
            // Slot 1 keeps the step's X. Without simulation it also holds the found point as Xp 1
            // and Yp 0.5.
            Assert.Equal((20.0, dx, dy, true), (Dis.CCD_Pos_List[1].X, Dis.CCD_Pos_List[1].Xp, Dis.CCD_Pos_List[1].Yp, Dis.CCD_Pos_List[1].OK));
            // Example: without simulation the move to (15,5,0) is corrected to (16,5.5,0); with
            // simulation it stays at (15,5,0).
            Assert.Equal(new[] { $"{15 + dx},{5 + dy},0" }, Moves(4));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void VisionWithoutResultTakesTheOperatorsPointOrJumpsToItsNgLine(bool operatorPicks)
        {
            Dis.CameraNum = 0;
            Bits.VisionMan = operatorPicks;
            Load(Init(), Vision(10, 0, ngGoto: 4), Move(1, 0, 0), new DJ_ProEnd(), Move(2, 0, 0), new DJ_ProEnd());
            StartOnPlcCycle();
            if (operatorPicks)
            {
                // The run raises Man[0] while it waits for the operator. The operator then
                // supplies a point at column 2000 and lowers the flag.
                WaitFor(() => Camera.Camera.Cam.Man[0]);
                Camera.Camera.Cam.cloneobject.visionOperates[0].VisionResults.Add(new Camera.VisionResult { Q_COL = 2000 });
                Camera.Camera.Cam.Man[0] = false;
            }
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            Assert.Equal((operatorPicks, operatorPicks ? 2.0 : 0), (Dis.CCD_Pos_List[0].OK, Dis.CCD_Pos_List[0].Xp));
            Assert.Equal(operatorPicks ? 1 : 0, Moves(2).Count);
            Assert.Equal(operatorPicks ? 0 : 1, Moves(4).Count);
        }

        [Fact]
        public unsafe void RotateCVisionTurnsTheCAxisBackByTheFoundAngle()
        {
            Dis.Mode = TableMode.XYZC;
            Dis.CameraNum = 0;
            // Two points on a diagonal, from (0,0) to (1000,1000).
            CameraFinds((0, 0), (1000, 1000));

            // Both vision steps ask for two points, and the RotateC calculation between them uses
            // slots 0 and 1.
            RunToEnd(Init(), Vision(10, 0, findCount: 2), Calculate(CalculateMode.Mode_RotateC), Vision(10, 2, findCount: 2), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // atan2(1000, 1000) = π/4 is stored as the C angle, read through the Dis.CCD_Pos
            // pointer, which is why the method is unsafe.
            Assert.Equal(Math.PI / 4, Dis.CCD_Pos->XYC.C, 9);
            // The C axis gets one point move to -45 degrees, turning the found angle back.
            SimCommand turn = Assert.Single(Simulator.PointMoves);
            Assert.Equal((Dis.AxisC.Num, -45.0), (turn.Axes[0], Math.Round(turn.Target[0], 9)));
        }

        [Theory]
        [InlineData(0.1, 4, DJ_ALM.ALM00, 2, TableMode.XYZ)] // within tolerance: goes on
        [InlineData(0.1, 4, DJ_ALM.ALM00, 2, TableMode.XYZABC)] // the same on the six-axis table
        [InlineData(0.5, 4, DJ_ALM.ALM00, 4, TableMode.XYZ)] // outside: jumps to its NG line
        [InlineData(-0.5, 0, DJ_ALM.ALM05, -1, TableMode.XYZ)] // outside without NG line: stops with its alarm
        public void HeightCheckGoesOnJumpsOrStops(double height, int ngGoto, DJ_ALM alarm, int movedLine, TableMode mode)
        {
            Dis.Mode = mode;
            // Writes a calibration file of six zeros under CalibrationPath for this group before
            // the run.
            File.WriteAllText(Dis.CalibrationPath + "#32418" + Dis.GroupIndex, "0 0 0 0 0 0\n");
            // Every altimetry read reports the case's height as valid.
            Dis.GetAltimetry += d => new AltimetryStatic { IsEn = true, Value = height };
            DJ_Altimetry check = new DJ_Altimetry();
            check.Init();
            // The check stores into slot 3. An NG_Goto of 0 is the case with no NG line.
            check.SavePos = 3; check.NG_Goto = ngGoto;

            // Lines: 0 Init, 1 check, 2 move, 3 ProEnd, 4 NG move, 5 ProEnd.
            RunToEnd(Init(), check, Move(1, 0, 0), new DJ_ProEnd(), Move(2, 0, 0), new DJ_ProEnd());

            Assert.Equal(alarm, Dis.ALM_Code);
            // Slot 3 holds the height and is OK only when the check passed.
            Assert.Equal((movedLine == 2 ? height : 0, movedLine == 2), (Dis.CCD_Pos_List[3].Zp, Dis.CCD_Pos_List[3].OK));
            Assert.Equal(new[] { 2, 4 }.Where(l => l == movedLine), new[] { 2, 4 }.Where(l => Moves(l).Count > 0));
        }

        [Theory]
        [InlineData("handler")]
        [InlineData("manual")]    // the handler asks for a manual confirmation, which finds a result
        [InlineData("simulated")] // AoiSimulation: the AOI passes without its handler
        public void AoiAndActionRunThroughTheHostHandlers(string how)
        {
            List<string> calls = new List<string>();
            // The AOI handler logs its arguments and answers State.手动确认 in the manual case,
            // State.成功 otherwise.
            Dis.AOI.Add(new Work_Class((g, num, data, ccd) =>
            {
                calls.Add($"AOI {g} {num} {data[0]} {ccd}");
                Dis.AOI[0].Flag = how == "manual" ? State.手动确认 : State.成功;
            }));
            Dis.Action.Add(new Work_Class((g, num, data, ccd) =>
            {
                calls.Add($"Action {g} {num} {data[1]} {ccd}");
                Dis.Action[0].Flag = State.成功;
            }));
            Dis.CameraNum = 0;
            Dis.AoiSimulation = how == "simulated";
            // This result on camera 0's vision operation is the one the manual confirmation finds.
            Camera.Camera.Cam.cloneobject.visionOperates[0].VisionResults.Add(new Camera.VisionResult());
            DJ_AOI aoi = new DJ_AOI();
            aoi.Init();
            // T_Num 2 reaches the handler as its last argument, and Data[0] arrives as data[0].
            aoi.T_Num = 2; aoi.Data[0] = 7;
            DJ_Action act = new DJ_Action();
            act.Init();
            act.Data[1] = 9;

            RunToEnd(Init(), aoi, act, Move(1, 0, 0), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            string g = Dis.GroupIndex.ToString();
            // With AoiSimulation the AOI handler is not called, so only the Action entry is
            // expected. Action gets -1 as its last argument.
            Assert.Equal(new[] { $"AOI {g} 0 7 2", $"Action {g} 0 9 -1" }.Skip(how == "simulated" ? 1 : 0), calls);
            Assert.Single(Moves(3));
        }

        [Fact]
        public void HostEventsComeWhereTheRunMeansThem()
        {
            // Events also receives DisStart and RunComplete entries, as the expected list shows.
            Dis.RunStart += d => Events.Add("RunStart");
            Dis.MoveOffsetChange += d => Events.Add("MoveOffsetChange");

            Load(Init(), Move(1, 0, 0), In(), Move(2, 0, 0), new DJ_ProEnd());
            StartOnPlcCycle();
            WaitFor(() => Events.Contains("RunStart"));
            Simulator.SetInput(2, 3, true);
            WaitFor(() => !Dis.Busy);
            // The offset changes only after the run; MoveOffsetChange reports it during the two
            // scans that follow.
            Dis.MoveOffset.Z[1] = 2;
            PLC.Data.PLC.Scan();
            PLC.Data.PLC.Scan();

            Assert.Equal(new[] { "DisStart", "RunStart", "RunComplete ALM00", "MoveOffsetChange" }, Events);
        }

        [Fact]
        public void FiveAxisMovesGoThroughTheToolOffsetOfTheirSlot()
        {
            Dis.Mode = TableMode.XYZBC;
            File.WriteAllText(Dis.CalibrationPath + "#32418" + Dis.GroupIndex, "0 0 0 0 0 0\n");
            Dis.MoveOffset.X[1] = 1; Dis.MoveOffset.Y[1] = 2; Dis.MoveOffset.Z[1] = 3;
            DJ_Init init = Init();
            init.MoveSelect = 1;
            DJ_Move turned = Move(10, 20, 30);
            turned.B = 5; turned.C = 90;

            RunToEnd(init, turned, new DJ_SetMoveSelect { MoveSelect = 0 }, Move(10, 20, 30), new DJ_ProEnd());

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // Axes X, Y, Z, B, C: Y and Z are negated, the slot's tool offset taken off.
            Assert.Equal(new double[] { 0, 0, 0, 0, 0 }, LastMove(0).Target);
            // Example: X 10 − 1 = 9, Y −20 − 2 = −22 and Z −30 − 3 = −33, while B and C pass as
            // given.
            Assert.Equal(new double[] { 9, -22, -33, 5, 90 }, LastMove(1).Target);
            // With slot 0 no offset is taken off: (10, −20, −30).
            Assert.Equal(new double[] { 10, -20, -30, 0, 0 }, LastMove(3).Target);
            // Converting the last axis position back gives the program coordinates (10, 20, 30).
            Assert.Equal((10.0, 20.0, 30.0), (Dis.Axis_to_Coord().Position.X, Dis.Axis_to_Coord().Position.Y, Dis.Axis_to_Coord().Position.Z));
        }

        [Theory]
        [InlineData("array without its end")]
        [InlineData("call to a missing subroutine")]
        [InlineData("backward goto")]
        public void FaultyProgramStopsWithAlarm06BeforeAnythingRuns(string fault)
        {
            DJ_CallSub call = new DJ_CallSub();
            call.Init();
            // This calls subroutine 2, while that program defines only subroutine 1.
            call.Num = 2;
            object[] program =
                fault == "array without its end" ? new object[] { Init(), Array(0, 2, 1, new XYPosition(10, 0), new XYPosition(0, 0)), Move(1, 0, 0), new DJ_ProEnd() } :
                fault == "call to a missing subroutine" ? new object[] { Init(), call, new DJ_ProEnd(), new DJ_Sub { Num = 1 }, Move(1, 0, 0), new DJ_SubEnd() } :
                new object[] { Init(), Move(1, 0, 0), new DJ_Goto { Goto = 1 }, new DJ_ProEnd() };

            RunToEnd(program);

            Assert.Equal(DJ_ALM.ALM06, Dis.ALM_Code);
            // The program is rejected with ALM06 before the card executes a single command.
            Assert.DoesNotContain(Trace, c => c.Executed);
            Assert.Equal("RunComplete ALM06", Events.Last());
        }
    }
}
