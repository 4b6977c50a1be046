/*
 * Combines a DisEdit editor, which fills the left column, with a fixed 231-pixel right column of
 * PLC buttons, lamps and six axis readouts. InitializeComponent builds the layout with fixed
 * addresses. Init must then be called with three base addresses. It rebinds the editor's Dis bit
 * and data objects and copies the same bit addresses into the matching buttons. The theme lives in
 * static BaseTheme state: CurrTheme forwards to it, and the ThemeChage event recolours this
 * control.
 */
using PLC.Control;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using System;
using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;
using B442jMwynDkCHY4EcaB;
using static B442jMwynDkCHY4EcaB.hpSLowwKBMZgbUAv217;
using static Vmi1l5wfkSp6yTPR5qR.FkCOppwBPuevtfZK66H;

namespace PLC.Dispensing.Kuka
{
    public class DisControlKuka : System.Windows.Forms.UserControl
    {
        #region 构造函数
        public DisControlKuka()
        {
            // Runs before InitializeComponent, so it comes ahead of any child control being
            // created.
            lHjSTiBzavi0T();
            InitializeComponent();
            // Paint is hooked after InitializeComponent, so the border is drawn over the fully
            // built control.
            this.Paint += new System.Windows.Forms.PaintEventHandler(DisControlKuka_Paint);
            // The subscription is to a static event, so every instance reacts to a theme change
            // made anywhere.
            PLC.Control.Main.BaseTheme.ThemeChage += new PLC.Control.Main.BaseTheme.ThemeChageEventHandler(BaseTheme_ThemeChage);
        }

        #endregion

        #region 页面类别

        /// <summary>
        /// 当前页面主题
        /// </summary>
        public PLC.Control.Main.BaseTheme.ThemeType CurrTheme
        {
            // InitializeComponent assigns Light through this setter, so constructing the control
            // switches the shared theme to Light.
            set
            {
                // Comparing against the shared value skips writing a theme that is already
                // current.
                if (CurrTheme != value)
                    PLC.Control.Main.BaseTheme.CurrTheme = value;
            }
            get { return PLC.Control.Main.BaseTheme.CurrTheme; }
        }

        #endregion

        #region 页面初始化

