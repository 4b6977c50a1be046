/*
 * A serializable tree node holding one parameter for a dispensing-arc tree list view: name,
 * display text, a value of one of several types, decimal places, limits, enum labels, unit,
 * operation type and child nodes. The node finds its view lazily by walking parent links to the
 * top node. Expand, collapse, selection and state queries are forwarded to that view only once its
 * window handle exists; before that they do nothing or return false. ValueText turns the raw value
 * into display text. FormSaveNode and ToSaveNode convert a subtree to and from SaveNode
 * recursively, and Clone copies the node through a binary serialize/deserialize round trip.
 */
using BrightIdeasSoftware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PLC.Data.SerializerTool;
using PLC.DispensingEx;
using PLC.Control.Main;

namespace PLC.Dispensing
{
    [Serializable]
    public class TreeListNodeArc
    {
        /// <summary>
        /// Cache of the owning view, filled by the TreeView getter. Once it holds a non-null view
        /// it is never looked up again, so the node keeps reporting that view.
        /// </summary>
        [NonSerialized]
        internal DisArcTreeListView treeView;
        /// <summary>
        /// Raw parent link. For top-level nodes it points at the view's hidden root, which the
        /// Parent property reports as null; code that needs the real container reads this field
        /// instead.
        /// </summary>
        [NonSerialized]
        internal TreeListNodeArc parent;
        [NonSerialized]
        [TypeConverter(typeof(StringConverter))]
        [Browsable(false)]
        [DefaultValue(null)]
        [Localizable(false)]
        [Bindable(true)]
        public object Tag;
        [NonSerialized]
        public int AuxiliaryNum;

        /// <summary>
        /// 获取节点所属的TreeListView.
        /// </summary>
        [Browsable(false)]
        public DisArcTreeListView TreeView
        {
            get
            {
                // FindTreeView's result is stored even when it is null, so a node outside any view
                // repeats the parent walk on every access until a view is found.
                if (treeView == null)
                {
                    treeView = FindTreeView();
                }
                return treeView;
            }
        }

        /// <summary>
        /// Returns whatever the top node's treeView field holds, without caching it. For a node
        /// that is itself the top of a tree this is its own field.
        /// </summary>
        internal DisArcTreeListView FindTreeView()
        {
            TreeListNodeArc treeListNode = this;
            // Walks the parent links to the topmost node, whose treeView field holds the view.
            while (treeListNode.parent != null)
            {
                treeListNode = treeListNode.parent;
            }
            return treeListNode.treeView;
        }

        /// <summary>
        /// 获取节点在父节点中的索引.
        /// </summary>
        [Browsable(false)]
        public int Index
        {
            get
            {
                // Top-level nodes always report Index 0, whatever their position among the root's
                // children, because Parent hides the root. For example, the third top-level node
                // also reports 0.
                if (Parent == null)
                {
                    return 0;
                }
                return Parent.Nodes.IndexOf(this);
            }
        }

        /// <summary>
        /// 获取项在TreeListView中的级别.
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            get
            {
                // Counts steps up through Parent: a top-level node is 0, its child 1, a grandchild
                // 2.
                if (Parent == null)
                {
                    return 0;
                }
                return Parent.Level + 1;
            }
        }

        /// <summary>
        /// 获取项的下一个节点.
        /// </summary>
        [Browsable(false)]
        public TreeListNodeArc NextNode
        {
            get
            {
                // Parent is null for top-level nodes, so the parent field (the view's root for
                // them) is used. PrevNode at index 0 returns null without touching Parent.
                int next = parent == null ? 0 : parent.Nodes.IndexOf(this) + 1;
                // The next > 0 test short-circuits before parent is dereferenced when parent is
                // null. Example: the node at position 2 of 4 children gives next = 3 < 4, so child
                // 3 is returned; the node at position 3 gives next = 4, so the result is null.
                if (next > 0 && next < parent.Nodes.Count)
                {
                    return parent.Nodes[next];
                }
                return null;
            }
        }

