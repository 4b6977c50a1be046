/*
 * Runs programs of the base dispensing group on the simulated card, using helpers that
 * GroupRunTests inherits from GroupTest. Each test stores a step tree, starts it through the PLC
 * run bit or Run(), and waits until Busy clears. It then checks ALM_Code, the recorded card
 * commands by mark and the events. Three tests share StartProgramHeldAtInput, which leaves a run
 * waiting on an input so that pause, stop and a controller alarm can be applied mid-run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PLC.Data.Main.BaseStructure;
using Xunit;
using YKCat2;
using static PLC.DispensingEx.DispensingEx;

// Base.AppDataPath, the program store and the simulated card are process-wide: test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// A dispensing group run on the simulated card: a group made as the program makes it, its
    /// program stored through Dis_db and started on the PLC cycle.
    /// </summary>
    [Collection("Group run")]
    public class GroupRunTests : GroupTest
    {
        [Fact]
        public void StoredProgramLoadsIntoStepsAndBack()
        {
            // Type 1 is checked again after the read, to show the curve's interpolation type
            // survives the tree.
            Dispensing.DJ_Curve curve = new Dispensing.DJ_Curve();
            curve.Init();
            curve.Position = new List<XYZABCPosition> { new XYZABCPosition { X = 7 } };
            curve.Type = 1;
            Store(Init().ToNode(Dis), Start(1, 2, 3).ToNode(Dis), Line(4, 5, 6).ToNode(Dis), curve.ToNode(Dis), End().ToNode(Dis));

            // Read_db loads the stored tree into DataRow, which the loop below turns back into
            // steps.
            Dis.Read_db();

            DJ_Type[] kinds = { DJ_Type.Init, DJ_Type.Start, DJ_Type.Line, DJ_Type.Curve, DJ_Type.End };
            Assert.Equal(kinds.Length, Dis.DataRow.Nodes.Count);
            for (int i = 0; i < kinds.Length; i++)
            {
                object step = Dispensing.GetObject(Dis.DataRow.Nodes[i], Dis);
                Assert.Equal(kinds[i], Dispensing.GetType(step));
                // Turning the step back into a node must keep the node's name, so step and node
                // convert both ways.
                Assert.Equal(Dis.DataRow.Nodes[i].Name, Dispensing.GetNode(step, Dis).Name);
            }
            Dispensing.DJ_Line line = (Dispensing.DJ_Line)Dispensing.GetObject(Dis.DataRow.Nodes[2], Dis);
            Assert.Equal(new[] { 4.0, 5.0, 6.0 }, new[] { line.X, line.Y, line.Z });
            // The curve keeps its interpolation type (1, space arc) through the tree.
            Assert.Equal(1, ((Dispensing.DJ_Curve)Dispensing.GetObject(Dis.DataRow.Nodes[3], Dis)).Type);
        }

        [Fact]
        public void CopyToTheCurrentProductKeepsItsProgram()
        {
            Store(Init().ToNode(Dis), End().ToNode(Dis));

            // Copying to the product that already holds the program must leave one stored entry,
            // not two.
            Dispensing.CopyTo(PLC.Data.PLC.CurrentID);

            Assert.Single(Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID));
        }

        [Fact]
        public void ProgramRunsOnTheCardWithItsLinesAsMarks()
        {
            Dispensing.DJ_Lines lines = new Dispensing.DJ_Lines();
            lines.Init();
            lines.Position = new List<XYZABCPosition> { new XYZABCPosition { X = 11, Y = 5 }, new XYZABCPosition { X = 12, Y = 6 } };
            Dispensing.DJ_Arc_Pass pass = new Dispensing.DJ_Arc_Pass();
            pass.Init();
            // From (12, 6), where the lines end, through (17, 11) to (22, 6): a half circle about
            // (17, 6) of radius 5, peaking at Y 11.
            pass.Pass.X = 17; pass.Pass.Y = 11; pass.X = 22; pass.Y = 6;
            Dispensing.DJ_Arc_Cen cen = new Dispensing.DJ_Arc_Cen();
            cen.Init();
            // From (22, 6) around (27, 6) to (32, 6), also radius 5, so its highest point is Y 11
            // too.
            cen.Cen.X = 27; cen.Cen.Y = 6; cen.X = 32; cen.Y = 6;
            Dispensing.DJ_Curve curve = new Dispensing.DJ_Curve();
            curve.Init();
            curve.Position = new List<XYZABCPosition> { new XYZABCPosition { X = 35, Y = 8 }, new XYZABCPosition { X = 38, Y = 6 } };
            Dispensing.DJ_Dot dot = new Dispensing.DJ_Dot();
            dot.Init(Dis);
            dot.X = 50; dot.Y = 50;
            Dispensing.DJ_Delay delay = new Dispensing.DJ_Delay();
            delay.Init();
            delay.Delay = 25;
            Dispensing.DJ_Actuate valve = new Dispensing.DJ_Actuate();
            valve.Init();
            Dispensing.DJ_AxisRun axisRun = new Dispensing.DJ_AxisRun();
            axisRun.Init();
            axisRun.PositionDistance = 5;
            Dispensing.DJ_AxisWait axisWait = new Dispensing.DJ_AxisWait();
            axisWait.Init();
            axisWait.TrigValue = 5;
            Store(Init().ToNode(Dis), Start(1, 2, 3).ToNode(Dis), Line(10, 2, 3).ToNode(Dis), lines.ToNode(Dis), pass.ToNode(Dis),
                cen.ToNode(Dis), curve.ToNode(Dis), End().ToNode(Dis), dot.ToNode(Dis), delay.ToNode(Dis), valve.ToNode(Dis),
                Out().ToNode(Dis), In().ToNode(Dis), axisRun.ToNode(Dis), axisWait.ToNode(Dis), new Dispensing.DJ_ProEnd().ToNode(Dis));
            // Setting the input before the start lets the In step at mark 12 find it on instead of
            // holding the run.
            Simulator.SetInput(2, 3, true);

            StartOnPlcCycle();
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            Assert.All(Trace, c => Assert.True(c.Executed));
            List<uint> marks = Trace.Select(c => c.Mark).ToList();
            Assert.Equal(marks.OrderBy(m => m), marks);
            Assert.Equal(new uint[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, Trace.Where(c => c.Kind == SimCommandKind.LinearMove).Select(c => c.Mark).Distinct());
            Assert.Equal(new double[] { 10, 2, 3 }, LastMove(2).Target);
            // The lines step ends at its last position (12, 6), with Z 0 because the positions set
            // no Z.
            Assert.Equal(new double[] { 12, 6, 0 }, LastMove(3).Target);
            Assert.Equal(new double[] { 22, 6, 0 }, LastMove(4).Target.Select(v => Math.Round(v, 6)));
            Assert.Equal(new double[] { 32, 6, 0 }, LastMove(5).Target.Select(v => Math.Round(v, 6)));
            Assert.Equal(new double[] { 38, 6, 0 }, LastMove(6).Target);
            // Both arcs start where the move before them ended and bulge 5 mm up, through Y 11.
            Assert.InRange(Trace.Where(c => c.Mark == 4).Max(c => c.Target[1]), 10.95, 11.0001);
            Assert.InRange(Trace.Where(c => c.Mark == 5).Max(c => c.Target[1]), 10.95, 11.0001);
            // The 25 ms delay is sent as 25000 µs.
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.Delay && c.Mark == 9 && c.DelayUs == 25000);
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.DigitalOutput && c.Mark == 10 && c.Value == 1);
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.DigitalOutput && c.Mark == 11 && c.ByteIndex == 1 && c.BitOffset == 1);
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.WaitDigitalInput && c.Mark == 12);
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.MoveAbsolute && c.Mark == 13 && c.Target[0] == 5);
            Assert.Contains(Trace, c => c.Kind == SimCommandKind.WaitAxis && c.Mark == 14);
            // Marks the group reported during the run only move forward.
            List<int> seen = Marks.Where(m => m >= 0).ToList();
            Assert.NotEmpty(seen);
            Assert.Equal(seen.OrderBy(m => m), seen);
            // One scan after the run ends resets CurMark to -1.
            PLC.Data.PLC.Scan();
            Assert.Equal(-1, Dis.CurMark);
            Assert.Equal(new[] { "DisStart", "RunComplete ALM00" }, Events);
        }

        [Fact]
        public void ArcAroundACentreStaysAtItsHeightWithTheNeedleLift()
        {
            // A lift value of 2 given to L针头抬升; the line and the arc both stay at Z 3, so each is
            // lowered the same way.
            Dis.L针头抬升 = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, 3900, 3) { Value = 2 };
            Dispensing.DJ_Arc_Cen cen = new Dispensing.DJ_Arc_Cen();
            cen.Init();
            cen.Cen.X = 27; cen.Cen.Y = 6; cen.X = 32; cen.Y = 6; cen.Z = 3;
            Store(Init().ToNode(Dis), new Dispensing.DJ_SetMoveSelect { MoveSelect = 1 }.ToNode(Dis), Start(17, 6, 3).ToNode(Dis),
                Line(22, 6, 3).ToNode(Dis), cen.ToNode(Dis), End().ToNode(Dis), new Dispensing.DJ_ProEnd().ToNode(Dis));

            StartOnPlcCycle();
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
            // The lift lowers the line's end and the arc's end alike: the arc is dispensed at the line's height.
            Assert.Equal(new[] { LastMove(3).Target[2] }, Trace.Where(c => c.Kind == SimCommandKind.LinearMove && c.Mark == 4).Select(c => Math.Round(c.Target[2], 6)).Distinct());
        }

        /// <summary>Init, Start, Line, End, wait for input, output: the run holds at the input.</summary>
        private void StartProgramHeldAtInput()
        {
            Store(Init().ToNode(Dis), Start(1, 2, 3).ToNode(Dis), Line(10, 2, 3).ToNode(Dis), End().ToNode(Dis),
                In().ToNode(Dis), Out().ToNode(Dis), new Dispensing.DJ_ProEnd().ToNode(Dis));
            StartOnPlcCycle();
            WaitFor(() => Trace.Any(c => c.Kind == SimCommandKind.WaitDigitalInput));
            Thread.Sleep(50);
            Assert.True(Dis.Busy);
        }

        private bool OutputDone => Trace.Any(c => c.Kind == SimCommandKind.DigitalOutput && c.Mark == 5 && c.Executed);

        [Fact]
        public void PausedRunWaitsAndResumedRunFinishes()
        {
            StartProgramHeldAtInput();

            Dis.Pause();
            // The input arrives while the run is paused; 20 scans must not let the Out step run.
            Simulator.SetInput(2, 3, true);
            for (int i = 0; i < 20; i++) { PLC.Data.PLC.Scan(); Thread.Sleep(5); }
            Assert.True(Dis.Busy);
            Assert.False(OutputDone);

            Dis.Resume();
            WaitFor(() => !Dis.Busy);
            Assert.True(OutputDone);
            Assert.Equal(DJ_ALM.ALM00, Dis.ALM_Code);
        }

        [Fact]
        public void StoppedRunEndsWithoutTheRestOfTheProgram()
        {
            StartProgramHeldAtInput();

            Dis.Stop();
            WaitFor(() => !Dis.Busy);
            // An input after the stop must not restart the rest of the program, and RunStop is
            // raised exactly once.
            Simulator.SetInput(2, 3, true);
            PLC.Data.PLC.Scan();

            Assert.False(OutputDone);
            Assert.False(Bits.Busy);
            Assert.Single(Events.Where(e => e == "RunStop"));
        }

        [Fact]
        public void ControllerAlarmEndsTheRunWithItsAlarmCode()
        {
            StartProgramHeldAtInput();

            // Here a controller warning ends the run with FizedFailure, whereas the arc group
            // holds until stopped.
            Simulator.InjectWarn(Dis.GroupIndex, 7);
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.FizedFailure, Dis.ALM_Code);
            Assert.False(OutputDone);
            Assert.Equal("RunComplete FizedFailure", Events.Last());
        }

        [Fact]
        public void ProgramWhoseFirstLineIsNotInitDoesNotRun()
        {
            Store(Start(1, 2, 3).ToNode(Dis), End().ToNode(Dis));

            // Run() accepts the start and returns true, but the run ends with ALM06 without
            // sending any command.
            Assert.True(Dis.Run());
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.ALM06, Dis.ALM_Code);
            Assert.Empty(Trace);
        }

        [Fact]
        public void LineOutsideStartAndEndStopsTheRunBeforeIt()
        {
            // A Line before Start ends the run with ALM06; only Init's mark 0 may reach the card.
            Store(Init().ToNode(Dis), Line(10, 2, 3).ToNode(Dis), Start(1, 2, 3).ToNode(Dis), End().ToNode(Dis));

            Assert.True(Dis.Run());
            WaitFor(() => !Dis.Busy);

            Assert.Equal(DJ_ALM.ALM06, Dis.ALM_Code);
            Assert.DoesNotContain(Trace, c => c.Mark >= 1);
        }
    }
}
