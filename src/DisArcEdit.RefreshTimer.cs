/*
 * Decides on each timer tick which editing buttons and menu items of the tree editor are shown or
 * enabled. Edit rights come from comparing the user level with UserDJ. Manual mode and the Busy
 * flag of the current program gate most actions, and the clipboard buffers and selection count
 * narrow them further.
 */
using System;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using BrightIdeasSoftware;
using TreeNode = System.Windows.Forms.TreeNode;
using System.Reflection.Emit;
using System.Runtime.Remoting.Messaging;

namespace PLC.Dispensing
{
public partial class DisArcEdit : UserControl {
private void RefreshTimer_Tick(object sender, EventArgs e) {
    // Both flags are typed dynamic, so the && chains below are bound at run time. Manual is read
    // for the program given by Dis.ProgramNum.
    dynamic canEdit = (int)PLC.Data.PLC.User >= (int)UserDJ;
    dynamic manual = PLC.Data.PLC.Manual[Dis.ProgramNum];
    // Stopping the timer keeps ticks from piling up while the handler runs. It restarts only if
    // the method reaches its last line.
    timer1.Stop();
    toolStrip1.Enabled = canEdit;
    undoButton.Visible = canEdit && manual && !Dis.Busy;
    undoMenuItem.Visible = undoButton.Visible;
    redoButton.Visible = canEdit && manual && !Dis.Busy;
    redoMenuItem.Visible = redoButton.Visible;
    contextMenu.Enabled = canEdit;
    // CopyStr must hold at least one entry before this button and its combo box can be used.
    toolStripButton1.Enabled = canEdit && manual && !Dis.Busy && (CopyStr.Count > 0);
    toolStripComboBox1.Enabled = toolStripButton1.Enabled;
    // These actions need exactly one selected node and a non-empty nodeBuffer, on top of edit
    // rights, manual mode and an idle machine.
    pasteButton.Enabled = canEdit && manual && !Dis.Busy && (nodeBuffer.Count > 0) && treeView1.SelectedNodes.Count == 1;
    menuItem17.Enabled = pasteButton.Enabled && treeView1.SelectedNodes.Count == 1;
    ctrlZButton.Enabled = pasteButton.Enabled && treeView1.SelectedNodes.Count == 1;
    menuItem18.Enabled = pasteButton.Enabled && treeView1.SelectedNodes.Count == 1;
    insertMenuItem.Enabled = canEdit && manual && !Dis.Busy && treeView1.SelectedNodes.Count == 1;
    // Needs a root node that itself has children.
    bool hasPoints = treeView1.Nodes.Count > 0 && treeView1.Nodes[0].Nodes.Count > 0;
    toolStripButton3.Enabled = hasPoints && manual && !Dis.Busy;
    bool hasSelection = canEdit && manual && !Dis.Busy && (treeView1.SelectedNodes.Count > 0);
    deleteButton.Enabled = hasSelection;
    moveUpButton.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    moveDownButton.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    copyButton.Enabled = hasSelection;
    cutButton.Enabled = hasSelection;
    // This overwrites the value set for insertMenuItem earlier in the method, so only this rule takes
    // effect.
    insertMenuItem.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    menuItem12.Enabled = hasSelection;
    menuItem13.Enabled = hasSelection;
    menuItem14.Enabled = hasSelection;
    menuItem15.Enabled = hasSelection;
    menuItem16.Enabled = hasSelection;
    // Level 1 is a direct child of a root node. Hold is enabled only when the first selected
    // node's Name matches one of four fixed names, and then follows the homing flag for the
    // program.
    if (hasSelection && treeView1.SelectedNodes.Count > 0 && treeView1.SelectedNodes[0].Level == 1) {
        string name = treeView1.SelectedNodes[0].Name;
        if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742)) {
            holdButton.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
            holdMenuItem.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
        }
        else {
            holdButton.Enabled = false;
            holdMenuItem.Enabled = false;
        }
    }
    else {
        holdButton.Enabled = false;
        holdMenuItem.Enabled = false;
    }
    // The status label shows a fixed prefix followed by Dis.CurMark.
    statusLabel1.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4764) + Dis.CurMark.ToString();
    timer1.Start();
}


}
}
