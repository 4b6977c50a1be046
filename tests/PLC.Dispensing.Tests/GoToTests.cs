/*
 * Tests a dispensing group's go-to as its PLC scan handles it. The constructor sets the origin,
 * camera Z, a selected move offset, the dot velocity and a target. Each test then holds or
 * releases Go, calls PLC.Data.PLC.Scan, and checks the simulated axis positions and the point
 * moves the simulator recorded. A held Go sends one move per axis and sends again only when the
 * target changes. A released Go sends each axis a move to where it stands. A running group sends
 * nothing. The arc group's test builds its own group and checks all seven of its axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PLC.Data.Main.BaseStructure;
using Xunit;
using YKCat2;
using PLC.DispensingEx;
using static PLC.DispensingEx.DispensingEx;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// The editor's go-to as the group reads it on the PLC cycle. The editor (WPF) sets the target
    /// and holds Go; here the test does.
    /// </summary>
    [Collection("Group run")]
    public unsafe class GoToTests : GroupTest
    {
        /// <summary>
        /// The first test expects X 113 = 100 + 12 + 1, Y 234 = 200 + 34 and Z 17 = 10 + 5 + 2.
        /// Origin, target, the selected MoveOffset entry and CamPos_Z all show in those sums.
        /// </summary>
        public GoToTests()
        {
            *Dis.OriginPos = new XYZCPosition { X = 100, Y = 200, Z = 10 };
            Dis.CamPos_Z = 2;
            Dis.MoveOffset.X[1] = 1;
            Dis.Go_MoveOffsetSelect = 1;
            *Dis.AxisX.DotMaxVel = 50;
            Dis.Go_X = 12; Dis.Go_Y = 34; Dis.Go_Z = 5;
            Dis.Go_Type = DJ_Type.Dot;
        }

        private static List<SimCommand> PointMoves
        {
            // Copies the list under Simulator.Sync, so each assert counts a fixed snapshot.
            get { lock (Simulator.Sync) return Simulator.PointMoves.ToList(); }
        }

        [Fact]
        public void HeldGoMovesTheAxesToTheTargetPlacedAsARunPlacesIt()
        {
            Dis.Go = true;
            PLC.Data.PLC.Scan();

            Assert.Equal(new[] { 113.0, 234.0, 17.0 }, new[] { Dis.AxisX.Position, Dis.AxisY.Position, Dis.AxisZ.Position });
            // The dot target moves X at AxisX.DotMaxVel.
            Assert.Equal(50, PointMoves.Single(m => m.Axes[0] == Dis.AxisX.Num).Velocity);

            // Held: nothing is sent again until the target changes.
            PLC.Data.PLC.Scan();
            // The first scan sent three moves, one per axis, and the second scan added none.
            Assert.Equal(3, PointMoves.Count);
            Dis.Go_X = 20;
            // Only X changed, so one more move goes out, to 100 + 20 + 1 = 121.
            PLC.Data.PLC.Scan();
            Assert.Equal(121, Dis.AxisX.Position);
            Assert.Equal(4, PointMoves.Count);
        }

        [Fact]
        public void ReleasedGoStopsEachAxisWhereItStands()
        {
            Dis.Go = true;
            PLC.Data.PLC.Scan();
            // Moves recorded up to here belong to the go-to; everything after this count is what
            // releasing Go sends.
            int sent = PointMoves.Count;

            Dis.Go = false;
            PLC.Data.PLC.Scan();
            PLC.Data.PLC.Scan();

            List<SimCommand> stops = PointMoves.Skip(sent).ToList();
            Assert.Equal(3, stops.Count);
            // Each move sent after the release targets the axis's own current simulated position.
            Assert.All(stops, s => Assert.Equal(Simulator.Axis(s.Axes[0]).Position, s.Target[0]));
        }

        [Fact]
        public void RunningGroupDoesNotMove()
        {
            // The In step waits on a digital input, so this program stays busy until it is
            // stopped.
            Store(Init().ToNode(Dis), In().ToNode(Dis), new Dispensing.DJ_ProEnd().ToNode(Dis));
            StartOnPlcCycle();
            WaitFor(() => Trace.Any(c => c.Kind == SimCommandKind.WaitDigitalInput));
            int sent = PointMoves.Count;

            Dis.Go = true;
            PLC.Data.PLC.Scan();
            Dis.Go = false;
            PLC.Data.PLC.Scan();

            Assert.True(Dis.Busy);
            // While Busy, pressing and releasing Go adds no point move.
            Assert.Equal(sent, PointMoves.Count);
            // Stopping here leaves the group idle for the next test.
            Dis.Stop();
            WaitFor(() => !Dis.Busy);
        }
    }

    /// <summary>The arc group's go-to: its seven axes, the part axes X1 and Y1 among them.</summary>
    [Collection("Group run")]
    public unsafe class ArcGoToTests : IDisposable
    {
        private readonly DispensingArc arc;

        public ArcGoToTests()
        {
            // ClearGroups takes only Dispensing groups off the cycle, so this arc group is
            // unhooked in Dispose.
            GroupTest.ClearGroups();
            DispensingArc.Dis = new List<DispensingArc>();
            arc = new DispensingArc();
            DispensingArc.Dis.Add(arc);
        }

        public void Dispose()
        {
            // Keeps later tests' scans from driving this arc group.
            PLC.Data.PLC.Work -= arc.WorkEx1;
        }

        [Fact]
        public void HeldGoMovesTheArcAxesToTheTarget()
        {
            *arc.OriginPos = new XYZCPosition { X = 100, Y = 200, Z = 10 };
            arc.Go_X = 1; arc.Go_Y = 2; arc.Go_Z = 3; arc.Go_A = 4; arc.Go_C = 5; arc.Go_X1 = 6; arc.Go_Y1 = 7;
            arc.Go_Type = DispensingArcEx.DJ_Type.Circular;
            arc.Go = true;
            PLC.Data.PLC.Scan();

            // Origin is added to X, Y and Z only; A, C, X1 and Y1 go to their targets unchanged.
            Assert.Equal(new[] { 101.0, 202.0, 13.0, 4.0, 5.0, 6.0, 7.0 },
                new[] { arc.AxisX, arc.AxisY, arc.AxisZ, arc.AxisA, arc.AxisC, arc.AxisX1, arc.AxisY1 }.Select(a => a.Position));
        }
    }
}
