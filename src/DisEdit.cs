/*
 * Hosts a WPF 3D view inside a WinForms user control and draws a layered panel model in it,
 * alongside a tree list of program items. Both constructors build the designer controls, place a
 * new View3D in elementHost1, set the overlay point size, hook the tree list's add and remove
 * events, and give each tool strip and the context menu the same renderer. LogName and
 * DefaultValue forward to treeView1 and Dis, so those objects hold the real state. Setting
 * ShowObject to a new value updates the toolbar button and calls ShowObjectEx. ShowObjectEx adds
 * Model to the "Base" overlay, then either rebuilds objectVisual from the current Panle dimensions
 * and jz offset or takes it out of that overlay.
 */
namespace PLC.Dispensing;

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using EHelper;
using HelixToolkit.Wpf;
using PLC.Control.Control;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main;
using BaseStructure = PLC.Data.Main.BaseStructure;
using static PLC.Data.PLC;
using global::Vision;
using YKCat2;
using static PLC.DispensingEx.DispensingEx;

public partial class DisEdit : UserControl
{
    /// <summary>
    /// Created in each constructor and set as elementHost1's child; ShowObjectEx reads its "Base"
    /// overlay for every add, remove and Contains check.
    /// </summary>
    public View3D View3D1;

    public bool ShowRunLines = false;

    /// <summary>
    /// Read by DefaultValue and IsShowDirArrow without a null check, so it must be assigned before
    /// either is used.
    /// </summary>
    public Dispensing Dis;

    public List<DJ_Type> EditStr = new List<DJ_Type>();

    /// <summary>
    /// When not null, ShowObjectEx adds it to the "Base" overlay whether or not ShowObject is set,
    /// and only if the overlay does not already contain it.
    /// </summary>
    public ModelContour3D Model;

    /// <summary>
    /// Created once in each constructor; ShowObjectEx clears and refills its children on every
    /// rebuild and adds or removes the visual itself from the "Base" overlay.
    /// </summary>
    private readonly ModelVisual3D objectVisual;

    public ModelVisual3D NeedleModel;

    public int Position;

    /// <summary>
    /// Its X and Y are subtracted from the origins of the panel body layers in ShowObjectEx; the IC
    /// and FPC boxes are placed at their own coordinates without it.
    /// </summary>
    public BaseStructure.XYPosition jz;

    /// <summary>
    /// Together with a positive Panle.IC_Count, this decides whether ShowObjectEx draws the IC
    /// boxes.
    /// </summary>
    public bool IC_EN;

    /// <summary>
    /// Together with a positive Panle.FPC_Count, this decides whether ShowObjectEx draws the FPC
    /// strips.
    /// </summary>
    public bool FPC_EN;

    public bool Vision_EN;

    public bool AOI_EN;

    public List<uint> CopyStr;

    public Type Auto_Type;

    public bool UDNegative_EN;

    public UserClass UserDJ = UserClass.User;

    public Work AutoWork;

    private List<TreeListNode> TreeViewCopy = new List<TreeListNode>();

    private bool ToFineZoom;

    private bool flag2;

    /// <summary>
    /// Backing field for ShowObject; it starts false, so the panel body stays hidden until the
    /// property is set to true.
    /// </summary>
    private bool showObject;

    private bool flag3;

    private bool flag4;

    private readonly PointsVisual3D pointsVisual = new PointsVisual3D();

    private EnumHelper<YKM_MC_ERROR> errorHelper = new EnumHelper<YKM_MC_ERROR>();

    private readonly List<Dispensing.DJ_Array> arrayList = new List<Dispensing.DJ_Array>();

    private readonly List<Dispensing.DJ_ArrayEnd> arrayEndList = new List<Dispensing.DJ_ArrayEnd>();

    private readonly List<Dispensing.DJ_Sub> subList = new List<Dispensing.DJ_Sub>();

    private object[] programItems = new object[ 0];

    private IContainer components;

    internal TableLayoutPanel tableLayoutPanel1;

    internal ToolStrip toolStrip1;

    internal ToolStripButton toolStripButton1;

    internal ToolStripButton toolStripButton2;

