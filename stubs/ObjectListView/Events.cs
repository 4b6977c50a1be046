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
        public FormatCellEventArgs(OLVListItem item)
            : base(item)
        {
        }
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

    public class TreeBranchExpandedEventArgs : EventArgs
    {
    }

    public class TreeBranchCollapsedEventArgs : EventArgs
    {
    }
}
