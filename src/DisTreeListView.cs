/*
 * A WinForms tree-list control built on ObjectListView's TreeListView. It shows a tree of
 * TreeListNode parameters in four columns and lets the user edit node values by double-clicking a
 * row. The hidden Root node owns the visible top-level nodes, and UpdateNode walks the tree to
 * attach each node to the view and number the nodes at NoShowLevel. A double-click dispatches on
 * the node's value type to a numeric pad, a boolean toggle, an enumeration pick list, an
 * enable-grid form, an offset form or a string pad. Each path writes the value, refreshes the row,
 * logs the change and raises NodeValueChanged. Selections are folded up to their NoShowLevel
 * ancestors and published through NodeSelectionChanged.
 */
namespace PLC.Dispensing;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using static Garretor.Motion.TrajectoryPlanning;
using PLC.Control.Main;
using PLC.Control.Forms;
using PLC.Data;
using PLC.DispensingEx;

public class DisTreeListView : TreeListView
{
	public delegate void NodeAddEventHandler(object sender, TreeListNode Node);

	public delegate void NodeRemoveEventHandler(object sender, TreeListNode Node);

	public delegate void NodeSelectionChangedEventHandler(object sender, List<TreeListNode> Nodes);

	public delegate void NodeValueChangedEventHandler(object sender, TreeListNode Node);

	/// <summary>
	/// String-table ids compared against node names in FormatRow. A node whose Name equals the
	/// string for entry i gets image i from ImageList, so this order must match the image list. The
	/// colour cases in FormatRow refer to positions 23, 24, 25, 28 and 36 of this array.
	/// </summary>
	private static readonly int[] RowImageNameIds =
	{
		7814, 7826, 9808, 9820, 9834, 9844, 9856, 9870, 8720, 9892,
		9906, 9924, 9934, 32238, 12544, 12564, 10002, 37504, 4716, 7856,
		4732, 4742, 7878, 4316, 10036, 32260, 10084, 10096, 10110, 10120,
		10136, 10154, 10170, 10184, 10212, 10242, 10264
	};

	/// <summary>
	/// Hidden top node of the tree. Its children become the view's Roots in RefreshRoots, and the
	/// Nodes property exposes the same collection.
	/// </summary>
	internal TreeListNode Root;

	/// <summary>
	/// Created on the first enable-grid edit and reused for later ones.
	/// </summary>
	internal EnableSelectForm EnableSelectForm;

	/// <summary>
	/// Created on the first offset edit and reused for later ones.
	/// </summary>
	internal OffsetEditForm OffsetEditForm;

	/// <summary>
	/// Passed to Dispensing.GetObject in FormatRow to resolve a row's node to the object whose Num
	/// sets the row colour.
	/// </summary>
	internal Dispensing DisEX;

	/// <summary>
	/// Cleared on every selection change.
	/// </summary>
	internal bool NeedSelectNodesChanged;

	/// <summary>
	/// Starts at 1 in the constructor. Nodes at this level get their No text and row image, and
	/// selections are folded up to this level.
	/// </summary>
	private int noShowLevel;

	/// <summary>
	/// Recomputed after every expand or collapse; see IsExpand.
	/// </summary>
	private bool isExpand;

	/// <summary>
	/// Rebuilt in place on each selection change. Handlers of NodeSelectionChanged receive this
	/// same list instance, so its contents change on the next selection.
	/// </summary>
	[Browsable(false)]
	public List<TreeListNode> SelectedNodes;

	private string logName;

	/// <summary>
	/// Supplies the UserDJ permission threshold and RecordUndo for double-click editing, so it must
	/// be set before the user edits a value.
	/// </summary>
	public DisEdit DisEdit;

