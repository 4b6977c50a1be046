// Stands in for ObjectListView (BrightIdeasSoftware), which no registry serves: a WinForms ListView
// in details mode whose rows are model objects, with only the members this program calls.
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A details ListView showing one row per model object, one cell per OLVColumn. The items are
    /// always built in full (VirtualMode is kept but not used). RefreshObject(s) rebuild the rows from
    /// the models and keep the selection, the focused row and the top row.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly Dictionary<object, OLVListItem> itemOfModel = new Dictionary<object, OLVListItem>();

        private int selectionEventsSuspended;

        private bool selectionChangePending;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        // The designers bracket their settings with BeginInit/EndInit; nothing needs deferring here.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Kept for the designer; the standard header is used.</summary>
        public int HeaderMaximumHeight { get; set; } = -1;

        /// <summary>Kept for the designer; the standard header is used.</summary>
        public bool OwnerDrawnHeader { get; set; }

        /// <summary>Kept for the designer; cells are not edited in place.</summary>
        public bool CellEditUseWholeCell { get; set; }

        /// <summary>Kept for the designer; the items are always built in full.</summary>
        public new bool VirtualMode { get; set; }

        public event EventHandler<FormatRowEventArgs> FormatRow;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public event EventHandler<CellClickEventArgs> CellClick;

        /// <summary>Raised once, when the application next goes idle, after the selected models changed (as the library does).</summary>
        public event EventHandler SelectionChanged;

        public virtual IList SelectedObjects
        {
            get
            {
                ArrayList models = new ArrayList();
                foreach (ListViewItem item in SelectedItems)
                {
                    models.Add(((OLVListItem)item).RowObject);
                }
                return models;
            }
            set
            {
                ChangeSelection(delegate
                {
                    SelectedIndices.Clear();
                    if (value == null)
                    {
                        return;
                    }
                    foreach (object model in value)
                    {
                        OLVListItem item = ModelToItem(model);
                        if (item != null)
                        {
                            item.Selected = true;
                        }
                    }
                });
            }
        }

        /// <summary>The model of the only selected row, else null. Setting it selects and focuses that row alone.</summary>
        public virtual object SelectedObject
        {
            get => SelectedItems.Count == 1 ? ((OLVListItem)SelectedItems[0]).RowObject : null;
            set => SelectObject(value, true);
        }

        /// <summary>Selects the row of the model and deselects all others.</summary>
        public virtual void SelectObject(object modelObject, bool setFocus)
        {
            OLVListItem item = ModelToItem(modelObject);
            if (item == null)
            {
                return;
            }
            if (SelectedItems.Count != 1 || !item.Selected)
            {
                ChangeSelection(delegate
                {
                    SelectedIndices.Clear();
                    item.Selected = true;
                });
            }
            if (setFocus)
            {
                item.Focused = true;
            }
        }

        public virtual void SelectObjects(IList modelObjects)
        {
            SelectedObjects = modelObjects;
        }

        public virtual void RefreshObject(object modelObject)
        {
            BuildList();
        }

        public virtual void RefreshObjects(IList modelObjects)
        {
            BuildList();
        }

        /// <summary>The rows to show, in order, each holding its model (and depth for a tree).</summary>
        protected virtual IEnumerable<OLVListItem> EnumerateRows()
        {
            return new OLVListItem[0];
        }

        protected virtual string GetCellText(OLVListItem item, int columnIndex)
        {
            return Columns[columnIndex] is OLVColumn column ? column.GetStringValue(item.RowObject) : "";
        }

        protected OLVListItem ModelToItem(object modelObject)
        {
            if (modelObject != null && itemOfModel.TryGetValue(modelObject, out OLVListItem item))
            {
                return item;
            }
            return null;
        }

        /// <summary>
        /// Refills the rows in place when the same models are shown in the same order; otherwise
        /// recreates the items.
        /// </summary>
        protected void BuildList()
        {
            List<OLVListItem> rows = new List<OLVListItem>(EnumerateRows());
            bool sameRows = rows.Count == Items.Count;
            for (int i = 0; sameRows && i < rows.Count; i++)
            {
                OLVListItem shown = (OLVListItem)Items[i];
                sameRows = Equals(shown.RowObject, rows[i].RowObject) && shown.Depth == rows[i].Depth;
            }
            BeginUpdate();
            try
            {
                if (sameRows)
                {
                    foreach (ListViewItem item in Items)
                    {
                        FillItem((OLVListItem)item);
                    }
                    return;
                }
                IList selection = SelectedObjects;
                object focused = (FocusedItem as OLVListItem)?.RowObject;
                bool keepTop = IsHandleCreated && Items.Count > 0 && (View == View.Details || View == View.List);
                object top = keepTop ? (TopItem as OLVListItem)?.RowObject : null;
                ChangeSelection(delegate
                {
                    Items.Clear();
                    itemOfModel.Clear();
                    foreach (OLVListItem row in rows)
                    {
                        FillItem(row);
                        if (row.RowObject != null && !itemOfModel.ContainsKey(row.RowObject))
                        {
                            itemOfModel.Add(row.RowObject, row);
                        }
                    }
                    Items.AddRange(rows.ToArray());
                    foreach (object model in selection)
                    {
                        OLVListItem item = ModelToItem(model);
                        if (item != null)
                        {
                            item.Selected = true;
                        }
                    }
                });
                OLVListItem focusedItem = ModelToItem(focused);
                if (focusedItem != null)
                {
                    focusedItem.Focused = true;
                }
                OLVListItem topItem = ModelToItem(top);
                if (topItem != null)
                {
                    TopItem = topItem;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private void FillItem(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = GetCellText(item, i);
                if (i == 0)
                {
                    item.Text = text;
                }
                else if (i < item.SubItems.Count)
                {
                    item.SubItems[i].Text = text;
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }
            item.ForeColor = ForeColor;
            item.ImageSelector = null;
            FormatRow?.Invoke(this, new FormatRowEventArgs(item));
            if (FormatCell != null)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    FormatCell(this, new FormatCellEventArgs(item));
                }
            }
            switch (item.ImageSelector)
            {
            case int index:
                item.ImageIndex = index;
                break;
            case string key:
                item.ImageKey = key;
                break;
            case Image image when SmallImageList != null:
                item.ImageKey = ImageKeyOf(image);
                break;
            default:
                item.ImageIndex = -1;
                break;
            }
        }

        /// <summary>
        /// An Image given as selector is added to SmallImageList once, under a key made from its
        /// pixels (ImageList hands out a new Image object on every read).
        /// </summary>
        private string ImageKeyOf(Image image)
        {
            string key;
            using (MemoryStream stream = new MemoryStream())
            using (MD5 md5 = MD5.Create())
            {
                image.Save(stream, ImageFormat.Png);
                key = "olv:" + Convert.ToBase64String(md5.ComputeHash(stream.ToArray()));
            }
            if (!SmallImageList.Images.ContainsKey(key))
            {
                SmallImageList.Images.Add(key, image);
            }
            return key;
        }

        /// <summary>Runs a selection change and raises SelectionChanged on idle if the selected models differ.</summary>
        private void ChangeSelection(Action change)
        {
            IList before = SelectedObjects;
            selectionEventsSuspended++;
            try
            {
                change();
            }
            finally
            {
                selectionEventsSuspended--;
            }
            IList after = SelectedObjects;
            bool same = before.Count == after.Count;
            for (int i = 0; same && i < after.Count; i++)
            {
                same = Equals(before[i], after[i]);
            }
            if (!same)
            {
                SelectionChangedOnIdle();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (selectionEventsSuspended == 0)
            {
                SelectionChangedOnIdle();
            }
        }

        /// <summary>Changes made before the application is idle again raise one SelectionChanged.</summary>
        private void SelectionChangedOnIdle()
        {
            if (!selectionChangePending)
            {
                selectionChangePending = true;
                Application.Idle += HandleApplicationIdle;
            }
        }

        private void HandleApplicationIdle(object sender, EventArgs e)
        {
            Application.Idle -= HandleApplicationIdle;
            selectionChangePending = false;
            if (!IsDisposed)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OnCellClick(MakeCellClickArgs(e, 1));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnCellClick(MakeCellClickArgs(e, 2));
        }

        private CellClickEventArgs MakeCellClickArgs(MouseEventArgs e, int clickCount)
        {
            ListViewHitTestInfo hit = HitTest(e.Location);
            int columnIndex = hit.Item != null && hit.SubItem != null ? hit.Item.SubItems.IndexOf(hit.SubItem) : -1;
            return new CellClickEventArgs(hit.Item as OLVListItem, columnIndex, clickCount, e.Location);
        }

        protected virtual void OnCellClick(CellClickEventArgs e)
        {
            CellClick?.Invoke(this, e);
        }
    }
}
