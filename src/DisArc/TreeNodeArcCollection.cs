/*
 * Keeps the child nodes of one TreeListNodeArc owner, and keeps each stored node's parent and tree
 * view in step with that owner. Add, AddRange, Insert and InsertRange store clones of the given
 * nodes, not the nodes themselves. Each clone and its whole subtree is re-parented through
 * SetParent. When the owner is attached to a view, each change calls ReFreshArc, then
 * RefreshObject on the owner, then OnNodeAdd or OnNodeRemove once per affected node. The removing
 * methods act on the stored instances and capture them before the base list drops them, so they
 * can still be reported afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BrightIdeasSoftware;

namespace PLC.Dispensing
{
	/// <summary>
	/// This class represents the node collection of a TreeListNode
	/// </summary>
	[Serializable()]
    public class TreeNodeArcCollection : List<TreeListNodeArc>
	{
		/// <summary>
		/// The owner may be null; nodes then get a null parent and tree view, and no view is
		/// notified.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TreeNodeArcCollection(TreeListNodeArc owner){
            this.owner = owner;
		}

		/// <summary>
		/// Sets the parent node and treelistview for a node and it's children
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SetParent(TreeListNodeArc parent,TreeListNodeArc node)
		{
			node.parent = parent;
            // A null parent clears the tree view. The recursion below copies the same view to
            // every level, so a child and a grandchild both get the parent's view.
            node.treeView = parent != null ? parent.treeView : null;
			if(node.Nodes.Count > 0){
				foreach(TreeListNodeArc child in node.Nodes){
					SetParent(node,child);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void Clear()
        {
            if (this.Count > 0)
            {
                // Copies the children before base.Clear, so each former child can still be passed
                // to OnNodeRemove afterwards. An empty collection skips both the refresh and the
                // notifications.
                List<TreeListNodeArc> c = new List<TreeListNodeArc>();
                for (int i = 0; i < Count; i++)
                {
                    c.Add(this[i]);
                }
                base.Clear();
                if (owner != null && owner.treeView != null)
                {
                    owner.treeView.ReFreshArc();
                    ((ObjectListView)owner.treeView).RefreshObject(owner);
                    for(int i = 0; i < c.Count; i++)
                    {
                        owner.treeView.OnNodeRemove(c[i]);
                    }
                }
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void Add(TreeListNodeArc item)
		{
            // The clone, not the caller's item, is stored, re-parented and passed to OnNodeAdd.
            TreeListNodeArc node = (TreeListNodeArc)item.Clone();
            SetParent(owner, node);
            base.Add(node);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				owner.treeView.OnNodeAdd(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void AddRange(IEnumerable<TreeListNodeArc> collection)
		{
			// The sequence is enumerated once by Count() and again by each ElementAt call, so it
			// must yield the same items in the same order every time.
			int a = collection.Count();
            TreeListNodeArc[] nodes = new TreeListNodeArc[a];
			for (int i = 0; i < a;i++)
			{
				nodes[i] = (TreeListNodeArc)collection.ElementAt(i).Clone();
				SetParent(owner, nodes[i]);
			}
			// All clones are re-parented before they are added together. The view is then
			// refreshed once, and OnNodeAdd runs in input order.
			base.AddRange(nodes);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				for(int i = 0; i < a; i++){
					owner.treeView.OnNodeAdd(nodes[i]);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void Insert(int index, TreeListNodeArc item)
		{
            TreeListNodeArc node = (TreeListNodeArc)item.Clone();
            SetParent(owner, node);
            // An index outside 0..Count throws here, after cloning but before anything is stored
            // or the view is notified.
            base.Insert(index,node);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				owner.treeView.OnNodeAdd(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void InsertRange(int index, IEnumerable<TreeListNodeArc> collection)
		{
			int a = collection.Count();
            TreeListNodeArc[] nodes = new TreeListNodeArc[a];
			for (int i = 0; i < a; i++)
			{
				nodes[i] = (TreeListNodeArc)collection.ElementAt(i).Clone();
				SetParent(owner, nodes[i]);
			}
			base.InsertRange(index, nodes);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				for(int i = 0; i < a; i++){
					owner.treeView.OnNodeAdd(nodes[i]);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new bool Remove(TreeListNodeArc item)
		{
			//*** We don't clone the item because if the object doesnt exist in the collection it wont be found ***//
			bool retVal = base.Remove(item);
			// The view is refreshed and notified only when the item was actually found and
			// removed.
			if(retVal && owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				owner.treeView.OnNodeRemove(item);
			}
			return retVal;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new int RemoveAll(Predicate<TreeListNodeArc> match)
		{
            // Matches are gathered first because base.RemoveAll only returns a count. match runs
            // twice per item, so it must give the same answer both times. The view is refreshed
            // even when nothing matched.
            List<TreeListNodeArc> nodes = new List<TreeListNodeArc>();
            foreach (TreeListNodeArc item in this)
			{
				if(match(item))
				nodes.Add(item);
			}
			int retVal = base.RemoveAll(match);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				for(int i=0;i<nodes.Count;i++){
					owner.treeView.OnNodeRemove(nodes[i]);
				}
			}
			return retVal;
		} 

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void RemoveAt(int index)
		{
			//*** We don't clone the item because if the object doesnt exist in the collection it wont be found ***//
			// The node is read before base.RemoveAt, because this[index] can only be read while it
			// is still in the list; an out-of-range index throws here before anything is removed.
			TreeListNodeArc node = this[index];
			base.RemoveAt(index);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				owner.treeView.OnNodeRemove(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public new void RemoveRange(int index,int count)
		{
            List<TreeListNodeArc> nodes = new List<TreeListNodeArc>();
			// Captures the nodes about to go; for example, index 2 and count 3 capture items 2, 3
			// and 4. An out-of-range read throws before anything is removed.
			for (int i = index; i < index + count; i++)
			{
				nodes.Add(this[i]);
			}
			base.RemoveRange(index, count);
			if(owner != null && owner.treeView != null){
				owner.treeView.ReFreshArc();
                ((ObjectListView)owner.treeView).RefreshObject(owner);
				for(int i=0;i<nodes.Count;i++){
					owner.treeView.OnNodeRemove(nodes[i]);
				}
			}
		}

		/// <summary>
		/// Set once by the constructor; it is the parent given to every stored node and the source
		/// of the tree view.
		/// </summary>
		private readonly TreeListNodeArc owner;
	}
}