    internal ToolStripButton toolStripButton3;

    internal ToolStripSeparator toolStripSeparator1;

    internal ToolStripButton showObjectButton;

    internal ToolStripButton toolStripButton4;

    internal Panel panel1;

    internal Timer timer1;

    internal Timer timer2;

    internal ContextMenuStrip contextMenuStrip1;

    internal ToolStripMenuItem toolStripMenuItem1;

    internal ToolStripMenuItem toolStripMenuItem2;

    internal ToolStripMenuItem toolStripMenuItem3;

    internal ToolStripMenuItem toolStripMenuItem4;

    internal ToolStripMenuItem toolStripMenuItem5;

    internal ToolStripMenuItem toolStripMenuItem6;

    internal ToolStripMenuItem toolStripMenuItem7;

    internal ToolStripMenuItem toolStripMenuItem8;

    internal ToolStripMenuItem toolStripMenuItem9;

    internal ToolStripMenuItem toolStripMenuItem10;

    internal ToolStripMenuItem toolStripMenuItem11;

    internal ToolStripMenuItem toolStripMenuItem12;

    internal ToolStripMenuItem toolStripMenuItem13;

    internal ToolStripMenuItem toolStripMenuItem14;

    internal ToolStripMenuItem toolStripMenuItem15;

    internal ToolStripMenuItem toolStripMenuItem16;

    internal ToolStripMenuItem toolStripMenuItem17;

    internal ToolStripMenuItem toolStripMenuItem18;

    internal ToolStripMenuItem toolStripMenuItem19;

    internal ToolStripMenuItem toolStripMenuItem20;

    internal ToolStripMenuItem toolStripMenuItem21;

    internal ToolStripMenuItem toolStripMenuItem22;

    internal ToolStripMenuItem toolStripMenuItem23;

    internal ToolStripMenuItem toolStripMenuItem24;

    internal ToolStripMenuItem toolStripMenuItem25;

    internal ToolStripMenuItem toolStripMenuItem26;

    internal ToolStripMenuItem toolStripMenuItem27;

    internal ToolStripMenuItem toolStripMenuItem28;

    internal ToolStripSeparator toolStripSeparator2;

    internal ToolStripMenuItem toolStripMenuItem29;

    internal ToolStripMenuItem toolStripMenuItem30;

    internal ToolStripMenuItem toolStripMenuItem31;

    internal ToolStripMenuItem toolStripMenuItem32;

    internal ToolStripMenuItem toolStripMenuItem33;

    internal ToolStripMenuItem toolStripMenuItem34;

    internal ToolStripMenuItem toolStripMenuItem35;

    internal ToolStripSeparator toolStripSeparator3;

    internal ToolStripMenuItem toolStripMenuItem36;

    internal ToolStripSeparator toolStripSeparator4;

    internal ToolStripMenuItem toolStripMenuItem37;

    internal Timer timer3;

    private TableLayoutPanel tableLayoutPanel2;

    internal ToolStrip toolStrip2;

    internal ToolStripButton toolStripButton5;

    internal ToolStripButton toolStripButton6;

    internal ToolStripSeparator toolStripSeparator5;

    internal ToolStripButton toolStripButton7;

    internal ToolStripButton toolStripButton8;

    internal ToolStripButton toolStripButton9;

    internal ToolStripButton toolStripButton10;

    internal ToolStripButton toolStripButton11;

    internal ToolStripButton toolStripButton12;

    internal ToolStripButton toolStripButton13;

    private ElementHost elementHost1;

    private ToolStrip toolStrip3;

    internal ToolStripButton toolStripButton14;

    internal ToolStripButton toolStripButton15;

    private ToolStripSeparator toolStripSeparator6;

    internal ToolStripButton toolStripButton16;

    internal StatusStrip statusStrip1;

    internal ToolStripStatusLabel toolStripStatusLabel1;

    internal ToolStripStatusLabel toolStripStatusLabel2;

    private ToolStripButton toolStripButton17;

    private ToolStripButton toolStripButton18;

    private ToolStripButton toolStripButton19;

    private ToolStripButton toolStripButton20;

