/*
 * Runs the arc group end to end on the simulated card and drives its editor and panel in a real
 * form. Each test builds steps, serializes their tree into the shared store under the current
 * product number, and then either starts the group through its PLC run bit or opens a control and
 * works its menus, pads and cells. Results are read from three places: the simulator's recorded
 * commands for the group, the RunComplete events collected in events, and the strings the AOI and
 * action handlers append to handled. The constructor replaces the static group list and store
 * before making two groups, and the shared collection keeps these tests running one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PLC.Control.Dialog;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Data.SerializerTool;
using PLC.DispensingEx;
using PLC.YKM;
using Xunit;
using YKCat2;
using static PLC.DispensingEx.DispensingArcEx;

namespace PLC.Dispensing.Tests
{
    /// <summary>
    /// The arc version set up as its host sets it: the group list DispensingArc.Dis and the store
    /// DispensingArc.Dis_db, groups on a fresh simulated card (axes powered and homed), each with its
    /// camera, an AOI and an action handler and a height reading; its editor and panel in a form.
    /// </summary>
    [Collection("Group run")]
    public class ArcTests : IDisposable
    {
        // The store is kept on disk between runs: every run takes program numbers of its own.
        private static long product = 1000000 + DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 10000000 * 100;
        /// <summary>
        /// dis is the group every run and editor test works on; other gives the editor's copy
        /// command a target group, and lets the panel test show that writes land only at its own
        /// group's addresses.
        /// </summary>
        private readonly DispensingArc dis, other;
        private readonly Form window = new Form { Width = 1200, Height = 900 };
        /// <summary>
        /// Filled by dis.RunComplete with the alarm cast to DJ_ALM, so a run ending with an alarm
        /// reads, for example, "RunComplete Code_14".
        /// </summary>
        private readonly List<string> events = new List<string>();
        /// <summary>
        /// Each AOI or action handler call, as kind, group, step index, first data word and camera
        /// number, kept in call order.
        /// </summary>
        private readonly List<string> handled = new List<string>();
        /// <summary>
        /// When false, the action handler records its call but leaves its Flag unset, which the
        /// stop and alarm tests use to hold the run on an action step; AOI handlers set their flag
        /// regardless.
        /// </summary>
        private bool actionsFinish = true;

        public ArcTests()
        {
            // The app data folder must exist before the store is made below.
            Directory.CreateDirectory(Base.AppDataPath);
            GroupTest.ClearGroups();
            PLC.Data.PLC.PLCRun = true;
            // Each test takes the next number from product, so programs it stores under CurrentID
            // don't meet ones left on disk by earlier tests or runs; Interlocked keeps the step
            // atomic.
            PLC.Data.PLC.CurrentID = Interlocked.Increment(ref product);
            DispensingArc.Dis = new List<DispensingArc>();
            DispensingArc.Dis_db = new Dis_db("DisArc", 0);
            dis = AddGroup();
            other = AddGroup();
            // Subscribed only on dis, so events never holds other's runs.
            dis.RunComplete += (d, alm) => events.Add("RunComplete " + (DJ_ALM)alm);
        }

        /// <summary>
        /// Adds a group to the shared list and sets its card bits: not busy, no run requested,
        /// valve enabled. Its address blocks are spaced by group index, so group 1 gets WX/HR 300 +
        /// 10 = 310 and DT 3000 + 200 = 3200. The camera number equals the group index.
        /// </summary>
        private DispensingArc AddGroup()
        {
            DispensingArc g = new DispensingArc();
            DispensingArc.Dis.Add(g);
            Dis_Bit bits = YK_Controler.DisBase.Bit_Base[g.GroupIndex];
            bits.Busy = bits.RunEn = false;
            bits.ValveEN = true;
            bits.AddrWX = bits.AddrHR = 300 + 10 * g.GroupIndex;
            bits.AddrDT = 3000 + 200 * (int)g.GroupIndex;
            g.CameraNum = (int)g.GroupIndex;
            g.CamPos_Z = 50;
            // Records the call and marks its own AOI entry 成功 at once, so AOI steps complete
            // without waiting.
            g.AOI.Add(new Work_Class((group, num, data, ccd) =>
            {
                handled.Add($"AOI {group} {num} {data[0]} {ccd}");
                g.AOI[num].Flag = Dispensing.State.成功;
            }));
            g.Action.Add(new Work_Class((group, num, data, ccd) =>
            {
                handled.Add($"Action {group} {num} {data[0]} {ccd}");
                if (actionsFinish) g.Action[num].Flag = Dispensing.State.成功;
            }));
            // Every height reading is enabled with 0.05, which the first run test finds in
            // CCD_Pos_List[3].Zp.
            g.GetAltimetry += d => new AltimetryStatic { IsEn = true, Value = 0.05 };
            return g;
        }

        /// <summary>
        /// Stops every group and unhooks each one's WorkEx1 from the PLC Work event, so PLC scans
        /// in later tests no longer drive these groups.
        /// </summary>
        public void Dispose()
        {
            foreach (DispensingArc g in DispensingArc.Dis)
            {
                g.Stop();
                PLC.Data.PLC.Work -= g.WorkEx1;
            }
            window.Dispose();
        }

        /// <summary>
        /// Puts the steps under a Root node and serializes its save form into the store under the
        /// current product, this group and index 0. It then raises the group's UpDate flag.
        /// </summary>
        private void Store(DispensingArc g, params TreeListNodeArc[] steps)
        {
            TreeListNodeArc root = new TreeListNodeArc("Root", "Root");
            foreach (TreeListNodeArc step in steps) root.Nodes.Add(step);
            DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, g.GroupIndex, 0, BinarySerializer.Serialize(root.ToSaveNode()));
            g.UpDate = true;
        }

        /// <summary>
        /// Runs whose first step is not this Init end with Code_11 before any card command, as
        /// ProgramWhoseFirstLineIsNotInitStopsWithAlarm11 shows.
        /// </summary>
        private TreeListNodeArc Init()
        {
            DispensingArc.DJ_Init s = new DispensingArc.DJ_Init();
            s.Init(dis);
            return s.ToNode(dis);
        }

        /// <summary>
        /// A circle of diameter 4 at X 20, Y 10, Z -2, starting at C 30 and turning twice. It is
        /// returned as a step rather than a node, so callers call ToNode themselves.
        /// </summary>
        private DispensingArc.DJ_Circular Circle()
        {
            DispensingArc.DJ_Circular s = new DispensingArc.DJ_Circular();
            s.Init(dis);
            s.X = 20; s.Y = 10; s.Z = -2; s.A = 0; s.C = 30; s.Diameter = 4; s.Circle = 2;
            return s;
        }

        /// <summary>
        /// data goes into Data[0], which shows up as the fourth field of the handler's entry in
        /// handled.
        /// </summary>
        private TreeListNodeArc Action(int data)
        {
            DispensingArc.DJ_Action s = new DispensingArc.DJ_Action();
            s.Init();
            s.Data[0] = data;
            return s.ToNode(dis);
        }

        /// <summary>
        /// Raises RunEn and runs one PLC scan; the assert checks that the scan consumed the request
        /// by clearing RunEn, so the run was started by the PLC cycle.
        /// </summary>
        private void StartOnPlcCycle()
        {
            YK_Controler.DisBase.Bit_Base[dis.GroupIndex].RunEn = true;
            PLC.Data.PLC.Scan();
            Assert.False(YK_Controler.DisBase.Bit_Base[dis.GroupIndex].RunEn);
        }

        /// <summary>
        /// Polls condition, running a PLC scan and pumping window messages between checks, because
        /// runs advance on scans and the editor and pads work on messages. Fails after 10 s.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                PLC.Data.PLC.Scan();
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Copies the recorded commands under the simulator's lock, so asserts work on a fixed list
        /// while the run may still be adding to it.
        /// </summary>
        private List<SimCommand> Trace
        {
            get { lock (Simulator.Sync) return Simulator.Recorded(dis.GroupIndex).ToList(); }
        }

        /// <summary>
        /// Rounds every target to 3 places, so values such as 0.25 - sqrt(3) compare exactly
        /// against Math.Round of the same expression.
        /// </summary>
        private static double[] Rounded(SimCommand c) => c.Target.Select(v => Math.Round(v, 3)).ToArray();

        [Fact]
        public void StoredProgramRunsItsStepsOnTheCardAndTheCircleTurnsTheCAxis()
        {
            // The vision step keeps its result in slot 2, and the calculate step in 定位 mode reads
            // that slot. MoveSelect 1 picks the offset set below, and the AOI passes data word 7.
            DispensingArc.DJ_Vision vision = new DispensingArc.DJ_Vision();
            vision.Init(dis);
            vision.X = 20; vision.Y = 10; vision.Z = -5; vision.T_Num = 3; vision.SavePos = 2;
            DispensingArc.DJ_Calculate calculate = new DispensingArc.DJ_Calculate();
            calculate.Init();
            calculate.Mode = DispensingArc.CalculateMode.定位;
            calculate.SavePos = 2;
            DispensingArc.DJ_SetMoveSelect select = new DispensingArc.DJ_SetMoveSelect();
            select.Init();
            select.MoveSelect = 1;
            DispensingArc.DJ_AOI aoi = new DispensingArc.DJ_AOI();
            aoi.Init();
            aoi.X = 30; aoi.T_Num = 4; aoi.Data[0] = 7;
            DispensingArc.DJ_Altimetry height = new DispensingArc.DJ_Altimetry();
            height.Init();
            height.SavePos = 3;
            Store(dis, Init(), vision.ToNode(dis), calculate.ToNode(dis), select.ToNode(dis), Circle().ToNode(dis),
                aoi.ToNode(dis), height.ToNode(dis), Action(9));
            // Offset 1 on X, which the select step chose, adds 0.25 to the circle's first target.
            dis.MoveOffset.X[1] = 0.25;
            // One queued result for this group's camera, taken by the vision step's trigger.
            Camera.Camera.Cam.SimulatedResults[dis.CameraNum].Clear();
            Camera.Camera.Cam.SimulatedResults[dis.CameraNum].Add(new Camera.VisionResult { Q_COL = 1500, Q_ROW = -500 });

            StartOnPlcCycle();
            WaitFor(() => !dis.Busy);

            Assert.Equal(new[] { "RunComplete Ok" }, events);
            Assert.All(Trace, c => Assert.True(c.Executed));
            // Linear moves carry the marks of Init (0), vision (1), circle (4), AOI (5) and height
            // (6); calculate, select and action send no moves.
            Assert.Equal(new uint[] { 0, 1, 4, 5, 6 }, Trace.Where(c => c.Kind == SimCommandKind.LinearMove).Select(c => c.Mark).Distinct());
            Assert.Equal((dis.CameraNum, 3), Camera.Camera.Cam.TriggerLog.Last());
            // The circle (X, Y, Z, A, C, X1, Y1): over its centre as the camera corrected it (1.5, -0.5)
            // with offset 1 on X, down to its height, valve on, C turns Circle times, valve off, up.
            List<SimCommand> circle = Trace.Where(c => c.Mark == 4).ToList();
            Assert.Equal(new[] { SimCommandKind.LinearMove, SimCommandKind.LinearMove, SimCommandKind.Delay, SimCommandKind.DigitalOutput,
                SimCommandKind.DigitalOutput, SimCommandKind.LinearMove, SimCommandKind.Delay, SimCommandKind.LinearMove, SimCommandKind.LinearMove },
                circle.Select(c => c.Kind).ToArray());
            // X1/Y1 are the centre (20, 10) moved by the camera correction (1.5, -0.5), giving
            // 21.5 and 9.5. (-sqrt(3), -1) lies at radius sqrt(3 + 1) = 2, half the diameter 4,
            // and X adds the 0.25 offset.
            Assert.Equal(new[] { Math.Round(0.25 - Math.Sqrt(3), 3), -1, 45, 0, 30, 21.5, 9.5 }, Rounded(circle[0]));
            // Only Z changes, from 45 to 48, before the valve opens.
            Assert.Equal(new[] { Math.Round(0.25 - Math.Sqrt(3), 3), -1, 48, 0, 30, 21.5, 9.5 }, Rounded(circle[1]));
            Assert.Equal(new uint[] { 1, 0 }, circle.Where(c => c.Kind == SimCommandKind.DigitalOutput).Select(c => c.Value));
            Assert.Equal(new[] { dis.AxisC.Num }, circle[5].Axes);
            // One move on C alone, from its start angle of 30 through Circle = 2 whole turns: 30 +
            // 720 = 750.
            Assert.Equal(new double[] { 30 + 2 * 360 }, circle[5].Target);
            // After the valve closes, two single-target moves finish the circle: 45, then 0.
            Assert.Equal(new double[] { 45 }, circle[7].Target);
            Assert.Equal(new double[] { 0 }, circle[8].Target);
            // The AOI passes data 7 and camera 4, and the action passes data 9 and camera -1, in
            // program order.
            Assert.Equal(new[] { $"AOI {dis.GroupIndex} 0 7 4", $"Action {dis.GroupIndex} 0 9 -1" }, handled);
            // The height step stored the 0.05 reading into slot 3, its SavePos.
            Assert.True(dis.CCD_Pos_List[3].OK);
            Assert.Equal(0.05, dis.CCD_Pos_List[3].Zp);
        }

        [Fact]
        public void FailedCalculationRunsTheQueuedMovesAndEndsWithAlarm14()
        {
            // No vision step fills slot 2, so this calculation fails. The circle queued before it
            // (mark 1) is still executed before the run ends with Code_14.
            DispensingArc.DJ_Calculate calculate = new DispensingArc.DJ_Calculate();
            calculate.Init();
            calculate.Mode = DispensingArc.CalculateMode.定位;
            calculate.SavePos = 2;
            Store(dis, Init(), Circle().ToNode(dis), calculate.ToNode(dis));

            StartOnPlcCycle();
            WaitFor(() => !dis.Busy);

            Assert.Equal(new[] { "RunComplete Code_14" }, events);
            Assert.Contains(Trace, c => c.Mark == 1);
            Assert.All(Trace, c => Assert.True(c.Executed));
        }

        [Fact]
        public void StoppedRunEndsWhereItWasHeld()
        {
            // With actionsFinish false, the run holds at Action(1), so the circle at mark 2 is
            // never reached.
            Store(dis, Init(), Action(1), Circle().ToNode(dis));
            actionsFinish = false;

            StartOnPlcCycle();
            WaitFor(() => handled.Count > 1);
            dis.Stop();
            WaitFor(() => !dis.Busy);

            // A stop still reports Ok. The circle sends nothing, the group's Busy bit clears and
            // the valve output is off.
            Assert.Equal(new[] { "RunComplete Ok" }, events);
            Assert.DoesNotContain(Trace, c => c.Mark == 2);
            Assert.False(YK_Controler.DisBase.Bit_Base[dis.GroupIndex].Busy);
            Assert.False(dis.Valve.Y_EX);
        }

        [Fact]
        public void ControllerAlarmHoldsTheRunUntilItIsStopped()
        {
            // The run is held on the action as above; the warning is injected while it is held.
            Store(dis, Init(), Action(1), Circle().ToNode(dis));
            actionsFinish = false;
            StartOnPlcCycle();
            WaitFor(() => handled.Count > 0);

            Simulator.InjectWarn(dis.GroupIndex, 7);
            // Releasing the action lets the circle's commands be queued (mark 2). After the
            // warning, none of them execute, and 20 further scans leave the run busy with no
            // event.
            actionsFinish = true;
            WaitFor(() => Trace.Any(c => c.Mark == 2));
            for (int i = 0; i < 20; i++) { PLC.Data.PLC.Scan(); Thread.Sleep(5); }

            Assert.True(dis.Busy);
            Assert.Empty(events);
            Assert.DoesNotContain(Trace, c => c.Mark == 2 && c.Executed);
            // Only Stop ends the held run, with exactly one event and still no executed circle
            // command.
            dis.Stop();
            WaitFor(() => !dis.Busy);
            Assert.Single(events);
            Assert.DoesNotContain(Trace, c => c.Mark == 2 && c.Executed);
        }

        [Fact]
        public void ProgramWhoseFirstLineIsNotInitStopsWithAlarm11()
        {
            // Init is present but second: the run ends with Code_11 and the card receives nothing.
            Store(dis, Circle().ToNode(dis), Init());

            StartOnPlcCycle();
            WaitFor(() => !dis.Busy);

            Assert.Equal(new[] { "RunComplete Code_11" }, events);
            Assert.Empty(Trace);
        }

        /// <summary>
        /// Pumps window messages for the given time without PLC scans, so selection and redraw
        /// handlers can run.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Every descendant control, depth first, each parent before its children.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent) =>
            parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>Runs action, answering each modal dialog it opens (message boxes, pads) with answer.</summary>
        private static void Answering(Action<Form> answer, Action action)
        {
            // A modal dialog blocks action until it closes, but its own message loop still raises
            // Application.Idle, so the dialog is answered from there. The list is copied first
            // because answering closes forms and changes OpenForms.
            EventHandler idle = (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) answer(dialog);
            };
            Application.Idle += idle;
            try
            {
                action();
            }
            finally
            {
                // Removed in finally, so later tests' dialogs are not answered by this handler.
                Application.Idle -= idle;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it with that result.
        /// </summary>
        private static Action<Form> Reply(DialogResult result) => dialog => dialog.DialogResult = result;

        /// <summary>Enters value on the number pad or picks it on the choice pad, and accepts.</summary>
        private static Action<Form> Enter(string value) => pad =>
        {
            // The number pad takes value in its first TextBox and the choice pad selects it in its
            // first ListBox. The accept click below assumes AcceptButton is a Button.
            if (pad is NumPadForm) All(pad).OfType<TextBox>().First().Text = value;
            if (pad is TypePadForm) All(pad).OfType<ListBox>().First().SelectedItem = value;
            ((Button)pad.AcceptButton).PerformClick();
        };

        /// <summary>The editor as its host opens it: every step type to insert, the other group as copy target.</summary>
        private DisArcEdit OpenEditor()
        {
            // Every DJ_Type except None can be inserted, and other is the only copy target. The
            // form is shown before OnLoadComplete.
            DisArcEdit edit = new DisArcEdit
            {
                Dis = dis,
                EditStr = Enum.GetValues(typeof(DJ_Type)).Cast<DJ_Type>().Where(t => t != DJ_Type.None).ToList(),
                CopyStr = new List<uint> { other.GroupIndex },
                Dock = DockStyle.Fill,
            };
            window.Controls.Add(edit);
            window.Show();
            edit.OnLoadComplete();
            return edit;
        }

        /// <summary>
        /// Comma-joined step kinds, for example "Init,Circular", used to compare the editor's tree
        /// with the stored program.
        /// </summary>
        private string Kinds(IEnumerable<TreeListNodeArc> steps) =>
            string.Join(",", steps.Select(n => DispensingArc.GetType(DispensingArc.GetObject(n, dis))));

        private static IEnumerable<TreeListNodeArc> Steps(DisArcEdit edit) => edit.treeView1.Nodes[0].Nodes;

        /// <summary>The program the group reads from the store.</summary>
        private string Stored(DispensingArc g)
        {
            // Read_db(true) reads from the store again, so the comparison sees the saved program
            // rather than what the editor holds.
            g.Read_db(true);
            return Kinds(g.DataRow.Nodes);
        }

        private static void Select(DisArcEdit edit, int step)
        {
            // Selects a top-level step and pumps 250 ms, so the editor's selection handling runs
            // before a menu click.
            edit.treeView1.SelectedObject = edit.treeView1.Nodes[0].Nodes[step];
            Pump(250);
        }

        /// <summary>
        /// Finds an item by Name at any depth of drop-downs; gives null when no item matches.
        /// </summary>
        private static ToolStripItem Item(ToolStripItemCollection items, string name) =>
            items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripDropDownItem d ? Item(d.DropDownItems, name) : null).FirstOrDefault(i => i != null);

        /// <summary>Clicks an item of the tree's context menu, confirms, and waits until the group reads back what the editor shows.</summary>
        private void Click(DisArcEdit edit, string item)
        {
            Answering(Reply(DialogResult.OK), () => Item(edit.treeView1.ContextMenuStrip.Items, item).PerformClick());
            // Waiting until the store matches the editor ensures each change is saved before the
            // next click.
            WaitFor(() => Stored(dis) == Kinds(Steps(edit)));
        }

        [Fact]
        public void EditorEditsTheGroupsProgramAndSavesEachChange()
        {
            Store(dis, Init(), Circle().ToNode(dis));
            DisArcEdit edit = OpenEditor();
            Assert.Equal("Init,Circular", Kinds(Steps(edit)));

            Select(edit, 0);
            // Each insert goes after the current selection and the new step becomes selected, so
            // these eight land in order between Init and the original Circular.
            foreach (string insert in new[] { "initializeMenuItem", "moveSelectMenuItem", "actionMenuItem", "otherItemMenuItem",
                "locatePhotoMenuItem", "locateCalcMenuItem", "visionDetectMenuItem", "heightMeasureMenuItem" })
            {
                Click(edit, insert);
            }
            Assert.Equal("Init,Init,SetMoveSelect,Action,Circular,Vision,Calculate,AOI,Altimetry,Circular", Kinds(Steps(edit)));
            Select(edit, 1);
            // menuItem14 deletes the selected step, the second Init.
            Click(edit, "menuItem14");
            Assert.Equal("Init,SetMoveSelect,Action,Circular,Vision,Calculate,AOI,Altimetry,Circular", Stored(dis));
            Select(edit, 2);
            // menuItem13 swaps Action (step 2) with the step below it; menuItem12 then moves it
            // back up.
            Click(edit, "menuItem13");
            Assert.Equal("Init,SetMoveSelect,Circular,Action,Vision,Calculate,AOI,Altimetry,Circular", Stored(dis));
            Select(edit, 3);
            Click(edit, "menuItem12");
            Assert.Equal("Init,SetMoveSelect,Action,Circular,Vision,Calculate,AOI,Altimetry,Circular", Stored(dis));
            Select(edit, 2);
            // menuItem15 copies Action, and menuItem17 pastes it over the selected Calculate (step
            // 5), replacing it.
            Click(edit, "menuItem15");
            Select(edit, 5);
            Click(edit, "menuItem17");
            const string pasted = "Init,SetMoveSelect,Action,Circular,Vision,Action,AOI,Altimetry,Circular";
            Assert.Equal(pasted, Stored(dis));
            Select(edit, 6);
            // menuItem16 cuts the AOI at step 6; undo brings back the pasted program and redo
            // removes the AOI again.
            Click(edit, "menuItem16");
            const string cut = "Init,SetMoveSelect,Action,Circular,Vision,Action,Altimetry,Circular";
            Assert.Equal(cut, Stored(dis));
            Click(edit, "undoMenuItem");
            Assert.Equal(pasted, Stored(dis));
            Click(edit, "redoMenuItem");
            Assert.Equal(cut, Stored(dis));

            ToolStrip toolStrip = All(edit).OfType<ToolStrip>().First(t => t.Name == "toolStrip1");
            // Answering Yes copies the edited program to other, the only copy target.
            Answering(Reply(DialogResult.Yes), () => toolStrip.Items["toolStripButton1"].PerformClick());
            Assert.Equal(cut, Stored(other));
        }

        /// <summary>Double-clicks the value cell of a step's entry and answers the pad it opens with value.</summary>
        private static void EditValue(DisArcEdit edit, TreeListNodeArc entry, string value)
        {
            // The parent must be expanded so the entry has a row in the list.
            entry.Parent.Expand();
            OLVListItem row = edit.treeView1.Items.Cast<OLVListItem>().First(i => i.RowObject == entry);
            CellClickEventArgs click = new CellClickEventArgs(row, 1, 2, row.SubItems[1].Bounds.Location);
            // OnCellClick is protected, so a click on the entry's value cell is raised through
            // reflection; the pad it opens is answered with value.
            Answering(Enter(value), () => typeof(ObjectListView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit.treeView1, new object[] { click }));
        }

        [Fact]
        public void ValueEditedInTheTreeLandsInItsStepAndIsSaved()
        {
            DispensingArc.DJ_SetMoveSelect select = new DispensingArc.DJ_SetMoveSelect();
            select.Init();
            Store(dis, Init(), select.ToNode(dis), Circle().ToNode(dis));
            DisArcEdit edit = OpenEditor();
            // The circle's entry named 直径 holds its diameter.
            TreeListNodeArc diameter = Steps(edit).ElementAt(2).Nodes.First(n => n.Name == "直径");

            EditValue(edit, diameter, "12.5");
            // The select step's first entry opens a choice pad. Choosing MoveOffset.Str[2] stores
            // the number 2 on the node and in MoveSelect.
            EditValue(edit, Steps(edit).ElementAt(1).Nodes[0], dis.MoveOffset.Str[2]);

            Assert.Equal(12.5, diameter.Value);
            Assert.Equal(2, Steps(edit).ElementAt(1).Nodes[0].Value);
            // Saving may lag the edit, so the test polls the store until both values appear.
            WaitFor(() =>
            {
                dis.Read_db(true);
                return ((DispensingArc.DJ_Circular)DispensingArc.GetObject(dis.DataRow.Nodes[2], dis)).Diameter == 12.5
                    && ((DispensingArc.DJ_SetMoveSelect)DispensingArc.GetObject(dis.DataRow.Nodes[1], dis)).MoveSelect == 2;
            });
        }

        [Fact]
        public void PanelInputAndButtonWriteTheirGroupsPlcValues()
        {
            DisArcControl panel = new DisArcControl();
            panel.Init(other, other.GroupIndex.ToString());
            window.Controls.Add(panel);
            window.Show();
            // bits belong to other, the panel's group; otherBits belong to dis and must stay
            // untouched.
            Dis_Bit bits = YK_Controler.DisBase.Bit_Base[other.GroupIndex], otherBits = YK_Controler.DisBase.Bit_Base[dis.GroupIndex];

            // OnClick is protected on Control, so the pressure field's click is invoked through
            // reflection and its number pad answered with 0.35.
            Answering(Enter("0.35"), () => typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel.D点胶压力, new object[] { EventArgs.Empty }));
            panel.p出胶有效.PerformClick();

            // The float at DT + 26 of the panel's group holds 0.35, while dis's float at its own
            // DT + 26 stays 0.
            Assert.Equal(0.35, new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(bits.AddrDT + 26), 2).Value);
            Assert.Equal(0, new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(otherBits.AddrDT + 26), 2).Value);
            // The button set bit .01 of its own group's HR word only.
            Assert.True(new BoolClass(PLC.Data.PLC.WHRBase, bits.AddrHR + 0.01).Value);
            Assert.False(new BoolClass(PLC.Data.PLC.WHRBase, otherBits.AddrHR + 0.01).Value);
        }
    }
}
