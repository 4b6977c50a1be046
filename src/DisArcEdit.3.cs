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
private void poQHVvc9E(object sender, EventArgs e) {
    // Runs on each timer tick and rebuilds the show and enable state of every toolbar button and
    // menu item. Editing needs the user level to be at least UserDJ.
    dynamic canEdit = (int)PLC.Data.PLC.User >= (int)UserDJ;
    dynamic manual = PLC.Data.PLC.Manual[Dis.ProgramNum];
    // The timer is stopped while the controls are updated and started again at the end, so ticks
    // do not pile up while this runs.
    LgrWBktkjH.Stop();
    NtqWUvts6B.Enabled = canEdit;
    gCHWmtwqu0.Visible = canEdit && manual && !Dis.Busy;
    MeTWtZr069.Visible = gCHWmtwqu0.Visible;
    u1AWDrWVed.Visible = canEdit && manual && !Dis.Busy;
    MSgWLqPX4c.Visible = u1AWDrWVed.Visible;
    BnbWovLNCU.Enabled = canEdit;
    jg0WJpfmBY.Enabled = canEdit && manual && !Dis.Busy && (CopyStr.Count > 0);
    VtZWaUpFag.Enabled = jg0WJpfmBY.Enabled;
    // These actions need exactly one selected node and a non-empty E9VWQJSm53, on top of edit
    // rights, manual mode and an idle machine.
    BFXW3ffFD2.Enabled = canEdit && manual && !Dis.Busy && (E9VWQJSm53.Count > 0) && treeView1.SelectedNodes.Count == 1;
    TmDWeHwxbg.Enabled = BFXW3ffFD2.Enabled && treeView1.SelectedNodes.Count == 1;
    CZ4WK1YrhG.Enabled = BFXW3ffFD2.Enabled && treeView1.SelectedNodes.Count == 1;
    xbPW11NOAQ.Enabled = BFXW3ffFD2.Enabled && treeView1.SelectedNodes.Count == 1;
    BCZWdvCJo7.Enabled = canEdit && manual && !Dis.Busy && treeView1.SelectedNodes.Count == 1;
    bool hasPoints = treeView1.Nodes.Count > 0 && treeView1.Nodes[0].Nodes.Count > 0;
    // Needs at least one child under the first root node. It does not check the user level.
    F8TW9Gcdkf.Enabled = hasPoints && manual && !Dis.Busy;
    bool hasSelection = canEdit && manual && !Dis.Busy && (treeView1.SelectedNodes.Count > 0);
    AS2W4YrvI6.Enabled = hasSelection;
    uIOWwe6JNw.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    ByhWEq7wkw.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    M0CWh5Is90.Enabled = hasSelection;
    QU1WOZYnUI.Enabled = hasSelection;
    // This overwrites the value set for BCZWdvCJo7 earlier in the method, so only this rule takes
    // effect.
    BCZWdvCJo7.Enabled = hasSelection && treeView1.SelectedNodes.Count == 1;
    f8fWq990sC.Enabled = hasSelection;
    yVeWN4GAF5.Enabled = hasSelection;
    qIAW0wJO9I.Enabled = hasSelection;
    UlxWZJwlbv.Enabled = hasSelection;
    ORCWbYr8wS.Enabled = hasSelection;
    // These two are enabled only when the single first selected node is at level 1, its name
    // matches one of the four listed names, and homing has finished for this program.
    if (hasSelection && treeView1.SelectedNodes.Count > 0 && treeView1.SelectedNodes[0].Level == 1) {
        string name = treeView1.SelectedNodes[0].Name;
        if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732) || name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742)) {
            waOWAilCef.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
            mNXCRayjRu.Enabled = PLC.Data.PLC.回零完成[Dis.ProgramNum];
        }
        else {
            waOWAilCef.Enabled = false;
            mNXCRayjRu.Enabled = false;
        }
    }
    else {
        waOWAilCef.Enabled = false;
        mNXCRayjRu.Enabled = false;
    }
    wpmWytM5L8.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4764) + Dis.CurMark.ToString();
    LgrWBktkjH.Start();
}


}
}