    private ToolStripButton toolStripButton21;

    private ToolStripButton toolStripButton22;

    private ToolStripButton toolStripButton23;

    private ToolStripButton toolStripButton24;

    private ToolStripButton toolStripButton25;

    private ToolStripButton toolStripButton26;

    private ToolStripButton toolStripButton27;

    private ToolStripButton toolStripButton28;

    private ToolStripButton toolStripButton29;

    private ToolStripButton toolStripButton30;

    private ToolStripButton toolStripButton31;

    private ToolStripButton toolStripButton32;

    private ToolStripButton toolStripButton33;

    private ToolStripButton toolStripButton34;

    internal ToolStripMenuItem toolStripMenuItem38;

    internal ToolStripMenuItem toolStripMenuItem39;

    internal ToolStripMenuItem toolStripMenuItem40;

    internal ToolStripMenuItem toolStripMenuItem41;

    internal ToolStripMenuItem toolStripMenuItem42;

    internal ToolStripMenuItem toolStripMenuItem43;

    internal ToolStripMenuItem toolStripMenuItem44;

    internal ToolStripMenuItem toolStripMenuItem45;

    private ToolStripSeparator toolStripSeparator7;

    private ToolStripSeparator toolStripSeparator8;

    private ToolStripSeparator toolStripSeparator9;

    private ToolStripSeparator toolStripSeparator10;

    internal ToolStripComboBox toolStripComboBox1;

    internal ToolStripButton toolStripButton35;

    internal ToolStripComboBox toolStripComboBox2;

    private ToolStripMenuItem toolStripMenuItem46;

    internal Timer timer4;

    internal ToolStripMenuItem toolStripMenuItem47;

    private ToolStripMenuItem toolStripMenuItem48;

    private ToolStripMenuItem toolStripMenuItem49;

    internal ToolStripSeparator toolStripSeparator11;

    internal ToolStripSeparator toolStripSeparator12;

    private ToolStripButton toolStripButton36;

    private ToolStripButton toolStripButton37;

    public SplitContainerEx splitContainerEx1;

    public DisTreeListView treeView1;

    public ToolStrip toolStrip5;

    private ToolStripButton toolStripButton38;

    private ToolStripButton toolStripButton39;

    internal ToolStripMenuItem toolStripMenuItem50;

    internal ToolStripMenuItem toolStripMenuItem51;

    private ToolStripMenuItem toolStripMenuItem52;

    private ToolStripMenuItem toolStripMenuItem53;

    internal ToolStripMenuItem toolStripMenuItem54;

    internal ToolStripMenuItem toolStripMenuItem55;

    internal ToolStripMenuItem toolStripMenuItem56;

    internal ToolStripMenuItem toolStripMenuItem57;

    internal ToolStripMenuItem toolStripMenuItem58;

    internal ToolStripMenuItem toolStripMenuItem59;

    private ToolStripSeparator toolStripSeparator13;

    internal ToolStripMenuItem toolStripMenuItem60;

    internal ToolStripMenuItem toolStripMenuItem61;

    private ToolStripButton toolStripButton40;

    internal ToolStripButton toolStripButton41;

    private ImageList imageList1;

    internal ToolStripButton toolStripButton42;

    internal ToolStripButton toolStripButton43;

    private ToolStripSeparator toolStripSeparator14;

    private ToolStripSeparator toolStripSeparator15;

    internal ToolStripButton toolStripButton44;

    internal ToolStripComboBox toolStripComboBox3;

    internal ToolStripStatusLabel toolStripStatusLabel3;

