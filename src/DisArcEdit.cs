/*
 * Provides a WinForms editor control that shows one dispensing group's command tree and saves it
 * as a binary blob in a shared database. Read_db rebuilds the tree from the stored record for the
 * current program and group, then writes it straight back and starts undo history at that loaded
 * state. Toolbar buttons, mouse events and keyboard shortcuts route to tree operations, each gated
 * on a program being loaded, with undo/redo and shortcuts also requiring manual mode. The Write_db
 * overloads and Read_db all take DispensingArc.groupMutex before touching Dis_db. Undo and redo
 * snapshots live on the shared Dis object and are capped at 100 entries each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using PLC.DispensingEx;
using static PLC.DispensingEx.DispensingArcEx;

namespace PLC.Dispensing
{
    public partial class DisArcEdit : UserControl
    {
        public bool ShowRunLines;
        public DispensingArc Dis;
        public List<DJ_Type> EditStr = new List<DJ_Type>();
        public List<uint> CopyStr = new List<uint>();
        /// <summary>
        /// Minimum user level for keyboard shortcuts; TreeView_KeyDown ignores keys when
        /// PLC.Data.PLC.User is below this value.
        /// </summary>
        public PLC.Data.PLC.UserClass UserDJ = PLC.Data.PLC.UserClass.Operator;
        public Work AutoWork;
        public int Position;
        public XYPosition jz;
        private List<TreeListNodeArc> nodeBuffer = new List<TreeListNodeArc>();
        private bool isUpdating;
        public bool IC_EN;
        public bool FPC_EN;
        public bool Vision_EN;
        public bool AOI_EN;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        public DisArcTreeListView treeView1;
        internal ToolStrip toolStrip1;
        internal ToolStripButton moveUpButton;
        internal ToolStripButton moveDownButton;
        internal ToolStripSeparator toolStripSeparator1;
        internal ToolStripButton undoButton;
        internal ToolStripButton redoButton;
        internal ToolStripButton deleteButton;
        internal ToolStripButton copyButton;
        internal ToolStripButton cutButton;
        internal ToolStripButton pasteButton;
        internal ToolStripButton ctrlZButton;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton toolStripButton1;
        internal ToolStripComboBox toolStripComboBox1;
        internal ContextMenuStrip contextMenu;
        internal ToolStripMenuItem insertMenuItem;
        internal ToolStripMenuItem basicMenuItem;
        internal ToolStripMenuItem initializeMenuItem;
        internal ToolStripMenuItem moveSelectMenuItem;
        internal ToolStripMenuItem actionMenuItem;
        internal ToolStripMenuItem otherMenuItem;
        internal ToolStripMenuItem otherItemMenuItem;
        internal ToolStripMenuItem visionMenuItem;
        internal ToolStripMenuItem locatePhotoMenuItem;
        internal ToolStripMenuItem locateCalcMenuItem;
        internal ToolStripMenuItem visionDetectMenuItem;
        internal ToolStripMenuItem heightMeasureMenuItem;
        internal ToolStripMenuItem menuItem12;
        internal ToolStripMenuItem menuItem13;
        internal ToolStripSeparator menuSeparator1;
        internal ToolStripMenuItem undoMenuItem;
        internal ToolStripMenuItem redoMenuItem;
        internal ToolStripMenuItem menuItem14;
        internal ToolStripMenuItem menuItem15;
        internal ToolStripMenuItem menuItem16;
        internal ToolStripMenuItem menuItem17;
        internal ToolStripMenuItem menuItem18;
        private ImageList imageList1;
        internal StatusStrip statusStrip1;
        internal ToolStripStatusLabel statusLabel1;
        internal ToolStripStatusLabel statusLabel2;
        internal Timer timer1;
        internal Timer timer2;
        internal ToolStripButton holdButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        internal ToolStripComboBox toolStripComboBox2;
        internal ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator5;
        internal ToolStripMenuItem holdMenuItem;

        /// <summary>
        /// Declared for subscribers; nothing in these members raises it.
        /// </summary>
        public event CopyToDisEventHandler CopyToDis;

        /// <summary>
        /// Designer-visible text used in the undo and redo log lines; the description reads "name
        /// used when recording Log".
        /// </summary>
        [Category("PLC")]
        [Description("记录Log时的名称")]
        [Localizable(true)]
        [Browsable(true)]
        public string LogName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stored on the tree view, so this control and its tree share one log name.
                return treeView1.LogName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigns only on change, which avoids a redundant write to the tree view's
                // property.
                if (treeView1.LogName != value) treeView1.LogName = value;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisArcEdit()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisArcEdit_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no runtime resource or settings context.
            if (DesignMode) return;
            var resources = new ComponentResourceManager(GetType());
            // Applies localized texts from this control's resources to the context menu only.
            Language.ApplyResouce(contextMenu, resources);
            LoadSettings();
        }

        /// <summary>
        /// Reads through Dis, so it throws if Dis has not been set before use.
        /// </summary>
        public DispensingArc.My_Default DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Dis.DefaultValue; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RedoButton_Click(object e, EventArgs i)
        {
            // Undo and redo are allowed only while this program number is in manual mode.
            if (!PLC.Data.PLC.Manual[Dis.ProgramNum]) return;
            Redo(treeView1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UndoButton_Click(object e, EventArgs i)
        {
            if (!PLC.Data.PLC.Manual[Dis.ProgramNum]) return;
            Undo(treeView1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CtrlZButton_Click(object e, EventArgs i)
        {
            // A CurrentID of 0 means no program is loaded; this handler and those below do nothing
            // then.
            if (PLC.Data.PLC.CurrentID == 0L) return;
            // The Ctrl+Z button calls CopyTreeNodes, and the Ctrl+Z shortcut in TreeView_KeyDown
            // does the same.
            CopyTreeNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            DeleteNode_Click();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommandButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            // Runs DeleteAllNodes_Click, not the single-node delete used by the delete button.
            DeleteAllNodes_Click();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveUpButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            MoveNodeUp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveDownButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            MoveNodeDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            // The copy button calls CutTreeNodes, while the cut button below calls
            // CutTreeNodes_click.
            CutTreeNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            CutTreeNodes_click();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteButton_Click(object e, EventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            PasteTreeNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoButton_MouseDown(object e, MouseEventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            // Go stays true only while the mouse button is held down; the next two handlers clear
            // it.
            Dis.Go = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoButton_MouseUp(object e, MouseEventArgs i)
        {
            Dis.Go = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoButton_MouseLeave(object e, EventArgs i)
        {
            // Clearing on leave stops Go from staying set when the pointer is dragged off the
            // button and released elsewhere.
            Dis.Go = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TreeView_KeyDown(object e, KeyEventArgs i)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            // The non-short-circuit | evaluates both checks; either a too-low user level or a
            // program not in manual mode blocks every shortcut.
            if (PLC.Data.PLC.User < UserDJ | !PLC.Data.PLC.Manual[Dis.ProgramNum]) return;
            // Ctrl shortcuts run only when the matching toolbar button is enabled, so keys follow
            // the same enable rules as the buttons.
            if (i.Control)
            {
                switch (i.KeyCode)
                {
                    // Ctrl+S, Ctrl+T, Ctrl+W and Ctrl+Y are matched but trigger no action.
                    case Keys.S:
                        break;
                    case Keys.T:
                        break;
                    case Keys.W:
                        break;
                    case Keys.Y:
                        break;
                    case Keys.I:
                        contextMenu.Show();
                        insertMenuItem.ShowDropDown();
                        break;
                    case Keys.X:
                        if (cutButton.Enabled) CutTreeNodes_click();
                        break;
                    case Keys.R:
                        if (redoButton.Enabled) Redo(treeView1);
                        break;
                    case Keys.C:
                        if (copyButton.Enabled) CutTreeNodes();
                        break;
                    case Keys.V:
                        if (pasteButton.Enabled) PasteTreeNodes();
                        break;
                    case Keys.Z:
                        if (ctrlZButton.Enabled) CopyTreeNodes();
                        break;
                    case Keys.U:
                        if (undoButton.Enabled) Undo(treeView1);
                        break;
                }
            }
            else if (i.Shift)
            {
                switch (i.KeyCode)
                {
                    case Keys.Up:
                        if (moveUpButton.Enabled) MoveNodeUp();
                        break;
                    case Keys.Down:
                        if (moveDownButton.Enabled) MoveNodeDown();
                        break;
                }
            }
            else
            {
                // With no modifier, only Delete is handled, and only while the delete button is
                // enabled.
                if (i.KeyCode == Keys.Delete)
                    if (deleteButton.Enabled)
                        DeleteNode_Click();
            }
        }

        public int SelectionPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns -1 when nothing is selected, otherwise the index of the first selected
                // node within its parent.
                if (treeView1.SelectedNodes.Count == 0) return -1;
                return treeView1.SelectedNodes[0].Index;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Read_db()
        {
            try
            {
                // Taken before the CurrentID check, so the early return below still releases the
                // mutex through the finally block.
                DispensingArc.groupMutex.WaitOne();
                if (PLC.Data.PLC.CurrentID == 0L) return;
                // Looks up the record for the current program and this group at layer 0; only the
                // first match is used.
                var DisList = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, 0);
                treeView1.Nodes.Clear();
                // The root is a header node whose text reads "program name, group number, layer
                // number, line number"; stored commands hang beneath it.
                treeView1.Nodes.Add(new TreeListNodeArc(PLC.Data.PLC.CurrentID.ToString(), "程序名: " +
                                                                                   PLC.Data.PLC.CurrentID + " 组号: " +
                                                                                   Dis.GroupIndex + " 层号: " + 0 +
                                                                                   " 行号: ",
                    OperationType.None));
                treeView1.ExpandAll();
                if (DisList.Count > 0)
                {
                    // The record's Command bytes hold a serialized SaveNode whose children are the
                    // command nodes.
                    var Root = PLC.Data.SerializerTool.BinarySerializer.Deserialize<SaveNode>(DisList[0].Command);
                    foreach (var N in Root.Nodes)
                    {
                        var Node = new TreeListNodeArc();
                        // Each child is rebuilt from its saved form and then passed through
                        // GetObject and GetNode with Dis, so the node in the tree is the one built
                        // for this group.
                        Node.FormSaveNode(N);
                        treeView1.Nodes[0].Nodes.Add(DispensingArc.GetNode(DispensingArc.GetObject(Node, Dis), Dis));
                    }
                }

                // Writes the freshly loaded tree back while still holding groupMutex; the mutex is
                // reacquired by its owning thread, and each WaitOne has a matching ReleaseMutex.
                Write_db();
                // Clearing both histories after loading means undo cannot go back to a tree from
                // before this read.
                Dis.UndoList.Clear();
                Dis.RedoList.Clear();
                treeView1.Expand(treeView1.Nodes[0]);
                redoButton.Enabled = Dis.RedoList.Count > 0;
                undoButton.Enabled = Dis.UndoList.Count > 0;
                redoMenuItem.Enabled = redoButton.Enabled;
                undoMenuItem.Enabled = undoButton.Enabled;
            }
            catch (Exception O)
            {
                // Errors are shown to the user, not rethrown, so callers continue after a failed
                // read.
                MessageBox.Show(FindForm(), O.ToString());
            }
            finally
            {
                DispensingArc.groupMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write_db()
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            try
            {
                DispensingArc.groupMutex.WaitOne();
                // Stays an empty array when the tree has no root, so an empty record is still
                // stored.
                var Commands = new byte[0];
                var DisList = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, 0);
                // Delete-then-add replaces the group's stored record, keeping at most one record
                // per program, group and layer 0 from this method.
                if (DisList.Count > 0) DispensingArc.Dis_db.Del(DisList[0]);
                if (treeView1.Nodes.Count > 0) Commands = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView1.Nodes[0].ToSaveNode());
                DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, Dis.GroupIndex, 0, Commands);
                // FollowDis holds indexes into DispensingArc.Dis; each follower gets the same
                // commands under its own GroupIndex, e.g. FollowDis {3, 5} rewrites the records of
                // Dis[3] and Dis[5].
                if (Dis.FollowDis.Count > 0)
                    for (var i = 0; i < Dis.FollowDis.Count; i++)
                        try
                        {
                            try
                            {
                                var DisList1 = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, DispensingArc.Dis[Dis.FollowDis[i]].GroupIndex, 0);
                                if (DisList1.Count > 0) DispensingArc.Dis_db.Del(DisList1[0]);
                                // Each follower receives its own copy of the byte array, not a
                                // shared reference.
                                DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, DispensingArc.Dis[Dis.FollowDis[i]].GroupIndex, 0, (byte[])Commands.Clone());
                            }
                            catch (Exception u)
                            {
                                // A failure on one follower is reported and the loop moves on to
                                // the next follower.
                                MessageBox.Show(FindForm(), u.ToString());
                            }
                        }
                        finally
                        {
                            // The follower is flagged for update even when its write failed.
                            DispensingArc.Dis[Dis.FollowDis[i]].UpDate = true;
                        }
            }
            catch (Exception O)
            {
                MessageBox.Show(FindForm(), O.ToString());
            }
            finally
            {
                // Dis.UpDate is set even when the save threw, after the error has been shown.
                Dis.UpDate = true;
                DispensingArc.groupMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write_db(uint GroupIndex)
        {
            try
            {
                DispensingArc.groupMutex.WaitOne();
                var Commands = new byte[0];
                var DisList = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, 0);
                if (DisList.Count > 0) DispensingArc.Dis_db.Del(DisList[0]);
                if (treeView1.Nodes.Count > 0) Commands = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView1.Nodes[0].ToSaveNode());
                DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, GroupIndex, 0, Commands);
            }
            catch (Exception O)
            {
                MessageBox.Show(FindForm(), O.ToString());
            }
            finally
            {
                // GroupIndex is also used as the index into DispensingArc.Dis, and a missing
                // TreeView on that entry is replaced with a new empty one before flagging it.
                if (DispensingArc.Dis[(int)GroupIndex].TreeView == null) DispensingArc.Dis[(int)GroupIndex].TreeView = new DisArcTreeListView();
                DispensingArc.Dis[(int)GroupIndex].UpDate = true;
                DispensingArc.groupMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write_db(DisArcTreeListView treeView)
        {
            if (PLC.Data.PLC.CurrentID == 0L) return;
            try
            {
                DispensingArc.groupMutex.WaitOne();
                var Commands = new byte[0];
                var DisList = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, 0);
                if (DisList.Count > 0) DispensingArc.Dis_db.Del(DisList[0]);
                if (treeView.Nodes.Count > 0) Commands = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView.Nodes[0].ToSaveNode());
                DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, Dis.GroupIndex, 0, Commands);
                if (Dis.FollowDis.Count > 0)
                    for (var i = 0; i < Dis.FollowDis.Count; i++)
                        try
                        {
                            try
                            {
                                var DisList1 = DispensingArc.Dis_db.Find(PLC.Data.PLC.CurrentID, DispensingArc.Dis[Dis.FollowDis[i]].GroupIndex, 0);
                                if (DisList1.Count > 0) DispensingArc.Dis_db.Del(DisList1[0]);
                                DispensingArc.Dis_db.Add(PLC.Data.PLC.CurrentID, DispensingArc.Dis[Dis.FollowDis[i]].GroupIndex, 0, (byte[])Commands.Clone());
                            }
                            catch (Exception u)
                            {
                                MessageBox.Show(FindForm(), u.ToString());
                            }
                        }
                        finally
                        {
                            DispensingArc.Dis[Dis.FollowDis[i]].UpDate = true;
                        }
            }
            catch (Exception O)
            {
                MessageBox.Show(FindForm(), O.ToString());
            }
            finally
            {
                Dis.UpDate = true;
                DispensingArc.groupMutex.ReleaseMutex();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PushUndoState(DisArcTreeListView TreeList)
        {
            // Stores a deep clone of the root, so later edits to the live tree do not change the
            // snapshot.
            Dis.UndoList.Add((TreeListNodeArc)TreeList.Nodes[0].Clone());
            // Caps history at 100: on the 101st push the oldest entry at index 0 is dropped and
            // the count goes back to 100.
            if (Dis.UndoList.Count > 100) Dis.UndoList.RemoveAt(0);
            // A new edit discards the redo branch, since those states no longer follow from the
            // current tree.
            Dis.RedoList.Clear();
            redoButton.Enabled = Dis.RedoList.Count > 0;
            undoButton.Enabled = Dis.UndoList.Count > 0;
            // Menu items mirror the toolbar buttons, so both stay in step.
            redoMenuItem.Enabled = redoButton.Enabled;
            undoMenuItem.Enabled = undoButton.Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Undo(DisArcTreeListView TreeList)
        {
            // The current tree is saved to the redo list before checking whether any undo state
            // exists, under the same 100-entry cap.
            Dis.RedoList.Add((TreeListNodeArc)TreeList.Nodes[0].Clone());
            if (Dis.RedoList.Count > 100) Dis.RedoList.RemoveAt(0);
            if (Dis.UndoList.Count > 0)
            {
                TreeList.Nodes.Clear();
                // The stored snapshot becomes the new root as it is and is then removed from the
                // list, so each snapshot is restored at most once.
                TreeList.Nodes.Add(Dis.UndoList[Dis.UndoList.Count - 1]);
                Dis.UndoList.RemoveAt(Dis.UndoList.Count - 1);
                TreeList.Nodes[0].Expand();
                // Logs the login name, the word "undo", the log name and the root's name.
                Base.AddLog(Base.LoginName + " 撤销 " + LogName + " " + treeView1.Nodes[0].Name);
                // A null argument raises the tree's value-changed notification for the whole tree,
                // not for a single node.
                treeView1.OnNodeValueChanged(null);
            }

            redoButton.Enabled = Dis.RedoList.Count > 0;
            undoButton.Enabled = Dis.UndoList.Count > 0;
            redoMenuItem.Enabled = redoButton.Enabled;
            undoMenuItem.Enabled = undoButton.Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Redo(DisArcTreeListView TreeList)
        {
            // Mirror of Undo: the current tree goes onto the undo list, capped at 100, and the
            // newest redo snapshot is restored.
            Dis.UndoList.Add((TreeListNodeArc)TreeList.Nodes[0].Clone());
            if (Dis.UndoList.Count > 100) Dis.UndoList.RemoveAt(0);
            if (Dis.RedoList.Count > 0)
            {
                TreeList.Nodes.Clear();
                TreeList.Nodes.Add(Dis.RedoList[Dis.RedoList.Count - 1]);
                Dis.RedoList.RemoveAt(Dis.RedoList.Count - 1);
                TreeList.Nodes[0].Expand();
                // Logs the login name, the word "restore", the log name and the root's name.
                Base.AddLog(Base.LoginName + " 恢复 " + LogName + " " + treeView1.Nodes[0].Name);
                treeView1.OnNodeValueChanged(null);
            }

            redoButton.Enabled = Dis.RedoList.Count > 0;
            undoButton.Enabled = Dis.UndoList.Count > 0;
            redoMenuItem.Enabled = redoButton.Enabled;
            undoMenuItem.Enabled = undoButton.Enabled;
        }
    }
}
