/*
 * Tests the program's startup path with two groups made by Startup.CreateGroup. Each group's panel
 * and settings page are shown in one window, because a button takes clicks only while it is
 * visible. Values typed through a number pad, and button clicks, must reach that group's own
 * addresses in the DT, WX and HR areas and leave the other group's unchanged. The machine's answer
 * on WY must appear on the right panel after ReadPlc. A program stored for the second group must
 * run when its RunEn is set and the PLC is scanned.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PLC.Control.Control;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Data.SerializerTool;
using PLC.YKM;
using Xunit;
using YKCat2;
using static PLC.DispensingEx.DispensingEx;

namespace PLC.Dispensing.Tests
{
    /// <summary>The program's start: its groups with their PLC values, panels and settings pages, and the PLC cycle.</summary>
    [Collection("Group run")]
    public class StartTests : IDisposable
    {
        private readonly Dispensing first, second;
        private readonly DisControl firstPanel, secondPanel;
        private readonly DisSet firstSettings, secondSettings;
        private readonly Form window = new Form();

        public StartTests()
        {
            GroupTest.ClearGroups();
            PLC.Data.PLC.PLCRun = true;
            PLC.Data.PLC.CurrentID = 9000 + DateTime.Now.Ticks % 1000;
            first = Startup.CreateGroup(out firstPanel, out firstSettings);
            second = Startup.CreateGroup(out secondPanel, out secondSettings);
            // Shown as in the main window: a button takes clicks only while it can be seen.
            secondPanel.Left = firstPanel.Right;
            // Both panels and both settings pages go into one shown window.
            window.Controls.AddRange(new System.Windows.Forms.Control[] { firstPanel, secondPanel, firstSettings, secondSettings });
            window.Show();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>Clicks a number input and enters value on the number pad it opens.</summary>
        private static void Enter(PLCNumInput input, string value)
        {
            // Runs when the number pad is shown: it posts the typing to the pad's loop, fills the
            // pad's first TextBox and presses its accept button.
            EventHandler type = (sender, e) =>
            {
                Form pad = (Form)sender;
                // Typed once the pad's own message loop runs.
                pad.BeginInvoke(new Action(() =>
                {
                    All(pad).OfType<TextBox>().First().Text = value;
                    ((Button)pad.AcceptButton).PerformClick();
                }));
            };
            // Subscribes before the click that opens the pad, so the handler is in place when the
            // pad is shown.
            Base.NumPad.Shown += type;
            try
            {
                // OnClick is protected, so it is called through reflection, as a real click would
                // call it.
                typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(input, new object[] { EventArgs.Empty });
            }
            finally
            {
                // Unsubscribes even if the click throws, so a later Enter doesn't type into the
                // pad twice.
                Base.NumPad.Shown -= type;
            }
        }

        /// <summary>
        /// Lists every control under parent, depth first, so the pad's TextBox is found at any
        /// depth.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent) =>
            parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Reads one bit of a PLC area through BoolClass at the given address.
        /// </summary>
        private static bool Bit(PLC.Data.PlcBase<ushort> area, double addr) => new BoolClass(area, addr).Value;

        [Fact]
        public void SettingsInputAndPanelButtonsLandAtTheirGroupsAddresses()
        {
            Enter(secondSettings.LZ等待位置, "12.5");
            // Only the second group's value changes; the first keeps 0.
            Assert.Equal(12.5, second.LZ等待位置.Value);
            Assert.Equal(0, first.LZ等待位置.Value);
            // The setting sits at its group's DT base plus 22.
            Assert.Equal(YK_Controler.DisBase.Bit_Base[second.GroupIndex].AddrDT + 22, second.LZ等待位置.Addr);

            Enter(firstPanel.D点胶压力, "0.35");
            // The pressure is a FLOAT of two words at the first group's DT base plus 26.
            Assert.Equal(0.35, new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[first.GroupIndex].AddrDT + 26), 2).Value);

            double firstWX = YK_Controler.DisBase.Bit_Base[first.GroupIndex].AddrWX, secondWX = YK_Controler.DisBase.Bit_Base[second.GroupIndex].AddrWX;
            firstPanel.p胶阀.PerformClick();
            // The valve button sets its own group's WX bit and leaves the other group's bit clear.
            Assert.True(Bit(PLC.Data.PLC.WXBase, firstWX + 0.11));
            Assert.False(Bit(PLC.Data.PLC.WXBase, secondWX + 0.11));
            secondPanel.pZ轴等待.PerformClick();
            // The Z-wait button sets bit 0 of its own group's WX address.
            Assert.True(Bit(PLC.Data.PLC.WXBase, secondWX));
            Assert.False(Bit(PLC.Data.PLC.WXBase, firstWX));

            // The machine answers on WY; the button shows that state.
            new BoolClass(PLC.Data.PLC.WYBase, firstWX + 0.11).Value = true;
            // ReadPlc copies the WY state into the panel, so only the first panel's valve button
            // shows checked.
            PLC.Control.Forms.PLCForm.ReadPlc(firstPanel);
            Assert.True(firstPanel.p胶阀.Checked);
            Assert.False(secondPanel.p胶阀.Checked);
        }

        [Fact]
        public void EnableButtonTogglesItsGroupsHoldingBit()
        {
            // The enable bit is in the group's HR area, at its base plus 0.01.
            double hr = YK_Controler.DisBase.Bit_Base[second.GroupIndex].AddrHR + 0.01;
            secondPanel.p出胶有效.PerformClick();
            Assert.True(Bit(PLC.Data.PLC.WHRBase, hr));
            // The panel reads the set bit first, so the second click clears it.
            PLC.Control.Forms.PLCForm.ReadPlc(secondPanel);
            secondPanel.p出胶有效.PerformClick();
            Assert.False(Bit(PLC.Data.PLC.WHRBase, hr));
            // The first group's enable bit is never set by the second panel.
            Assert.False(Bit(PLC.Data.PLC.WHRBase, YK_Controler.DisBase.Bit_Base[first.GroupIndex].AddrHR + 0.01));
        }

        [Fact]
        public void StoredProgramRunsWhenItsGroupsRunEnIsSetOnThePlcCycle()
        {
            // The program is Init, a dot at 20, 30, then ProEnd, built against the second group.
            Dispensing.DJ_Init init = new Dispensing.DJ_Init();
            init.Init(second);
            Dispensing.DJ_Dot dot = new Dispensing.DJ_Dot();
            dot.Init(second);
            dot.X = 20; dot.Y = 30;
            TreeListNode root = new TreeListNode("Root", "Root");
            root.Nodes.Add(init.ToNode(second));
            root.Nodes.Add(dot.ToNode(second));
            root.Nodes.Add(new Dispensing.DJ_ProEnd().ToNode(second));
            // Stored under the second group's index and UseNum; UpDate makes it load.
            Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, second.GroupIndex, second.UseNum, BinarySerializer.Serialize(root.ToSaveNode()));
            second.UpDate = true;
            bool complete = false;
            second.RunComplete += (d, alm) => complete = true;

            // Setting RunEn starts the run; scanning until RunComplete fires, for at most 10 s.
            YK_Controler.DisBase.Bit_Base[second.GroupIndex].RunEn = true;
            Stopwatch watch = Stopwatch.StartNew();
            while (!complete)
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                PLC.Data.PLC.Scan();
                Thread.Sleep(2);
            }

            // Ends without an alarm; the second group recorded a linear move marked 1, and the
            // first group recorded nothing.
            Assert.Equal(DJ_ALM.ALM00, second.ALM_Code);
            Assert.Contains(Simulator.Recorded(second.GroupIndex), c => c.Kind == SimCommandKind.LinearMove && c.Mark == 1);
            Assert.Empty(Simulator.Recorded(first.GroupIndex));
        }
    }
}
