// Stands in for ObjectListView (BrightIdeasSoftware), which no registry serves: the event
// argument classes this program's handlers take.
using System;
using System.Drawing;

namespace BrightIdeasSoftware
{
    /// <summary>Raised for each row as its item is filled, so the row can be coloured or given an image.</summary>
    public class FormatRowEventArgs : EventArgs
    {
        public FormatRowEventArgs(OLVListItem item)
        {
            Item = item;
        }

        public OLVListItem Item { get; }
    }

    /// <summary>Raised for each cell of a row after FormatRow.</summary>
    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public FormatCellEventArgs(OLVListItem item, int columnIndex, OLVColumn column)
            : base(item)
        {
            ColumnIndex = columnIndex;
            Column = column;
        }

        public int ColumnIndex { get; }

        public OLVColumn Column { get; }
    }

    /// <summary>A mouse click on a cell; Item is null when the click hit no row.</summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(OLVListItem item, int columnIndex, int clickCount, Point location)
        {
            Item = item;
            ColumnIndex = columnIndex;
            ClickCount = clickCount;
            Location = location;
        }

        public OLVListItem Item { get; }

        public int ColumnIndex { get; }

        public int ClickCount { get; }

        public Point Location { get; }
    }

    /// <summary>Model and Item are null after ExpandAll.</summary>
    public class TreeBranchExpandedEventArgs : EventArgs
    {
        public TreeBranchExpandedEventArgs(object model, OLVListItem item)
        {
            Model = model;
            Item = item;
        }

        public object Model { get; }

        public OLVListItem Item { get; }
    }

    /// <summary>Model and Item are null after CollapseAll.</summary>
    public class TreeBranchCollapsedEventArgs : EventArgs
    {
        public TreeBranchCollapsedEventArgs(object model, OLVListItem item)
        {
            Model = model;
            Item = item;
        }

        public object Model { get; }

        public OLVListItem Item { get; }
    }
}
