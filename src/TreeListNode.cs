/*
 * Holds one row of a parameter tree shown in a DisTreeListView: a named value with display text,
 * numeric range and decimal places or choice lists, plus a collection of child rows. Parent,
 * Level, Index and the sibling links are all derived from parentNode links, and the owning view is
 * found by climbing to the topmost node and then cached in treeView. Expand, collapse, the
 * expansion queries and selection all delegate to the view, and do nothing or return false until
 * the view's window handle exists. ValueText turns Value into display text, either scaling
 * integers by DecimalPlaces or mapping an int index into the caption list for the current
 * language. ToSaveNode and FormSaveNode copy name, text, value and enabled state recursively to
 * and from SaveNode trees, and Clone deep-copies the node through binary serialization.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using BrightIdeasSoftware;
using PLC.Control.Main;
using PLC.Data.SerializerTool;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
    /// <summary>
    /// Serializable lets Clone round-trip the node through BinarySerializer; every field marked
    /// NonSerialized below comes back as null or 0 in the copy.
    /// </summary>
    [Serializable]
    public class TreeListNode
    {
        #region 字段

        /// <summary>
        /// Owning view, which is set on the topmost node and otherwise filled lazily by TreeView;
        /// because it is not serialized, a cloned node starts out detached.
        /// </summary>
        [NonSerialized]
        internal DisTreeListView treeView;

        /// <summary>
        /// Link to the containing node; for top-level rows this is the view's Root, which Parent
        /// hides. FindTreeView and NextNode read it directly.
        /// </summary>
        [NonSerialized]
        internal TreeListNode parentNode;

        /// <summary>
        /// Free slot for caller data, hidden from property grids; it is not serialized, so Clone
        /// drops it.
        /// </summary>
        [NonSerialized]
        [Localizable(false)]
        [Browsable(false)]
        [Bindable(BindableSupport.Yes)]
        [DefaultValue(null)]
        [TypeConverter(typeof(StringConverter))]
        public object Tag;

        /// <summary>
        /// Not serialized, so a Clone resets it to 0.
        /// </summary>
        [NonSerialized]
        public int AuxiliaryNum;

        /// <summary>
        /// The string constructor sets this to InputTextBox and the OperationType constructor sets
        /// it to the caller's value; every other constructor uses None.
        /// </summary>
        private DispensingEx.DispensingEx.OperationType operType;

        /// <summary>
        /// Digits after the decimal point, used by ValueText both to scale integer Values and to
        /// build the format string.
        /// </summary>
        private int decimalPlaces = 0;

        /// <summary>
        /// Maximum and Minimum are stored for callers; nothing in this class compares Value against
        /// them.
        /// </summary>
        private double maximum;

        private double minimum;

        /// <summary>
        /// Caption list indexed by an int Value; when it is non-null, ValueText switches from
        /// numeric formatting to caption lookup, and enumtermEn is used instead when the system
        /// language is English.
        /// </summary>
        private string[] enumterm;

        private string[] enumtermEn;

        private string name;

        private string text;

        private object value;

        private string unit;

        private string no;

        /// <summary>
        /// Child rows; each constructor creates the collection with this node as its owner, so it
        /// is non-null after construction.
        /// </summary>
        private TreeNodeCollection nodes;

        private bool enabled;

        #endregion

        #region 属性

        [Browsable(false)]
        public DisTreeListView TreeView => treeView ?? (treeView = FindTreeView());

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DisTreeListView FindTreeView()
        {
            // Climbs parentNode links to the topmost node and returns that node's treeView, which
            // is null if that node was never attached to a view.
            TreeListNode treeListNode = this;
            while (treeListNode.parentNode != null)
            {
                treeListNode = treeListNode.parentNode;
            }
            return treeListNode.treeView;
        }

        [Browsable(false)]
        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Top-level rows have a null Parent (see Parent), so they report 0 whatever their
                // position; any other row reports its position in the parent's Nodes.
                if (Parent == null)
                {
                    return 0;
                }
                return Parent.Nodes.IndexOf(this);
            }
        }

        [Browsable(false)]
        public int Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Counts Parent steps recursively: a row directly under the view's Root is 0, its
                // child is 1 and a grandchild is 2.
                if (Parent != null)
                {
                    return Parent.Level + 1;
                }
                return 0;
            }
        }

        [Browsable(false)]
        public TreeListNode NextNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses parentNode rather than Parent, so top-level rows also find their next
                // sibling under the view's Root; a detached node gets null.
                if (parentNode == null)
                {
                    return null;
                }
                // Example: the second of three children gives num 2, which is below Count 3, so
                // the third child is returned; the third child gives 3 and therefore null.
                int num = parentNode.Nodes.IndexOf(this) + 1;
                if (num < parentNode.Nodes.Count)
                {
                    return parentNode.Nodes[num];
                }
                return null;
            }
        }

        [Browsable(false)]
        public TreeListNode PrevNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Goes through Index, so both first children and top-level rows give num -1 and
                // return null; Parent is non-null whenever num is 0 or more.
                int num = Index - 1;
                if (num >= 0)
                {
                    return Parent.Nodes[num];
                }
                return null;
            }
        }

        [Browsable(false)]
        public TreeListNode Parent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Hides the view's invisible Root: a node directly under it reports no parent and
                // so counts as level 0. Before a view is found, the raw parentNode is returned.
                if (TreeView != null && parentNode == TreeView.Root)
                {
                    return null;
                }
                return parentNode;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Expand()
        {
            // Does nothing until the view's window handle exists, and the request is not
            // remembered for later.
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (!IsExpanded)
            {
                ExpandNode(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExpandAll()
        {
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (!IsExpanded)
            {
                ExpandNode(this);
            }
            // Only direct children are passed to ExpandNode; deeper descendants are not visited
            // and stay as they were.
            foreach (TreeListNode node in Nodes)
            {
                ExpandNode(node);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Collapse()
        {
            // Skipped when the row is not expanded or the handle is missing, so calling it on a
            // collapsed or unattached node has no effect.
            if (TreeView != null && TreeView.IsHandleCreated && IsExpanded)
            {
                TreeView.Collapse(this);
            }
        }

        [Browsable(false)]
        public bool IsExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns false before the view's handle exists as well as for collapsed rows.
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                return TreeView.IsExpanded(this);
            }
        }

        [Browsable(false)]
        public bool CanExpand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Like IsExpanded, this reports false until the view's handle exists, whatever
                // children the node has.
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                return TreeView.CanExpand(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExpandNode(TreeListNode node)
        {
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            // When the view reports the argument as expandable it is expanded directly; otherwise
            // the ancestor chain of this node is gathered and each expandable link is expanded
            // from the outermost inward.
            if (node.CanExpand)
            {
                // treeView is non-null here because the TreeView check above has already cached
                // it.
                treeView.Expand(node);
                return;
            }
            List<TreeListNode> list = new List<TreeListNode>();
            CollectAncestors(this, list);
            foreach (TreeListNode item in list)
            {
                if (item.CanExpand)
                {
                    treeView.Expand(item);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectAncestors(TreeListNode node, List<TreeListNode> nodes)
        {
            if (nodes == null)
            {
                nodes = new List<TreeListNode>();
            }
            // Inserting at position 0 while recursing upward leaves the list ordered from the
            // top-level ancestor down; starting at level 2 gives [level 0, level 1, level 2].
            nodes.Insert(0, node);
            // Stops at level 0, where Parent is null.
            if (node.Level > 0)
            {
                CollectAncestors(node.Parent, nodes);
            }
        }

        [Browsable(false)]
        public bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                // Reads the ObjectListView base's SelectedObjects, so this is true only while the
                // row is among the view's selected model objects.
                return ((ObjectListView)TreeView).SelectedObjects.Contains(this);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return;
                }
                if (value)
                {
                    // Selects with focus only if the row is not already selected, so a repeated
                    // true does not reselect or move focus.
                    if (!((ObjectListView)TreeView).SelectedObjects.Contains(this))
                    {
                        ((ObjectListView)TreeView).SelectObject(this, setFocus: true);
                    }
                }
                else if (((ObjectListView)TreeView).SelectedObjects.Contains(this))
                {
                    // Deselecting removes only this node from the current selection and assigns
                    // the list back, so other selected rows stay selected.
                    IList selected = ((ObjectListView)TreeView).SelectedObjects;
                    selected.Remove(this);
                    ((ObjectListView)TreeView).SelectedObjects = selected;
                }
            }
        }

        public DispensingEx.DispensingEx.OperationType OperType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return operType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                operType = value;
            }
        }

        public int DecimalPlaces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return decimalPlaces;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                decimalPlaces = value;
            }
        }

        public double Maximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return maximum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                maximum = value;
            }
        }

        public double Minimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minimum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                minimum = value;
            }
        }

        public string[] Enumterm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return enumterm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                enumterm = value;
            }
        }

        public string[] EnumtermEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return enumtermEn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                enumtermEn = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                text = value;
            }
        }

        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Builds a looked-up prefix followed by DecimalPlaces, so the number of digits printed
        /// matches the scaling done by Scaled.
        /// </summary>
        private string NumberFormat => HO4My52ZwiOoE4L5vEJ.EXTNJvzlnJncNIsZjn.KCvnlD1F1G(42118) + DecimalPlaces.ToString();

        /// <summary>
        /// Turns a fixed-point integer into its real value: raw 12345 with DecimalPlaces 2 gives
        /// 12345 / 100 = 123.45, and with 0 the value is unchanged.
        /// </summary>
        private double Scaled(double raw) => raw / Math.Pow(10.0, DecimalPlaces);

        public string ValueText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = Value;
                // With no caption list, a double is printed as it is with DecimalPlaces digits,
                // while each integer type is first divided by 10^DecimalPlaces; unmatched types
                // fall through to the checks after this block.
                if (Enumterm == null)
                {
                    if (obj is double val)
                        return val.ToString(NumberFormat);
                    if (obj is long num)
                        return Scaled(num).ToString(NumberFormat);
                    if (obj is ulong num2)
                        return Scaled(num2).ToString(NumberFormat);
                    if (obj is int num3)
                        return Scaled(num3).ToString(NumberFormat);
                    if (obj is uint num4)
                        return Scaled(num4).ToString(NumberFormat);
                    if (obj is short num5)
                        return Scaled(num5).ToString(NumberFormat);
                    if (obj is ushort num6)
                        return Scaled(num6).ToString(NumberFormat);
                    if (obj is sbyte num7)
                        return Scaled(num7).ToString(NumberFormat);
                    if (obj is byte b)
                        return Scaled(b).ToString(NumberFormat);
                    // A bool prints through bool.ToString, as True or False.
                    if (obj is bool flag)
                        return flag.ToString();
                }
                else if (obj is int index && Enumterm.Length != 0 && EnumtermEn != null && EnumtermEn.Length != 0)
                {
                    // Reached only for an int Value when both caption arrays are non-empty;
                    // English picks EnumtermEn and any other language picks Enumterm, using Value
                    // as a 0-based index.
                    if (Language.SysLanguage == Language.LanguageEnum.English)
                    {
                        return EnumtermEn[index];
                    }
                    return Enumterm[index];
                }

                // Shared fallback for both branches: strings print unchanged, and the two array
                // types print fixed looked-up captions rather than their contents. Anything else,
                // including null or a non-int Value with a caption list, gives empty text.
                if (obj is string result)
                {
                    return result;
                }
                if (obj is bool[,])
                {
                    return HO4My52ZwiOoE4L5vEJ.EXTNJvzlnJncNIsZjn.KCvnlD1F1G(12848);
                }
                if (obj is PointF[,])
                {
                    return HO4My52ZwiOoE4L5vEJ.EXTNJvzlnJncNIsZjn.KCvnlD1F1G(42742);
                }
                return "";
            }
        }

        public string Unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return unit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                unit = value;
            }
        }

        public string No
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return no;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                no = value;
            }
        }

        public TreeNodeCollection Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nodes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                nodes = value;
            }
        }

        /// <summary>Set by the robot version when it builds its nodes; nothing here reads them.</summary>
        public int ImageIndex { get; set; }

        public bool IsCommand { get; set; }

        public bool IsMove { get; set; }

        public bool CanEnanle { get; set; }

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                enabled = value;
            }
        }

        #endregion

        #region 方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FormSaveNode(SaveNode sNode)
        {
            // Copies only name, text, value and enabled state; this node's DecimalPlaces, range,
            // Unit, caption lists and OperType keep their current values.
            Name = sNode.Name;
            Text = sNode.Text;
            Value = sNode.Value;
            Enabled = sNode.Enabled;

            // Existing children are discarded and rebuilt from sNode. Each new child comes from
            // the parameterless constructor, so it has default formatting (0 decimal places, no
            // caption list, OperType None) before its saved fields are applied.
            Nodes.Clear();
            if (sNode.Nodes.Count > 0)
            {
                foreach (SaveNode node in sNode.Nodes)
                {
                    Nodes.Add(new TreeListNode());
                    // The last entry of Nodes is the child just added, which then loads its own
                    // subtree recursively.
                    Nodes[Nodes.Count - 1].FormSaveNode(node);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SaveNode ToSaveNode()
        {
            // Saves the same four fields that FormSaveNode restores, so a round trip keeps the
            // tree shape, names, texts, values and enabled flags but not formatting, ranges or
            // captions.
            SaveNode saveNode = new SaveNode(Name, Text, Value, Enabled);
            if (Nodes.Count > 0)
            {
                foreach (TreeListNode node in Nodes)
                {
                    // Depth-first recursion keeps the child order, which is the order FormSaveNode
                    // later rebuilds.
                    saveNode.Nodes.Add(node.ToSaveNode());
                }
            }
            return saveNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Deep copy through binary serialization: the serializable graph under this node is
            // copied, while treeView, parentNode, Tag and AuxiliaryNum come back null or 0, so the
            // copy is detached from any view.
            byte[] buffer = BinarySerializer.Serialize(this);
            return BinarySerializer.Deserialize<TreeListNode>(buffer);
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// This constructor is for numeric parameters. Integer values are read as fixed-point with
        /// DecimalPlaces digits, limited by Minimum and Maximum. Without Minimum and Unit the range
        /// starts at 0 and no unit is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, object Value, int DecimalPlaces, double Maximum, double Minimum = 0.0, string Unit = "")
        {
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            this.DecimalPlaces = DecimalPlaces;
            this.Maximum = Maximum;
            this.Minimum = Minimum;
            this.Unit = Unit;
            // Enumterm stays null in this form, so ValueText uses numeric formatting with the
            // given DecimalPlaces.
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, object Value, string[] Enumterm, string[] EnumtermEn)
        {
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            this.Enumterm = Enumterm;
            this.EnumtermEn = EnumtermEn;
            // Both caption arrays are set, so ValueText maps an int Value to a caption;
            // DecimalPlaces and the range stay at 0 and Unit stays null.
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// The robot version's choice parameters: Value is an int index into Messages, which serve as
        /// the choice list in every language. ValueType names the enum the index stands for.
        /// </summary>
        public TreeListNode(string Name, string Text, object Value, Type ValueType, string[] Messages)
            : this(Name, Text, Value, Messages, Messages)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, bool Value)
        {
            this.Name = Name;
            this.Text = Text;
            // With no caption list, ValueText prints this bool Value as True or False.
            this.Value = Value;
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, bool[,] bools)
        {
            this.Name = Name;
            this.Text = Text;
            // For a bool[,] Value, ValueText shows a fixed caption rather than the cells.
            Value = bools;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, PointF[,] points)
        {
            this.Name = Name;
            this.Text = Text;
            // For a PointF[,] Value, ValueText shows a fixed caption rather than the points.
            Value = points;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, DispensingEx.DispensingEx.OperationType OperType = DispensingEx.DispensingEx.OperationType.None)
        {
            this.Name = Name;
            this.Text = Text;
            // Value is null, so ValueText is empty; apart from name and text, the caller's
            // OperType is the only setting this form takes.
            Value = null;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            this.OperType = OperType;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, string Value)
        {
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            No = "";
            // The only constructor that fixes OperType to InputTextBox, for string Values.
            OperType = DispensingEx.DispensingEx.OperationType.InputTextBox;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode(string Name, string Text, object Value)
        {
            this.Name = Name;
            this.Text = Text;
            // Chosen when the argument's static type matches no more specific overload, such as an
            // int or an enum; ValueText then picks the display from the runtime type.
            this.Value = Value;
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeListNode()
        {
            // Parameterless form that FormSaveNode uses for rebuilt children: the text fields
            // start empty and Value starts null.
            Name = "";
            Text = "";
            Value = null;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingEx.DispensingEx.OperationType.None;
            Nodes = new TreeNodeCollection(this);
            Enabled = true;
        }

        #endregion
    }
}
