/*
 * Drives the robot client against a robot server on the local machine over TCP, moving both
 * forward only through PLC scans. The constructor gives the server a pose, a home pose and
 * Joints[1], connects the client and scans until it reports MoveEn. Tests issue Home, PMove or
 * DotRun, then scan until Ready and compare the client's view with the server's record of poses
 * and moves. Dispose unhooks any job added to PLC.Work, closes both ends and frees DotBusy. PLCRun
 * and DotBusy are static, so the class shares the "Group run" collection with the group tests.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using KukaSim;
using PLC.Dispensing.Kuka;
using Xunit;
using static PLC.Dispensing.Kuka.KukaRobot;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// The robot client as its host runs it: connected to the robot stand-in on this machine's
    /// loopback address and its port, exchanging status and commands in the PLC cycle.
    /// </summary>
    [Collection("Group run")]
    public class RobotTests : IDisposable
    {
        private readonly KukaRobotServer server = new KukaRobotServer();
        private readonly KukaRobot robot;
        /// <summary>
        /// The Work delegate a test hooks into the PLC scan, kept so that Dispose can unhook it.
        /// </summary>
        private PLC.Data.PLC.WorkEventHandler job;

        public RobotTests()
        {
            // The static PLC flags are set for every test: PLCRun on and DotBusy free.
            PLC.Data.PLC.PLCRun = true;
            PLC.Data.PLC.DotBusy = false;
            server.Position = new RobotPose(10.5f, 20, 30, 0, 90, 0);
            server.HomePosition = new RobotPose(0, 0, 50, 0, 90, 0);
            // The client reads Joints[1] back as A2.
            server.Joints[1] = -45;
            server.IsHomed = true;
            server.Start();
            robot = new KukaRobot(1);
            // Connects to the server's address and the port it opened on Start.
            Assert.True(robot.Tcp_Client(KukaRobotServer.Address, server.Port));
            // The fixture is ready only once a scan has read a status with MoveEn set.
            Assert.True(ScanUntil(() => robot.RobotInfo.MoveEn));
        }

        public void Dispose()
        {
            // Only the dot test sets job; removing it keeps its delegate out of later tests'
            // scans.
            if (job != null) PLC.Data.PLC.Work -= job;
            robot.Close();
            server.Dispose();
            // Reset so that the next test starts with DotBusy free.
            PLC.Data.PLC.DotBusy = false;
        }

        /// <summary>Runs PLC scans until done holds or three seconds have passed.</summary>
        private static bool ScanUntil(Func<bool> done)
        {
            // Three seconds of scans with a 2 ms pause between them; a false result lets the
            // caller assert the failure.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 3000)
            {
                PLC.Data.PLC.Scan();
                if (done()) return true;
                Thread.Sleep(2);
            }
            return false;
        }

        /// <summary>The move latch is released and the robot has seen it (ready for the next move).</summary>
        private bool Ready() => !robot.SendRoot.MoveControl && !robot.RobotInfo.IsPosition && robot.RobotInfo.IsIdel;

        private static void Same(RobotPose expected, RobotPoint actual)
        {
            // Exact float comparison of X, Y, Z, A, B and C, in that order.
            Assert.Equal(new[] { expected.X, expected.Y, expected.Z, expected.A, expected.B, expected.C },
                new[] { actual.X, actual.Y, actual.Z, actual.A, actual.B, actual.C });
        }

        [Fact]
        public void ConnectsReadsTheRobotsStatusAndCloses()
        {
            Assert.True(robot.IsConnect);
            Assert.True(server.ClientConnected);
            Assert.True(robot.RobotInfo.IsIdel);
            Assert.True(robot.RobotInfo.IsHomed);
            Assert.False(robot.RobotInfo.IsDispensing);
            Assert.Equal(-45f, robot.RobotInfo.A2);
            Same(server.Position, robot.RobotInfo.Point);

            // Closed, the robot leaves the PLC cycle running.
            robot.Close();
            // Scans for up to three seconds until the server sees the client gone.
            Assert.True(ScanUntil(() => !server.ClientConnected));
            Assert.False(robot.IsConnect);
        }

        [Fact]
        public void HomeMovesTheRobotToItsHomePosition()
        {
            // Home returns true when the command is accepted; the move itself finishes over the
            // following scans.
            Assert.True(Home(robot, 50));
            Assert.True(ScanUntil(Ready));

            RobotMove move = Assert.Single(server.Moves);
            // The server records one move in Home mode at speed 50, and the client ends at
            // HomePosition.
            Assert.Equal((int)MoveType.Home, move.MoveMode);
            Assert.Equal(50f, move.Speed);
            Same(server.HomePosition, robot.RobotInfo.Point);
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")] // a comma culture: the robot still gets and gives numbers with a dot
        public void PointMoveByAxisAndByPointReachesItsTarget(string culture)
        {
            CultureInfo machine = Thread.CurrentThread.CurrentCulture;
            // Runs the moves under the test culture and restores the thread's culture even if an
            // assert throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                PointMoves();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = machine;
            }
        }

        private void PointMoves()
        {
            // A move on Y alone, so the other five values keep the starting pose.
            Assert.True(PMove(robot, MoveType.Y, 12.3456f, 20));
            Assert.True(ScanUntil(Ready));
            Same(new RobotPose(10.5f, 12.3456f, 30, 0, 90, 0), robot.RobotInfo.Point);

            RobotPoint target = new RobotPoint(100.25f, 50.125f, 5.5f, 1, 89.5f, -2);
            // A point move with its line flag true, sent as a Dot move with IsLine set at speed
            // 30. Values such as 12.3456 and 100.25 check that decimals survive the culture.
            Assert.True(PMove(robot, target, 30, true));
            Assert.True(ScanUntil(Ready));

            Assert.Equal(new[] { (int)MoveType.Y, (int)MoveType.Dot }, server.Moves.Select(m => m.MoveMode));
            Assert.True(server.Moves[1].IsLine);
            Assert.Equal(30f, server.Moves[1].Speed);
            Assert.True((robot.RobotInfo.Point - target).IsZero);
            Same(server.Position, robot.RobotInfo.Point);
        }

        [Fact]
        public void DotJobLiftsMovesOverAndDropsOntoAnOffGridTarget()
        {
            // Slot 1 gives the lift height of 40, and slot 2 gives the off-grid target.
            robot.DotPosition[1] = new RobotPoint(0, 0, 40, 0, 0, 0);
            robot.DotPosition[2] = new RobotPoint(123.456f, 78.901f, 2.345f, 0, 90, 0);
            robot.DotMaxVel[1] = 100;
            robot.DotMaxVel[2] = 20;
            // Slot 15 holds the move over the target; its speed is the host's to set.
            robot.DotMaxVel[15] = 60;
            bool start = true, enabled = true;
            job = () =>
            {
                // Runs on every PLC scan through Work; start is passed true once and false
                // afterwards.
                DotRun(robot, 1, true, 2, enabled, start);
                start = false;
            };
            PLC.Data.PLC.Work += job;

            Assert.True(ScanUntil(() => server.Moves.Count == 3 && !PLC.Data.PLC.DotBusy));

            Assert.Equal(new[] { (int)MoveType.Z, (int)MoveType.Dot, (int)MoveType.Dot }, server.Moves.Select(m => m.MoveMode));
            // Example: the lift keeps the start X 10.5 and Y 20 and takes Z 40 from slot 1. The
            // move over the target takes slot 2's X and Y at that same Z 40, and the drop to Z
            // 2.345 follows.
            Assert.Equal(new RobotPose(10.5f, 20, 40, 0, 90, 0).ToString(), server.Moves[0].Target.ToString());
            Assert.Equal(new RobotPose(123.456f, 78.901f, 40, 0, 90, 0).ToString(), server.Moves[1].Target.ToString());
            // Speeds come from slot 1, slot 15 and slot 2, in move order.
            Assert.Equal(new[] { 100f, 60f, 20f }, server.Moves.Select(m => m.Speed));
            Assert.True(robot.DotFlag(2));
            // The job's step bits are cleared: the next start takes DotBusy and lifts again.
            start = true;
            // A new start takes DotBusy again and issues another Z lift as the fourth move.
            Assert.True(ScanUntil(() => server.Moves.Count == 4));
            Assert.True(PLC.Data.PLC.DotBusy);
            Assert.Equal((int)MoveType.Z, server.Moves[3].MoveMode);
            // Dropping the enable aborts the job and frees DotBusy for the next one.
            enabled = false;
            Assert.True(ScanUntil(() => !PLC.Data.PLC.DotBusy));
        }

        [Fact]
        public void RepliesArrivingTogetherBetweenScansAreAllRead()
        {
            Assert.True(PMove(robot, MoveType.X, 5, 10));
            // One scan sends the command, and the 300 ms wait lets both replies pile up before the
            // next scan.
            PLC.Data.PLC.Scan();
            // The robot answers the command and then the move's end before the next scan.
            Thread.Sleep(300);

            Assert.True(ScanUntil(Ready));
            Assert.True(robot.IsConnect);
            // Both replies were read: the link is still up and X is at 5.
            Assert.Equal(5f, robot.RobotInfo.Point.X);
        }

        [Fact]
        public void ValveSwitchedOffAfterThePathStoppedStaysOffOnTheNextPath()
        {
            // PathRun together with Valve switches the server's valve on.
            robot.SendRoot.PathRun = true;
            robot.SendRoot.Valve = true;
            Assert.True(ScanUntil(() => server.Valve));
            // Both are dropped together, so the path stops and the robot goes idle.
            robot.SendRoot.PathRun = false;
            robot.SendRoot.Valve = false;
            Assert.True(ScanUntil(() => robot.RobotInfo.IsIdel));

            // A new path without Valve: the robot dispenses while the valve stays off.
            robot.SendRoot.PathRun = true;
            Assert.True(ScanUntil(() => robot.RobotInfo.IsDispensing));
            Assert.False(server.Valve);
        }

        [Fact]
        public void MovesAreRefusedAtZeroSpeedWhileBusyAndWhileDispensing()
        {
            RobotPoint target = new RobotPoint(1, 2, 3, 0, 90, 0);
            // Home and both PMove forms refuse a speed of 0.
            Assert.False(Home(robot, 0));
            Assert.False(PMove(robot, MoveType.X, 5, 0));
            Assert.False(PMove(robot, target, 0, true));

            // One move is accepted; while it is pending, a point move and Home are refused.
            Assert.True(PMove(robot, MoveType.X, 5, 10));
            Assert.False(PMove(robot, target, 10, true));
            Assert.False(Home(robot, 10));
            Assert.True(ScanUntil(Ready));

            // With the server dispensing, every kind of move is refused.
            server.IsDispensing = true;
            robot.SendRoot.MoveOV = 50;
            Assert.True(ScanUntil(() => robot.RobotInfo.IsDispensing));
            Assert.False(PMove(robot, target, 10, true));
            Assert.False(PMove(robot, MoveType.Z, 1, 10));
            Assert.False(Home(robot, 10));
            // Twenty more scans give any command that got through time to reach the server; only
            // the X move arrived.
            for (int i = 0; i < 20; i++) { PLC.Data.PLC.Scan(); Thread.Sleep(2); }

            Assert.Equal((int)MoveType.X, Assert.Single(server.Moves).MoveMode);
        }
    }
}
