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

		/// <summary>Clones the items and gives the clones this owner as parent.</summary>
		private TreeListNode[] Adopt(IEnumerable<TreeListNode> items)
		{
			TreeListNode[] nodes = items.Select(item => (TreeListNode)item.Clone()).ToArray();
			foreach (TreeListNode node in nodes)
			{
				SetParent(owner, node);
			}
			return nodes;
		}

		/// <summary>When the owner has a view: refreshes it, then reports each node as added or removed.</summary>
		private void Report(IEnumerable<TreeListNode> nodes, bool added)
		{
			DisTreeListView view = owner != null ? owner.TreeView : null;
			if (view == null)
			{
				return;
			}
			view.RefreshRoots();
			((ObjectListView)view).RefreshObject(owner);
			foreach (TreeListNode node in nodes)
			{
				if (added)
				{
					view.OnNodeAdd(node);
				}
				else
				{
					view.OnNodeRemove(node);
				}
			}
		}

		public new void Clear()
		{
			if (Count > 0)
			{
				List<TreeListNode> removed = new List<TreeListNode>(this);
				base.Clear();
				Report(removed, false);
			}
		}

		public new void Add(TreeListNode item)
		{
			TreeListNode[] nodes = Adopt(new[] { item });
			base.Add(nodes[0]);
			Report(nodes, true);
		}

		public new void AddRange(IEnumerable<TreeListNode> collection)
		{
			TreeListNode[] nodes = Adopt(collection);
			base.AddRange(nodes);
			Report(nodes, true);
		}

		public new void Insert(int index, TreeListNode item)
		{
			TreeListNode[] nodes = Adopt(new[] { item });
			base.Insert(index, nodes[0]);
			Report(nodes, true);
		}

		public new void InsertRange(int index, IEnumerable<TreeListNode> collection)
		{
			TreeListNode[] nodes = Adopt(collection);
			base.InsertRange(index, nodes);
			Report(nodes, true);
		}

		/// <summary>The item itself is looked up (not a clone); it is reported only when it was found.</summary>
		public new bool Remove(TreeListNode item)
		{
			bool removed = base.Remove(item);
			if (removed) Report(new[] { item }, false);
			return removed;
		}

		public new void RemoveAt(int index)
		{
			TreeListNode node = this[index];
			base.RemoveAt(index);
			Report(new[] { node }, false);
		}
	}
}
