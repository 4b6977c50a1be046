using System;
using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;

namespace PLC.Dispensing
{
	/// <summary>
	/// The children of a TreeListNode. Added nodes are clones, given this owner as parent; when the
	/// owner has a view, every change renumbers the view, refreshes the owner's row and is reported
	/// through OnNodeAdd / OnNodeRemove.
	/// </summary>
	[Serializable]
	public class TreeNodeCollection : List<TreeListNode>
	{
		private readonly TreeListNode owner;

		internal TreeNodeCollection(TreeListNode owner)
		{
			this.owner = owner;
		}

		/// <summary>Sets the parent of the node and hands the parent's view down its whole subtree.</summary>
		private void SetParent(TreeListNode parent, TreeListNode node)
		{
			node.parentNode = parent;
			node.treeView = parent != null ? parent.treeView : null;
			foreach (TreeListNode child in node.Nodes)
			{
				SetParent(node, child);
			}
		}

		private DisTreeListView View => owner != null ? owner.TreeView : null;

		private void RefreshView(DisTreeListView view)
		{
			view.RefreshRoots();
			((ObjectListView)view).RefreshObject(owner);
		}

		public new void Clear()
		{
			if (Count > 0)
			{
				List<TreeListNode> removed = new List<TreeListNode>(this);
				base.Clear();
				DisTreeListView view = View;
				if (view != null)
				{
					RefreshView(view);
					foreach (TreeListNode node in removed)
					{
						view.OnNodeRemove(node);
					}
				}
			}
		}

		public new void Add(TreeListNode item)
		{
			TreeListNode node = (TreeListNode)item.Clone();
			SetParent(owner, node);
			base.Add(node);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				view.OnNodeAdd(node);
			}
		}

		public new void AddRange(IEnumerable<TreeListNode> collection)
		{
			TreeListNode[] nodes = collection.Select(item => (TreeListNode)item.Clone()).ToArray();
			foreach (TreeListNode node in nodes)
			{
				SetParent(owner, node);
			}
			base.AddRange(nodes);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				foreach (TreeListNode node in nodes)
				{
					view.OnNodeAdd(node);
				}
			}
		}

		public new void Insert(int index, TreeListNode item)
		{
			TreeListNode node = (TreeListNode)item.Clone();
			SetParent(owner, node);
			base.Insert(index, node);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				view.OnNodeAdd(node);
			}
		}

		public new void InsertRange(int index, IEnumerable<TreeListNode> collection)
		{
			TreeListNode[] nodes = collection.Select(item => (TreeListNode)item.Clone()).ToArray();
			foreach (TreeListNode node in nodes)
			{
				SetParent(owner, node);
			}
			base.InsertRange(index, nodes);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				foreach (TreeListNode node in nodes)
				{
					view.OnNodeAdd(node);
				}
			}
		}

		/// <summary>The item itself is looked up (not a clone); it is reported even when it was not found.</summary>
		public new bool Remove(TreeListNode item)
		{
			bool removed = base.Remove(item);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				view.OnNodeRemove(item);
			}
			return removed;
		}

		public new int RemoveAll(Predicate<TreeListNode> match)
		{
			List<TreeListNode> nodes = FindAll(match);
			int count = base.RemoveAll(match);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				foreach (TreeListNode node in nodes)
				{
					view.OnNodeRemove(node);
				}
			}
			return count;
		}

		public new void RemoveAt(int index)
		{
			TreeListNode node = this[index];
			base.RemoveAt(index);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				view.OnNodeRemove(node);
			}
		}

		public new void RemoveRange(int index, int count)
		{
			List<TreeListNode> nodes = GetRange(index, count);
			base.RemoveRange(index, count);
			DisTreeListView view = View;
			if (view != null)
			{
				RefreshView(view);
				foreach (TreeListNode node in nodes)
				{
					view.OnNodeRemove(node);
				}
			}
		}
	}
}
