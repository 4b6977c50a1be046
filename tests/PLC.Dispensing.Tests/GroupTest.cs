/*
 * Base class for the group-run tests. Each test gets one Dispensing group on a freshly reset
 * simulated card, with its own output, input and extra axis, and a product id unique to the run.
 * Helpers build program steps, store them through Dis_db as the editor does, and start the run by
 * setting RunEn and scanning. WaitFor keeps scanning until a condition holds. Trace and LastMove
 * read what the simulator recorded for this group. MarkChange and the run events are logged into
 * Marks and Events for asserts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using PLC.Control.Main;
using PLC.Data.SerializerTool;
using PLC.YKM;
using Xunit;
using YKCat2;
using static PLC.DispensingEx.DispensingEx;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// Setup shared by the group-run test classes: a group made as the program makes it on a fresh
    /// simulated card, its program stored through Dis_db and started on the PLC cycle.
    /// </summary>
    public abstract class GroupTest
    {
        // Product ids of this run only: the store keeps the rows of earlier runs.
        private static long product = 5000 + DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 10000000 * 100;
        /// <summary>
        /// The group under test; the constructor adds it to Dispensing.Dis.
        /// </summary>
        protected readonly Dispensing Dis;
        /// <summary>
        /// The group's PLC bit block, found by its GroupIndex.
        /// </summary>
        protected readonly Dis_Bit Bits;
        /// <summary>
        /// Each mark the group reports, in the order reported.
        /// </summary>
        protected readonly List<int> Marks = new List<int>();
        /// <summary>
        /// Names of the run events in the order they fired; RunComplete entries carry the alarm
        /// code.
        /// </summary>
        protected readonly List<string> Events = new List<string>();

        /// <summary>Takes the groups of earlier tests off the PLC cycle and starts a fresh simulated card.</summary>
        internal static void ClearGroups()
        {
            // Unhooks each old group's WorkEx1 from PLC.Work; otherwise every scan would still run
            // those groups.
            foreach (Dispensing old in Dispensing.Dis) PLC.Data.PLC.Work -= old.WorkEx1;
            Dispensing.Dis.Clear();
            Simulator.Reset();
        }

        protected GroupTest()
        {
            // Creates the app data folder before the store writes into it.
            Directory.CreateDirectory(Base.AppDataPath);
            ClearGroups();
            PLC.Data.PLC.PLCRun = true;
            // Interlocked keeps ids unique even when classes in different collections create
            // groups at once.
            PLC.Data.PLC.CurrentID = Interlocked.Increment(ref product);
            Dis = new Dispensing();
            Dispensing.Dis.Add(Dis);
            Dis.Mode = TableMode.XYZ;
            Dis.YOut.Add(YK_Controler.Card.ControlerY[9]);
            Dis.XIn.Add(new YK_X(2, 3));
            Dis.AxisExt.Add(YK_Controler.Card.Axis[12]);
            Bits = YK_Controler.DisBase.Bit_Base[Dis.GroupIndex];
            // Clears Busy and RunEn so no run starts before the test asks for one.
            Bits.Busy = Bits.RunEn = false;
            Bits.ValveEN = true;
            // Registers the loggers before any step runs, so no event is missed.
            Dis.MarkChange += (d, m) => Marks.Add(m);
            Dis.DisStart += d => Events.Add("DisStart");
            Dis.RunStop += d => Events.Add("RunStop");
            Dis.RunComplete += (d, alm) => Events.Add("RunComplete " + alm);
        }

        protected Dispensing.DJ_Init Init()
        {
            Dispensing.DJ_Init s = new Dispensing.DJ_Init();
            // DJ_Init takes its values from the group.
            s.Init(Dis);
            return s;
        }

        protected Dispensing.DJ_Start Start(double x, double y, double z)
        {
            Dispensing.DJ_Start s = new Dispensing.DJ_Start();
            // Init sets defaults first; the coordinates given then override them.
            s.Init();
            s.X = x; s.Y = y; s.Z = z;
            return s;
        }

        protected Dispensing.DJ_Line Line(double x, double y, double z)
        {
            Dispensing.DJ_Line s = new Dispensing.DJ_Line();
            s.Init();
            s.X = x; s.Y = y; s.Z = z;
            return s;
        }

        protected Dispensing.DJ_End End()
        {
            Dispensing.DJ_End s = new Dispensing.DJ_End();
            s.Init(Dis);
            return s;
        }

        protected Dispensing.DJ_In In()
        {
            Dispensing.DJ_In s = new Dispensing.DJ_In();
            s.Init();
            return s;
        }

        protected Dispensing.DJ_Out Out()
        {
            Dispensing.DJ_Out s = new Dispensing.DJ_Out();
            s.Init();
            // The output step is built switched on.
            s.State = true;
            return s;
        }

        /// <summary>Stores the steps' nodes as the editor does (one serialised SaveNode tree per program) and marks the group for reload.</summary>
        protected void Store(params TreeListNode[] steps)
        {
            // One root holds the steps in order; the whole tree is serialised as a single row
            // under the current product, group and UseNum.
            TreeListNode root = new TreeListNode("Root", "Root");
            foreach (TreeListNode step in steps) root.Nodes.Add(step);
            Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, Dis.GroupIndex, Dis.UseNum, BinarySerializer.Serialize(root.ToSaveNode()));
            // UpDate makes the group reload its program from the store.
            Dis.UpDate = true;
        }

        protected void StartOnPlcCycle()
        {
            Bits.RunEn = true;
            // The scan reads RunEn, and the group clears it when it takes the start; the assert
            // confirms the run began.
            PLC.Data.PLC.Scan();
            Assert.False(Bits.RunEn);
        }

        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The group advances only when scanned, so each check is followed by a scan and a 2 ms
            // sleep; the loop fails after 10 s.
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                PLC.Data.PLC.Scan();
                Thread.Sleep(2);
            }
        }

        protected List<SimCommand> Trace
        {
            // Reads only this group's recorded commands, copied under the simulator lock.
            get { lock (Simulator.Sync) return Simulator.Recorded(Dis.GroupIndex).ToList(); }
        }

        /// <summary>
        /// The last linear move whose mark equals line; throws if there is none.
        /// </summary>
        protected SimCommand LastMove(int line) => Trace.Last(c => c.Kind == SimCommandKind.LinearMove && c.Mark == line);
    }
}
