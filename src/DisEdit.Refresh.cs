using System;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// Handlers this designer (timer1, the context menu) and InitView (the group's run events) wire.
    /// The pieces that held them under these names (DisEdit.OtherRefreshTimer.cs, DisEdit.OtherRunEvents.cs) address another
    /// variant's controls and stay out of the build; these bodies use this editor's controls.
    /// </summary>
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Keeps the edit controls in step with the user level, manual mode and the machine's busy
        /// state. timer1 is started last in InitView; the tick stops it while it runs.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            bool userAllowed = PLC.Data.PLC.User >= UserDJ;
            bool manual = PLC.Data.PLC.Manual[Dis.ProgramNum];
            timer1.Stop();
            contextMenuStrip1.Enabled = userAllowed;
            elementHost1.Enabled = userAllowed;
            bool enabled = userAllowed && manual && !Dis.Busy && treeView1.SelectedNodes.Count > 0;
            toolStripButton9.Enabled = enabled;
            toolStripButton5.Enabled = enabled && treeView1.SelectedNodes.Count == 1;
            toolStripButton6.Enabled = enabled && treeView1.SelectedNodes.Count == 1;
            toolStripButton10.Enabled = enabled;
            toolStripButton11.Enabled = enabled;
            toolStripMenuItem31.Enabled = enabled;
            toolStripMenuItem32.Enabled = enabled;
            toolStripMenuItem33.Enabled = enabled;
            toolStrip5.Enabled = userAllowed && manual && !Dis.Busy && treeView1.SelectedObjects.Count == 1;
            timer1.Start();
        }

        /// <summary>
        /// The menu items 27-35 repeat the edit toolbar's buttons 5-13 (same handlers); each takes
        /// its button's enabled state when the menu opens.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            toolStripMenuItem27.Enabled = toolStripButton5.Enabled;
            toolStripMenuItem28.Enabled = toolStripButton6.Enabled;
            toolStripMenuItem29.Enabled = toolStripButton7.Enabled;
            toolStripMenuItem30.Enabled = toolStripButton8.Enabled;
            toolStripMenuItem31.Enabled = toolStripButton9.Enabled;
            toolStripMenuItem32.Enabled = toolStripButton10.Enabled;
            toolStripMenuItem33.Enabled = toolStripButton11.Enabled;
            toolStripMenuItem34.Enabled = toolStripButton12.Enabled;
            toolStripMenuItem35.Enabled = toolStripButton13.Enabled;
        }

        // The run events can arrive off the UI thread, so the work is marshalled onto the form's
        // thread. timer4 (Timer_Tick -> UpdateNeedlePosition) follows the needle while the group is
        // busy and restarts itself only then, so a run (or a resumed run) starts it.
        private void Dis_DisStart(Dispensing e)
        {
            FindForm()?.BeginInvoke(new Action(timer4.Start));
        }

        private void Dis_RunStart(Dispensing e)
        {
            FindForm()?.BeginInvoke(new Action(timer4.Start));
        }

        private void Dis_RunStop(Dispensing e)
        {
            FindForm()?.BeginInvoke(new Action(StopRefreshTimer));
        }

        private void Dis_RunComplete(Dispensing e, PLC.DispensingEx.DispensingEx.DJ_ALM i)
        {
            FindForm()?.BeginInvoke(new Action(StopRefreshTimer));
        }

        private void Dis_MarkChange(Dispensing e, int i)
        {
            FindForm()?.BeginInvoke(new Action(Refresh3DView));
        }
    }
}