    /// <summary>
    /// Same setup as the point-size constructor, except the overlay point size is fixed at 0.3.
    /// </summary>
    public DisEdit()
    {
        // InitializeComponent runs first because the following lines use elementHost1, treeView1,
        // the tool strips and the context menu.
        InitializeComponent();
        View3D1 = new View3D();
        elementHost1.Child = View3D1;
        Overlay3D.PointSize = 0.3;
        objectVisual = new ModelVisual3D();
        CopyStr = new List<uint>();
        // Gives the tree list a back-reference to this editor before its events are wired.
        treeView1.DisEdit = this;
        // The tree list's NodeAdd event is handled by treeView1_NodeSelected and its NodeRemove
        // event by treeView1_ItemChecked.
        treeView1.NodeAdd += treeView1_NodeSelected;
        treeView1.NodeRemove += treeView1_ItemChecked;
        // Each strip and the context menu get their own CustomProfessionalRenderer instance.
        toolStrip1.Renderer = new CustomProfessionalRenderer();
        toolStrip3.Renderer = new CustomProfessionalRenderer();
        toolStrip2.Renderer = new CustomProfessionalRenderer();
        toolStrip5.Renderer = new CustomProfessionalRenderer();
        contextMenuStrip1.Renderer = new CustomProfessionalRenderer();
    }

    /// <summary>
    /// Sets the shared point size from the caller. This constructor also creates View3D1 and
    /// subscribes to the tree view node events.
    /// </summary>
    public DisEdit(double PointSize)
    {
        InitializeComponent();
        View3D1 = new View3D();
        elementHost1.Child = View3D1;
        // Unlike the default constructor's fixed 0.3, the value comes from the caller and is set
        // before any panel geometry is built.
        Overlay3D.PointSize = PointSize;
        objectVisual = new ModelVisual3D();
        CopyStr = new List<uint>();
        treeView1.DisEdit = this;
        treeView1.NodeAdd += treeView1_NodeSelected;
        treeView1.NodeRemove += treeView1_ItemChecked;
        toolStrip1.Renderer = new CustomProfessionalRenderer();
        toolStrip3.Renderer = new CustomProfessionalRenderer();
        toolStrip2.Renderer = new CustomProfessionalRenderer();
        toolStrip5.Renderer = new CustomProfessionalRenderer();
        contextMenuStrip1.Renderer = new CustomProfessionalRenderer();
    }

    /// <summary>
    /// Visible in the designer under the PLC category; the value is stored only in treeView1, and
    /// this control keeps no copy.
    /// </summary>
    [Browsable(true)]
    [Description("记录Log时的名称")]
    [Category("PLC")]
    [Localizable(true)]
    public string LogName
    {
        get => treeView1.LogName;
        set
        {
            // Writes only when the value differs, so assigning the same name again leaves the tree
            // list's property untouched.
            if (treeView1.LogName != value)
            {
                treeView1.LogName = value;
            }
        }
    }

    public event CopyToDisEventHandler CopyToDis;

    /// <summary>
    /// Reads straight through to Dis, so it reflects later changes to Dis.DefaultValue and throws
    /// if Dis is null.
    /// </summary>
    public Dispensing.My_Default DefaultValue => Dis.DefaultValue;

    /// <summary>
    /// True only for TableMode.XYZBC and TableMode.XYZABC; every other mode falls through to false.
    /// </summary>
    public bool IsShowDirArrow
    {
        get
        {
            switch (Dis.Mode)
            {
                case TableMode.XYZBC:
                case TableMode.XYZABC:
                    return true;
            }

            return false;
        }
    }

