/*
 * Persists and restores the edited dispensing program as a tree, and keeps its undo and redo
 * history. Read_db loads the saved children for the current ID, group and edit number into
 * treeView1. The Write_db overloads serialize a tree root back to the store, deleting the old row
 * first; two of them also copy the same bytes to each follow group. All database work runs between
 * DbMutex.WaitOne and ReleaseMutex. RecordUndo snapshots the root before an edit, and UndoEdit and
 * RedoEdit move clones between the two capped lists and refresh the toolbar and menu enablement.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LZ2IU5zq6KbxOHu7ZY;
using PLC.Control.Db;
using PLC.Control.Main;
using PLC.Data;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
	public partial class DisEdit : UserControl
	{
		/// <summary>
		/// Rebuilds the first root's children as a new program. It adds an init step with the
		/// default speed, a 0.2 corner distance and default data; then, when Vision_EN is set, two
		/// mark-finding vision steps and a two-point calculate; and last, the nodes of i in order.
		/// An empty i leaves both the tree and the store untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private unsafe void ReplaceNodes(DisTreeListView e, List<TreeListNode> i)
		{
			Dispensing.DJ_Init dJ_Init = default(Dispensing.DJ_Init);
			Dispensing.DJ_Vision dJ_Vision = default(Dispensing.DJ_Vision);
			Dispensing.DJ_Calculate dJ_Calculate = default(Dispensing.DJ_Calculate);
			if (i.Count > 0)
			{
				e.Nodes[0].Nodes.Clear();
				// Write_db runs after the clear and before any new node is added.
				Write_db();
				dJ_Init.MaxSpeed = DefaultValue.DispensingVel;
				dJ_Init.CornerDistance = 0.2;
				dJ_Init.DataInti = DefaultValue.DataInti;
				e.Nodes[0].Nodes.Add(dJ_Init.ToNode(Dis));
				if (Vision_EN)
				{
					dJ_Vision.T_Num = 0;
					dJ_Vision.X = PLC.Data.Panle.Mark[0].X;
					dJ_Vision.Y = PLC.Data.Panle.Mark[0].Y;
					dJ_Vision.Z = PLC.Data.Panle.Mark[0].Z;
					dJ_Vision.Delay = 100;
					dJ_Vision.NG_Goto = 0;
					dJ_Vision.SavePos = 0;
					dJ_Vision.FindCount = 1;
					e.Nodes[0].Nodes.Add(dJ_Vision.ToNode(Dis));
					// The same local is reused for mark 1, and every field is reassigned, so no
					// value from mark 0 carries over.
					dJ_Vision.T_Num = 1;
					dJ_Vision.X = PLC.Data.Panle.Mark[1].X;
					dJ_Vision.Y = PLC.Data.Panle.Mark[1].Y;
					// Each vision step uses the Z of its own mark.
					dJ_Vision.Z = PLC.Data.Panle.Mark[1].Z;
					dJ_Vision.Delay = 100;
					dJ_Vision.NG_Goto = 0;
					dJ_Vision.SavePos = 1;
					dJ_Vision.FindCount = 1;
					e.Nodes[0].Nodes.Add(dJ_Vision.ToNode(Dis));
					// These slots match the SavePos values 0 and 1 given to the two vision steps
					// above.
					dJ_Calculate.SavePos0 = 0;
					dJ_Calculate.SavePos1 = 1;
					dJ_Calculate.Mode = PLC.Data.PLC.CalculateMode.TwoPoint;
					dJ_Calculate.NG_Goto = 0;
					e.Nodes[0].Nodes.Add(dJ_Calculate.ToNode(Dis));
				}
				for (int j = 0; j < i.Count; j++)
				{
					e.Nodes[0].Nodes.Add(i[j]);
				}
			}
		}

		/// <summary>
		/// Gives the index of the first selected node within its parent, or -1 when nothing is
		/// selected.
		/// </summary>
		public int SelectionPosition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (treeView1.SelectedNodes.Count == 0)
				{
					return -1;
				}
				return treeView1.SelectedNodes[0].Index;
			}
		}

		public int SelectNum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Only a single selected TreeListNode is mapped; no selection, several selections
				// or another object type gives -1. The checks run in order and the first match
				// wins, each testing the tree level together with the node and parent names.
				if (((global::BrightIdeasSoftware.ObjectListView)treeView1).SelectedObjects.Count == 1)
				{
					TreeListNode node = ((global::BrightIdeasSoftware.ObjectListView)treeView1).SelectedObjects[0] as TreeListNode;
					if (node != null)
					{
						if (node.Level == 3 && node.parentNode.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(13296))
						{
							return node.Index;
						}
						if (node.Level == 2 && node.parentNode.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(9870) && (node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(9820) || node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(9834)))
						{
							return node.Index;
						}
						if (node.Level == 2 && node.parentNode.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(12544) && node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(13268))
						{
							return 1;
						}
						if (node.Level == 1 && node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(12544))
						{
							return 0;
						}
						if (node.Level == 2 && node.parentNode.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(12564) && node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(13280))
						{
							return 1;
						}
						if (node.Level == 1 && node.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(12564))
						{
							return 0;
						}
						if (node.Level == 2 && node.parentNode.Name == H4goR4giS4n2OdKNTZ.oEjdprn7wu(4316))
						{
							// Offsets the index by 8, so a node at index 10 gives 2 and any node
							// before index 8 gives a negative number.
							return node.Index - 8;
						}
						return -1;
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// Replaces treeView1 with the program stored for the current key, writes it straight back
		/// and resets the history.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Read_db()
		{
			try
			{
				Dispensing.DbMutex.WaitOne();
				if (PLC.Data.PLC.CurrentID == 0L)
				{
					// Returning here still runs the finally block, so the mutex taken above is
					// released.
					return;
				}
				// Only the first matching row is read; with no rows the tree holds just the root.
				List<Dis_row> rows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, (int)Dis.EditNum);
				treeView1.Nodes.Clear();
				treeView1.Nodes.Add(new TreeListNode(PLC.Data.PLC.CurrentID.ToString(), H4goR4giS4n2OdKNTZ.oEjdprn7wu(3804) + PLC.Data.PLC.CurrentID + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3830) + Dis.GroupIndex + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3850) + Dis.EditNum + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3868), PLC.DispensingEx.DispensingEx.OperationType.None));
				treeView1.ExpandAll();
				if (rows.Count > 0)
				{
					foreach (SaveNode saveNode in PLC.Data.SerializerTool.BinarySerializer.Deserialize<SaveNode>(rows[0].Command).Nodes)
					{
						TreeListNode node = new TreeListNode();
						node.FormSaveNode(saveNode);
						// Each saved node is rebuilt through GetObject and GetNode against Dis
						// instead of being added as restored.
						treeView1.Nodes[0].Nodes.Add(Dispensing.GetNode(Dispensing.GetObject(node, Dis), Dis));
					}
				}
				// Write_db is called while this method still holds DbMutex; it waits on the mutex
				// and releases it again before the finally block here releases it.
				Write_db();
				// History from the previously loaded program is dropped, so all four undo and redo
				// controls end up disabled.
				Dis.UndoList.Clear();
				Dis.RedoList.Clear();
				treeView1.Expand(treeView1.Nodes[0]);
				toolStripButton8.Enabled = Dis.RedoList.Count > 0;
				toolStripButton7.Enabled = Dis.UndoList.Count > 0;
				toolStripMenuItem30.Enabled = toolStripButton8.Enabled;
				toolStripMenuItem29.Enabled = toolStripButton7.Enabled;
			}
			catch (Exception ex)
			{
				MessageBox.Show(FindForm(), ex.ToString());
			}
			finally
			{
				Dispensing.DbMutex.ReleaseMutex();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Write_db()
		{
			// This check comes before WaitOne, so with no ID set the method returns before the try
			// and its ReleaseMutex are reached.
			if (PLC.Data.PLC.CurrentID == 0L)
			{
				return;
			}
			try
			{
				Dispensing.DbMutex.WaitOne();
				// An empty tree is stored as a zero-length array rather than skipped.
				byte[] array = new byte[0];
				List<Dis_row> rows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, (int)Dis.EditNum);
				if (rows.Count > 0)
				{
					((Base_db<Dis_row>)Dispensing.Dis_db).Del(rows[0]);
				}
				if (treeView1.Nodes.Count > 0)
				{
					array = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView1.Nodes[0].ToSaveNode());
				}
				Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, Dis.GroupIndex, Dis.EditNum, array);
				// Returning here still runs the outer finally, which sets Dis.UpDate and releases
				// the mutex.
				if (Dis.FollowDis.Count <= 0)
				{
					return;
				}
				for (int i = 0; i < Dis.FollowDis.Count; i++)
				{
					// Each follower has its own try, so a failure shows a message and the loop
					// goes on, and its UpDate flag is set either way.
					try
					{
						List<Dis_row> followRows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, Dispensing.Dis[Dis.FollowDis[i]].GroupIndex, (int)Dis.EditNum);
						if (followRows.Count > 0)
						{
							((Base_db<Dis_row>)Dispensing.Dis_db).Del(followRows[0]);
						}
						// Each follower gets its own copy of the array, keyed by that follower's
						// GroupIndex and this editor's EditNum.
						Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, Dispensing.Dis[Dis.FollowDis[i]].GroupIndex, Dis.EditNum, (byte[])array.Clone());
					}
					catch (Exception ex)
					{
						MessageBox.Show(FindForm(), ex.ToString());
					}
					finally
					{
						Dispensing.Dis[Dis.FollowDis[i]].UpDate = true;
					}
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show(FindForm(), ex2.ToString());
			}
			finally
			{
				Dis.UpDate = true;
				Dispensing.DbMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Saves treeView1's root under another group index with the current ID and edit number,
		/// without follower copies and without the ID check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Write_db(uint GroupIndex)
		{
			try
			{
				Dispensing.DbMutex.WaitOne();
				byte[] array = new byte[0];
				List<Dis_row> rows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, (int)Dis.EditNum);
				if (rows.Count > 0)
				{
					((Base_db<Dis_row>)Dispensing.Dis_db).Del(rows[0]);
				}
				if (treeView1.Nodes.Count > 0)
				{
					array = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView1.Nodes[0].ToSaveNode());
				}
				Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, GroupIndex, Dis.EditNum, array);
			}
			catch (Exception ex)
			{
				MessageBox.Show(FindForm(), ex.ToString());
			}
			finally
			{
				// This runs even when the save failed: the target group gets a new DisTreeListView
				// if it has none, and it is flagged for update.
				if ((object)Dispensing.Dis[(int)GroupIndex].TreeView == null)
				{
					Dispensing.Dis[(int)GroupIndex].TreeView = new DisTreeListView();
				}
				Dispensing.Dis[(int)GroupIndex].UpDate = true;
				Dispensing.DbMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Works like the parameterless Write_db but serializes the given tree; the key still comes
		/// from Dis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Write_db(DisTreeListView treeView)
		{
			if (PLC.Data.PLC.CurrentID == 0L)
			{
				return;
			}
			try
			{
				Dispensing.DbMutex.WaitOne();
				byte[] array = new byte[0];
				List<Dis_row> rows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, Dis.GroupIndex, (int)Dis.EditNum);
				if (rows.Count > 0)
				{
					((Base_db<Dis_row>)Dispensing.Dis_db).Del(rows[0]);
				}
				if (treeView.Nodes.Count > 0)
				{
					array = PLC.Data.SerializerTool.BinarySerializer.Serialize(treeView.Nodes[0].ToSaveNode());
				}
				Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, Dis.GroupIndex, Dis.EditNum, array);
				if (Dis.FollowDis.Count <= 0)
				{
					return;
				}
				for (int i = 0; i < Dis.FollowDis.Count; i++)
				{
					try
					{
						List<Dis_row> followRows = Dispensing.Dis_db.Find(PLC.Data.PLC.CurrentID, Dispensing.Dis[Dis.FollowDis[i]].GroupIndex, (int)Dis.EditNum);
						if (followRows.Count > 0)
						{
							((Base_db<Dis_row>)Dispensing.Dis_db).Del(followRows[0]);
						}
						Dispensing.Dis_db.Add(PLC.Data.PLC.CurrentID, Dispensing.Dis[Dis.FollowDis[i]].GroupIndex, Dis.EditNum, (byte[])array.Clone());
					}
					catch (Exception ex)
					{
						MessageBox.Show(FindForm(), ex.ToString());
					}
					finally
					{
						Dispensing.Dis[Dis.FollowDis[i]].UpDate = true;
					}
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show(FindForm(), ex2.ToString());
			}
			finally
			{
				Dis.UpDate = true;
				Dispensing.DbMutex.ReleaseMutex();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RecordUndo(DisTreeListView e)
		{
			// Call this before changing the tree: it stores a clone of the root, so later edits to
			// the live nodes leave the snapshot unchanged.
			Dis.UndoList.Add((TreeListNode)e.Nodes[0].Clone());
			// Caps history at 100: the 101st entry raises the count to 101, and the oldest entry,
			// at index 0, is dropped.
			if (Dis.UndoList.Count > 100)
			{
				Dis.UndoList.RemoveAt(0);
			}
			// A new edit starts a new branch, so any pending redo states are discarded.
			Dis.RedoList.Clear();
			// Button 8 and menu item 30 follow RedoList; button 7 and menu item 29 follow
			// UndoList.
			toolStripButton8.Enabled = Dis.RedoList.Count > 0;
			toolStripButton7.Enabled = Dis.UndoList.Count > 0;
			toolStripMenuItem30.Enabled = toolStripButton8.Enabled;
			toolStripMenuItem29.Enabled = toolStripButton7.Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UndoEdit(DisTreeListView e)
		{
			// UndoList is used as a stack: the current root is cloned onto RedoList, and then the
			// last undo entry becomes the tree's only root.
			Dis.RedoList.Add((TreeListNode)e.Nodes[0].Clone());
			if (Dis.RedoList.Count > 100)
			{
				Dis.RedoList.RemoveAt(0);
			}
			if (Dis.UndoList.Count > 0)
			{
				e.Nodes.Clear();
				// The stored node itself goes into the tree, not a copy, and removing it from the
				// list right after keeps the list from holding the live node.
				e.Nodes.Add(Dis.UndoList[Dis.UndoList.Count - 1]);
				Dis.UndoList.RemoveAt(Dis.UndoList.Count - 1);
				e.Nodes[0].Expand();
				Base.AddLog(Base.LoginName + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3874) + LogName + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3880) + treeView1.Nodes[0].Name);
				treeView1.OnNodeValueChanged(null);
			}
			toolStripButton8.Enabled = Dis.RedoList.Count > 0;
			toolStripButton7.Enabled = Dis.UndoList.Count > 0;
			toolStripMenuItem30.Enabled = toolStripButton8.Enabled;
			toolStripMenuItem29.Enabled = toolStripButton7.Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RedoEdit(DisTreeListView e)
		{
			// Mirrors UndoEdit: the current root is cloned onto UndoList with the same 100-entry
			// cap, and the last redo entry is moved into the tree.
			Dis.UndoList.Add((TreeListNode)e.Nodes[0].Clone());
			if (Dis.UndoList.Count > 100)
			{
				Dis.UndoList.RemoveAt(0);
			}
			if (Dis.RedoList.Count > 0)
			{
				e.Nodes.Clear();
				e.Nodes.Add(Dis.RedoList[Dis.RedoList.Count - 1]);
				Dis.RedoList.RemoveAt(Dis.RedoList.Count - 1);
				e.Nodes[0].Expand();
				Base.AddLog(Base.LoginName + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3874) + LogName + H4goR4giS4n2OdKNTZ.oEjdprn7wu(3902) + treeView1.Nodes[0].Name);
				treeView1.OnNodeValueChanged(null);
			}
			toolStripButton8.Enabled = Dis.RedoList.Count > 0;
			toolStripButton7.Enabled = Dis.UndoList.Count > 0;
			toolStripMenuItem30.Enabled = toolStripButton8.Enabled;
			toolStripMenuItem29.Enabled = toolStripButton7.Enabled;
		}
	}
}
