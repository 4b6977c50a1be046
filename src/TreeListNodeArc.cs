/*
 * Represents one row of a DisArcTreeListView tree: a name, a caption, a value with its display
 * metadata (decimal places, limits, enum labels, unit) and a collection of child nodes. Navigation
 * properties such as Parent, Index and Level come from the parent chain. The owning view is found
 * lazily by walking raw parent links up to the first node that has its view set. Members that
 * touch the view return false or do nothing until the view exists and has a window handle. Trees
 * are persisted by recursive conversion to and from SaveNode, and copied by a binary
 * serialize/deserialize round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using PLC.Control.Main;
using PLC.Data;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
	public class TreeListNodeArc
	{
		/// <summary>
		/// Cached owning view. It is set directly only on some node; the others resolve it through
		/// FindTreeView. Being NonSerialized, it is null again on a cloned node.
		/// </summary>
		[NonSerialized]
		internal DisArcTreeListView treeView;

		/// <summary>
		/// Raw parent link, which can be the view's hidden rootNode; the Parent property hides that
		/// node. It is NonSerialized, so a clone starts detached.
		/// </summary>
		[NonSerialized]
		internal TreeListNodeArc parent;

		[NonSerialized]
		[Browsable(false)]
		[Localizable(false)]
		[DefaultValue(null)]
		[Bindable(true)]
		[TypeConverter(typeof(StringConverter))]
		public object Tag;

		/// <summary>
		/// NonSerialized, so Clone resets it to 0.
		/// </summary>
		[NonSerialized]
		public int AuxiliaryNum;

		private DispensingArcEx.OperationType operType;

		private int decimalPlaces;

		private double maximum;

		private double minimum;

		private string[] enumterm;

		private string[] enumtermEn;

		private string name;

		private string text;

		private object value;

		private string unit;

		private string no;

		private TreeNodeArcCollection nodes;

		[Browsable(false)]
		public DisArcTreeListView TreeView
		{
			get
			{
				// A found view is cached and not searched again; a null result is searched again
				// on each access.
				if (treeView == null)
				{
					treeView = FindTreeView();
				}
				return treeView;
			}
		}

		[Browsable(false)]
		public int Index
		{
			get
			{
				// Top-level nodes report 0 without looking up any sibling list.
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
			get
			{
				if (Parent == null)
				{
					return 0;
				}
				// Recursive depth: top-level is 0, its child 1, a grandchild 2.
				return Parent.Level + 1;
			}
		}

		[Browsable(false)]
		public TreeListNodeArc NextNode
		{
			get
			{
				// Returns null for the last child and for top-level nodes, because without Parent
				// there is no sibling list.
				if (Parent != null && Index + 1 < Parent.Nodes.Count)
				{
					return Parent.Nodes[Index + 1];
				}
				return null;
			}
		}

		[Browsable(false)]
		public TreeListNodeArc PrevNode
		{
			get
			{
				// For a top-level node Index is 0, so this test fails before Parent (null) is
				// dereferenced.
				if (Index - 1 >= 0)
				{
					return Parent.Nodes[Index - 1];
				}
				return null;
			}
		}

		[Browsable(false)]
		public TreeListNodeArc Parent
		{
			get
			{
				// Children of the view's root node are treated as top-level, so Level, Index and
				// sibling navigation stop there.
				if (TreeView != null && parent == TreeView.rootNode)
				{
					return null;
				}
				return parent;
			}
		}

		[Browsable(false)]
		public bool IsExpanded
		{
			get
			{
				// Without a handle the control isn't queried, and false is returned.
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
			get
			{
				if (TreeView == null || !TreeView.IsHandleCreated)
				{
					return false;
				}
				return TreeView.CanExpand(this);
			}
		}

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
				// SelectObject is called only when membership in SelectedObjects differs from the
				// requested value.
				if (value)
				{
					if (!TreeView.SelectedObjects.Contains(this))
					{
						TreeView.SelectObject(this, true);
					}
				}
				else if (TreeView.SelectedObjects.Contains(this))
				{
					TreeView.SelectObject(this, false);
				}
			}
		}

		public DispensingArcEx.OperationType OperType
		{
			get
			{
				return this.operType;
			}
			set
			{
				this.operType = value;
			}
		}

		public int DecimalPlaces
		{
			get
			{
				return this.decimalPlaces;
			}
			set
			{
				this.decimalPlaces = value;
			}
		}

		public double Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				this.maximum = value;
			}
		}

		public double Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				this.minimum = value;
			}
		}

		public string[] Enumterm
		{
			get
			{
				return this.enumterm;
			}
			set
			{
				this.enumterm = value;
			}
		}

		public string[] EnumtermEn
		{
			get
			{
				return this.enumtermEn;
			}
			set
			{
				this.enumtermEn = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string Text
		{
			get
			{
				return this.text;
			}
			set
			{
				this.text = value;
			}
		}

		public object Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		public string ValueText
		{
			get
			{
				// Numeric formatting applies only when no enum labels are set. A double is printed
				// with DecimalPlaces digits, e.g. 1.5 with 3 gives "1.500".
				if (Value is double && Enumterm == null)
				{
					return ((double)Value).ToString("F" + DecimalPlaces);
				}
				// Integer types are read as fixed-point with DecimalPlaces implied digits, e.g.
				// int 12345 with DecimalPlaces 2 is 12345 / 100 = 123.45, shown as "123.45". With
				// 0 places the number is unchanged.
				if (Value is long && Enumterm == null)
				{
					return ((long)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is ulong && Enumterm == null)
				{
					return ((ulong)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is int && Enumterm == null)
				{
					return ((int)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is uint && Enumterm == null)
				{
					return ((uint)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is short && Enumterm == null)
				{
					return ((short)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is ushort && Enumterm == null)
				{
					return ((ushort)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is sbyte && Enumterm == null)
				{
					return ((sbyte)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is byte && Enumterm == null)
				{
					return ((byte)Value / Math.Pow(10.0, DecimalPlaces)).ToString("F" + DecimalPlaces);
				}
				if (Value is bool && Enumterm == null)
				{
					return ((bool)Value).ToString();
				}
				// The int is an index into the label arrays and must lie within both. English
				// labels are used when the system language is English. An int with Enumterm set
				// but EnumtermEn missing matches no branch and ends as "".
				if (Value is int && Enumterm != null && Enumterm.Length != 0 && EnumtermEn != null && EnumtermEn.Length != 0)
				{
					if (Language.SysLanguage == Language.LanguageEnum.English)
					{
						return EnumtermEn[(int)Value];
					}
					return Enumterm[(int)Value];
				}
				if (Value is string text)
				{
					return text;
				}
				// Array values show fixed captions instead of their contents.
				if (Value is bool[,])
				{
					return "输出列表";
				}
				if (Value is PointF[,])
				{
					return "轨迹数据";
				}
				// Reached for null and for any unmatched type.
				return "";
			}
		}

		public string Unit
		{
			get
			{
				return this.unit;
			}
			set
			{
				this.unit = value;
			}
		}

		public string No
		{
			get
			{
				return this.no;
			}
			set
			{
				this.no = value;
			}
		}

		public TreeNodeArcCollection Nodes
		{
			get
			{
				return this.nodes;
			}
			set
			{
				this.nodes = value;
			}
		}

		/// <summary>
		/// Numeric node: Enumterm stays null so ValueText formats the number. Maximum and Minimum
		/// are only stored here; ValueText doesn't clamp to them.
		/// </summary>
		public TreeListNodeArc(string Name, string Text, object Value, int DecimalPlaces, double Maximum, double Minimum, string Unit)
		{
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
		}

		/// <summary>
		/// Enum node: Value is expected to be an int label index. DecimalPlaces stays 0 and Unit
		/// stays null.
		/// </summary>
		public TreeListNodeArc(string Name, string Text, object Value, string[] Enumterm, string[] EnumtermEn)
		{
			this.Name = Name;
			this.Text = Text;
			this.Value = Value;
			this.Enumterm = Enumterm;
			this.EnumtermEn = EnumtermEn;
			No = "";
			OperType = DispensingArcEx.OperationType.None;
			Nodes = new TreeNodeArcCollection(this);
		}

		public TreeListNodeArc(string Name, string Text, bool Value)
		{
			this.Name = Name;
			this.Text = Text;
			this.Value = Value;
			No = "";
			OperType = DispensingArcEx.OperationType.None;
			Nodes = new TreeNodeArcCollection(this);
		}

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
		}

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
		}

		/// <summary>
		/// Header or group node with no value; its OperType can be chosen.
		/// </summary>
		public TreeListNodeArc(string Name, string Text, DispensingArcEx.OperationType OperType = DispensingArcEx.OperationType.None)
		{
			this.Name = Name;
			this.Text = Text;
			Value = null;
			DecimalPlaces = 0;
			Unit = "";
			No = "";
			this.OperType = OperType;
			Nodes = new TreeNodeArcCollection(this);
		}

		/// <summary>
		/// A string value makes the node an InputTextBox, unlike the other value constructors,
		/// which leave OperType None.
		/// </summary>
		public TreeListNodeArc(string Name, string Text, string Value)
		{
			this.Name = Name;
			this.Text = Text;
			this.Value = Value;
			No = "";
			OperType = DispensingArcEx.OperationType.InputTextBox;
			Nodes = new TreeNodeArcCollection(this);
		}

		/// <summary>
		/// Catch-all overload; the runtime type of Value decides how ValueText shows it.
		/// </summary>
		public TreeListNodeArc(string Name, string Text, object Value)
		{
			this.Name = Name;
			this.Text = Text;
			this.Value = Value;
			No = "";
			OperType = DispensingArcEx.OperationType.None;
			Nodes = new TreeNodeArcCollection(this);
		}

		public TreeListNodeArc()
		{
			Name = "";
			Text = "";
			Value = null;
			DecimalPlaces = 0;
			Unit = "";
			No = "";
			OperType = DispensingArcEx.OperationType.None;
			Nodes = new TreeNodeArcCollection(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DisArcTreeListView FindTreeView()
		{
			TreeListNodeArc treeListNodeArc = this;
			// Walks the raw parent field rather than Parent, so the search can continue through
			// the view's root node. Returns null if no ancestor has a view.
			while (treeListNodeArc.treeView == null && treeListNodeArc.parent != null)
			{
				treeListNodeArc = treeListNodeArc.parent;
			}
			return treeListNodeArc.treeView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Expand()
		{
			if (TreeView == null || !TreeView.IsHandleCreated)
			{
				return;
			}
			if (!IsExpanded)
			{
				Expand(this);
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
				Expand(this);
			}
			// Expands this node and each direct child; deeper descendants aren't visited here.
			foreach (TreeListNodeArc node in Nodes)
			{
				Expand(node);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Expand(TreeListNodeArc e)
		{
			if (TreeView == null || !TreeView.IsHandleCreated)
			{
				return;
			}
			// A node that can expand is opened directly.
			if (e.CanExpand)
			{
				TreeView.Expand(e);
				return;
			}
			// Otherwise FormList gathers this node and its ancestors, topmost first, and each
			// expandable one is opened in that order, so outer rows open before inner ones.
			List<TreeListNodeArc> list = new List<TreeListNodeArc>();
			FormList(this, list);
			foreach (TreeListNodeArc item in list)
			{
				if (item.CanExpand)
				{
					TreeView.Expand(item);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormList(TreeListNodeArc e, List<TreeListNodeArc> list)
		{
			if (list == null)
			{
				list = new List<TreeListNodeArc>();
			}
			// Inserting at the front puts ancestors ahead, e.g. a level-2 node yields [level 0,
			// level 1, itself]. The recursion stops at Level 0.
			list.Insert(0, e);
			if (e.Level > 0)
			{
				FormList(e.Parent, list);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FormSaveNode(SaveNode sNode)
		{
			Name = sNode.Name;
			Text = sNode.Text;
			Value = sNode.Value;
			// Clearing first makes a reload replace the children rather than add to them. Only
			// Name, Text and Value are restored; this node keeps its other metadata, and new
			// children get the parameterless constructor's defaults.
			Nodes.Clear();
			if (sNode.Nodes.Count <= 0)
			{
				return;
			}
			foreach (SaveNode child in sNode.Nodes)
			{
				// Relies on Add appending, so the last element is the one just added, which is
				// then filled depth-first.
				Nodes.Add(new TreeListNodeArc());
				Nodes[Nodes.Count - 1].FormSaveNode(child);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SaveNode ToSaveNode()
		{
			// Mirrors FormSaveNode: only Name, Text, Value and children are written, so display
			// metadata and OperType aren't persisted.
			SaveNode saveNode = new SaveNode(Name, Text, Value);
			if (Nodes.Count <= 0)
			{
				return saveNode;
			}
			foreach (TreeListNodeArc node in Nodes)
			{
				saveNode.Nodes.Add(node.ToSaveNode());
			}
			return saveNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone()
		{
			// Deep copy through a binary round trip. The NonSerialized fields (treeView, parent,
			// Tag, AuxiliaryNum) come back as defaults, so the copy is detached from any view or
			// parent.
			return SerializerTool.BinarySerializer.Deserialize<TreeListNodeArc>(SerializerTool.BinarySerializer.Serialize(this));
		}
	}
}