    public bool ShowObject
    {
        get => showObject;
        set
        {
            // Does nothing when the value is unchanged, so the panel is rebuilt only on a real
            // toggle; the button's Checked state is copied from the property, not the other way
            // round.
            if (showObject != value)
            {
                showObject = value;
                showObjectButton.Checked = ShowObject;
                // The tooltip names the next action: "hide" while shown and "show" while hidden.
                // It is Chinese when SysLanguage is Chinese and English for any other language.
                if (showObjectButton.Checked)
                {
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        showObjectButton.ToolTipText = "隐藏显示Panel范围及线束";
                    }
                    else
                    {
                        showObjectButton.ToolTipText = "Hide display panel range and harness";
                    }
                }
                else if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    showObjectButton.ToolTipText = "显示Panel范围及线束";
                }
                else
                {
                    showObjectButton.ToolTipText = "Show display panel range and harness";
                }

                // Runs after the button and tooltip update, so the 3D view follows the new state.
                ShowObjectEx();
            }
        }
    }

    /// <summary>
    /// Callers can use this directly to refresh after Panle, jz, IC_EN or FPC_EN change, because
    /// the ShowObject setter calls it only when its value changes.
    /// </summary>
    public void ShowObjectEx()
    {
        // Model is added before the ShowObject check, so it stays visible even when the panel body
        // is hidden; the Contains test keeps repeated calls from adding it twice.
        if (Model != null && !View3D1.Overlays["Base"].Contains(Model))
        {
            View3D1.Overlays["Base"].AddModel(Model);
        }

        if (ShowObject)
        {
            // The Contains check keeps the visual from being added twice across calls; its
            // children are still rebuilt below on every call.
            if (!View3D1.Overlays["Base"].Contains(objectVisual))
            {
                View3D1.Overlays["Base"].AddVisual3D(objectVisual);
            }

            RectangleContour3D rectangleContour3D = null;
            // xSet is half of the thickness left after the up and down layers, shared by one
            // light-blue slab above and one below. Example: Thickness 1.1, UpThickness 0.3 and
            // DownThickness 0.5 give xSet 0.15. If the two layers use all the thickness or more,
            // xSet is zero or negative, and the checks below skip both slabs.
            double xSet = (Panle.Thickness - Panle.UpThickness - Panle.DownThickness) / 2.0;
            // The old children are taken off the transparent list and cleared before new ones are built.
            // Each call therefore rebuilds the whole panel from the current Panle values and jz
            // offset instead of stacking a second copy.
            RemoveTransparentModel(objectVisual);
            objectVisual.Children.Clear();
            // The top layer starts at the jz-shifted origin moved in by the ITO_L and ITO_U
            // margins. It spans the width minus ITO_L and ITO_R and the length minus ITO_U and
            // ITO_D, with z origin -UpThickness and height UpThickness. Example: Width 100, ITO_L
            // 2, ITO_R 3 and jz.X 10 give x origin -8 and width 95.
            var rectangleContour3D2 = new RectangleContour3D(
                0.0 - jz.X + Panle.ITO_L,
                0.0 - jz.Y + Panle.ITO_U,
                0.0 - Panle.UpThickness,
                Panle.Width - Panle.ITO_L - Panle.ITO_R,
                Panle.Length - Panle.ITO_U - Panle.ITO_D,
                Panle.UpThickness)
            {
                Fill = Brushes.DarkGray,
            };
            rectangleContour3D = rectangleContour3D2;
            objectVisual.Children.Add(rectangleContour3D);
            // Drawn only when thickness is left over between the two layers, which is exactly when
            // xSet is positive.
            if (Panle.Thickness > Panle.DownThickness + Panle.UpThickness)
            {
                // Inset a further 0.2 on each side, so 0.4 comes off both width and length;
                // against the 95-wide top layer of the example it is 94.6 wide. Its z origin lies
                // xSet beyond the top layer's origin.
                var rectangleContour3D3 = new RectangleContour3D(
                    0.0 - jz.X + Panle.ITO_L + 0.2,
                    0.0 - jz.Y + Panle.ITO_U + 0.2,
                    0.0 - Panle.UpThickness - xSet,
                    Panle.Width - Panle.ITO_L - Panle.ITO_R - 0.4,
                    Panle.Length - Panle.ITO_U - Panle.ITO_D - 0.4,
                    xSet)
                {
                    Fill = Brushes.LightBlue,
                };
                rectangleContour3D = rectangleContour3D3;
                objectVisual.Children.Add(rectangleContour3D);
            }

            // Covers indices 0 to IC_Count - 1, so Panle.IC must hold at least IC_Count entries.
            // Each box has its z origin at minus its own height and that height as thickness.
            if (IC_EN & (Panle.IC_Count > 0))
            {
                int num = Panle.IC_Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    var rectangleContour3D4 = new RectangleContour3D(Panle.IC[i].X,
                            Panle.IC[i].Y,
                            0.0 - Panle.IC[i].Height,
                            Panle.IC[i].Width,
                            Panle.IC[i].Length,
                            Panle.IC[i].Height)
                        { Fill = Brushes.White };
                    rectangleContour3D = rectangleContour3D4;
                    objectVisual.Children.Add(rectangleContour3D);
                }
            }

            // Each FPC becomes a 0.1-thick strip at z -0.1, extended from its anchor point
            // according to FPC_ITO; Panle.FPC must hold at least FPC_Count entries.
            if (FPC_EN & (Panle.FPC_Count > 0))
            {
                int num2 = Panle.FPC_Count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    // Up moves Y back by Length and Left moves X back by Length, while Down and
                    // Right keep the anchor. For Left and Right, Length and Width swap, so the
                    // strip runs along X. Example: Left with X 50, Length 8 and Width 3 gives x
                    // origin 42 and a size of 8 by 3.
                    switch (Panle.FPC[i].FPC_ITO)
                    {
                        case Panle.ITO_PosType.Up:
                            rectangleContour3D = new RectangleContour3D(Panle.FPC[i].X,
                                    Panle.FPC[i].Y - Panle.FPC[i].Length,
                                    -0.1,
                                    Panle.FPC[i].Width,
                                    Panle.FPC[i].Length,
                                    0.1);
                            break;
                        case Panle.ITO_PosType.Down:
                            rectangleContour3D = new RectangleContour3D(Panle.FPC[i].X,
                                    Panle.FPC[i].Y,
                                    -0.1,
                                    Panle.FPC[i].Width,
                                    Panle.FPC[i].Length,
                                    0.1);
                            break;
                        case Panle.ITO_PosType.Left:
                            rectangleContour3D = new RectangleContour3D(Panle.FPC[i].X - Panle.FPC[i].Length,
                                    Panle.FPC[i].Y,
                                    -0.1,
                                    Panle.FPC[i].Length,
                                    Panle.FPC[i].Width,
                                    0.1);
                            break;
                        case Panle.ITO_PosType.Right:
                            rectangleContour3D = new RectangleContour3D(Panle.FPC[i].X,
                                    Panle.FPC[i].Y,
                                    -0.1,
                                    Panle.FPC[i].Length,
                                    Panle.FPC[i].Width,
                                    0.1);
                            break;
                    }

                    // The fill is set after the switch because none of the case constructors sets
                    // a brush.
                    rectangleContour3D.Fill = Brushes.DarkOrange;
                    objectVisual.Children.Add(rectangleContour3D);
                }
            }

            // The bottom layer uses the full Width and Length with no ITO inset, starts at z 0
            // with height DownThickness, and uses a partly transparent gray (alpha 200 of 255).
            var rectangleContour3D5 = new RectangleContour3D(0.0 - jz.X,
                0.0 - jz.Y,
                0.0,
                Panle.Width,
                Panle.Length,
                Panle.DownThickness)
            {
                Fill = new SolidColorBrush(Color.FromArgb(200, 100, 100, 100))
            };
            rectangleContour3D = rectangleContour3D5;
            objectVisual.Children.Add(rectangleContour3D);
            // The lower light-blue slab has the same 0.2 inset as the upper one, but starts at z
            // DownThickness with height xSet.
            if (Panle.Thickness > Panle.DownThickness + Panle.UpThickness)
            {
                var rectangleContour3D6 = new RectangleContour3D(0.0 - jz.X + Panle.ITO_L + 0.2,
                    0.0 - jz.Y + Panle.ITO_U + 0.2,
                    Panle.DownThickness,
                    Panle.Width - Panle.ITO_L - Panle.ITO_R - 0.4,
                    Panle.Length - Panle.ITO_U - Panle.ITO_D - 0.4,
                    xSet)
                {
                    Fill = Brushes.LightBlue
                };
                rectangleContour3D = rectangleContour3D6;
                objectVisual.Children.Add(rectangleContour3D);
            }

            // Runs after every child is added, so that the transparent list covers the complete
            // rebuilt set.
            AddTransparentModel(objectVisual);
        }
        else if (View3D1.Overlays["Base"].Contains(objectVisual))
        {
            // Hiding only removes the visual from the overlay; its children stay until the next
            // rebuild clears them.
            View3D1.Overlays["Base"].Remove(objectVisual);
        }
    }
}
