// Stands in for ObjectListView's TreeListView (BrightIdeasSoftware), which no registry serves: an
// ObjectListView showing a tree of model objects, with only the members this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Shows the Roots and, below each expanded model, its children (ChildrenGetter), indented in the
    /// first column behind a "+" / "-" mark. A click on that mark expands or collapses the branch.
    /// Expansion is remembered per model object, also across a new Roots.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        private const string ExpandMark = "+ ";

        private const string CollapseMark = "- ";

        private const string LeafMark = "   ";

        private readonly HashSet<object> expanded = new HashSet<object>();

        private IEnumerable roots = new ArrayList();

        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public TreeRenderer TreeColumnRenderer { get; } = new TreeRenderer();

        public event EventHandler<TreeBranchExpandedEventArgs> Expanded;

        public event EventHandler<TreeBranchCollapsedEventArgs> Collapsed;

        public virtual IEnumerable Roots
        {
            get => roots;
            set
            {
                roots = value ?? new ArrayList();
                BuildList();
            }
        }

        public virtual bool CanExpand(object model)
        {
            return model != null && CanExpandGetter != null && CanExpandGetter(model);
        }

        public virtual bool IsExpanded(object model)
        {
            return model != null && expanded.Contains(model);
        }

        public virtual void Expand(object model)
        {
            if (!CanExpand(model))
            {
                return;
            }
            expanded.Add(model);
            BuildList();
            // The library's expand and collapse events name the branch's model. These arguments
            // carry none, so a handler cannot tell which branch changed.
            OnExpanded(new TreeBranchExpandedEventArgs());
        }

        public virtual void Collapse(object model)
        {
            if (model == null || !expanded.Remove(model))
            {
                return;
            }
            BuildList();
            OnCollapsed(new TreeBranchCollapsedEventArgs());
        }

        public virtual void ExpandAll()
        {
            if (Items.Count == 0)
            {
                return;
            }
            ExpandBranches(roots);
            BuildList();
            OnExpanded(new TreeBranchExpandedEventArgs());
        }

        public virtual void CollapseAll()
        {
            if (Items.Count == 0)
            {
                return;
            }
            expanded.Clear();
            BuildList();
            OnCollapsed(new TreeBranchCollapsedEventArgs());
        }

        private void ExpandBranches(IEnumerable models)
        {
            foreach (object model in models)
            {
                if (CanExpand(model) && ChildrenGetter != null)
                {
                    expanded.Add(model);
                    ExpandBranches(ChildrenGetter(model));
                }
            }
        }

        protected virtual void OnExpanded(TreeBranchExpandedEventArgs e)
        {
            Expanded?.Invoke(this, e);
        }

        protected virtual void OnCollapsed(TreeBranchCollapsedEventArgs e)
        {
            Collapsed?.Invoke(this, e);
        }

        protected override IEnumerable<OLVListItem> EnumerateRows()
        {
            List<OLVListItem> rows = new List<OLVListItem>();
            AddRows(roots, 0, rows);
            return rows;
        }

        private void AddRows(IEnumerable models, int depth, List<OLVListItem> rows)
        {
            foreach (object model in models)
            {
                OLVListItem row = new OLVListItem(model);
                row.Depth = depth;
                rows.Add(row);
                if (IsExpanded(model) && CanExpand(model) && ChildrenGetter != null)
                {
                    AddRows(ChildrenGetter(model), depth + 1, rows);
                }
            }
        }

        protected override string GetCellText(OLVListItem item, int columnIndex)
        {
            string text = base.GetCellText(item, columnIndex);
            if (columnIndex != 0)
            {
                return text;
            }
            // The library draws the indent and expand glyph inside the cell, leaving the text
            // alone. This stub writes spaces and a "+", "-" or blank mark into the first column's
            // text instead, so that cell reads longer than the aspect value.
            return Indent(item) + (!CanExpand(item.RowObject) ? LeafMark : IsExpanded(item.RowObject) ? CollapseMark : ExpandMark) + text;
        }

        private static string Indent(OLVListItem item) => new string(' ', 4 * item.Depth);

        /// <summary>A click on the expand mark toggles the branch and is not passed on as a cell click.</summary>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            if (e.Item != null && e.ColumnIndex == 0 && CanExpand(e.Item.RowObject))
            {
                Rectangle label = e.Item.GetBounds(ItemBoundsPortion.Label);
                int markEnd = label.Left + TextRenderer.MeasureText(Indent(e.Item) + ExpandMark, Font).Width;
                if (e.Location.X >= label.Left && e.Location.X < markEnd)
                {
                    if (e.ClickCount == 1)
                    {
                        if (IsExpanded(e.Item.RowObject))
                        {
                            Collapse(e.Item.RowObject);
                        }
                        else
                        {
                            Expand(e.Item.RowObject);
                        }
                    }
                    return;
                }
            }
            base.OnCellClick(e);
        }

        /// <summary>Holds the tree line colour the callers set; the rows show the tree by indenting.</summary>
        public class TreeRenderer
        {
            /// <summary>
            /// In the library, TreeRenderer draws the branch lines with this pen. Here it is only
            /// stored, and no lines are drawn.
            /// </summary>
            public Pen LinePen { get; set; } = new Pen(Color.Blue, 1f);
        }
    }
}
