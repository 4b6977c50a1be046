// Stands in for ObjectListView (BrightIdeasSoftware), which no registry serves: the column type,
// the list item and the delegates, with only the members this program calls.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate bool CanExpandGetterDelegate(object model);

    public delegate IEnumerable ChildrenGetterDelegate(object model);

    /// <summary>
    /// A details column that reads its cell value from the row's model object.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn(string title, string aspectName)
        {
            Text = title;
            AspectName = aspectName;
        }

        /// <summary>Name of the model's property or field shown when no AspectGetter is set.</summary>
        public string AspectName { get; set; }

        public AspectGetterDelegate AspectGetter { get; set; }

        public bool Sortable { get; set; } = true;

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            if (rowObject == null || string.IsNullOrEmpty(AspectName))
                return null;
            Type type = rowObject.GetType();
            PropertyInfo property = type.GetProperty(AspectName);
            if (property != null)
                return property.GetValue(rowObject, null);
            return type.GetField(AspectName)?.GetValue(rowObject);
        }

        public string GetStringValue(object rowObject) => Convert.ToString(GetValue(rowObject)) ?? "";
    }

    /// <summary>
    /// A row of an ObjectListView: the model object it shows and the image chosen for it.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }

        /// <summary>An image index, an image key of the list's SmallImageList, or an Image.</summary>
        public object ImageSelector { get; set; }

        /// <summary>Depth of the row in a TreeListView (0 for roots).</summary>
        internal int Depth;
    }
}
