using System;
using System.Windows.Forms;
using PLC.Control.Control;

namespace PLC.Control.Forms
{
    /// <summary>
    /// Base of the program's forms. While shown, its PLC controls show the PLC values they are bound to.
    /// </summary>
    public class PLCForm : Form
    {
        private static Screen currentScreen;

        private readonly Timer plcRefresh = new Timer { Interval = 100 };

        /// <summary>The screen the program works on; the primary screen unless set.</summary>
        public static Screen CurrentScreen
        {
            get { return currentScreen ?? Screen.PrimaryScreen; }
            set { currentScreen = value; }
        }

        public PLCForm()
        {
            plcRefresh.Tick += (sender, e) => ReadPlc(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            plcRefresh.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            plcRefresh.Stop();
            base.OnFormClosed(e);
        }

        /// <summary>Refreshes the PLC controls inside parent from their PLC values; an input being edited keeps its text.</summary>
        public static void ReadPlc(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control item in parent.Controls)
            {
                if (item is PLCButton button) button.ReadPlc();
                else if (item is PLCNumShow show && !show.Focused) show.ReadPlc();
                else if (item is PLCComboBox combo && !combo.DroppedDown) combo.ReadPlc();
                else ReadPlc(item);
            }
        }
    }
}