        private void BaseTheme_ThemeChage(PLC.Control.Main.BaseTheme.ThemeType themeType)
        {
            this.BackColor = PLC.Control.Main.BaseTheme.FormBackColor;
            this.ForeColor = PLC.Control.Main.BaseTheme.FormForeColor;

            // At design time, child controls are also walked so that the designer preview shows
            // the new theme.
            if (this.DesignMode)
                PLC.Control.Main.BaseTheme.IterateThroughControls(this);
        }
        private void DisControlKuka_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // DrawRectangle paints edges at x+Width and y+Height, so for the full client rectangle
            // the right and bottom edges fall just outside the visible area.
            System.Drawing.Rectangle rect = this.ClientRectangle;
            e.Graphics.DrawRectangle(System.Drawing.Pens.WhiteSmoke, rect);
            // Shifting by -1 hides the dark rectangle's top and left edges and brings its right
            // and bottom edges to Width-1 and Height-1. The result is light top and left edges
            // with dark bottom and right edges.
            rect.Offset(-1, -1);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, 60, 60)))    e.Graphics.DrawRectangle( pen, rect);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 
        /// </summary>
        /// <param name="X_Addr"></param>
        /// <param name="AddrHR"></param>
        /// <param name="AddrDT"></param>
        public void Init(int X_Addr, int AddrHR, int AddrDT)
        {
            // Bit positions are written as hundredths of the word address. With AddrHR = 100, the
            // three enable bits are 100, 100.01 and 100.02, which are the same values
            // InitializeComponent gives the buttons.
            disEditKuka1.Dis.单元启用HR = new BoolClass(PLC.Data.PLC.WHRBase, Convert.ToDouble(AddrHR + 0));
            disEditKuka1.Dis.定位启用HR = new BoolClass(PLC.Data.PLC.WHRBase, AddrHR + 0.01);

            disEditKuka1.Dis.出胶有效HR = new BoolClass(PLC.Data.PLC.WHRBase, AddrHR + 0.02);

            // Each button reads and writes the same bit as its Dis object. Only the addresses
            // change here; RType and WType keep the values set in InitializeComponent.
            p单元启用.RAddr = disEditKuka1.Dis.单元启用HR.Addr.Addr;
            p单元启用.WAddr = disEditKuka1.Dis.单元启用HR.Addr.Addr;
            p定位启用.RAddr = disEditKuka1.Dis.定位启用HR.Addr.Addr;
            p定位启用.WAddr = disEditKuka1.Dis.定位启用HR.Addr.Addr;
            p出胶有效.RAddr = disEditKuka1.Dis.出胶有效HR.Addr.Addr;
            p出胶有效.WAddr = disEditKuka1.Dis.出胶有效HR.Addr.Addr;

            // X bits use X_Addr + 0.00 through 0.08. With X_Addr = 10: 检测1 10.00, 检测2 10.01, 定位测试
            // 10.02, 擦胶 10.03, 胶阀 10.04, 点胶测试 10.05, 起点 10.06, 终点 10.07, GTC测试 10.08.
            disEditKuka1.Dis.擦胶X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.03);
            disEditKuka1.Dis.胶阀X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.04);
            disEditKuka1.Dis.点胶测试X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.05);

            p擦胶.RAddr = disEditKuka1.Dis.擦胶X.Addr.Addr;
            p擦胶.WAddr = disEditKuka1.Dis.擦胶X.Addr.Addr;
            p胶阀.RAddr = disEditKuka1.Dis.胶阀X.Addr.Addr;
            p胶阀.WAddr = disEditKuka1.Dis.胶阀X.Addr.Addr;


            p点胶测试.RAddr = disEditKuka1.Dis.点胶测试X.Addr.Addr;
            p点胶测试.WAddr = disEditKuka1.Dis.点胶测试X.Addr.Addr;

            disEditKuka1.Dis.检测1X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0);
            disEditKuka1.Dis.检测2X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.01);
            disEditKuka1.Dis.定位测试X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.02);

            p检测1.RAddr = disEditKuka1.Dis.检测1X.Addr.Addr;
            p检测1.WAddr = disEditKuka1.Dis.检测1X.Addr.Addr;
            p检测2.RAddr = disEditKuka1.Dis.检测2X.Addr.Addr;
            p检测2.WAddr = disEditKuka1.Dis.检测2X.Addr.Addr;
            p定位测试.RAddr = disEditKuka1.Dis.定位测试X.Addr.Addr;
            p定位测试.WAddr = disEditKuka1.Dis.定位测试X.Addr.Addr;

            disEditKuka1.Dis.起点X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.06);
            disEditKuka1.Dis.终点X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.07);
            disEditKuka1.Dis.GTC测试X = new BoolClass(PLC.Data.PLC.WXBase, X_Addr + 0.08);

            p起点.RAddr = disEditKuka1.Dis.起点X.Addr.Addr;
            p起点.WAddr = disEditKuka1.Dis.起点X.Addr.Addr;
            p终点.RAddr = disEditKuka1.Dis.终点X.Addr.Addr;
            p终点.WAddr = disEditKuka1.Dis.终点X.Addr.Addr;
            pGTC测试.RAddr = disEditKuka1.Dis.GTC测试X.Addr.Addr;
            pGTC测试.WAddr = disEditKuka1.Dis.GTC测试X.Addr.Addr;
            // DD values take two words each, so offsets step by 2. Offsets 200–212 hold the start
            // XYZ, end XYZ and GTC speed. The cast keeps only the low 16 bits, so AddrDT must be
            // at most 65323 for AddrDT + 212 to land where expected.
            disEditKuka1.Dis.L起点X = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 200), 0);
            disEditKuka1.Dis.L起点Y = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 202), 0);
            disEditKuka1.Dis.L起点Z = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 204), 0);
            disEditKuka1.Dis.L终点X = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 206), 0);
            disEditKuka1.Dis.L终点Y = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 208), 0);
            disEditKuka1.Dis.L终点Z = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 210), 0);
            disEditKuka1.Dis.LGTC速度 = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 212), 0);
            // There are two display groups: six LA values at AddrDT + 0 to 10, and six X, Y, Z, A,
            // B, C values at AddrDT + 100 to 110.
            disEditKuka1.Dis.LA1Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT), 0);
            disEditKuka1.Dis.LA2Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 2), 0);
            disEditKuka1.Dis.LA3Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 4), 0);
            disEditKuka1.Dis.LA4Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 6), 0);
            disEditKuka1.Dis.LA5Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 8), 0);
            disEditKuka1.Dis.LA6Show = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 10), 0);
            disEditKuka1.Dis.LXShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 100), 0);
            disEditKuka1.Dis.LYShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 102), 0);
            disEditKuka1.Dis.LZShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 104), 0);
            disEditKuka1.Dis.LAShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 106), 0);
            disEditKuka1.Dis.LBShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 108), 0);
            disEditKuka1.Dis.LCShow = new DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.DD, (ushort)(AddrDT + 110), 0);
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化函数
        /// <summary>
        /// The right panel holds a 5×8 button grid: spacer columns of 5 and 6 pixels, and buttons
        /// in rows 1, 3, 4 and 6. Below it is an 11-row status table: lamps in rows 0–3, a 10-pixel
        /// gap, then rows 5–10 for the X to C labels, values and units.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.disEditKuka1 = new PLC.Dispensing.DisEdit();
            this.panelRight = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.pGTC测试 = new PLC.Control.Control.PLCButton();
            this.p终点 = new PLC.Control.Control.PLCButton();
            this.p起点 = new PLC.Control.Control.PLCButton();
            this.p单元启用 = new PLC.Control.Control.PLCButton();
            this.p定位启用 = new PLC.Control.Control.PLCButton();
            this.p出胶有效 = new PLC.Control.Control.PLCButton();
            this.p定位测试 = new PLC.Control.Control.PLCButton();
            this.p检测2 = new PLC.Control.Control.PLCButton();
            this.p检测1 = new PLC.Control.Control.PLCButton();
            this.p点胶测试 = new PLC.Control.Control.PLCButton();
            this.p胶阀 = new PLC.Control.Control.PLCButton();
            this.p擦胶 = new PLC.Control.Control.PLCButton();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.plcLamp4 = new PLC.Control.Control.PLCLamp();
            this.plcLamp3 = new PLC.Control.Control.PLCLamp();
            this.plcLamp2 = new PLC.Control.Control.PLCLamp();
            this.AxisC_Position = new PLC.Control.Control.PLCNumShow();
            this.AxisB_Position = new PLC.Control.Control.PLCNumShow();
            this.AxisA_Position = new PLC.Control.Control.PLCNumShow();
            this.AxisZ_Position = new PLC.Control.Control.PLCNumShow();
            this.AxisY_Position = new PLC.Control.Control.PLCNumShow();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelA = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.labelUnitX = new System.Windows.Forms.Label();
            this.labelUnitY = new System.Windows.Forms.Label();
            this.labelUnitZ = new System.Windows.Forms.Label();
            this.labelUnitA = new System.Windows.Forms.Label();
            this.labelUnitB = new System.Windows.Forms.Label();
            this.labelUnitC = new System.Windows.Forms.Label();
            this.AxisX_Position = new PLC.Control.Control.PLCNumShow();
            this.plcLamp1 = new PLC.Control.Control.PLCLamp();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 231F));
            this.tableLayoutPanelMain.Controls.Add(this.disEditKuka1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelRight, 1, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(3848);
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1730, 850);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // disEditKuka1
            // 
            this.disEditKuka1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.disEditKuka1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrTheme = PLC.Control.Main.BaseTheme.ThemeType.Light;
            this.disEditKuka1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.disEditKuka1.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.disEditKuka1.ForeColor = System.Drawing.Color.White;
            this.disEditKuka1.Location = new System.Drawing.Point(7, 7);
            this.disEditKuka1.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6908);
            this.disEditKuka1.Margin = new System.Windows.Forms.Padding(7);
            this.disEditKuka1.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6930);
            this.disEditKuka1.ShowObject = false;
            this.disEditKuka1.Size = new System.Drawing.Size(1485, 836);
            this.disEditKuka1.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.tableLayoutPanelButtons);
            this.panelRight.Controls.Add(this.tableLayoutPanelStatus);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(1502, 3);
            this.panelRight.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6958);
            this.panelRight.Size = new System.Drawing.Size(225, 844);
            this.panelRight.TabIndex = 2;
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.ColumnCount = 5;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanelButtons.Controls.Add(this.pGTC测试, 3, 6);
            this.tableLayoutPanelButtons.Controls.Add(this.p终点, 2, 6);
            this.tableLayoutPanelButtons.Controls.Add(this.p起点, 1, 6);
            this.tableLayoutPanelButtons.Controls.Add(this.p单元启用, 1, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.p定位启用, 2, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.p出胶有效, 3, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.p定位测试, 3, 4);
            this.tableLayoutPanelButtons.Controls.Add(this.p检测2, 2, 4);
            this.tableLayoutPanelButtons.Controls.Add(this.p检测1, 1, 4);
            this.tableLayoutPanelButtons.Controls.Add(this.p点胶测试, 3, 3);
            this.tableLayoutPanelButtons.Controls.Add(this.p胶阀, 1, 3);
            this.tableLayoutPanelButtons.Controls.Add(this.p擦胶, 2, 3);
            this.tableLayoutPanelButtons.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(4, 8);
            this.tableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtons.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6974);
            this.tableLayoutPanelButtons.RowCount = 8;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(221, 290);
            this.tableLayoutPanelButtons.TabIndex = 88;
            // 
            // pGTC测试
            // 
            this.pGTC测试.Affirm = false;
            this.pGTC测试.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.pGTC测试.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pGTC测试.AutoCheck = false;
            this.pGTC测试.AutoEllipsis = true;
            this.pGTC测试.BackColor = System.Drawing.Color.Transparent;
            this.pGTC测试.Checked = false;
            this.pGTC测试.CheckedProminent = false;
            this.pGTC测试.CheckedTextDifferent = true;
            this.pGTC测试.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.橙;
            this.pGTC测试.CustomForeColor = System.Drawing.Color.Empty;
            this.pGTC测试.Door = true;
            this.pGTC测试.DoorNum = ((uint)(0u));
            this.pGTC测试.EEnabled = true;
            this.pGTC测试.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pGTC测试.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pGTC测试.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pGTC测试.ForeColor = System.Drawing.Color.White;
            this.pGTC测试.Home = false;
            this.pGTC测试.ImageIndex = 0;
            this.pGTC测试.ImageKeyNum = ((uint)(0u));
            this.pGTC测试.Location = new System.Drawing.Point(152, 230);
            this.pGTC测试.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7012);
            this.pGTC测试.Man = true;
            this.pGTC测试.ManualNum = ((uint)(0u));
            this.pGTC测试.Margin = new System.Windows.Forms.Padding(4);
            this.pGTC测试.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7026);
            this.pGTC测试.OffColor = System.Drawing.Color.Sienna;
            this.pGTC测试.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7012);
            this.pGTC测试.OnColor = System.Drawing.Color.Orange;
            this.pGTC测试.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7012);
            this.pGTC测试.PressDownTime = ((uint)(0u));
            this.pGTC测试.RAddr = 0D;
            this.pGTC测试.Reverse = false;
            this.pGTC测试.RType = PLC.Data.PLC.Bit_Type.M;
            this.pGTC测试.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.pGTC测试.Size = new System.Drawing.Size(56, 45);
            this.pGTC测试.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pGTC测试.StickDistance = 1;
            this.pGTC测试.StickHeight = 4;
            this.pGTC测试.TabIndex = 89;
            this.pGTC测试.TabStop = false;
            this.pGTC测试.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7012);
            this.pGTC测试.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.pGTC测试.UseVisualStyleBackColor = false;
            this.pGTC测试.WAddr = 0D;
            this.pGTC测试.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p终点
            // 
            this.p终点.Affirm = false;
            this.p终点.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p终点.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p终点.AutoCheck = false;
            this.p终点.AutoEllipsis = true;
            this.p终点.BackColor = System.Drawing.Color.Transparent;
            this.p终点.Checked = false;
            this.p终点.CheckedProminent = false;
            this.p终点.CheckedTextDifferent = true;
            this.p终点.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p终点.CustomForeColor = System.Drawing.Color.Empty;
            this.p终点.Door = true;
            this.p终点.DoorNum = ((uint)(0u));
            this.p终点.EEnabled = true;
            this.p终点.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p终点.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p终点.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p终点.ForeColor = System.Drawing.Color.White;
            this.p终点.Home = false;
            this.p终点.ImageIndex = 0;
            this.p终点.ImageKeyNum = ((uint)(0u));
            this.p终点.Location = new System.Drawing.Point(82, 230);
            this.p终点.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7042);
            this.p终点.Man = true;
            this.p终点.ManualNum = ((uint)(0u));
            this.p终点.Margin = new System.Windows.Forms.Padding(4);
            this.p终点.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7050);
            this.p终点.OffColor = System.Drawing.Color.Olive;
            this.p终点.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7042);
            this.p终点.OnColor = System.Drawing.Color.Lime;
            this.p终点.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7042);
            this.p终点.PressDownTime = ((uint)(0u));
            this.p终点.RAddr = 0D;
            this.p终点.Reverse = false;
            this.p终点.RType = PLC.Data.PLC.Bit_Type.M;
            this.p终点.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p终点.Size = new System.Drawing.Size(56, 45);
            this.p终点.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p终点.StickDistance = 1;
            this.p终点.StickHeight = 4;
            this.p终点.TabIndex = 89;
            this.p终点.TabStop = false;
            this.p终点.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7042);
            this.p终点.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p终点.UseVisualStyleBackColor = false;
            this.p终点.WAddr = 0D;
            this.p终点.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p起点
            // 
            this.p起点.Affirm = false;
            this.p起点.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p起点.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p起点.AutoCheck = false;
            this.p起点.AutoEllipsis = true;
            this.p起点.BackColor = System.Drawing.Color.Transparent;
            this.p起点.Checked = false;
            this.p起点.CheckedProminent = false;
            this.p起点.CheckedTextDifferent = true;
            this.p起点.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p起点.CustomForeColor = System.Drawing.Color.Empty;
            this.p起点.Door = true;
            this.p起点.DoorNum = ((uint)(0u));
            this.p起点.EEnabled = true;
            this.p起点.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p起点.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p起点.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p起点.ForeColor = System.Drawing.Color.White;
            this.p起点.Home = false;
            this.p起点.ImageIndex = 0;
            this.p起点.ImageKeyNum = ((uint)(0u));
            this.p起点.Location = new System.Drawing.Point(12, 230);
            this.p起点.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7060);
            this.p起点.Man = true;
            this.p起点.ManualNum = ((uint)(0u));
            this.p起点.Margin = new System.Windows.Forms.Padding(4);
            this.p起点.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7068);
            this.p起点.OffColor = System.Drawing.Color.Olive;
            this.p起点.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7060);
            this.p起点.OnColor = System.Drawing.Color.Lime;
            this.p起点.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7060);
            this.p起点.PressDownTime = ((uint)(0u));
            this.p起点.RAddr = 0D;
            this.p起点.Reverse = false;
            this.p起点.RType = PLC.Data.PLC.Bit_Type.M;
            this.p起点.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p起点.Size = new System.Drawing.Size(56, 45);
            this.p起点.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p起点.StickDistance = 1;
            this.p起点.StickHeight = 4;
            this.p起点.TabIndex = 89;
            this.p起点.TabStop = false;
            this.p起点.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7060);
            this.p起点.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p起点.UseVisualStyleBackColor = false;
            this.p起点.WAddr = 0D;
            this.p起点.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p单元启用
            // 
            this.p单元启用.Affirm = false;
            this.p单元启用.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p单元启用.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p单元启用.AutoCheck = false;
            this.p单元启用.AutoEllipsis = true;
            this.p单元启用.BackColor = System.Drawing.Color.DodgerBlue;
            this.p单元启用.Checked = true;
            this.p单元启用.CheckedProminent = false;
            this.p单元启用.CheckedTextDifferent = true;
            this.p单元启用.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p单元启用.CustomForeColor = System.Drawing.Color.Empty;
            this.p单元启用.Door = false;
            this.p单元启用.DoorNum = ((uint)(0u));
            this.p单元启用.EEnabled = true;
            this.p单元启用.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(164)))), ((int)(((byte)(255)))));
            this.p单元启用.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(164)))), ((int)(((byte)(255)))));
            this.p单元启用.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p单元启用.ForeColor = System.Drawing.Color.White;
            this.p单元启用.Home = false;
            this.p单元启用.ImageIndex = 1;
            this.p单元启用.ImageKeyNum = ((uint)(0u));
            this.p单元启用.Location = new System.Drawing.Point(12, 15);
            this.p单元启用.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7078);
            this.p单元启用.Man = true;
            this.p单元启用.ManualNum = ((uint)(0u));
            this.p单元启用.Margin = new System.Windows.Forms.Padding(4);
            this.p单元启用.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7090);
            this.p单元启用.OffColor = System.Drawing.Color.Transparent;
            this.p单元启用.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7104);
            this.p单元启用.OnColor = System.Drawing.Color.DodgerBlue;
            this.p单元启用.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7078);
            this.p单元启用.PressDownTime = ((uint)(0u));
            this.p单元启用.RAddr = 100D;
            this.p单元启用.Reverse = false;
            this.p单元启用.RType = PLC.Data.PLC.Bit_Type.HR;
            this.p单元启用.SetType = PLC.Control.Main.Base.SetType.置;
            this.p单元启用.Size = new System.Drawing.Size(56, 45);
            this.p单元启用.StickAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.p单元启用.StickDistance = 1;
            this.p单元启用.StickHeight = 5;
            this.p单元启用.TabIndex = 71;
            this.p单元启用.TabStop = false;
            this.p单元启用.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7078);
            this.p单元启用.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p单元启用.UseVisualStyleBackColor = false;
            this.p单元启用.WAddr = 100D;
            this.p单元启用.WType = PLC.Data.PLC.Bit_Type.HR;
            // 
            // p定位启用
            // 
            this.p定位启用.Affirm = false;
            this.p定位启用.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p定位启用.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p定位启用.AutoCheck = false;
            this.p定位启用.AutoEllipsis = true;
            this.p定位启用.BackColor = System.Drawing.Color.Transparent;
            this.p定位启用.Checked = false;
            this.p定位启用.CheckedProminent = false;
            this.p定位启用.CheckedTextDifferent = true;
            this.p定位启用.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p定位启用.CustomForeColor = System.Drawing.Color.Empty;
            this.p定位启用.Door = false;
            this.p定位启用.DoorNum = ((uint)(0u));
            this.p定位启用.EEnabled = true;
            this.p定位启用.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.p定位启用.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.p定位启用.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p定位启用.ForeColor = System.Drawing.Color.White;
            this.p定位启用.Home = false;
            this.p定位启用.ImageIndex = 0;
            this.p定位启用.ImageKeyNum = ((uint)(0u));
            this.p定位启用.Location = new System.Drawing.Point(82, 15);
            this.p定位启用.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7116);
            this.p定位启用.Man = true;
            this.p定位启用.ManualNum = ((uint)(0u));
            this.p定位启用.Margin = new System.Windows.Forms.Padding(4);
            this.p定位启用.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7128);
            this.p定位启用.OffColor = System.Drawing.Color.Transparent;
            this.p定位启用.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7142);
            this.p定位启用.OnColor = System.Drawing.Color.DodgerBlue;
            this.p定位启用.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7116);
            this.p定位启用.PressDownTime = ((uint)(0u));
            this.p定位启用.RAddr = 100.01D;
            this.p定位启用.Reverse = false;
            this.p定位启用.RType = PLC.Data.PLC.Bit_Type.HR;
            this.p定位启用.SetType = PLC.Control.Main.Base.SetType.置;
            this.p定位启用.Size = new System.Drawing.Size(56, 45);
            this.p定位启用.StickAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.p定位启用.StickDistance = 1;
            this.p定位启用.StickHeight = 5;
            this.p定位启用.TabIndex = 86;
            this.p定位启用.TabStop = false;
            this.p定位启用.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7142);
            this.p定位启用.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p定位启用.UseVisualStyleBackColor = false;
            this.p定位启用.WAddr = 100.01D;
            this.p定位启用.WType = PLC.Data.PLC.Bit_Type.HR;
            // 
            // p出胶有效
            // 
            this.p出胶有效.Affirm = false;
            this.p出胶有效.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p出胶有效.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p出胶有效.AutoCheck = false;
            this.p出胶有效.AutoEllipsis = true;
            this.p出胶有效.BackColor = System.Drawing.Color.Transparent;
            this.p出胶有效.Checked = false;
            this.p出胶有效.CheckedProminent = false;
            this.p出胶有效.CheckedTextDifferent = true;
            this.p出胶有效.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p出胶有效.CustomForeColor = System.Drawing.Color.Empty;
            this.p出胶有效.Door = false;
            this.p出胶有效.DoorNum = ((uint)(0u));
            this.p出胶有效.EEnabled = true;
            this.p出胶有效.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.p出胶有效.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.p出胶有效.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p出胶有效.ForeColor = System.Drawing.Color.White;
            this.p出胶有效.Home = false;
            this.p出胶有效.ImageIndex = 0;
            this.p出胶有效.ImageKeyNum = ((uint)(0u));
            this.p出胶有效.Location = new System.Drawing.Point(152, 15);
            this.p出胶有效.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7154);
            this.p出胶有效.Man = true;
            this.p出胶有效.ManualNum = ((uint)(0u));
            this.p出胶有效.Margin = new System.Windows.Forms.Padding(4);
            this.p出胶有效.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7166);
            this.p出胶有效.OffColor = System.Drawing.Color.Transparent;
            this.p出胶有效.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7180);
            this.p出胶有效.OnColor = System.Drawing.Color.DodgerBlue;
            this.p出胶有效.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7154);
            this.p出胶有效.PressDownTime = ((uint)(0u));
            this.p出胶有效.RAddr = 100.02D;
            this.p出胶有效.Reverse = false;
            this.p出胶有效.RType = PLC.Data.PLC.Bit_Type.HR;
            this.p出胶有效.SetType = PLC.Control.Main.Base.SetType.置;
            this.p出胶有效.Size = new System.Drawing.Size(56, 45);
            this.p出胶有效.StickAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.p出胶有效.StickDistance = 1;
            this.p出胶有效.StickHeight = 5;
            this.p出胶有效.TabIndex = 74;
            this.p出胶有效.TabStop = false;
            this.p出胶有效.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7180);
            this.p出胶有效.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p出胶有效.UseVisualStyleBackColor = false;
            this.p出胶有效.WAddr = 100.02D;
            this.p出胶有效.WType = PLC.Data.PLC.Bit_Type.HR;
            // 
            // p定位测试
            // 
            this.p定位测试.Affirm = false;
            this.p定位测试.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p定位测试.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p定位测试.AutoCheck = false;
            this.p定位测试.AutoEllipsis = true;
            this.p定位测试.BackColor = System.Drawing.Color.Transparent;
            this.p定位测试.Checked = false;
            this.p定位测试.CheckedProminent = false;
            this.p定位测试.CheckedTextDifferent = true;
            this.p定位测试.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.橙;
            this.p定位测试.CustomForeColor = System.Drawing.Color.Empty;
            this.p定位测试.Door = true;
            this.p定位测试.DoorNum = ((uint)(0u));
            this.p定位测试.EEnabled = true;
            this.p定位测试.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p定位测试.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p定位测试.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p定位测试.ForeColor = System.Drawing.Color.White;
            this.p定位测试.Home = false;
            this.p定位测试.ImageIndex = 0;
            this.p定位测试.ImageKeyNum = ((uint)(0u));
            this.p定位测试.Location = new System.Drawing.Point(152, 155);
            this.p定位测试.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7192);
            this.p定位测试.Man = true;
            this.p定位测试.ManualNum = ((uint)(0u));
            this.p定位测试.Margin = new System.Windows.Forms.Padding(4);
            this.p定位测试.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7204);
            this.p定位测试.OffColor = System.Drawing.Color.Sienna;
            this.p定位测试.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7192);
            this.p定位测试.OnColor = System.Drawing.Color.Orange;
            this.p定位测试.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7192);
            this.p定位测试.PressDownTime = ((uint)(0u));
            this.p定位测试.RAddr = 0D;
            this.p定位测试.Reverse = false;
            this.p定位测试.RType = PLC.Data.PLC.Bit_Type.M;
            this.p定位测试.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p定位测试.Size = new System.Drawing.Size(56, 45);
            this.p定位测试.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p定位测试.StickDistance = 1;
            this.p定位测试.StickHeight = 4;
            this.p定位测试.TabIndex = 83;
            this.p定位测试.TabStop = false;
            this.p定位测试.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7192);
            this.p定位测试.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p定位测试.UseVisualStyleBackColor = false;
            this.p定位测试.WAddr = 0D;
            this.p定位测试.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p检测2
            // 
            this.p检测2.Affirm = false;
            this.p检测2.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p检测2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p检测2.AutoCheck = false;
            this.p检测2.AutoEllipsis = true;
            this.p检测2.BackColor = System.Drawing.Color.Transparent;
            this.p检测2.Checked = false;
            this.p检测2.CheckedProminent = false;
            this.p检测2.CheckedTextDifferent = true;
            this.p检测2.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p检测2.CustomForeColor = System.Drawing.Color.Empty;
            this.p检测2.Door = true;
            this.p检测2.DoorNum = ((uint)(0u));
            this.p检测2.EEnabled = true;
            this.p检测2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p检测2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p检测2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p检测2.ForeColor = System.Drawing.Color.White;
            this.p检测2.Home = false;
            this.p检测2.ImageIndex = 0;
            this.p检测2.ImageKeyNum = ((uint)(0u));
            this.p检测2.Location = new System.Drawing.Point(82, 155);
            this.p检测2.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7218);
            this.p检测2.Man = true;
            this.p检测2.ManualNum = ((uint)(0u));
            this.p检测2.Margin = new System.Windows.Forms.Padding(4);
            this.p检测2.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7228);
            this.p检测2.OffColor = System.Drawing.Color.Olive;
            this.p检测2.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7218);
            this.p检测2.OnColor = System.Drawing.Color.Lime;
            this.p检测2.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7218);
            this.p检测2.PressDownTime = ((uint)(0u));
            this.p检测2.RAddr = 0D;
            this.p检测2.Reverse = false;
            this.p检测2.RType = PLC.Data.PLC.Bit_Type.M;
            this.p检测2.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p检测2.Size = new System.Drawing.Size(56, 45);
            this.p检测2.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p检测2.StickDistance = 1;
            this.p检测2.StickHeight = 4;
            this.p检测2.TabIndex = 73;
            this.p检测2.TabStop = false;
            this.p检测2.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7218);
            this.p检测2.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p检测2.UseVisualStyleBackColor = false;
            this.p检测2.WAddr = 0D;
            this.p检测2.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p检测1
            // 
            this.p检测1.Affirm = false;
            this.p检测1.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p检测1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p检测1.AutoCheck = false;
            this.p检测1.AutoEllipsis = true;
            this.p检测1.BackColor = System.Drawing.Color.Transparent;
            this.p检测1.Checked = false;
            this.p检测1.CheckedProminent = false;
            this.p检测1.CheckedTextDifferent = true;
            this.p检测1.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.红;
            this.p检测1.CustomForeColor = System.Drawing.Color.Empty;
            this.p检测1.Door = true;
            this.p检测1.DoorNum = ((uint)(0u));
            this.p检测1.EEnabled = true;
            this.p检测1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p检测1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p检测1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p检测1.ForeColor = System.Drawing.Color.White;
            this.p检测1.Home = false;
            this.p检测1.ImageIndex = 0;
            this.p检测1.ImageKeyNum = ((uint)(0u));
            this.p检测1.Location = new System.Drawing.Point(12, 155);
            this.p检测1.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7240);
            this.p检测1.Man = true;
            this.p检测1.ManualNum = ((uint)(0u));
            this.p检测1.Margin = new System.Windows.Forms.Padding(4);
            this.p检测1.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7250);
            this.p检测1.OffColor = System.Drawing.Color.Olive;
            this.p检测1.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7240);
            this.p检测1.OnColor = System.Drawing.Color.Lime;
            this.p检测1.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7240);
            this.p检测1.PressDownTime = ((uint)(0u));
            this.p检测1.RAddr = 0D;
            this.p检测1.Reverse = false;
            this.p检测1.RType = PLC.Data.PLC.Bit_Type.M;
            this.p检测1.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p检测1.Size = new System.Drawing.Size(56, 45);
            this.p检测1.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p检测1.StickDistance = 1;
            this.p检测1.StickHeight = 4;
            this.p检测1.TabIndex = 72;
            this.p检测1.TabStop = false;
            this.p检测1.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7240);
            this.p检测1.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p检测1.UseVisualStyleBackColor = false;
            this.p检测1.WAddr = 0D;
            this.p检测1.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p点胶测试
            // 
            this.p点胶测试.Affirm = false;
            this.p点胶测试.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p点胶测试.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p点胶测试.AutoCheck = false;
            this.p点胶测试.AutoEllipsis = true;
            this.p点胶测试.BackColor = System.Drawing.Color.Transparent;
            this.p点胶测试.Checked = false;
            this.p点胶测试.CheckedProminent = false;
            this.p点胶测试.CheckedTextDifferent = true;
            this.p点胶测试.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.橙;
            this.p点胶测试.CustomForeColor = System.Drawing.Color.Empty;
            this.p点胶测试.Door = true;
            this.p点胶测试.DoorNum = ((uint)(0u));
            this.p点胶测试.EEnabled = true;
            this.p点胶测试.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p点胶测试.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p点胶测试.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p点胶测试.ForeColor = System.Drawing.Color.White;
            this.p点胶测试.Home = false;
            this.p点胶测试.ImageIndex = 0;
            this.p点胶测试.ImageKeyNum = ((uint)(0u));
            this.p点胶测试.Location = new System.Drawing.Point(152, 90);
            this.p点胶测试.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7262);
            this.p点胶测试.Man = true;
            this.p点胶测试.ManualNum = ((uint)(0u));
            this.p点胶测试.Margin = new System.Windows.Forms.Padding(4);
            this.p点胶测试.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7274);
            this.p点胶测试.OffColor = System.Drawing.Color.Sienna;
            this.p点胶测试.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7262);
            this.p点胶测试.OnColor = System.Drawing.Color.Orange;
            this.p点胶测试.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7262);
            this.p点胶测试.PressDownTime = ((uint)(0u));
            this.p点胶测试.RAddr = 0D;
            this.p点胶测试.Reverse = false;
            this.p点胶测试.RType = PLC.Data.PLC.Bit_Type.M;
            this.p点胶测试.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p点胶测试.Size = new System.Drawing.Size(56, 45);
            this.p点胶测试.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p点胶测试.StickDistance = 1;
            this.p点胶测试.StickHeight = 4;
            this.p点胶测试.TabIndex = 70;
            this.p点胶测试.TabStop = false;
            this.p点胶测试.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7262);
            this.p点胶测试.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p点胶测试.UseVisualStyleBackColor = false;
            this.p点胶测试.WAddr = 0D;
            this.p点胶测试.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p胶阀
            // 
            this.p胶阀.Affirm = false;
            this.p胶阀.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p胶阀.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p胶阀.AutoCheck = false;
            this.p胶阀.AutoEllipsis = true;
            this.p胶阀.BackColor = System.Drawing.Color.Transparent;
            this.p胶阀.Checked = false;
            this.p胶阀.CheckedProminent = false;
            this.p胶阀.CheckedTextDifferent = true;
            this.p胶阀.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.黄;
            this.p胶阀.CustomForeColor = System.Drawing.Color.Empty;
            this.p胶阀.Door = false;
            this.p胶阀.DoorNum = ((uint)(0u));
            this.p胶阀.EEnabled = true;
            this.p胶阀.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p胶阀.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p胶阀.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p胶阀.ForeColor = System.Drawing.Color.White;
            this.p胶阀.Home = false;
            this.p胶阀.ImageIndex = 0;
            this.p胶阀.ImageKeyNum = ((uint)(0u));
            this.p胶阀.Location = new System.Drawing.Point(12, 90);
            this.p胶阀.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7288);
            this.p胶阀.Man = true;
            this.p胶阀.ManualNum = ((uint)(0u));
            this.p胶阀.Margin = new System.Windows.Forms.Padding(4);
            this.p胶阀.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7296);
            this.p胶阀.OffColor = System.Drawing.Color.Olive;
            this.p胶阀.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7288);
            this.p胶阀.OnColor = System.Drawing.Color.Gold;
            this.p胶阀.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7288);
            this.p胶阀.PressDownTime = ((uint)(0u));
            this.p胶阀.RAddr = 0D;
            this.p胶阀.Reverse = false;
            this.p胶阀.RType = PLC.Data.PLC.Bit_Type.M;
            this.p胶阀.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p胶阀.Size = new System.Drawing.Size(56, 45);
            this.p胶阀.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p胶阀.StickDistance = 1;
            this.p胶阀.StickHeight = 4;
            this.p胶阀.TabIndex = 75;
            this.p胶阀.TabStop = false;
            this.p胶阀.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7288);
            this.p胶阀.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p胶阀.UseVisualStyleBackColor = false;
            this.p胶阀.WAddr = 0D;
            this.p胶阀.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // p擦胶
            // 
            this.p擦胶.Affirm = false;
            this.p擦胶.AffirmStr = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6068);
            this.p擦胶.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.p擦胶.AutoCheck = false;
            this.p擦胶.AutoEllipsis = true;
            this.p擦胶.BackColor = System.Drawing.Color.Transparent;
            this.p擦胶.Checked = false;
            this.p擦胶.CheckedProminent = false;
            this.p擦胶.CheckedTextDifferent = true;
            this.p擦胶.ColorTheme = PLC.Control.Control.MyButton.ColorThemeEnum.橙;
            this.p擦胶.CustomForeColor = System.Drawing.Color.Empty;
            this.p擦胶.Door = true;
            this.p擦胶.DoorNum = ((uint)(0u));
            this.p擦胶.EEnabled = true;
            this.p擦胶.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p擦胶.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.p擦胶.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.p擦胶.ForeColor = System.Drawing.Color.White;
            this.p擦胶.Home = false;
            this.p擦胶.ImageIndex = 0;
            this.p擦胶.ImageKeyNum = ((uint)(0u));
            this.p擦胶.Location = new System.Drawing.Point(80, 90);
            this.p擦胶.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7306);
            this.p擦胶.Man = true;
            this.p擦胶.ManualNum = ((uint)(0u));
            this.p擦胶.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7314);
            this.p擦胶.OffColor = System.Drawing.Color.Sienna;
            this.p擦胶.OffShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7306);
            this.p擦胶.OnColor = System.Drawing.Color.Orange;
            this.p擦胶.OnShowText = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7306);
            this.p擦胶.PressDownTime = ((uint)(0u));
            this.p擦胶.RAddr = 0D;
            this.p擦胶.Reverse = false;
            this.p擦胶.RType = PLC.Data.PLC.Bit_Type.M;
            this.p擦胶.SetType = PLC.Control.Main.Base.SetType.选择改;
            this.p擦胶.Size = new System.Drawing.Size(60, 45);
            this.p擦胶.StickAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.p擦胶.StickDistance = 1;
            this.p擦胶.StickHeight = 4;
            this.p擦胶.TabIndex = 87;
            this.p擦胶.TabStop = false;
            this.p擦胶.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7306);
            this.p擦胶.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.p擦胶.UseVisualStyleBackColor = false;
            this.p擦胶.WAddr = 0D;
            this.p擦胶.WType = PLC.Data.PLC.Bit_Type.X;
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelStatus.ColumnCount = 3;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tableLayoutPanelStatus.Controls.Add(this.plcLamp4, 0, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.plcLamp3, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.plcLamp2, 0, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisC_Position, 1, 10);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisB_Position, 1, 9);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisA_Position, 1, 8);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisZ_Position, 1, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisY_Position, 1, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.labelX, 0, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.labelY, 0, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.labelZ, 0, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.labelA, 0, 8);
            this.tableLayoutPanelStatus.Controls.Add(this.labelB, 0, 9);
            this.tableLayoutPanelStatus.Controls.Add(this.labelC, 0, 10);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitX, 2, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitY, 2, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitZ, 2, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitA, 2, 8);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitB, 2, 9);
            this.tableLayoutPanelStatus.Controls.Add(this.labelUnitC, 2, 10);
            this.tableLayoutPanelStatus.Controls.Add(this.AxisX_Position, 1, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.plcLamp1, 0, 0);
            this.tableLayoutPanelStatus.Location = new System.Drawing.Point(4, 468);
            this.tableLayoutPanelStatus.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7324);
            this.tableLayoutPanelStatus.RowCount = 11;
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelStatus.Size = new System.Drawing.Size(221, 373);
            this.tableLayoutPanelStatus.TabIndex = 84;
            // 
            // plcLamp4
            // 
            this.plcLamp4.Addr = 0;
            this.plcLamp4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.plcLamp4.AutoCheck = false;
            this.plcLamp4.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.plcLamp4, 3);
            this.plcLamp4.CustomForeColor = System.Drawing.Color.Empty;
            this.plcLamp4.Door = false;
            this.plcLamp4.DoorNum = ((uint)(0u));
            this.plcLamp4.EEnabled = true;
            this.plcLamp4.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 10.5F);
            this.plcLamp4.Home = false;
            this.plcLamp4.Location = new System.Drawing.Point(50, 117);
            this.plcLamp4.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7362);
            this.plcLamp4.Man = false;
            this.plcLamp4.ManualNum = ((uint)(0u));
            this.plcLamp4.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.plcLamp4.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7382);
            this.plcLamp4.OffShowText = null;
            this.plcLamp4.OnShowText = null;
            this.plcLamp4.Reverse = false;
            this.plcLamp4.Size = new System.Drawing.Size(102, 18);
            this.plcLamp4.TabIndex = 39;
            this.plcLamp4.TabStop = true;
            this.plcLamp4.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7398);
            this.plcLamp4.Type = PLC.Data.PLC.Bit_Type.X;
            this.plcLamp4.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.plcLamp4.UseVisualStyleBackColor = true;
            // 
            // plcLamp3
            // 
            this.plcLamp3.Addr = 0;
            this.plcLamp3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.plcLamp3.AutoCheck = false;
            this.plcLamp3.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.plcLamp3, 3);
            this.plcLamp3.CustomForeColor = System.Drawing.Color.Empty;
            this.plcLamp3.Door = false;
            this.plcLamp3.DoorNum = ((uint)(0u));
            this.plcLamp3.EEnabled = true;
            this.plcLamp3.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 10.5F);
            this.plcLamp3.Home = false;
            this.plcLamp3.Location = new System.Drawing.Point(50, 81);
            this.plcLamp3.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7362);
            this.plcLamp3.Man = false;
            this.plcLamp3.ManualNum = ((uint)(0u));
            this.plcLamp3.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.plcLamp3.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7424);
            this.plcLamp3.OffShowText = null;
            this.plcLamp3.OnShowText = null;
            this.plcLamp3.Reverse = false;
            this.plcLamp3.Size = new System.Drawing.Size(95, 18);
            this.plcLamp3.TabIndex = 38;
            this.plcLamp3.TabStop = true;
            this.plcLamp3.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7424);
            this.plcLamp3.Type = PLC.Data.PLC.Bit_Type.X;
            this.plcLamp3.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.plcLamp3.UseVisualStyleBackColor = true;
            // 
            // plcLamp2
            // 
            this.plcLamp2.Addr = 0;
            this.plcLamp2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.plcLamp2.AutoCheck = false;
            this.plcLamp2.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.plcLamp2, 3);
            this.plcLamp2.CustomForeColor = System.Drawing.Color.Empty;
            this.plcLamp2.Door = false;
            this.plcLamp2.DoorNum = ((uint)(0u));
            this.plcLamp2.EEnabled = true;
            this.plcLamp2.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 10.5F);
            this.plcLamp2.Home = false;
            this.plcLamp2.Location = new System.Drawing.Point(50, 45);
            this.plcLamp2.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7448);
            this.plcLamp2.Man = false;
            this.plcLamp2.ManualNum = ((uint)(0u));
            this.plcLamp2.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.plcLamp2.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7448);
            this.plcLamp2.OffShowText = null;
            this.plcLamp2.OnShowText = null;
            this.plcLamp2.Reverse = false;
            this.plcLamp2.Size = new System.Drawing.Size(109, 18);
            this.plcLamp2.TabIndex = 37;
            this.plcLamp2.TabStop = true;
            this.plcLamp2.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7448);
            this.plcLamp2.Type = PLC.Data.PLC.Bit_Type.X;
            this.plcLamp2.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.plcLamp2.UseVisualStyleBackColor = true;
            // 
            // AxisC_Position
            // 
            this.AxisC_Position.Addr = 3110;
            this.AxisC_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisC_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisC_Position.DecimalPlaces = ((ushort)(2));
            this.AxisC_Position.Door = false;
            this.AxisC_Position.DoorNum = ((uint)(0u));
            this.AxisC_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisC_Position.EEnabled = true;
            this.AxisC_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisC_Position.Home = false;
            this.AxisC_Position.Location = new System.Drawing.Point(70, 340);
            this.AxisC_Position.Man = false;
            this.AxisC_Position.ManualNum = ((uint)(0u));
            this.AxisC_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisC_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7476);
            this.AxisC_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisC_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisC_Position.TabIndex = 35;
            this.AxisC_Position.TabStop = false;
            this.AxisC_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisC_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisC_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // AxisB_Position
            // 
            this.AxisB_Position.Addr = 3108;
            this.AxisB_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisB_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisB_Position.DecimalPlaces = ((ushort)(2));
            this.AxisB_Position.Door = false;
            this.AxisB_Position.DoorNum = ((uint)(0u));
            this.AxisB_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisB_Position.EEnabled = true;
            this.AxisB_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisB_Position.Home = false;
            this.AxisB_Position.Location = new System.Drawing.Point(70, 303);
            this.AxisB_Position.Man = false;
            this.AxisB_Position.ManualNum = ((uint)(0u));
            this.AxisB_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisB_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7508);
            this.AxisB_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisB_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisB_Position.TabIndex = 34;
            this.AxisB_Position.TabStop = false;
            this.AxisB_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisB_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisB_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // AxisA_Position
            // 
            this.AxisA_Position.Addr = 3106;
            this.AxisA_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisA_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisA_Position.DecimalPlaces = ((ushort)(2));
            this.AxisA_Position.Door = false;
            this.AxisA_Position.DoorNum = ((uint)(0u));
            this.AxisA_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisA_Position.EEnabled = true;
            this.AxisA_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisA_Position.Home = false;
            this.AxisA_Position.Location = new System.Drawing.Point(70, 267);
            this.AxisA_Position.Man = false;
            this.AxisA_Position.ManualNum = ((uint)(0u));
            this.AxisA_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisA_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7540);
            this.AxisA_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisA_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisA_Position.TabIndex = 33;
            this.AxisA_Position.TabStop = false;
            this.AxisA_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisA_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisA_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // AxisZ_Position
            // 
            this.AxisZ_Position.Addr = 3104;
            this.AxisZ_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisZ_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisZ_Position.DecimalPlaces = ((ushort)(2));
            this.AxisZ_Position.Door = false;
            this.AxisZ_Position.DoorNum = ((uint)(0u));
            this.AxisZ_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisZ_Position.EEnabled = true;
            this.AxisZ_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisZ_Position.Home = false;
            this.AxisZ_Position.Location = new System.Drawing.Point(70, 231);
            this.AxisZ_Position.Man = false;
            this.AxisZ_Position.ManualNum = ((uint)(0u));
            this.AxisZ_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisZ_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7572);
            this.AxisZ_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisZ_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisZ_Position.TabIndex = 32;
            this.AxisZ_Position.TabStop = false;
            this.AxisZ_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisZ_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisZ_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // AxisY_Position
            // 
            this.AxisY_Position.Addr = 3102;
            this.AxisY_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisY_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisY_Position.DecimalPlaces = ((ushort)(2));
            this.AxisY_Position.Door = false;
            this.AxisY_Position.DoorNum = ((uint)(0u));
            this.AxisY_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisY_Position.EEnabled = true;
            this.AxisY_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisY_Position.Home = false;
            this.AxisY_Position.Location = new System.Drawing.Point(70, 195);
            this.AxisY_Position.Man = false;
            this.AxisY_Position.ManualNum = ((uint)(0u));
            this.AxisY_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisY_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7604);
            this.AxisY_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisY_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisY_Position.TabIndex = 31;
            this.AxisY_Position.TabStop = false;
            this.AxisY_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisY_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisY_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // labelX
            // 
            this.labelX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(48, 164);
            this.labelX.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7636);
            this.labelX.Size = new System.Drawing.Size(15, 16);
            this.labelX.TabIndex = 6;
            this.labelX.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6766);
            // 
            // labelY
            // 
            this.labelY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(48, 200);
            this.labelY.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7652);
            this.labelY.Size = new System.Drawing.Size(15, 16);
            this.labelY.TabIndex = 7;
            this.labelY.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6760);
            // 
            // labelZ
            // 
            this.labelZ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelZ.AutoSize = true;
            this.labelZ.Location = new System.Drawing.Point(48, 236);
            this.labelZ.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7668);
            this.labelZ.Size = new System.Drawing.Size(15, 16);
            this.labelZ.TabIndex = 8;
            this.labelZ.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7684);
            // 
            // labelA
            // 
            this.labelA.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelA.AutoSize = true;
            this.labelA.Location = new System.Drawing.Point(48, 272);
            this.labelA.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7690);
            this.labelA.Size = new System.Drawing.Size(15, 16);
            this.labelA.TabIndex = 9;
            this.labelA.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7708);
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelB.AutoSize = true;
            this.labelB.Location = new System.Drawing.Point(48, 308);
            this.labelB.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7714);
            this.labelB.Size = new System.Drawing.Size(15, 16);
            this.labelB.TabIndex = 10;
            this.labelB.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7732);
            // 
            // labelC
            // 
            this.labelC.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelC.AutoSize = true;
            this.labelC.Location = new System.Drawing.Point(48, 345);
            this.labelC.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7738);
            this.labelC.Size = new System.Drawing.Size(15, 16);
            this.labelC.TabIndex = 11;
            this.labelC.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6754);
            // 
            // labelUnitX
            // 
            this.labelUnitX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitX.AutoSize = true;
            this.labelUnitX.Location = new System.Drawing.Point(157, 164);
            this.labelUnitX.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7756);
            this.labelUnitX.Size = new System.Drawing.Size(23, 16);
            this.labelUnitX.TabIndex = 18;
            this.labelUnitX.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(3008);
            // 
            // labelUnitY
            // 
            this.labelUnitY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitY.AutoSize = true;
            this.labelUnitY.Location = new System.Drawing.Point(157, 200);
            this.labelUnitY.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7774);
            this.labelUnitY.Size = new System.Drawing.Size(23, 16);
            this.labelUnitY.TabIndex = 19;
            this.labelUnitY.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(3008);
            // 
            // labelUnitZ
            // 
            this.labelUnitZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitZ.AutoSize = true;
            this.labelUnitZ.Location = new System.Drawing.Point(157, 236);
            this.labelUnitZ.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7792);
            this.labelUnitZ.Size = new System.Drawing.Size(23, 16);
            this.labelUnitZ.TabIndex = 20;
            this.labelUnitZ.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(3008);
            // 
            // labelUnitA
            // 
            this.labelUnitA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitA.AutoSize = true;
            this.labelUnitA.Location = new System.Drawing.Point(157, 272);
            this.labelUnitA.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7810);
            this.labelUnitA.Size = new System.Drawing.Size(31, 16);
            this.labelUnitA.TabIndex = 21;
            this.labelUnitA.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6806);
            // 
            // labelUnitB
            // 
            this.labelUnitB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitB.AutoSize = true;
            this.labelUnitB.Location = new System.Drawing.Point(157, 308);
            this.labelUnitB.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7828);
            this.labelUnitB.Size = new System.Drawing.Size(31, 16);
            this.labelUnitB.TabIndex = 22;
            this.labelUnitB.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6806);
            // 
            // labelUnitC
            // 
            this.labelUnitC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitC.AutoSize = true;
            this.labelUnitC.Location = new System.Drawing.Point(157, 345);
            this.labelUnitC.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7846);
            this.labelUnitC.Size = new System.Drawing.Size(31, 16);
            this.labelUnitC.TabIndex = 23;
            this.labelUnitC.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(6806);
            // 
            // AxisX_Position
            // 
            this.AxisX_Position.Addr = 3100;
            this.AxisX_Position.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AxisX_Position.BackColor = System.Drawing.Color.LightGray;
            this.AxisX_Position.DecimalPlaces = ((ushort)(2));
            this.AxisX_Position.Door = false;
            this.AxisX_Position.DoorNum = ((uint)(0u));
            this.AxisX_Position.DTType = PLC.Data.PLC.DT_Type.DF;
            this.AxisX_Position.EEnabled = true;
            this.AxisX_Position.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AxisX_Position.Home = false;
            this.AxisX_Position.Location = new System.Drawing.Point(70, 159);
            this.AxisX_Position.Man = false;
            this.AxisX_Position.ManualNum = ((uint)(0u));
            this.AxisX_Position.Margin = new System.Windows.Forms.Padding(4);
            this.AxisX_Position.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7864);
            this.AxisX_Position.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
            this.AxisX_Position.Size = new System.Drawing.Size(80, 26);
            this.AxisX_Position.TabIndex = 24;
            this.AxisX_Position.TabStop = false;
            this.AxisX_Position.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AxisX_Position.Type = PLC.Data.PLC.Data_Type.C结果;
            this.AxisX_Position.UserClass = PLC.Data.PLC.UserClass.Administrator;
            // 
            // plcLamp1
            // 
            this.plcLamp1.Addr = 0;
            this.plcLamp1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.plcLamp1.AutoCheck = false;
            this.plcLamp1.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.plcLamp1, 3);
            this.plcLamp1.CustomForeColor = System.Drawing.Color.Empty;
            this.plcLamp1.Door = false;
            this.plcLamp1.DoorNum = ((uint)(0u));
            this.plcLamp1.EEnabled = true;
            this.plcLamp1.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 10.5F);
            this.plcLamp1.Home = false;
            this.plcLamp1.Location = new System.Drawing.Point(50, 9);
            this.plcLamp1.LogName = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7896);
            this.plcLamp1.Man = false;
            this.plcLamp1.ManualNum = ((uint)(0u));
            this.plcLamp1.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.plcLamp1.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7896);
            this.plcLamp1.OffShowText = null;
            this.plcLamp1.OnShowText = null;
            this.plcLamp1.Reverse = false;
            this.plcLamp1.Size = new System.Drawing.Size(74, 18);
            this.plcLamp1.TabIndex = 36;
            this.plcLamp1.TabStop = true;
            this.plcLamp1.Text = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7896);
            this.plcLamp1.Type = PLC.Data.PLC.Bit_Type.X;
            this.plcLamp1.UserClass = PLC.Data.PLC.UserClass.Administrator;
            this.plcLamp1.UseVisualStyleBackColor = true;
            // 
            // DisControlKuka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font(hpSLowwKBMZgbUAv217.BR5LKLbZDB(4898), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = hpSLowwKBMZgbUAv217.BR5LKLbZDB(7914);
            this.Size = new System.Drawing.Size(1730, 850);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 成员变量
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelStatus;
        private Label labelX;
        private Label labelY;
        private Label labelZ;
        private Label labelA;
        private Label labelB;
        private Label labelC;
        private Label labelUnitX;
        private Label labelUnitY;
        private Label labelUnitZ;
        private Label labelUnitA;
        private Label labelUnitB;
        private Label labelUnitC;
        /// <summary>
        /// These readouts are public. They show DF values at fixed addresses 3100 to 3110 in steps
        /// of 2, one address per axis, and Init does not change them.
        /// </summary>
        public PLC.Control.Control.PLCNumShow AxisC_Position;
        public PLC.Control.Control.PLCNumShow AxisB_Position;
        public PLC.Control.Control.PLCNumShow AxisA_Position;
        public PLC.Control.Control.PLCNumShow AxisZ_Position;
        public PLC.Control.Control.PLCNumShow AxisY_Position;
        public PLC.Control.Control.PLCNumShow AxisX_Position;
        private PLC.Control.Control.PLCLamp plcLamp1;
        private PLC.Control.Control.PLCLamp plcLamp4;
        private PLC.Control.Control.PLCLamp plcLamp3;
        private PLC.Control.Control.PLCLamp plcLamp2;
        private Panel panelRight;
        /// <summary>
        /// The editor's Dis object holds the bit and data bindings that Init creates.
        /// </summary>
        public PLC.Dispensing.DisEdit disEditKuka1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        /// <summary>
        /// These buttons are public, and Init overwrites the RAddr and WAddr values that
        /// InitializeComponent assigned to them.
        /// </summary>
        public PLC.Control.Control.PLCButton p单元启用;
        public PLC.Control.Control.PLCButton p定位启用;
        public PLC.Control.Control.PLCButton p出胶有效;
        public PLC.Control.Control.PLCButton p定位测试;
        public PLC.Control.Control.PLCButton p检测2;
        public PLC.Control.Control.PLCButton p检测1;
        public PLC.Control.Control.PLCButton p胶阀;
        public PLC.Control.Control.PLCButton p点胶测试;
        public PLC.Control.Control.PLCButton pGTC测试;
        public PLC.Control.Control.PLCButton p终点;
        public PLC.Control.Control.PLCButton p起点;
        public PLC.Control.Control.PLCButton p擦胶;
        #endregion

    }
}