        /// <summary>
        /// 获取项的上一个节点.
        /// </summary>
        [Browsable(false)]
        public TreeListNodeArc PrevNode
        {
            get
            {
                // Index is computed twice, each time through Parent.Nodes.IndexOf. Since top-level
                // nodes report Index 0, they never get a previous node here.
                if (Index - 1 >= 0)
                {
                    return Parent.Nodes[Index - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// 获取或设置父节点.
        /// </summary>
        [Browsable(false)]
        public TreeListNodeArc Parent
        {
            get
            {
                // A node whose parent is the view's hidden root reports no parent. Top-level nodes
                // therefore have Level 0 and Index 0.
                if (TreeView != null && parent == TreeView.Root)
                {
                    return null;
                }
                return parent;
            }
        }

        /// <summary>
        /// 扩展节点.
        /// </summary>
        public void Expand()
        {
            // Before the view has a handle the call is simply dropped; nothing is remembered to
            // expand later.
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (!IsExpanded)
            {
                ExpandNode(this);
            }
        }

        /// <summary>
        /// 扩展节点(包括根节点).
        /// </summary>
        public void ExpandAll()
        {
            // Same handle guard as Expand, so nothing opens before the view has a window.
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (!IsExpanded)
            {
                ExpandNode(this);
            }
            // Only direct children are passed to ExpandNode, which does not recurse, so
            // grandchildren and deeper levels keep their current state.
            foreach (TreeListNodeArc node in Nodes)
            {
                ExpandNode(node);
            }
        }

        /// <summary>
        /// 折叠节点.
        /// </summary>
        public void Collapse()
        {
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (IsExpanded)
            {
                TreeView.Collapse(this);
            }
        }

        /// <summary>
        /// 获取节点的扩展状态.
        /// </summary>
        [Browsable(false)]
        public bool IsExpanded
        {
            get
            {
                // Reports false whenever the handle is missing, whatever the view would say, so
                // callers cannot distinguish "collapsed" from "not shown yet".
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                return TreeView.IsExpanded(this);
            }
        }

        /// <summary>
        /// 获取节点是否可以扩展.
        /// </summary>
        [Browsable(false)]
        public bool CanExpand
        {
            get
            {
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                return TreeView.CanExpand(this);
            }
        }

        /// <summary>
        /// Shared by Expand and ExpandAll. It either opens the given node or, if that node cannot
        /// expand, opens the chain of this instance's ancestors from the top down.
        /// </summary>
        private void ExpandNode(TreeListNodeArc node)
        {
            if (TreeView == null || !TreeView.IsHandleCreated)
            {
                return;
            }
            if (node.CanExpand)
            {
                // The treeView field is safe to use here because the TreeView getter in the guard
                // above has just cached a non-null view.
                treeView.Expand(node);
                return;
            }
            // The chain is collected from the current instance, not from the argument. Example:
            // for a node at Level 2 the list is [top-level node, its child, this node], and each
            // expandable entry is opened in that order.
            List<TreeListNodeArc> list = new List<TreeListNodeArc>();
            CollectAncestors(this, list);
            foreach (TreeListNodeArc node2 in list)
            {
                if (node2.CanExpand)
                {
                    treeView.Expand(node2);
                }
            }
        }

        /// <summary>
        /// Builds the chain root-first by inserting each node at the front, then recursing through
        /// Parent while Level &gt; 0. It stops at the top-level node, so the hidden root is never
        /// included.
        /// </summary>
        private void CollectAncestors(TreeListNodeArc node, List<TreeListNodeArc> nodes)
        {
            // A list created here is local to this call, so a caller passing null gets nothing
            // back.
            if (nodes == null)
            {
                nodes = new List<TreeListNodeArc>();
            }
            nodes.Insert(0, node);
            if (node.Level > 0)
            {
                CollectAncestors(node.Parent, nodes);
            }
        }

        /// <summary>
        /// 获取或设置当前项是否被选中.
        /// </summary>
        [Browsable(false)]
        public bool IsSelected
        {
            get
            {
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return false;
                }
                return TreeView.SelectedObjects.Contains(this);
            }
            set
            {
                if (TreeView == null || !TreeView.IsHandleCreated)
                {
                    return;
                }
                if (value)
                {
                    // Selects only when not already selected, so repeated true assignments do not
                    // call SelectObject again.
                    if (!TreeView.SelectedObjects.Contains(this))
                    {
                        TreeView.SelectObject(this, true);
                    }
                }
                else if (TreeView.SelectedObjects.Contains(this))
                {
                    // The reduced list is assigned back to SelectedObjects so that the view
                    // applies the new selection. Removing the item from the returned list alone is
                    // not relied on.
                    IList selected = TreeView.SelectedObjects;
                    selected.Remove(this);
                    TreeView.SelectedObjects = selected;
                }
            }
        }

        /// <summary>
        /// 操作类型:读取/写入/窗口回车查看[为窗口回车查看时,tips为读取/写入按钮的值].
        /// </summary>
        public DispensingArcEx.OperationType OperType { get; set; }

        /// <summary>
        /// 小数点后位数.
        /// </summary>
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// 最大值.
        /// </summary>
        public double Maximum { get; set; }

        /// <summary>
        /// 最小值.
        /// </summary>
        public double Minimum { get; set; }

        /// <summary>
        /// 枚举项.
        /// </summary>
        public string[] Enumterm { get; set; }

        /// <summary>
        /// 枚举项en.
        /// </summary>
        public string[] EnumtermEn { get; set; }

        /// <summary>
        /// 节点名.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 节点显示值.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 节点数值.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 界面显示值.
        /// </summary>
        public string ValueText
        {
            get
            {
                // Each branch checks one runtime type in turn. Double values are formatted to
                // DecimalPlaces digits without scaling; for example, 12.3 with DecimalPlaces 2
                // gives "12.30". Number formatting uses the current culture.
                object value = Value;
                if (value is double)
                {
                    double num = (double)value;
                    if (Enumterm == null)
                    {
                        return num.ToString("F" + DecimalPlaces);
                    }
                }
                object obj = Value;
                if (obj is long)
                {
                    long num2 = (long)obj;
                    if (Enumterm == null)
                    {
                        // Integer values are stored scaled and divided by 10^DecimalPlaces. For
                        // example, 12345 with DecimalPlaces 2 becomes 123.45 and is shown as
                        // "123.45"; with DecimalPlaces 0 it stays "12345".
                        double num3 = (double)num2 / Math.Pow(10.0, DecimalPlaces);
                        return num3.ToString("F" + DecimalPlaces);
                    }
                }
                object obj2 = Value;
                if (obj2 is ulong)
                {
                    ulong num4 = (ulong)obj2;
                    if (Enumterm == null)
                    {
                        // Converting to double rounds ulong or long values beyond 2^53, so very
                        // large stored values can display inexactly.
                        double num5 = (double)num4 / Math.Pow(10.0, DecimalPlaces);
                        return num5.ToString("F" + DecimalPlaces);
                    }
                }
                object obj3 = Value;
                if (obj3 is int)
                {
                    int num6 = (int)obj3;
                    if (Enumterm == null)
                    {
                        double num7 = (double)num6 / Math.Pow(10.0, DecimalPlaces);
                        return num7.ToString("F" + DecimalPlaces);
                    }
                }
                object obj4 = Value;
                if (obj4 is uint)
                {
                    uint num8 = (uint)obj4;
                    if (Enumterm == null)
                    {
                        double num9 = (double)num8 / Math.Pow(10.0, DecimalPlaces);
                        return num9.ToString("F" + DecimalPlaces);
                    }
                }
                object obj5 = Value;
                if (obj5 is short)
                {
                    short num10 = (short)obj5;
                    if (Enumterm == null)
                    {
                        double num11 = (double)num10 / Math.Pow(10.0, DecimalPlaces);
                        return num11.ToString("F" + DecimalPlaces);
                    }
                }
                object obj6 = Value;
                if (obj6 is ushort)
                {
                    ushort num12 = (ushort)obj6;
                    if (Enumterm == null)
                    {
                        double num13 = (double)num12 / Math.Pow(10.0, DecimalPlaces);
                        return num13.ToString("F" + DecimalPlaces);
                    }
                }
                object obj7 = Value;
                if (obj7 is sbyte)
                {
                    sbyte b = (sbyte)obj7;
                    if (Enumterm == null)
                    {
                        double num14 = (double)b / Math.Pow(10.0, DecimalPlaces);
                        return num14.ToString("F" + DecimalPlaces);
                    }
                }
                object obj8 = Value;
                if (obj8 is byte)
                {
                    byte b2 = (byte)obj8;
                    if (Enumterm == null)
                    {
                        double num15 = (double)b2 / Math.Pow(10.0, DecimalPlaces);
                        return num15.ToString("F" + DecimalPlaces);
                    }
                }
                object obj9 = Value;
                if (obj9 is bool)
                {
                    bool flag = (bool)obj9;
                    if (Enumterm == null)
                    {
                        // Gives bool.ToString's "True" or "False", not enum labels.
                        return flag.ToString();
                    }
                }
                object obj10 = Value;
                // An int with enum labels reaches this branch only because the earlier int branch
                // requires Enumterm to be null. The value is used directly as an array index; a
                // value outside either array throws.
                if (obj10 is int)
                {
                    int num16 = (int)obj10;
                    // Both label arrays must be non-empty. If only Enumterm is set, an int value
                    // falls through every later branch and the text is "".
                    if (Enumterm != null && Enumterm.Length != 0 && EnumtermEn != null && EnumtermEn.Length != 0)
                    {
                        // English selects EnumtermEn; every other system language uses Enumterm.
                        if (Language.SysLanguage == Language.LanguageEnum.English)
                        {
                            return EnumtermEn[num16];
                        }
                        return Enumterm[num16];
                    }
                }
                object obj11 = Value;
                if (obj11 is string)
                {
                    return Value as string;
                }
                // Two-dimensional arrays show a fixed label rather than their contents. Null and
                // any type not handled above give "".
                if (Value is bool[,])
                {
                    return "矩阵";
                }
                if (Value is PointF[,])
                {
                    return "坐标系";
                }
                return "";
            }
        }

        /// <summary>
        /// 节点单位.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 节点编号.
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// 子节点集.
        /// </summary>
        public TreeNodeArcCollection Nodes { get; set; }
        /// <summary>
        /// 该节点是否可用.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 使用保存节点初始化TN对象.
        /// </summary>
        /// <param name="saveNode">保存节点</param>
        public void FormSaveNode(SaveNode saveNode)
        {
            // Only Name, Text, Value and Enabled are restored. DecimalPlaces, limits, enum labels,
            // Unit and OperType keep this node's current values.
            Name = saveNode.Name;
            Text = saveNode.Text;
            Value = saveNode.Value;
            Enabled = saveNode.Enabled;
            // Existing children are discarded first, so the child list ends up matching saveNode
            // exactly.
            Nodes.Clear();
            if (saveNode.Nodes.Count > 0)
            {
                foreach (SaveNode saveNode2 in saveNode.Nodes)
                {
                    // Children are rebuilt with the parameterless constructor, so their
                    // formatting, enum labels and OperType are defaults, not those of the nodes
                    // that were saved.
                    Nodes.Add(new TreeListNodeArc());
                    Nodes[Nodes.Count - 1].FormSaveNode(saveNode2);
                }
            }
        }

        /// <summary>
        /// 使用TN对象初始化保存节点.
        /// </summary>
        public SaveNode ToSaveNode()
        {
            // Saves the same four members that FormSaveNode restores, so a round trip keeps them
            // and the tree shape and nothing else.
            SaveNode saveNode = new SaveNode(Name, Text, Value, Enabled);
            if (Nodes.Count > 0)
            {
                foreach (TreeListNodeArc node in Nodes)
                {
                    saveNode.Nodes.Add(node.ToSaveNode());
                }
            }
            return saveNode;
        }

        /// <summary>
        /// 深复制.
        /// </summary>
        public object Clone()
        {
            // Deep copy by a serialize-then-deserialize round trip, so Value must be serializable
            // by BinarySerializer. The result is typed object, so callers must cast it.
            byte[] buffer = BinarySerializer.Serialize(this);
            return BinarySerializer.Deserialize<TreeListNodeArc>(buffer);
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, object Value, int DecimalPlaces, double Maximum, double Minimum, string Unit)
        {
            // Enumterm stays null here, so ValueText uses numeric formatting with these
            // DecimalPlaces.
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            this.DecimalPlaces = DecimalPlaces;
            this.Maximum = Maximum;
            this.Minimum = Minimum;
            this.Unit = Unit;
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        /// <param name="Enumterm">枚举项</param>
        /// <param name="EnumtermEn">枚举项en</param>
        public TreeListNodeArc(string Name, string Text, object Value, string[] Enumterm, string[] EnumtermEn)
        {
            // DecimalPlaces stays 0 and Unit stays null. Unit is also null in the bool, string and
            // object constructors, unlike the others, which set it to "".
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            this.Enumterm = Enumterm;
            this.EnumtermEn = EnumtermEn;
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, bool Value)
        {
            // ValueText shows this value as "True" or "False" while Enumterm stays null.
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// ValueText shows the fixed matrix label for this node.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, bool[,] bools)
        {
            this.Name = Name;
            this.Text = Text;
            Value = bools;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// ValueText shows the fixed coordinate-system label for this node.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, PointF[,] points)
        {
            this.Name = Name;
            this.Text = Text;
            Value = points;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        /// <param name="OperType">操作类型</param>
        public TreeListNodeArc(string Name, string Text, DispensingArcEx.OperationType OperType = DispensingArcEx.OperationType.None)
        {
            // Value is null, so ValueText is "" and the node acts as a container or action entry.
            // A constant 0 third argument binds to this overload rather than the object one,
            // because 0 converts implicitly to any enum.
            this.Name = Name;
            this.Text = Text;
            Value = null;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            this.OperType = OperType;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, string Value)
        {
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            No = "";
            // A string-valued node defaults to InputTextBox, while every other constructor defaults
            // to None.
            OperType = DispensingArcEx.OperationType.InputTextBox;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        public TreeListNodeArc(string Name, string Text, object Value)
        {
            // Catches every third argument that no typed overload matches, such as double, int or
            // long values, and leaves Enumterm null, so those values use numeric formatting.
            this.Name = Name;
            this.Text = Text;
            this.Value = Value;
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }

        /// <summary>
        /// 初始化TN对象.
        /// </summary>
        public TreeListNodeArc()
        {
            // Used by FormSaveNode to create children before filling them, so every field gets a
            // non-null default except Value and the enum label arrays.
            Name = "";
            Text = "";
            Value = null;
            DecimalPlaces = 0;
            Unit = "";
            No = "";
            OperType = DispensingArcEx.OperationType.None;
            Nodes = new TreeNodeArcCollection(this);
            Enabled = true;
        }
    }
}
