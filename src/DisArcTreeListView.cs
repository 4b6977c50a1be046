/*
 * Shows a tree of TreeListNodeArc parameter nodes in an ObjectListView TreeListView with name,
 * value, unit and number columns, and lets users edit leaf values by double-clicking. A hidden
 * Root node owns the top-level nodes. ReFreshArc walks the tree to attach each node to this view
 * and fill its No column, then hands Root.Nodes to the base control as its rows. Selection changes
 * are folded up to the nodes at NoShowLevel and reported through NodeSelectionChanged. A
 * double-click edit either opens a numeric, choice or string pad or toggles a bool, then writes
 * the value back, logs the old and new values through Base.AddLog and raises NodeValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PLC.Data;
using PLC.Control.Main;
using System.ComponentModel;
using static Garretor.Motion.TrajectoryPlanning;
using PLC.Dispensing.Properties;
using BrightIdeasSoftware;
using PLC.DispensingEx;

namespace PLC.Dispensing
{
    public class DisArcTreeListView : TreeListView
    {
        /// <summary>
        /// Invisible top node. Only its children become Roots, so Root itself never appears as a
        /// row. Nodes, the expand-state checks and the header toggle all read from it.
        /// </summary>
        internal TreeListNodeArc Root;
        internal DispensingArc DispensingArc;

        /// <summary>
        /// Cleared on every selection change; nothing else in this class sets it.
        /// </summary>
        internal bool Refling;

        /// <summary>
        /// 显示 No 的 Level
        /// </summary>
        [Description("显示 No 的 Level")]
        [Category("行为")]
        [Browsable(true)]
        public int NoShowLevel
        {
            get
            {
                return _noshowlevel;
            }
            set
            {
                // Renumbering runs only on a real change, because _init walks the whole tree under
                // Root.
                if (_noshowlevel != value)
                {
                    _noshowlevel = value;
                    _init(Root);
                }
            }
        }
        /// <summary>
        /// Default 1: until changed, only level-1 nodes are numbered, given icons and used as
        /// selection groups.
        /// </summary>
        int _noshowlevel = 1;

        /// <summary>
        /// Call this after the node tree under Root is replaced or restructured. It reattaches
        /// every node to this view, recomputes No, and reassigns Roots so the base control rebuilds
        /// its rows from Root.Nodes.
        /// </summary>
        internal void ReFreshArc()
        {
            _init(Root);
            Roots = Root.Nodes;
        }

        /// <summary>
        /// Depth-first walk from the given node. Only nodes whose Level equals NoShowLevel get a
        /// number, which is the text of their Index. For example, with NoShowLevel 1 a level-1 node
        /// with Index 3 shows "3" and its level-2 children show blank. A negative NoShowLevel
        /// blanks every No.
        /// </summary>
        void _init(TreeListNodeArc node)
        {
            // Sets the back reference on every node visited, including nodes added since the last
            // walk.
            node.treeView = this;
            if (NoShowLevel == node.Level && NoShowLevel >= 0)
            {
                node.No = node.Index.ToString();
            }
            else
            {
                node.No = "";
            }
            if (node.Nodes.Count() > 0)
            {
                foreach (TreeListNodeArc tn in node.Nodes)
                {
                    _init(tn);
                }
            }
        }

        /// <summary>
        /// Returns a collection of TreeNodeArc, which are the top-level nodes of this tree
        /// </summary>
        [Browsable(false)]
        public TreeNodeArcCollection Nodes
        {
            get { return Root.Nodes; }
        }

        /// <summary>
        /// Gets whether the tree has been expanded by clicking the Image
        /// </summary>

        bool isExpand = false;
        /// <summary>
        /// Updated only by _expanded and _collapsed. _columnClick uses it to choose between
        /// expanding everything and collapsing back to one level.
        /// </summary>
        public bool IsExpand
        {
            get
            {
                return isExpand;
            }
        }

        /// <summary>
        /// Holds the NoShowLevel ancestors of the current selection, rebuilt by _selectionChanged.
        /// The same list instance is kept for the control's lifetime.
        /// </summary>
        [Browsable(false)]
        public List<TreeListNodeArc> SelectedNodes;

        [Category("PLC")]
        [Browsable(true)]
        [Description("记录Log时的名称")]
        [Localizable(true)]
        public string LogName
        {
            get
            {
                // An empty log name falls back to the control's Name, which is cached into logName
                // on first read.
                if (string.IsNullOrEmpty(logName)) { logName = Name.Clone().ToString(); }
                return logName;
            }
            set
            {
                // Null is ignored. Assigning an empty string stores it, so the next read falls
                // back to Name again.
                if (value != null)
                {
                    if (logName != value) { logName = value; }
                }
            }
        }
        string logName = "";

        /// <summary>
        /// Gets or sets the appropriate image list based on which View is currentl active
        /// </summary>
        [Category("外观")]
        [DefaultValue(null)]
        [Description("图标列表")]
        [Browsable(true)]
        [RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public ImageList ImageList
        {
            get
            {
                // One property over the two base lists. LargeIcon and Tile use LargeImageList;
                // SmallIcon, List and Details use SmallImageList. For any other View the getter
                // returns null and the setter drops the value.
                switch (View)
                {
                    case System.Windows.Forms.View.LargeIcon:
                    case System.Windows.Forms.View.Tile:
                        return LargeImageList;
                    case System.Windows.Forms.View.SmallIcon:
                    case System.Windows.Forms.View.List:
                    case System.Windows.Forms.View.Details:
                        return SmallImageList;
                    default:
                        return null;
                }
            }
            set
            {
                switch (View)
                {
                    case System.Windows.Forms.View.LargeIcon:
                    case System.Windows.Forms.View.Tile:
                        LargeImageList = value;
                        break;
                    case System.Windows.Forms.View.SmallIcon:
                    case System.Windows.Forms.View.List:
                    case System.Windows.Forms.View.Details:
                        SmallImageList = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Supplies the permission level (UserDJ) and the undo stack used by _cellClick. It must be
        /// assigned before a double-click reaches the permission check.
        /// </summary>
        public DisArcEdit DisEdit;

        public delegate void NodeAddEventHandler(object sender, TreeListNodeArc Node);
        public event NodeAddEventHandler NodeAdd;
        public void OnNodeAdd(TreeListNodeArc Node)
        {
            NodeAdd?.Invoke(this, Node);
        }

        public delegate void NodeRemoveEventHandler(object sender, TreeListNodeArc Node);
        public event NodeRemoveEventHandler NodeRemove;
        public void OnNodeRemove(TreeListNodeArc Node)
        {
            NodeRemove?.Invoke(this, Node);
        }

        public delegate void NodeValueChangedEventHandler(object sender, TreeListNodeArc Node);
        public event NodeValueChangedEventHandler NodeValueChanged;
        /// <summary>
        /// Called by _cellClick after each committed edit, once the row has been refreshed and the
        /// log line written.
        /// </summary>
        public void OnNodeValueChanged(TreeListNodeArc Node)
        {
            NodeValueChanged?.Invoke(this, Node);
        }

        /// <summary>
        /// Handlers receive the SelectedNodes list itself. That list is cleared and refilled on the
        /// next selection change, so copy it to keep a snapshot.
        /// </summary>
        public delegate void NodeSelectionChangedEventHandler(object sender, List<TreeListNodeArc> Nodes);
        public event NodeSelectionChangedEventHandler NodeSelectionChanged;

        public DisArcTreeListView()
        {
            TreeColumnRenderer.LinePen.Color = Color.LightGray;
            HeaderMaximumHeight = 20;

            SelectedNodes = new List<TreeListNodeArc>();

            // The tree shape comes only from each node's Nodes collection. A row can expand when
            // it has children, and those children become its child rows.
            CanExpandGetter = delegate (object x)
            {
                return ((TreeListNodeArc)x).Nodes.Count > 0;
            };

            ChildrenGetter = delegate (object x)
            {
                return ((TreeListNodeArc)x).Nodes;
            };

            // Removes any designer-added columns so the four columns below are the only ones. None
            // are sortable, which keeps the rows in tree order.
            Columns.Clear();

            Columns.Add(new OLVColumn("登録名", "登録名")
            {
                AspectGetter = delegate (object x)
                {
                    return ((TreeListNodeArc)x).Text;
                },
                Width = 245,
                Sortable = false
            });

            // Shows ValueText rather than Value, so the node decides how its value is printed.
            Columns.Add(new OLVColumn("値", "値")
            {
                AspectGetter = delegate (object x)
                {
                    return ((TreeListNodeArc)x).ValueText;
                },
                Width = 60,
                Sortable = false,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Right
            });

            Columns.Add(new OLVColumn("単位", "単位")
            {
                AspectGetter = delegate (object x)
                {
                    return ((TreeListNodeArc)x).Unit;
                },
                Width = 40,
                Sortable = false
            });

            // Filled by _init and blank for rows not at NoShowLevel.
            Columns.Add(new OLVColumn("No", "No")
            {
                AspectGetter = delegate (object x)
                {
                    return ((TreeListNodeArc)x).No;
                },
                Width = 30,
                Sortable = false
            });


            // The root starts empty and is published at once, so the view shows no rows until
            // nodes are added and ReFreshArc is called again.
            Root = new TreeListNodeArc("Root", "Root", DispensingArcEx.OperationType.None)
            {
                treeView = this
            };
            ReFreshArc();

            // _columnClick toggles expansion from the header, _selectionChanged rebuilds
            // SelectedNodes, _cellClick handles double-click edits, and the expand and collapse
            // handlers keep IsExpand current.
            ColumnClick += new ColumnClickEventHandler(_columnClick);
            SelectionChanged += new EventHandler(_selectionChanged);
            CellClick += new EventHandler<CellClickEventArgs>(_cellClick);
            Expanded += new EventHandler<TreeBranchExpandedEventArgs>(_expanded);
            Collapsed += new EventHandler<TreeBranchCollapsedEventArgs>(_collapsed);
            PreviewKeyDown += new PreviewKeyDownEventHandler(_PreviewKeyDown);
            //格式定式化
            FormatRow += new EventHandler<FormatRowEventArgs>(_formatRow);
            FormatCell += new EventHandler<FormatCellEventArgs>(_formatCell);
        }

        /// <summary>
        /// 선택 되운 오브젝트의 Row Focus 변경한다(오브젝트 오버로드)
        /// </summary>
        public override void SelectObject(object modelObject, bool setFocus)
        {
            base.SelectObject(modelObject, setFocus);

            // A selection made in code with focus also runs the selection-changed path.
            // SelectedNodes and NodeSelectionChanged therefore follow code-driven selection the
            // same way they follow clicks.
            if (setFocus)
            {
                OnSelectionChanged(new EventArgs());
            }
        }

        void _formatRow(object sender, FormatRowEventArgs e)
        {
            // Rows at NoShowLevel get an icon chosen by node Name from the image list for the
            // current View. Other names and levels keep the default image. The list must hold at
            // least nine images, because index 8 is the highest used.
            TreeListNodeArc node = (TreeListNodeArc)e.Item.RowObject;

            switch (node.Name)
            {
                case "胶阀1固有参数表":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[0];
                    break;
                case "胶阀2固有参数表":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[1];
                    break;
                case "EdgeD固有参数表":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[2];
                    break;
                case "建议书":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[4];
                    break;
                case "工艺参数":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[5];
                    break;
                case "网络参数":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[6];
                    break;
                case "固定参数":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[7];
                    break;
                case "通用参数":
                    if (node.Level == NoShowLevel) e.Item.ImageSelector = ImageList.Images[8];
                    break;
            }
        }

        /// <summary>
        /// 格式
        /// </summary>
        void _formatCell(object sender, FormatCellEventArgs e)
        {
        }

        void _PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // With Ctrl, Shift or Alt held, the key is treated as an input key. It then reaches
            // the list's own key handling instead of being consumed as a dialog or navigation key.
            if (e.Control || e.Shift || e.Alt)
            {
                e.IsInputKey = true;
            }
        }

        void _collapsed(object sender, TreeBranchCollapsedEventArgs e)
        {
            // Items counts the visible rows. The tree counts as expanded when more rows are
            // visible than the first top-level node plus its children. For example, if that node
            // has 3 children, 4 visible rows give false and 5 give true.
            if (Root.Nodes.Count > 0)
            {
                isExpand = Items.Count > Root.Nodes[0].Nodes.Count + 1;
            }
            else
            {
                isExpand = false;
            }
        }

        void _expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            // Same rule as _collapsed, recomputed after a branch opens.
            if (Root.Nodes.Count > 0)
            {
                isExpand = Items.Count > Root.Nodes[0].Nodes.Count + 1;
            }
            else
            {
                isExpand = false;
            }
        }

        void _columnClick(object sender, ColumnClickEventArgs e)
        {
            // A click on the first column header toggles the tree. If the tree is expanded beyond
            // one level, everything collapses and each top-level node is reopened so only its
            // children show. Otherwise every branch is expanded.
            if (e.Column == 0)
            {
                if (IsExpand)
                {
                    this.CollapseAll();

                    if (Root.Nodes.Count > 0)
                    {
                        foreach (TreeListNodeArc n in Root.Nodes)
                        {
                            this.Expand(n);
                        }
                    }


                }
                else
                {
                    this.ExpandAll();
                }
            }
        }

        void _selectionChanged(object sender, EventArgs e)
        {
            if (Refling) Refling = false;


            // Rebuilt from scratch on each change, so deselected nodes never linger.
            SelectedNodes.Clear();


            if (this.SelectedObjects.Count > 0)
            {
                foreach (TreeListNodeArc item in this.SelectedObjects)
                {
                    // Rows at NoShowLevel are reported directly. Rows up to five levels deeper are
                    // reported as their ancestor at NoShowLevel. Rows above that level, or deeper
                    // than five levels below it, are left out.
                    if (item.Level == NoShowLevel)
                    {
                        SelectedNodes.Add(item);
                    }
                    else if (item.Level > NoShowLevel && item.Level <= NoShowLevel + 5)
                    {
                        TreeListNodeArc parent = item;
                        // Walks up Level minus NoShowLevel parents. For example, NoShowLevel 1 and
                        // a level-3 row run k = 1 and 2, which is two steps up to the level-1
                        // ancestor.
                        for (int k = NoShowLevel; k < item.Level; k++)
                        {
                            parent = parent.Parent;
                        }
                        // When several selected rows share an ancestor, it is added only once.
                        if (!SelectedNodes.Contains(parent))
                        {
                            SelectedNodes.Add(parent);
                        }
                    }
                }
            }

            NodeSelectionChanged?.Invoke(this, SelectedNodes);

        }

        /// <summary>
        /// 点选功能
        /// </summary>
        void _cellClick(object sender, CellClickEventArgs e)
        {
            // Only double clicks (ClickCount 2 or more) act here; single clicks are left to normal
            // selection.
            if (e.ClickCount < 2) return;//启用双击

            if (e.Item == null || e.Item.RowObject == null) return;
            TreeListNodeArc item = (TreeListNodeArc)e.Item.RowObject;

            // Group rows at or above NoShowLevel that carry no value open or close. This runs
            // before the permission check, so any user can browse the tree.
            if (item.Level <= NoShowLevel && item.Value == null)
            {
                if (item.IsExpanded)
                {
                    item.Collapse();
                }
                else
                {
                    item.Expand();
                }
            }

            //只有高于改动权限出现改动窗口
            if ((int)Data.PLC.User < (int)DisEdit.UserDJ)
            {
                // Reached only when the user's level is below DisEdit.UserDJ. The message language
                // follows SysLanguage, and the click ends without any edit.
                if (Language.SysLanguage == Language.LanguageEnum.English)
                {
                    MessageBox.Show("Permissions Denied.", "情報");
                }
                else
                {
                    MessageBox.Show("没有操作权限。", "情報");
                }
                return;
            }


            //点到Value显示NumPad
            if ((item.Value is double ||
                item.Value is int ||
                item.Value is uint ||
                item.Value is short ||
                item.Value is ushort ||
                item.Value is sbyte ||
                item.Value is byte) && item.Enumterm == null)
            {
                // Numeric leaf without a choice list. The NumPad is placed at the clicked row,
                // bounded by the node's Minimum and Maximum, and set to DecimalPlaces digits.
                Base.NumPad.InputControl = this;
                Base.NumPad.InputControlOffset = e.Item.Bounds.Location;
                Base.NumPad.CauseEN = Base.CauseEN;
                Base.NumPad.MAX = item.Maximum;
                Base.NumPad.MIN = item.Minimum;
                Base.NumPad.AddrMaxMin = -2;

                Base.NumPad.Float_Num = item.DecimalPlaces;
                Base.NumPad.MaxDifferent = 0;
                if (item.Value is double)
                {
                    // Doubles are shown as stored, rounded to DecimalPlaces.
                    Base.NumPad.SourceValue = Math.Round((double)item.Value, item.DecimalPlaces);
                }
                else if (item.Value is long)
                {
                    var tmp = (long)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is ulong)
                {
                    var tmp = (ulong)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is int)
                {
                    var tmp = (int)item.Value;
                    // Integer values are stored scaled by 10^DecimalPlaces, and the pad shows the
                    // scaled-down number. For example, 1234 with DecimalPlaces 2 opens as 12.34.
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is uint)
                {
                    var tmp = (uint)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is short)
                {
                    var tmp = (short)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is ushort)
                {
                    var tmp = (ushort)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is sbyte)
                {
                    var tmp = (sbyte)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }
                else if (item.Value is byte)
                {
                    var tmp = (byte)item.Value;
                    Base.NumPad.SourceValue = Math.Round(tmp / Math.Pow(10, item.DecimalPlaces), item.DecimalPlaces);
                }

                // If the pad is cancelled, nothing changes and nothing is logged.
                if (Base.NumPad.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // The undo state is taken before the value is written, so an undo returns to
                    // the tree as it was before this edit.
                    this.DisEdit.PushUndoState(this);
                    // Despite its name, this holds the value just entered on the pad. The previous
                    // value is read back from SourceValue below for the log.
                    var oldValue = Base.NumPad.NumOutput;
                    if (item.Value is double)
                    {
                        // A double takes the pad output as it is.
                        item.Value = oldValue;
                    }
                    else if (item.Value is long)
                    {
                        item.Value = (long)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is ulong)
                    {
                        item.Value = (ulong)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is int)
                    {
                        // This reverses the scaling used when the pad was opened. For example, an
                        // entry of 12.34 with DecimalPlaces 2 gives 12.34 * 100 = 1234. The product
                        // is rounded to the nearest whole number.
                        item.Value = (int)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is uint)
                    {
                        item.Value = (uint)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is short)
                    {
                        item.Value = (short)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is ushort)
                    {
                        item.Value = (ushort)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is sbyte)
                    {
                        item.Value = (sbyte)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }
                    else if (item.Value is byte)
                    {
                        item.Value = (byte)Math.Round(oldValue * Math.Pow(10, item.DecimalPlaces));
                    }

                    // The log tag starts as the node's Name and gets its ancestor path added for
                    // levels 2 to 4.
                    string tag = item.Name;
                    double oldValue2 = Base.NumPad.SourceValue;

                    // Changing this count under "工艺参数" resizes the two following siblings.
                    // Nodes[1] must already hold a bool[,], and Nodes[2] is replaced by an XYZ
                    // array of the same shape.
                    if (item.Name == "吐出数")
                    {
                        if (item.Parent.Name == "工艺参数")
                        {
                            // The cast requires this node's Value to be an int. The entered count
                            // becomes the first dimension and the second is kept. For example,
                            // entering 4 over an existing bool[2,3] gives a bool[4,3] with every
                            // cell true and a fresh XYZ[4,3]. Earlier flags and positions are not
                            // carried over.
                            var Count1 = (int)item.Value;
                            var Count3 = ((bool[,])item.Parent.Nodes[1].Value).GetLength(1);
                            var newValue1 = new bool[Count1, Count3];
                            for (int k = 0; k < Count1; k++)
                            {
                                for (int k2 = 0; k2 < Count3; k2++)
                                {
                                    newValue1[k, k2] = true;
                                }
                            }
                            item.Parent.Nodes[1].Value = newValue1;
                            this.RefreshObject(item.Parent.Nodes[1]);

                            item.Parent.Nodes[2].Value = new XYZ[Count1, Count3];
                            this.RefreshObject(item.Parent.Nodes[2]);
                        }
                    }

                    if (item.Name == "吐出位置数")
                    {
                        if (item.Parent.Name == "工艺参数")
                        {
                            // Mirror of the case above: the first dimension is kept and the
                            // entered number sets the second. For example, 5 over a bool[2,3]
                            // gives a bool[2,5].
                            var Count1 = ((bool[,])item.Parent.Nodes[1].Value).GetLength(0);
                            var Count2 = (int)item.Value;
                            var newValue1 = new bool[Count1, Count2];
                            for (int k = 0; k < Count1; k++)
                            {
                                for (int k2 = 0; k2 < Count2; k2++)
                                {
                                    newValue1[k, k2] = true;
                                }
                            }
                            item.Parent.Nodes[1].Value = newValue1;
                            this.RefreshObject(item.Parent.Nodes[1]);

                            item.Parent.Nodes[2].Value = new XYZ[Count1, Count2];
                            this.RefreshObject(item.Parent.Nodes[2]);
                        }
                    }

                    this.RefreshObject(item);
                    // For levels 2, 3 and 4 the tag becomes "阀门:" followed by an ancestor's Index
                    // and a chain of ancestor names. The index comes from the ancestor Level-1
                    // steps up, and the names run from the ancestor Level steps up down to the
                    // parent. At level 3, for example, it reads 阀门:{grandparent
                    // index}|{great-grandparent name}|{grandparent name}|{parent name}|{tag}.
                    // Other levels keep the bare tag.
                    switch (item.Level)
                    {
                        case 2:
                            tag = $"阀门:{item.Parent.Index}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 3:
                            tag = $"阀门:{item.Parent.Parent.Index}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 4:
                            tag = $"阀门:{item.Parent.Parent.Parent.Index}|{item.Parent.Parent.Parent.Parent.Name}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                    }

                    // Log line fields: login name, LogName, tag, the pad's cause text, then the
                    // value the pad opened with and the value entered, both printed with
                    // DecimalPlaces digits.
                    Base.AddLog(
                        $"{Base.LoginName},{LogName},{tag},{Base.NumPad.CauseString},{oldValue2.ToString("f" + item.DecimalPlaces)},{oldValue.ToString("f" + item.DecimalPlaces)}"
                        );
                    OnNodeValueChanged(item);
                }
            }
            else if (item.Value is bool && item.Enumterm == null)
            {
                // Bool leaves toggle on double-click without any pad. The undo state is still
                // pushed before the flip.
                var value = (bool)item.Value;
                this.DisEdit.PushUndoState(this);
                // This branch tags the log with the display Text, not Name.
                var tag = item.Text;
                var oldValue = value;
                item.Value = !value;
                this.RefreshObject(item);
                switch (item.Level)
                {
                    case 2:
                        tag = $"阀门:{item.Parent.Index}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                        break;
                    case 3:
                        tag = $"阀门:{item.Parent.Parent.Index}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                        break;
                    case 4:
                        tag = $"阀门:{item.Parent.Parent.Parent.Index}|{item.Parent.Parent.Parent.Parent.Name}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                        break;
                }
                // Old and new values are logged as their True/False text, and the cause string is
                // taken from TypePad.
                Base.AddLog(
                    string.Format(
                        "{0},{1},{2},{3},{4},{5}",
                        Base.LoginName, LogName, tag, Base.TypePad.CauseString, oldValue, item.Value
                    )
                );
                OnNodeValueChanged(item);
            }
            //点到Value显示TypeSelectPad
            else if (item.Value is int
                && item.Enumterm != null && item.Enumterm.Length > 0
                && item.EnumtermEn != null && item.EnumtermEn.Length > 0)
            {
                // Choice fields store an int index into Enumterm, or into EnumtermEn in English.
                // The pad lists the terms of the current language and preselects the one at the
                // stored index, so that index must lie inside both arrays.
                Base.TypePad.InputControl = this;
                Base.TypePad.InputControlOffset = e.Item.Bounds.Location;
                Base.TypePad.CauseEN = Base.CauseEN;
                if (Language.SysLanguage == Language.LanguageEnum.English)
                {
                    Base.TypePad.SetItems(item.EnumtermEn, item.EnumtermEn[(int)item.Value]);
                }
                else
                {
                    Base.TypePad.SetItems(item.Enumterm, item.Enumterm[(int)item.Value]);
                }
                if (Base.TypePad.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    this.DisEdit.PushUndoState(this);
                    var tag = item.Text;
                    string oldValue;
                    if (Language.SysLanguage == Language.LanguageEnum.English)
                    {
                        oldValue = item.EnumtermEn[(int)item.Value];
                        // The chosen text is mapped back to its index in the same language's
                        // array. Text not found there yields -1.
                        item.Value = Array.IndexOf(item.EnumtermEn, Base.TypePad.ReturnString);
                    }
                    else
                    {
                        oldValue = item.Enumterm[(int)item.Value];
                        item.Value = Array.IndexOf(item.Enumterm, Base.TypePad.ReturnString);
                    }
                    var returnString = Base.TypePad.ReturnString.ToString();
                    // The chosen text, in any of its language spellings, reshapes the sibling just
                    // above this node (Index - 1). That sibling must exist and hold a double. Its
                    // Maximum and Unit are reset, its Value is capped at the new Maximum, and this
                    // node's children are cleared.
                    switch (returnString)
                    {
                        case "反射":
                        case "Volume":
                        case "反射模択":
                        case "Volume Mold":
                            item.Nodes.Clear();
                            // These choices set the sibling's Maximum and Value to zero and blank
                            // its unit.
                            item.Parent.Nodes[item.Index - 1].Maximum = 0;
                            item.Parent.Nodes[item.Index - 1].Value = 0d;
                            item.Parent.Nodes[item.Index - 1].Unit = "";
                            this.RefreshObject(item.Parent.Nodes[item.Index - 1]);
                            break;
                        case "吐兽点胶":
                        case "吐兽点膠":
                        case "Ball Curve Dis.":
                            item.Nodes.Clear();
                            item.Parent.Nodes[item.Index - 1].Maximum = 100000;
                            if ((double)item.Parent.Nodes[item.Index - 1].Value > item.Parent.Nodes[item.Index - 1].Maximum)
                            {
                                item.Parent.Nodes[item.Index - 1].Value = item.Parent.Nodes[item.Index - 1].Maximum;
                            }
                            item.Parent.Nodes[item.Index - 1].Unit = "mg";
                            this.RefreshObject(item.Parent.Nodes[item.Index - 1]);
                            break;
                        case "线型点胶":
                        case "線型点胶":
                        case "Line Form Dis.":
                            item.Nodes.Clear();
                            item.Parent.Nodes[item.Index - 1].Maximum = 1000;
                            // Capping example: a sibling value of 2500 under the new Maximum of
                            // 1000 becomes 1000. Values at or below the limit stay unchanged.
                            if ((double)item.Parent.Nodes[item.Index - 1].Value > item.Parent.Nodes[item.Index - 1].Maximum)
                            {
                                item.Parent.Nodes[item.Index - 1].Value = item.Parent.Nodes[item.Index - 1].Maximum;
                            }
                            item.Parent.Nodes[item.Index - 1].Unit = "吐出";
                            this.RefreshObject(item.Parent.Nodes[item.Index - 1]);
                            break;
                        case "滴下量":
                        case "滴り量":
                        case "Dis out Count":
                        case "滴下 量":
                            item.Nodes.Clear();
                            item.Parent.Nodes[item.Index - 1].Maximum = 100;
                            if ((double)item.Parent.Nodes[item.Index - 1].Value > item.Parent.Nodes[item.Index - 1].Maximum)
                            {
                                item.Parent.Nodes[item.Index - 1].Value = item.Parent.Nodes[item.Index - 1].Maximum;
                            }
                            item.Parent.Nodes[item.Index - 1].Unit = "滴";
                            this.RefreshObject(item.Parent.Nodes[item.Index - 1]);
                            break;
                        case "吐出量":
                        case "吐出し量":
                        case "Dis out Count Time":
                            item.Nodes.Clear();
                            item.Parent.Nodes[item.Index - 1].Maximum = 1000;
                            if ((double)item.Parent.Nodes[item.Index - 1].Value > item.Parent.Nodes[item.Index - 1].Maximum)
                            {
                                item.Parent.Nodes[item.Index - 1].Value = item.Parent.Nodes[item.Index - 1].Maximum;
                            }
                            item.Parent.Nodes[item.Index - 1].Unit = "吐出";
                            this.RefreshObject(item.Parent.Nodes[item.Index - 1]);

                            // Only this choice rebuilds child settings: it adds three new nodes
                            // with language-specific text, then expands the node so they show at
                            // once.
                            if (Language.SysLanguage == Language.LanguageEnum.English)
                            {
                                item.Nodes.Add(new TreeListNodeArc("Once", "Once", 0u, 0, 10000, 0, ""));
                                item.Nodes.Add(new TreeListNodeArc("Shots", "Shots", 0d, 3, 100, 0, "吐出"));
                                item.Nodes.Add(new TreeListNodeArc("Dis. Positions", "Dis. Positions", 0d, 3, 100, 0, "吐出"));
                            }
                            else
                            {
                                item.Nodes.Add(new TreeListNodeArc("Once", "一度に吐出", 0u, 0, 10000, 0, ""));
                                item.Nodes.Add(new TreeListNodeArc("Shots", "吐出数", 0d, 3, 100, 0, "吐出"));
                                item.Nodes.Add(new TreeListNodeArc("Dis. Positions", "吐出位置数", 0d, 3, 100, 0, "吐出"));
                            }

                            item.Expand();
                            break;
                    }
                    // Runs for every choice, including text that matches none of the cases above.
                    this.RefreshObject(item);
                    switch (item.Level)
                    {
                        case 2:
                            tag = $"阀门:{item.Parent.Index}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 3:
                            tag = $"阀门:{item.Parent.Parent.Index}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 4:
                            tag = $"阀门:{item.Parent.Parent.Parent.Index}|{item.Parent.Parent.Parent.Parent.Name}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                    }
                    // The log records the old term text and the chosen text rather than their
                    // indices.
                    Base.AddLog(
                        $"{Base.LoginName},{LogName},{tag},{Base.TypePad.CauseString},{oldValue},{returnString}"
                    );
                    OnNodeValueChanged(item);
                }
            }
            //点到Value显示StrKeyPad
            else if (item.Value is string)
            {
                // Strings open the StrKeyPad at the clicked row, seeded with the current text.
                Base.StrKeyPad.InputControl = this;
                Base.StrKeyPad.InputControlOffset = e.Item.Bounds.Location;
                Base.StrKeyPad.SourceValue = (string)item.Value;
                if (Base.StrKeyPad.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    item.Value = Base.StrKeyPad.StrOutput;
                    this.RefreshObject(item);
                    var tag = item.Name;
                    switch (item.Level)
                    {
                        case 2:
                            tag = $"阀门:{item.Parent.Index}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 3:
                            tag = $"阀门:{item.Parent.Parent.Index}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                        case 4:
                            tag = $"阀门:{item.Parent.Parent.Parent.Index}|{item.Parent.Parent.Parent.Parent.Name}|{item.Parent.Parent.Parent.Name}|{item.Parent.Parent.Name}|{item.Parent.Name}|{tag}";
                            break;
                    }
                    // SourceValue (the text before the edit) is logged next to StrOutput, and the
                    // cause string is read from NumPad.
                    Base.AddLog(
                        $"{Base.LoginName},{LogName},{tag},{Base.NumPad.CauseString},{Base.StrKeyPad.SourceValue},{Base.StrKeyPad.StrOutput}"
                    );
                    OnNodeValueChanged(item);
                }
            }
        }
    }
}