	/// <summary>
	/// Changing this renumbers the whole tree at once. A negative value blanks No on every node,
	/// because UpdateNode requires NoShowLevel &gt;= 0.
	/// </summary>
	[Category("行为")]
	[Browsable(true)]
	[Description("显示 No 的 Level")]
	public int NoShowLevel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return noShowLevel;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Renumbering walks every node, so it runs only when the value actually changes.
			if (noShowLevel != value)
			{
				noShowLevel = value;
				UpdateNode(Root);
			}
		}
	}

	/// <summary>
	/// Call this after changing Root's children. It renumbers first and then reassigns Roots, so
	/// the view rebuilds from the updated collection.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void RefreshRoots()
	{
		UpdateNode(Root);
		Roots = Root.Nodes;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void UpdateNode(TreeListNode ln)
	{
		ln.treeView = this;
		if (NoShowLevel == ln.Level && NoShowLevel >= 0)
		{
			ln.No = ln.Index.ToString();
		}
		else
		{
			ln.No = "";
		}
		if (ln.Nodes.Count() <= 0)
		{
			return;
		}
		foreach (TreeListNode node in ln.Nodes)
		{
			UpdateNode(node);
		}
	}

	/// <summary>
	/// Shortcut to Root.Nodes, so callers add and remove top-level nodes through the hidden root.
	/// </summary>
	[Browsable(false)]
	public TreeNodeCollection Nodes
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Root.Nodes;
		}
	}

	/// <summary>
	/// True when more rows are visible than the first top node plus its direct children. For
	/// example, one top node with 5 children expanded one level gives 6 items, which is not greater
	/// than 5 + 1. Expanding a child that has 2 children gives 8 items, so the value becomes true.
	/// </summary>
	public bool IsExpand
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return isExpand;
		}
	}

	/// <summary>
	/// Name used in log lines. While the backing field is empty, the getter copies the control's
	/// Name into it. The setter ignores null.
	/// </summary>
	[Localizable(true)]
	[Description("记录Log时的名称")]
	[Category("PLC")]
	[Browsable(true)]
	public string LogName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (string.IsNullOrEmpty(logName))
			{
				logName = Name.Clone().ToString();
			}
			return logName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			if (value != null && logName != value)
			{
				logName = value;
			}
		}
	}

	/// <summary>
	/// Routes to LargeImageList for LargeIcon and Tile views and to SmallImageList for Details,
	/// SmallIcon and List. Changing View afterwards therefore switches which list this property
	/// reads and writes.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(null)]
	[Description("图标列表")]
	[Category("外观")]
	[RefreshProperties(RefreshProperties.Repaint)]
	public ImageList ImageList
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return base.View switch
			{
				View.LargeIcon => base.LargeImageList, 
				View.Tile => base.LargeImageList, 
				View.Details => base.SmallImageList, 
				View.SmallIcon => base.SmallImageList, 
				View.List => base.SmallImageList, 
				_ => null, 
			};
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			switch (base.View)
			{
			case View.LargeIcon:
				base.LargeImageList = value;
				break;
			case View.Tile:
				base.LargeImageList = value;
				break;
			case View.Details:
				base.SmallImageList = value;
				break;
			case View.SmallIcon:
				base.SmallImageList = value;
				break;
			case View.List:
				base.SmallImageList = value;
				break;
			}
		}
	}

	/// <summary>
	/// Raised only through OnNodeAdd, which does nothing when no handler is attached.
	/// </summary>
	public event NodeAddEventHandler NodeAdd;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNodeAdd(TreeListNode Node)
	{
		NodeAdd?.Invoke(this, Node);
	}

	public event NodeRemoveEventHandler NodeRemove;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNodeRemove(TreeListNode Node)
	{
		NodeRemove?.Invoke(this, Node);
	}

	public event NodeValueChangedEventHandler NodeValueChanged;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNodeValueChanged(TreeListNode Node)
	{
		NodeValueChanged?.Invoke(this, Node);
	}

	public event NodeSelectionChangedEventHandler NodeSelectionChanged;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public DisTreeListView()
	{
		noShowLevel = 1;
		logName = "";
		TreeColumnRenderer.LinePen.Color = Color.LightGray;
		base.HeaderMaximumHeight = 20;
		SelectedNodes = new List<TreeListNode>();
		// A node can be expanded only when it has children; ChildrenGetter returns the node's own
		// collection, so the view reads the live tree.
		CanExpandGetter = (object e) => (e as TreeListNode).Nodes.Count > 0;
		ChildrenGetter = (object e) => (e as TreeListNode).Nodes;
		base.Columns.Clear();
		base.Columns.Add(new OLVColumn("参数", "参数")
		{
			AspectGetter = (object e) => (e as TreeListNode).Text,
			Width = 245,
			Sortable = false
		});
		base.Columns.Add(new OLVColumn("数值", "数值")
		{
			AspectGetter = (object e) => (e as TreeListNode).ValueText,
			Width = 60,
			Sortable = false,
			TextAlign = HorizontalAlignment.Right
		});
		base.Columns.Add(new OLVColumn("单位", "单位")
		{
			AspectGetter = (object e) => (e as TreeListNode).Unit,
			Width = 40,
			Sortable = false
		});
		base.Columns.Add(new OLVColumn("No", "No")
		{
			AspectGetter = (object e) => (e as TreeListNode).No,
			Width = 30,
			Sortable = false
		});
		// Root gets the default OperationType and an explicit view reference before RefreshRoots
		// runs over it.
		Root = new TreeListNode("Root", "Root", default(DispensingEx.OperationType))
		{
			treeView = this
		};
		RefreshRoots();
		ColumnClick += DisTreeListView_ColumnClick;
		SelectionChanged += DisTreeListView_SelectionChanged;
		CellClick += DisTreeListView_CellClick;
		Expanded += DisTreeListView_Expanded;
		Collapsed += DisTreeListView_Collapsed;
		PreviewKeyDown += DisTreeListView_PreviewKeyDown;
		FormatRow += DisTreeListView_FormatRow;
		FormatCell += DisTreeListView_FormatCell;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void SelectObject(object modelObject, bool setFocus)
	{
		base.SelectObject(modelObject, setFocus);
		if (setFocus)
		{
			OnSelectionChanged(new EventArgs());
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_FormatRow(object sender, FormatRowEventArgs e)
	{
		TreeListNode treeListNode = (TreeListNode)e.Item.RowObject;
		string name = treeListNode.Name;
		int imageIndex = -1;
		for (int index = 0; index < RowImageNameIds.Length; index++)
		{
			if (name == StringTable.Get(RowImageNameIds[index]))
			{
				imageIndex = index;
				break;
			}
		}
		if (imageIndex < 0 || treeListNode.Level != NoShowLevel)
		{
			return;
		}
		e.Item.ImageSelector = ImageList.Images[imageIndex];
		// Positions 23, 24, 25 and 28 resolve the node to a dispensing object, cast its Num to int
		// and colour the row text by that number. Position 36 is always gray. For example, a row
		// at position 24 whose Num is 2 is drawn YellowGreen.
		switch (imageIndex)
		{
		case 23:
			((ListViewItem)e.Item).ForeColor = GetNumColor((int)((Dispensing.DJ_Array)Dispensing.GetObject(treeListNode, DisEX)).Num);
			break;
		case 24:
			((ListViewItem)e.Item).ForeColor = GetNumColor((int)((Dispensing.DJ_ArrayFollow)Dispensing.GetObject(treeListNode, DisEX)).Num);
			break;
		case 25:
			((ListViewItem)e.Item).ForeColor = GetNumColor((int)((Dispensing.DJ_ArrayEnd)Dispensing.GetObject(treeListNode, DisEX)).Num);
			break;
		case 28:
			((ListViewItem)e.Item).ForeColor = GetNumColor((int)((Dispensing.DJ_Sub)Dispensing.GetObject(treeListNode, DisEX)).Num);
			break;
		case 36:
			((ListViewItem)e.Item).ForeColor = Color.Gray;
			break;
		}
	}

	/// <summary>
	/// Maps 0 to 5 to distinct colours. Any other number, including negatives, gives gray.
	/// </summary>
	private static Color GetNumColor(int num)
	{
		switch (num)
		{
		case 0:
			return Color.Red;
		case 1:
			return Color.Lime;
		case 2:
			return Color.YellowGreen;
		case 3:
			return Color.Yellow;
		case 4:
			return Color.Orange;
		case 5:
			return Color.DodgerBlue;
		default:
			return Color.Gray;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_FormatCell(object sender, FormatCellEventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
	{
		if (e.Control || e.Shift || e.Alt)
		{
			e.IsInputKey = true;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_Collapsed(object sender, TreeBranchCollapsedEventArgs e)
	{
		if (Root.Nodes.Count > 0)
		{
			isExpand = base.Items.Count > Root.Nodes[0].Nodes.Count + 1;
		}
		else
		{
			isExpand = false;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
	{
		if (Root.Nodes.Count > 0)
		{
			isExpand = base.Items.Count > Root.Nodes[0].Nodes.Count + 1;
		}
		else
		{
			isExpand = false;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		if (e.Column == 0)
		{
			if (IsExpand)
			{
				CollapseAll();
				if (Root.Nodes.Count > 0)
				{
					foreach (TreeListNode node in Root.Nodes)
					{
						Expand(node);
					}
				}
			}
			else
			{
				ExpandAll();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_SelectionChanged(object sender, EventArgs e)
	{
		if (NeedSelectNodesChanged)
		{
			NeedSelectNodesChanged = false;
		}
		SelectedNodes.Clear();
		if (base.SelectedObjects.Count > 0)
		{
			foreach (TreeListNode selectedObject in base.SelectedObjects)
			{
				if (selectedObject.Level == NoShowLevel)
				{
					SelectedNodes.Add(selectedObject);
				}
				else if (selectedObject.Level == NoShowLevel + 1)
				{
					if (!SelectedNodes.Contains(selectedObject.Parent))
					{
						SelectedNodes.Add(selectedObject.Parent);
					}
				}
				else if (selectedObject.Level == NoShowLevel + 2)
				{
					if (!SelectedNodes.Contains(selectedObject.Parent.Parent))
					{
						SelectedNodes.Add(selectedObject.Parent.Parent);
					}
				}
				else if (selectedObject.Level == NoShowLevel + 3)
				{
					if (!SelectedNodes.Contains(selectedObject.Parent.Parent.Parent))
					{
						SelectedNodes.Add(selectedObject.Parent.Parent.Parent);
					}
				}
				else if (selectedObject.Level == NoShowLevel + 4)
				{
					if (!SelectedNodes.Contains(selectedObject.Parent.Parent.Parent.Parent))
					{
						SelectedNodes.Add(selectedObject.Parent.Parent.Parent.Parent);
					}
				}
				else if (selectedObject.Level == NoShowLevel + 5 && !SelectedNodes.Contains(selectedObject.Parent.Parent.Parent.Parent.Parent))
				{
					SelectedNodes.Add(selectedObject.Parent.Parent.Parent.Parent.Parent);
				}
			}
		}
		NodeSelectionChanged?.Invoke(this, SelectedNodes);
	}

	/// <summary>
	/// Builds the log label for nodes at levels 2 to 4. It puts the Index of the level-1 ancestor
	/// between strings 7956 and 7972, then joins the names from the level-0 ancestor down to the
	/// given name with string 0. Nodes at any other level log their bare name.
	/// </summary>
	private static string BuildLogPath(TreeListNode treeListNode, string name)
	{
		switch (treeListNode.Level)
		{
		case 2:
			return StringTable.Get(7956) + treeListNode.Parent.Index + StringTable.Get(7972) + treeListNode.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Name + StringTable.Get(0) + name;
		case 3:
			return StringTable.Get(7956) + treeListNode.Parent.Parent.Index + StringTable.Get(7972) + treeListNode.Parent.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Name + StringTable.Get(0) + name;
		case 4:
			return StringTable.Get(7956) + treeListNode.Parent.Parent.Parent.Index + StringTable.Get(7972) + treeListNode.Parent.Parent.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Parent.Name + StringTable.Get(0) + treeListNode.Parent.Name + StringTable.Get(0) + name;
		default:
			return name;
		}
	}

	/// <summary>
	/// Returns true when text equals the string for any of the ids; with no ids it returns false.
	/// </summary>
	private static bool MatchesAny(string text, params int[] stringIds)
	{
		foreach (int stringId in stringIds)
		{
			if (text == StringTable.Get(stringId))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Drops this node's children, then caps the previous sibling, so the node must have Index
	/// &gt;= 1. That sibling's Value must be a boxed double, because it is unboxed with a direct
	/// cast. For example, with maximum 1000, a value of 2500 becomes 1000 before the new unit is
	/// set.
	/// </summary>
	private void SetPreviousNodeLimit(TreeListNode treeListNode, double maximum, string unit)
	{
		treeListNode.Nodes.Clear();
		TreeListNode previousNode = treeListNode.Parent.Nodes[treeListNode.Index - 1];
		previousNode.Maximum = maximum;
		if ((double)previousNode.Value > previousNode.Maximum)
		{
			previousNode.Value = previousNode.Maximum;
		}
		previousNode.Unit = unit;
		RefreshObject(previousNode);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void DisTreeListView_CellClick(object sender, CellClickEventArgs e)
	{
		if (e.ClickCount < 2 || e.Item == null || e.Item.RowObject == null)
		{
			return;
		}
		TreeListNode treeListNode = (TreeListNode)e.Item.RowObject;
		// Group nodes without a value at or above NoShowLevel toggle open or closed. This happens
		// before the permission check, so even a user without edit rights can expand them.
		if (treeListNode.Level <= NoShowLevel && treeListNode.Value == null)
		{
			if (treeListNode.IsExpanded)
			{
				treeListNode.Collapse();
			}
			else
			{
				treeListNode.Expand();
			}
		}
		// Users ranked below DisEdit.UserDJ get a message in the current language and cannot edit.
		if ((int)global::PLC.Data.PLC.User < (int)DisEdit.UserDJ)
		{
			if (Language.SysLanguage == Language.LanguageEnum.English)
			{
				MessageBox.Show(StringTable.Get(7894), StringTable.Get(4214));
			}
			else
			{
				MessageBox.Show(StringTable.Get(7940), StringTable.Get(3992));
			}
			return;
		}
		// Plain numbers without an enumeration list open the numeric pad, which is set up with the
		// node's limits and DecimalPlaces.
		if ((treeListNode.Value is double || treeListNode.Value is int || treeListNode.Value is uint || treeListNode.Value is short || treeListNode.Value is ushort || treeListNode.Value is sbyte || treeListNode.Value is byte) && treeListNode.Enumterm == null)
		{
			Base.NumPad.InputControl = this;
			Base.NumPad.InputControlOffset = e.Item.Bounds.Location;
			Base.NumPad.CauseEN = Base.CauseEN;
			Base.NumPad.MAX = treeListNode.Maximum;
			Base.NumPad.MIN = treeListNode.Minimum;
			Base.NumPad.AddrMaxMin = -2;
			Base.NumPad.Float_Num = treeListNode.DecimalPlaces;
			Base.NumPad.MaxDifferent = 0.0;
			// Integers are stored scaled and are shown divided by 10^DecimalPlaces. For example,
			// an int 1234 with DecimalPlaces 2 opens the pad at 12.34.
			object value = treeListNode.Value;
			if (value is double doubleValue)
			{
				Base.NumPad.SourceValue = Math.Round(doubleValue, treeListNode.DecimalPlaces);
			}
			else if (value is long longValue)
			{
				Base.NumPad.SourceValue = Math.Round(longValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is ulong ulongValue)
			{
				Base.NumPad.SourceValue = Math.Round(ulongValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is int intValue)
			{
				Base.NumPad.SourceValue = Math.Round(intValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is uint uintValue)
			{
				Base.NumPad.SourceValue = Math.Round(uintValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is short shortValue)
			{
				Base.NumPad.SourceValue = Math.Round(shortValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is ushort ushortValue)
			{
				Base.NumPad.SourceValue = Math.Round(ushortValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is sbyte sbyteValue)
			{
				Base.NumPad.SourceValue = Math.Round(sbyteValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			else if (value is byte byteValue)
			{
				Base.NumPad.SourceValue = Math.Round(byteValue / Math.Pow(10.0, treeListNode.DecimalPlaces), treeListNode.DecimalPlaces);
			}
			// A cancelled pad leaves the node untouched and records no undo step.
			if (Base.NumPad.ShowDialog(FindForm()) != DialogResult.OK)
			{
				return;
			}
			// The undo snapshot is taken before the new value is written, so undo restores the old
			// value.
			DisEdit.RecordUndo(this);
			double numOutput = Base.NumPad.NumOutput;
			double scale = Math.Pow(10.0, treeListNode.DecimalPlaces);
			if (treeListNode.Value is double)
			{
				treeListNode.Value = numOutput;
			}
			else if (treeListNode.Value is long)
			{
				// This reverses the display scaling. For example, 12.34 with DecimalPlaces 2
				// becomes 1234. The product is rounded to the nearest whole number, and Maximum and
				// Minimum were passed to the pad in display units, not stored units.
				treeListNode.Value = (long)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is ulong)
			{
				treeListNode.Value = (ulong)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is int)
			{
				treeListNode.Value = (int)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is uint)
			{
				treeListNode.Value = (uint)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is short)
			{
				treeListNode.Value = (short)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is ushort)
			{
				treeListNode.Value = (ushort)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is sbyte)
			{
				treeListNode.Value = (sbyte)Math.Round(numOutput * scale);
			}
			else if (treeListNode.Value is byte)
			{
				treeListNode.Value = (byte)Math.Round(numOutput * scale);
			}
			string name = treeListNode.Name;
			double sourceValue = Base.NumPad.SourceValue;
			// Writing this node resizes the grids in the parent's children 1 and 2, and the node's
			// Value must be an int. For example, an old 3x4 enable grid with the value set to 5
			// becomes a 5x4 grid, all set to true, plus a new 5x4 XYZ grid. Old enables and
			// offsets are discarded.
			if (treeListNode.Name == StringTable.Get(4330) && treeListNode.Parent.Name == StringTable.Get(4316))
			{
				int rows = (int)treeListNode.Value;
				int length = ((bool[,])treeListNode.Parent.Nodes[1].Value).GetLength(1);
				bool[,] array = new bool[rows, length];
				for (int i = 0; i < rows; i++)
				{
					for (int j = 0; j < length; j++)
					{
						array[i, j] = true;
					}
				}
				treeListNode.Parent.Nodes[1].Value = array;
				RefreshObject(treeListNode.Parent.Nodes[1]);
				treeListNode.Parent.Nodes[2].Value = new XYZ[rows, length];
				RefreshObject(treeListNode.Parent.Nodes[2]);
			}
			else if (treeListNode.Name == StringTable.Get(4348) && treeListNode.Parent.Name == StringTable.Get(4316))
			{
				int length2 = ((bool[,])treeListNode.Parent.Nodes[1].Value).GetLength(0);
				int columns = (int)treeListNode.Value;
				bool[,] array2 = new bool[length2, columns];
				for (int k = 0; k < length2; k++)
				{
					for (int l = 0; l < columns; l++)
					{
						array2[k, l] = true;
					}
				}
				treeListNode.Parent.Nodes[1].Value = array2;
				RefreshObject(treeListNode.Parent.Nodes[1]);
				treeListNode.Parent.Nodes[2].Value = new XYZ[length2, columns];
				RefreshObject(treeListNode.Parent.Nodes[2]);
			}
			RefreshObject(treeListNode);
			name = BuildLogPath(treeListNode, name);
			// The log records the pad's starting value and the entered value, both in display
			// units.
			Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + name + StringTable.Get(3874) + Base.NumPad.CauseString + StringTable.Get(3874) + sourceValue.ToString(StringTable.Get(7994) + treeListNode.DecimalPlaces) + StringTable.Get(8000) + numOutput.ToString(StringTable.Get(7994) + treeListNode.DecimalPlaces));
			OnNodeValueChanged(treeListNode);
			return;
		}
		// Booleans flip at once, with no dialog, and the old and new values are logged.
		if (treeListNode.Value is bool && treeListNode.Enumterm == null)
		{
			DisEdit.RecordUndo(this);
			string text = treeListNode.Text;
			bool value3 = (bool)treeListNode.Value;
			treeListNode.Value = !value3;
			RefreshObject(treeListNode);
			text = BuildLogPath(treeListNode, text);
			Base.AddLog(string.Format(StringTable.Get(8006), Base.LoginName, LogName, text, Base.TypePad.CauseString, value3, treeListNode.Value));
			OnNodeValueChanged(treeListNode);
			return;
		}
		// Enumerations need both language lists to be non-empty. The current int value indexes
		// into the active list, both to preselect an entry in the pick list and to log the old
		// text.
		if (treeListNode.Value is int && treeListNode.Enumterm != null && treeListNode.Enumterm.Length != 0 && treeListNode.EnumtermEn != null && treeListNode.EnumtermEn.Length != 0)
		{
			Base.TypePad.InputControl = this;
			Base.TypePad.InputControlOffset = e.Item.Bounds.Location;
			Base.TypePad.CauseEN = Base.CauseEN;
			if (Language.SysLanguage == Language.LanguageEnum.English)
			{
				Base.TypePad.SetItems(treeListNode.EnumtermEn, treeListNode.EnumtermEn[(int)treeListNode.Value]);
			}
			else
			{
				Base.TypePad.SetItems(treeListNode.Enumterm, treeListNode.Enumterm[(int)treeListNode.Value]);
			}
			if (Base.TypePad.ShowDialog(FindForm()) != DialogResult.OK)
			{
				return;
			}
			DisEdit.RecordUndo(this);
			string text3 = treeListNode.Text;
			string text4;
			if (Language.SysLanguage == Language.LanguageEnum.English)
			{
				text4 = treeListNode.EnumtermEn[(int)treeListNode.Value];
				// The stored value becomes the index of the chosen text in the active language's
				// list.
				treeListNode.Value = Array.IndexOf(treeListNode.EnumtermEn, Base.TypePad.ReturnString);
			}
			else
			{
				text4 = treeListNode.Enumterm[(int)treeListNode.Value];
				treeListNode.Value = Array.IndexOf(treeListNode.Enumterm, Base.TypePad.ReturnString);
			}
			string returnString = Base.TypePad.ReturnString.ToString();
			// The chosen text decides how the preceding sibling is reconfigured. The first group
			// zeroes that sibling's maximum, value and unit. The next groups cap it at 100000,
			// 1000 or 100 with different units. The last group also adds three child nodes.
			if (MatchesAny(returnString, 8056, 8092, 8124, 8136))
			{
				treeListNode.Nodes.Clear();
				treeListNode.Parent.Nodes[treeListNode.Index - 1].Maximum = 0.0;
				treeListNode.Parent.Nodes[treeListNode.Index - 1].Value = 0.0;
				treeListNode.Parent.Nodes[treeListNode.Index - 1].Unit = "";
				RefreshObject(treeListNode.Parent.Nodes[treeListNode.Index - 1]);
			}
			else if (MatchesAny(returnString, 8148, 8178, 8208, 8220))
			{
				SetPreviousNodeLimit(treeListNode, 100000.0, StringTable.Get(8418));
			}
			else if (MatchesAny(returnString, 8232, 8262, 8292, 8304))
			{
				SetPreviousNodeLimit(treeListNode, 1000.0, StringTable.Get(1094));
			}
			else if (MatchesAny(returnString, 8316, 8346))
			{
				SetPreviousNodeLimit(treeListNode, 100.0, StringTable.Get(8426));
			}
			else if (MatchesAny(returnString, 8358, 8406))
			{
				SetPreviousNodeLimit(treeListNode, 1000.0, StringTable.Get(1094));
				if (Language.SysLanguage == Language.LanguageEnum.English)
				{
					// In English the name and the display text are the same string. Otherwise the
					// display text comes from a separate id, but the name keeps the same id, so
					// lookups by name match in both languages.
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8432), StringTable.Get(8432), 0u, 0, 10000.0, 0.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8446), StringTable.Get(8446), 0.0, 3, 100.0, 0.0, StringTable.Get(1094)));
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8470), StringTable.Get(8470), 0.0, 3, 100.0, 0.0, StringTable.Get(1094)));
				}
				else
				{
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8432), StringTable.Get(8496), 0u, 0, 10000.0, 0.0, ""));
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8446), StringTable.Get(8504), 0.0, 3, 100.0, 0.0, StringTable.Get(1094)));
					treeListNode.Nodes.Add(new TreeListNode(StringTable.Get(8470), StringTable.Get(8516), 0.0, 3, 100.0, 0.0, StringTable.Get(1094)));
				}
				treeListNode.Expand();
			}
			RefreshObject(treeListNode);
			text3 = BuildLogPath(treeListNode, text3);
			Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + text3 + StringTable.Get(3874) + Base.TypePad.CauseString + StringTable.Get(3874) + text4 + StringTable.Get(8000) + Base.TypePad.ReturnString);
			OnNodeValueChanged(treeListNode);
			return;
		}
		// The enable grid is edited as a DJ_Array built from the parent node. Whatever way the
		// dialog closes, the form's enables are written back here, and its offsets go to the next
		// sibling.
		if (treeListNode.Value is bool[,] && treeListNode.Name == StringTable.Get(37524) && treeListNode.Enumterm == null)
		{
			if (EnableSelectForm == null)
			{
				EnableSelectForm = new EnableSelectForm();
			}
			EnableSelectForm.InputControl = this;
			EnableSelectForm.InputControlOffset = e.Item.Bounds.Location;
			Dispensing.DJ_Array dJ_Array = default(Dispensing.DJ_Array);
			dJ_Array.ToObj(treeListNode.Parent, null);
			EnableSelectForm.enableSelect1.DJArray = dJ_Array;
			EnableSelectForm.ShowDialog(FindForm());
			string enableText = treeListNode.Text;
			treeListNode.Value = EnableSelectForm.enableSelect1.DJArray.Enables;
			RefreshObject(treeListNode);
			treeListNode.Parent.Nodes[treeListNode.Index + 1].Value = EnableSelectForm.enableSelect1.DJArray.Offset;
			RefreshObject(treeListNode.Parent.Nodes[treeListNode.Index + 1]);
			enableText = BuildLogPath(treeListNode, enableText);
			if (Language.SysLanguage == Language.LanguageEnum.English)
			{
				Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + enableText + StringTable.Get(37542));
			}
			else
			{
				Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + enableText + StringTable.Get(37596));
			}
			OnNodeValueChanged(treeListNode);
			return;
		}
		// The offset grid is edited the same way. The array is read back from the form after it
		// closes, so the edited offsets are the ones written to the node.
		if (treeListNode.Value is XYZ[,] && treeListNode.Name == StringTable.Get(10326) && treeListNode.Enumterm == null)
		{
			if (OffsetEditForm == null)
			{
				OffsetEditForm = new OffsetEditForm();
			}
			OffsetEditForm.InputControl = this;
			OffsetEditForm.InputControlOffset = e.Item.Bounds.Location;
			Dispensing.DJ_Array dJArray = default(Dispensing.DJ_Array);
			dJArray.ToObj(treeListNode.Parent, null);
			OffsetEditForm.DJArray = dJArray;
			OffsetEditForm.ShowDialog(FindForm());
			string offsetText = treeListNode.Text;
			dJArray = OffsetEditForm.DJArray;
			treeListNode.Value = dJArray.Offset;
			RefreshObject(treeListNode);
			offsetText = BuildLogPath(treeListNode, offsetText);
			if (Language.SysLanguage == Language.LanguageEnum.English)
			{
				Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + offsetText + StringTable.Get(37618));
			}
			else
			{
				Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + offsetText + StringTable.Get(37656));
			}
			OnNodeValueChanged(treeListNode);
			return;
		}
		// Strings use the text pad, and only an OK result writes, logs and raises the change
		// event.
		if (treeListNode.Value is string)
		{
			Base.StrKeyPad.InputControl = this;
			Base.StrKeyPad.InputControlOffset = e.Item.Bounds.Location;
			Base.StrKeyPad.SourceValue = (string)treeListNode.Value;
			if (Base.StrKeyPad.ShowDialog(FindForm()) == DialogResult.OK)
			{
				treeListNode.Value = Base.StrKeyPad.StrOutput;
				RefreshObject(treeListNode);
				string stringName = treeListNode.Name;
				stringName = BuildLogPath(treeListNode, stringName);
				Base.AddLog(Base.LoginName + StringTable.Get(3874) + LogName + StringTable.Get(3874) + stringName + StringTable.Get(3874) + Base.NumPad.CauseString + StringTable.Get(3874) + Base.StrKeyPad.SourceValue + StringTable.Get(8000) + Base.StrKeyPad.StrOutput);
				OnNodeValueChanged(treeListNode);
			}
		}
	}
}
