/*
 * Lets an operator load a DXF drawing, choose a start entity and a direction for each shape,
 * preview the shape over a scaled panel outline, and turn every shape into a list of dispensing
 * command nodes. loadTrajButton_Click parses the file into DxfEntityAreas, trims entities by the
 * colour check boxes and builds curveDot and pathDirection, which hold one entry per shape. The
 * combo-box handlers edit those lists and the entity order in place, and DefDisplay redraws the
 * selected shape after each change. okButton_Click walks all shapes, applies the X/Y offsets and
 * fills Result, which the caller reads after DialogResult.OK. The offsets and colour choices are
 * stored per group in DispensingEx.ini under the application data path; disEdit must be set before
 * the form loads, and canEdit keeps handlers from persisting or redrawing while the code itself
 * changes controls.
 */
using Garretor.DXFParser;
using PLC.Control.Control;
using PLC.Control.Forms;
using PLC.Control.Main;
using PLC.Data.Main.BaseStructure;
using PLC.Dispensing.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PLC.Dispensing.Kuka
{
    /// <summary>
    /// 点胶路径显示界面
    /// </summary>
    public class CADForm : PLCForm
    {
        #region 控件

        private TableLayoutPanel mainTableLayoutPanel;
        /// <summary>
        /// Preview canvas. DrawForm_Load sizes its image to the panel scaled by zoomK, and
        /// DefDisplay rebuilds its default overlay on each call.
        /// </summary>
        private Vision.ImageViewer imageViewer;
        internal TableLayoutPanel settingsTableLayoutPanel;
        internal Label offsetYUnitLabel;
        internal Label offsetXUnitLabel;
        internal MyGroupBox colorGroupBox;
        internal TableLayoutPanel colorTableLayoutPanel;
        internal MyGroupBox shapeGroupBox;
        internal TableLayoutPanel shapeTableLayoutPanel;
        internal Label startPointLabel;
        internal Label directionLabel;
        internal Label shapeLabel;
        internal Label offsetXLabel;
        internal Label spacingLabel;
        internal Label offsetYLabel;
        internal Label spacingUnitLabel;
        private MyStatusStrip statusStrip;
        /// <summary>
        /// Shift in drawing units added to every DXF X, both in the preview and in the output. The
        /// designer sets its bounds to ±2,000,000,000 with two decimals and a step of 0.1. The
        /// value is kept in the INI under key "Fd3".
        /// </summary>
        private MyNumericUpDown offsetXNumericUpDown;
        private MyCheckBox otherCheckBox;
        private MyCheckBox cyanCheckBox;
        private MyCheckBox whiteCheckBox;
        private MyCheckBox greenCheckBox;
        private MyCheckBox magentaCheckBox;
        private MyCheckBox yellowCheckBox;
        private MyCheckBox blueCheckBox;
        private MyCheckBox redCheckBox;
        /// <summary>
        /// Lists the entity indices 0..n−1 of the selected shape. Its index is copied into curveDot
        /// for that shape and becomes the first entity drawn and emitted.
        /// </summary>
        private MyComboBox startPointComboBox;
        /// <summary>
        /// Holds two entries taken from resources. Its index is compared with pathDirection to
        /// decide whether the selected shape must be reversed.
        /// </summary>
        private MyComboBox directionComboBox;
        /// <summary>
        /// Works like the X offset, but is added after the DXF Y has been negated. It is stored
        /// under key "DC".
        /// </summary>
        private MyNumericUpDown offsetYNumericUpDown;
        /// <summary>
        /// Spacing in drawing units, limited to 0.01–10 and starting at 0.1. Its value at load time
        /// is passed to DXFWork.GetDxfEntities, and half of it is the minimum gap between kept
        /// curve points in DefDisplay and okButton_Click. It is not persisted and has no change
        /// handler, so a new value only takes effect at the next redraw, confirm or load.
        /// </summary>
        private MyNumericUpDown spacingNumericUpDown;
        /// <summary>
        /// Items are the shape indices 0..n−1, so SelectedIndex is also the index into
        /// DxfEntityAreas, curveDot and pathDirection.
        /// </summary>
        private MyComboBox shapeComboBox;
        internal ToolStripButton zoom1Button;
        internal ToolStripButton fitButton;
        internal ToolStripButton zoomInButton;
        internal ToolStripButton zoomOutButton;
        private ToolStripStatusLabel shapeCountLabel;
        internal ToolStripButton loadButton;
        /// <summary>
        /// Confirm button. DrawForm_Load disables it, and a load enables it only when at least one
        /// shape survives the colour filter.
        /// </summary>
        internal ToolStripButton okButton;
        internal ToolStripSeparator toolStripSeparator;
        private MyToolStrip toolStrip;

        #endregion

        #region  DECLARED

        /// <summary>
        /// False until DrawForm_Load finishes and while loadTrajButton_Click rebuilds the lists.
        /// Every value and selection handler except the shape selector checks it. As a result,
        /// changes the code makes itself neither write the INI, move curveDot, reverse entities nor
        /// redraw.
        /// </summary>
        bool canEdit;                                       //用以判断是正在被编辑
        /// <summary>
        /// Pixels per drawing unit for the preview, chosen so the longer panel side spans 1000
        /// pixels. For example, a 250 × 100 panel gives zoomK = 4 and a 1000 × 400 image. Only
        /// DefDisplay uses it; okButton_Click emits unscaled coordinates.
        /// </summary>
        double zoomK;                                       //放大倍率

        /// <summary>
        /// Output for the caller. okButton_Click clears and refills it with Start, Actuate, motion
        /// and End nodes for every shape, in shape order.
        /// </summary>
        public List<TreeListNode> Result;                   //treeview用的列表
        /// <summary>
        /// One element per shape, as returned by DXFWork.GetDxfEntities. Loading drops filtered
        /// entities and empty shapes from it, and the direction handler reverses entity and point
        /// order in place. Its contents are therefore exactly what okButton_Click emits.
        /// </summary>
        List<DXFWork.DXFEntityArea> DxfEntityAreas;         //DxfEntity列表
        /// <summary>
        /// Parallel to DxfEntityAreas: entry k is the entity index shape k starts from. Loading
        /// sets every entry to 0, and startPointComboBox_SelectedIndexChanged updates the entry of
        /// the selected shape.
        /// </summary>
        readonly List<int> curveDot;                        //点胶曲线起点位置
        /// <summary>
        /// Parallel to DxfEntityAreas: entry k is the direction index last applied to shape k, so
        /// the entity list is reversed only when the combo box picks a different value. Loading
        /// sets every entry to 0, matching the order GetDxfEntities produced.
        /// </summary>
        readonly List<int> pathDirection;                   //记录点胶线的方向─0代表顺时针,1代表逆时针

        /// <summary>
        /// Values count up from Red = 1: Yellow 2, Green 3, Cyan 4, Blue 5, Magenta 6, Default 7,
        /// DarkGray 8 and LightGray 9. The literal color.Index checks for 1–6 in the filter and the
        /// preview follow the same numbering.
        /// </summary>
        public enum DxfColor : short
        {
            Red = 1,
            Yellow,
            Green,
            Cyan,
            Blue,
            Magenta,
            Default,
            DarkGray,
            LightGray
        }

        /// <summary>
        /// Must be assigned by the code that opens this form before Load fires. Its Dis supplies
        /// GroupIndex for the INI section name and is handed to every ToNode call and to
        /// djEnd.Init. DefDisplay reads its jz and ShowObject.
        /// </summary>
        internal DisEdit disEdit;                               //点胶参数编辑界面

        #endregion

        #region INI 

        /// <summary>
        /// Windows API that writes key=value under [section] of an INI file, creating the file when
        /// needed. It is used only through SetINI.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Windows API that copies the value of key under [section] into retVal, or def when the
        /// key is absent, cut to size characters. It is used only through GetINI.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读Ini文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetINI(string Section, string Key, string def, string iniFilePath)
        {
            // A missing file returns an empty string without calling the API. In DrawForm_Load,
            // both that case and a missing key (def is string.Empty there) make Convert.ToDecimal
            // or Convert.ToBoolean throw, which selects the default and writes it back.
            if (File.Exists(iniFilePath))
            {
                // The buffer and the size passed to the API are both 510 characters, so a longer
                // stored value comes back cut to fit the buffer.
                var retVal = new StringBuilder(255 * 2);
                GetPrivateProfileString(Section, Key, def, retVal, 255 * 2, iniFilePath);
                return retVal.ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 写Ini文件
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetINI(string Section, string Key, string val, string iniFilePath)
        {
            // Writes without checking the path, so the first default written in DrawForm_Load can
            // create DispensingEx.ini. The API's return value is ignored.
            WritePrivateProfileString(Section, Key, val, iniFilePath);
        }

        #endregion INI

        /// <summary>
        /// 生成窗体和控件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CADForm));
            mainTableLayoutPanel = new TableLayoutPanel();
            settingsTableLayoutPanel = new TableLayoutPanel();
            offsetYUnitLabel = new Label();
            offsetXUnitLabel = new Label();
            colorGroupBox = new MyGroupBox();
            colorTableLayoutPanel = new TableLayoutPanel();
            otherCheckBox = new MyCheckBox();
            cyanCheckBox = new MyCheckBox();
            whiteCheckBox = new MyCheckBox();
            greenCheckBox = new MyCheckBox();
            magentaCheckBox = new MyCheckBox();
            yellowCheckBox = new MyCheckBox();
            blueCheckBox = new MyCheckBox();
            redCheckBox = new MyCheckBox();
            shapeGroupBox = new MyGroupBox();
            shapeTableLayoutPanel = new TableLayoutPanel();
            startPointLabel = new Label();
            directionLabel = new Label();
            startPointComboBox = new MyComboBox();
            directionComboBox = new MyComboBox();
            shapeLabel = new Label();
            offsetXLabel = new Label();
            spacingLabel = new Label();
            offsetYLabel = new Label();
            spacingUnitLabel = new Label();
            offsetXNumericUpDown = new MyNumericUpDown();
            offsetYNumericUpDown = new MyNumericUpDown();
            spacingNumericUpDown = new MyNumericUpDown();
            shapeComboBox = new MyComboBox();
            toolStrip = new MyToolStrip();
            loadButton = new ToolStripButton();
            okButton = new ToolStripButton();
            toolStripSeparator = new ToolStripSeparator();
            zoom1Button = new ToolStripButton();
            fitButton = new ToolStripButton();
            zoomInButton = new ToolStripButton();
            zoomOutButton = new ToolStripButton();
            imageViewer = new Vision.ImageViewer();
            statusStrip = new MyStatusStrip();
            shapeCountLabel = new ToolStripStatusLabel();
            mainTableLayoutPanel.SuspendLayout();
            settingsTableLayoutPanel.SuspendLayout();
            colorGroupBox.SuspendLayout();
            colorTableLayoutPanel.SuspendLayout();
            shapeGroupBox.SuspendLayout();
            shapeTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)offsetXNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)offsetYNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spacingNumericUpDown).BeginInit();
            toolStrip.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(mainTableLayoutPanel, "mainTableLayoutPanel");
            mainTableLayoutPanel.Controls.Add(settingsTableLayoutPanel, 1, 0);
            mainTableLayoutPanel.Controls.Add(toolStrip, 0, 0);
            mainTableLayoutPanel.Controls.Add(imageViewer, 0, 1);
            mainTableLayoutPanel.Controls.Add(statusStrip, 0, 2);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // settingsTableLayoutPanel
            // 
            settingsTableLayoutPanel.BackColor = Color.Transparent;
            resources.ApplyResources(settingsTableLayoutPanel, "settingsTableLayoutPanel");
            settingsTableLayoutPanel.Controls.Add(offsetYUnitLabel, 2, 1);
            settingsTableLayoutPanel.Controls.Add(offsetXUnitLabel, 2, 0);
            settingsTableLayoutPanel.Controls.Add(colorGroupBox, 0, 5);
            settingsTableLayoutPanel.Controls.Add(shapeGroupBox, 0, 4);
            settingsTableLayoutPanel.Controls.Add(shapeLabel, 0, 3);
            settingsTableLayoutPanel.Controls.Add(offsetXLabel, 0, 0);
            settingsTableLayoutPanel.Controls.Add(spacingLabel, 0, 2);
            settingsTableLayoutPanel.Controls.Add(offsetYLabel, 0, 1);
            settingsTableLayoutPanel.Controls.Add(spacingUnitLabel, 2, 2);
            settingsTableLayoutPanel.Controls.Add(offsetXNumericUpDown, 1, 0);
            settingsTableLayoutPanel.Controls.Add(offsetYNumericUpDown, 1, 1);
            settingsTableLayoutPanel.Controls.Add(spacingNumericUpDown, 1, 2);
            settingsTableLayoutPanel.Controls.Add(shapeComboBox, 1, 3);
            settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
            mainTableLayoutPanel.SetRowSpan(settingsTableLayoutPanel, 2);
            // 
            // offsetYUnitLabel
            // 
            resources.ApplyResources(offsetYUnitLabel, "offsetYUnitLabel");
            offsetYUnitLabel.Name = "offsetYUnitLabel";
            // 
            // offsetXUnitLabel
            // 
            resources.ApplyResources(offsetXUnitLabel, "offsetXUnitLabel");
            offsetXUnitLabel.Name = "offsetXUnitLabel";
            // 
            // colorGroupBox
            // 
            colorGroupBox.BackColor = Color.FromArgb(40, 40, 40);
            colorGroupBox.BorderColor = Color.White;
            settingsTableLayoutPanel.SetColumnSpan(colorGroupBox, 3);
            colorGroupBox.Controls.Add(colorTableLayoutPanel);
            resources.ApplyResources(colorGroupBox, "colorGroupBox");
            colorGroupBox.Door = false;
            colorGroupBox.DoorNum = 0;
            colorGroupBox.EEnabled = true;
            colorGroupBox.FlatStyle = FlatStyle.Flat;
            colorGroupBox.ForeColor = Color.White;
            colorGroupBox.Home = false;
            colorGroupBox.Man = false;
            colorGroupBox.ManualNum = 0;
            colorGroupBox.Name = "colorGroupBox";
            colorGroupBox.TabStop = false;
            colorGroupBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            // 
            // colorTableLayoutPanel
            // 
            resources.ApplyResources(colorTableLayoutPanel, "colorTableLayoutPanel");
            colorTableLayoutPanel.Controls.Add(otherCheckBox, 1, 3);
            colorTableLayoutPanel.Controls.Add(cyanCheckBox, 0, 3);
            colorTableLayoutPanel.Controls.Add(whiteCheckBox, 1, 2);
            colorTableLayoutPanel.Controls.Add(greenCheckBox, 0, 2);
            colorTableLayoutPanel.Controls.Add(magentaCheckBox, 1, 1);
            colorTableLayoutPanel.Controls.Add(yellowCheckBox, 0, 1);
            colorTableLayoutPanel.Controls.Add(blueCheckBox, 1, 0);
            colorTableLayoutPanel.Controls.Add(redCheckBox, 0, 0);
            colorTableLayoutPanel.Name = "colorTableLayoutPanel";
            // 
            // otherCheckBox
            // 
            resources.ApplyResources(otherCheckBox, "otherCheckBox");
            otherCheckBox.BackColor = Color.Gray;
            otherCheckBox.CustomForeColor = Color.Empty;
            otherCheckBox.Door = false;
            otherCheckBox.DoorNum = 0;
            otherCheckBox.EEnabled = true;
            otherCheckBox.Home = false;
            otherCheckBox.Man = false;
            otherCheckBox.ManualNum = 0;
            otherCheckBox.Name = "otherCheckBox";
            otherCheckBox.TabStop = false;
            otherCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            otherCheckBox.UseVisualStyleBackColor = false;
            otherCheckBox.CheckedChanged += otherCheckBox_CheckedChanged;
            // 
            // cyanCheckBox
            // 
            resources.ApplyResources(cyanCheckBox, "cyanCheckBox");
            cyanCheckBox.BackColor = Color.Cyan;
            cyanCheckBox.CustomForeColor = Color.Empty;
            cyanCheckBox.Door = false;
            cyanCheckBox.DoorNum = 0;
            cyanCheckBox.EEnabled = true;
            cyanCheckBox.ForeColor = SystemColors.ActiveCaptionText;
            cyanCheckBox.Home = false;
            cyanCheckBox.Man = false;
            cyanCheckBox.ManualNum = 0;
            cyanCheckBox.Name = "cyanCheckBox";
            cyanCheckBox.TabStop = false;
            cyanCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            cyanCheckBox.UseVisualStyleBackColor = false;
            cyanCheckBox.CheckedChanged += cyanCheckBox_CheckedChanged;
            // 
            // whiteCheckBox
            // 
            resources.ApplyResources(whiteCheckBox, "whiteCheckBox");
            whiteCheckBox.BackColor = Color.White;
            whiteCheckBox.CustomForeColor = Color.Empty;
            whiteCheckBox.Door = false;
            whiteCheckBox.DoorNum = 0;
            whiteCheckBox.EEnabled = true;
            whiteCheckBox.ForeColor = SystemColors.ActiveCaptionText;
            whiteCheckBox.Home = false;
            whiteCheckBox.Man = false;
            whiteCheckBox.ManualNum = 0;
            whiteCheckBox.Name = "whiteCheckBox";
            whiteCheckBox.TabStop = false;
            whiteCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            whiteCheckBox.UseVisualStyleBackColor = false;
            whiteCheckBox.CheckedChanged += whiteCheckBox_CheckedChanged;
            // 
            // greenCheckBox
            // 
            resources.ApplyResources(greenCheckBox, "greenCheckBox");
            greenCheckBox.BackColor = Color.Green;
            greenCheckBox.CustomForeColor = Color.Empty;
            greenCheckBox.Door = false;
            greenCheckBox.DoorNum = 0;
            greenCheckBox.EEnabled = true;
            greenCheckBox.Home = false;
            greenCheckBox.Man = false;
            greenCheckBox.ManualNum = 0;
            greenCheckBox.Name = "greenCheckBox";
            greenCheckBox.TabStop = false;
            greenCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            greenCheckBox.UseVisualStyleBackColor = false;
            greenCheckBox.CheckedChanged += greenCheckBox_CheckedChanged;
            // 
            // magentaCheckBox
            // 
            resources.ApplyResources(magentaCheckBox, "magentaCheckBox");
            magentaCheckBox.BackColor = Color.Magenta;
            magentaCheckBox.CustomForeColor = Color.Empty;
            magentaCheckBox.Door = false;
            magentaCheckBox.DoorNum = 0;
            magentaCheckBox.EEnabled = true;
            magentaCheckBox.Home = false;
            magentaCheckBox.Man = false;
            magentaCheckBox.ManualNum = 0;
            magentaCheckBox.Name = "magentaCheckBox";
            magentaCheckBox.TabStop = false;
            magentaCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            magentaCheckBox.UseVisualStyleBackColor = false;
            magentaCheckBox.CheckedChanged += magentaCheckBox_CheckedChanged;
            // 
            // yellowCheckBox
            // 
            resources.ApplyResources(yellowCheckBox, "yellowCheckBox");
            yellowCheckBox.BackColor = Color.Yellow;
            yellowCheckBox.CustomForeColor = Color.Empty;
            yellowCheckBox.Door = false;
            yellowCheckBox.DoorNum = 0;
            yellowCheckBox.EEnabled = true;
            yellowCheckBox.ForeColor = SystemColors.ActiveCaptionText;
            yellowCheckBox.Home = false;
            yellowCheckBox.Man = false;
            yellowCheckBox.ManualNum = 0;
            yellowCheckBox.Name = "yellowCheckBox";
            yellowCheckBox.TabStop = false;
            yellowCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            yellowCheckBox.UseVisualStyleBackColor = false;
            yellowCheckBox.CheckedChanged += yellowCheckBox_CheckedChanged;
            // 
            // blueCheckBox
            // 
            resources.ApplyResources(blueCheckBox, "blueCheckBox");
            blueCheckBox.BackColor = Color.Blue;
            blueCheckBox.CustomForeColor = Color.Empty;
            blueCheckBox.Door = false;
            blueCheckBox.DoorNum = 0;
            blueCheckBox.EEnabled = true;
            blueCheckBox.Home = false;
            blueCheckBox.Man = false;
            blueCheckBox.ManualNum = 0;
            blueCheckBox.Name = "blueCheckBox";
            blueCheckBox.TabStop = false;
            blueCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            blueCheckBox.UseVisualStyleBackColor = false;
            blueCheckBox.CheckedChanged += blueCheckBox_CheckedChanged;
            // 
            // redCheckBox
            // 
            resources.ApplyResources(redCheckBox, "redCheckBox");
            redCheckBox.BackColor = Color.Red;
            redCheckBox.CustomForeColor = Color.Empty;
            redCheckBox.Door = false;
            redCheckBox.DoorNum = 0;
            redCheckBox.EEnabled = true;
            redCheckBox.Home = false;
            redCheckBox.Man = false;
            redCheckBox.ManualNum = 0;
            redCheckBox.Name = "redCheckBox";
            redCheckBox.TabStop = false;
            redCheckBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            redCheckBox.UseVisualStyleBackColor = false;
            redCheckBox.CheckedChanged += redCheckBox_CheckedChanged;
            // 
            // shapeGroupBox
            // 
            shapeGroupBox.BackColor = Color.FromArgb(40, 40, 40);
            shapeGroupBox.BorderColor = Color.White;
            settingsTableLayoutPanel.SetColumnSpan(shapeGroupBox, 3);
            shapeGroupBox.Controls.Add(shapeTableLayoutPanel);
            resources.ApplyResources(shapeGroupBox, "shapeGroupBox");
            shapeGroupBox.Door = false;
            shapeGroupBox.DoorNum = 0;
            shapeGroupBox.EEnabled = true;
            shapeGroupBox.FlatStyle = FlatStyle.Flat;
            shapeGroupBox.ForeColor = Color.White;
            shapeGroupBox.Home = false;
            shapeGroupBox.Man = false;
            shapeGroupBox.ManualNum = 0;
            shapeGroupBox.Name = "shapeGroupBox";
            shapeGroupBox.TabStop = false;
            shapeGroupBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            // 
            // shapeTableLayoutPanel
            // 
            resources.ApplyResources(shapeTableLayoutPanel, "shapeTableLayoutPanel");
            shapeTableLayoutPanel.Controls.Add(startPointLabel, 0, 0);
            shapeTableLayoutPanel.Controls.Add(directionLabel, 0, 1);
            shapeTableLayoutPanel.Controls.Add(startPointComboBox, 1, 0);
            shapeTableLayoutPanel.Controls.Add(directionComboBox, 1, 1);
            shapeTableLayoutPanel.Name = "shapeTableLayoutPanel";
            // 
            // startPointLabel
            // 
            resources.ApplyResources(startPointLabel, "startPointLabel");
            startPointLabel.Name = "startPointLabel";
            // 
            // directionLabel
            // 
            resources.ApplyResources(directionLabel, "directionLabel");
            directionLabel.Name = "directionLabel";
            // 
            // startPointComboBox
            // 
            resources.ApplyResources(startPointComboBox, "startPointComboBox");
            startPointComboBox.BackColor = Color.DimGray;
            startPointComboBox.Door = false;
            startPointComboBox.DoorNum = 0;
            startPointComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            startPointComboBox.EEnabled = true;
            startPointComboBox.ForeColor = Color.White;
            startPointComboBox.FormattingEnabled = true;
            startPointComboBox.Home = false;
            startPointComboBox.Man = false;
            startPointComboBox.ManualNum = 0;
            startPointComboBox.Name = "startPointComboBox";
            startPointComboBox.TabStop = false;
            startPointComboBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            startPointComboBox.SelectedIndexChanged += startPointComboBox_SelectedIndexChanged;
            // 
            // directionComboBox
            // 
            resources.ApplyResources(directionComboBox, "directionComboBox");
            directionComboBox.BackColor = Color.DimGray;
            directionComboBox.Door = false;
            directionComboBox.DoorNum = 0;
            directionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            directionComboBox.EEnabled = true;
            directionComboBox.ForeColor = Color.White;
            directionComboBox.FormattingEnabled = true;
            directionComboBox.Home = false;
            directionComboBox.Items.AddRange(new object[]
            {
                resources.GetString("directionComboBox.Items"),
                resources.GetString("directionComboBox.Items1")
            });
            directionComboBox.Man = false;
            directionComboBox.ManualNum = 0;
            directionComboBox.Name = "directionComboBox";
            directionComboBox.TabStop = false;
            directionComboBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            directionComboBox.SelectedIndexChanged += directionComboBox_SelectedIndexChanged;
            // 
            // shapeLabel
            // 
            resources.ApplyResources(shapeLabel, "shapeLabel");
            shapeLabel.Name = "shapeLabel";
            // 
            // offsetXLabel
            // 
            resources.ApplyResources(offsetXLabel, "offsetXLabel");
            offsetXLabel.Name = "offsetXLabel";
            // 
            // spacingLabel
            // 
            resources.ApplyResources(spacingLabel, "spacingLabel");
            spacingLabel.Name = "spacingLabel";
            // 
            // offsetYLabel
            // 
            resources.ApplyResources(offsetYLabel, "offsetYLabel");
            offsetYLabel.Name = "offsetYLabel";
            // 
            // spacingUnitLabel
            // 
            resources.ApplyResources(spacingUnitLabel, "spacingUnitLabel");
            spacingUnitLabel.Name = "spacingUnitLabel";
            // 
            // offsetXNumericUpDown
            // 
            offsetXNumericUpDown.BackColor = Color.DodgerBlue;
            offsetXNumericUpDown.ClickEdit = true;
            offsetXNumericUpDown.DecimalPlaces = 2;
            offsetXNumericUpDown.Door = false;
            offsetXNumericUpDown.DoorNum = 0;
            offsetXNumericUpDown.EEnabled = true;
            offsetXNumericUpDown.ForeColor = Color.White;
            offsetXNumericUpDown.Home = false;
            offsetXNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(offsetXNumericUpDown, "offsetXNumericUpDown");
            offsetXNumericUpDown.Man = false;
            offsetXNumericUpDown.ManualNum = 0;
            offsetXNumericUpDown.MaxDifferent = 0d;
            offsetXNumericUpDown.Maximum = new decimal(new int[] { 2000000000, 0, 0, 0 });
            offsetXNumericUpDown.Minimum = new decimal(new int[] { 2000000000, 0, 0, int.MinValue });
            offsetXNumericUpDown.Name = "offsetXNumericUpDown";
            offsetXNumericUpDown.TabStop = false;
            offsetXNumericUpDown.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            offsetXNumericUpDown.ValueChanged += offsetXNumericUpDown_ValueChanged;
            // 
            // offsetYNumericUpDown
            // 
            offsetYNumericUpDown.BackColor = Color.DodgerBlue;
            offsetYNumericUpDown.ClickEdit = true;
            offsetYNumericUpDown.DecimalPlaces = 2;
            offsetYNumericUpDown.Door = false;
            offsetYNumericUpDown.DoorNum = 0;
            offsetYNumericUpDown.EEnabled = true;
            offsetYNumericUpDown.ForeColor = Color.White;
            offsetYNumericUpDown.Home = false;
            offsetYNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(offsetYNumericUpDown, "offsetYNumericUpDown");
            offsetYNumericUpDown.Man = false;
            offsetYNumericUpDown.ManualNum = 0;
            offsetYNumericUpDown.MaxDifferent = 0d;
            offsetYNumericUpDown.Maximum = new decimal(new int[] { 2000000000, 0, 0, 0 });
            offsetYNumericUpDown.Minimum = new decimal(new int[] { 2000000000, 0, 0, int.MinValue });
            offsetYNumericUpDown.Name = "offsetYNumericUpDown";
            offsetYNumericUpDown.TabStop = false;
            offsetYNumericUpDown.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            offsetYNumericUpDown.ValueChanged += offsetYNumericUpDown_ValueChanged;
            // 
            // spacingNumericUpDown
            // 
            spacingNumericUpDown.BackColor = Color.DodgerBlue;
            spacingNumericUpDown.ClickEdit = true;
            spacingNumericUpDown.DecimalPlaces = 2;
            spacingNumericUpDown.Door = false;
            spacingNumericUpDown.DoorNum = 0;
            spacingNumericUpDown.EEnabled = true;
            spacingNumericUpDown.ForeColor = Color.White;
            spacingNumericUpDown.Home = false;
            spacingNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(spacingNumericUpDown, "spacingNumericUpDown");
            spacingNumericUpDown.Man = false;
            spacingNumericUpDown.ManualNum = 0;
            spacingNumericUpDown.MaxDifferent = 0d;
            spacingNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            spacingNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            spacingNumericUpDown.Name = "spacingNumericUpDown";
            spacingNumericUpDown.TabStop = false;
            spacingNumericUpDown.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            spacingNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // shapeComboBox
            // 
            shapeComboBox.BackColor = Color.DimGray;
            shapeComboBox.Door = false;
            shapeComboBox.DoorNum = 0;
            shapeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            shapeComboBox.EEnabled = true;
            shapeComboBox.ForeColor = Color.White;
            shapeComboBox.FormattingEnabled = true;
            shapeComboBox.Home = false;
            resources.ApplyResources(shapeComboBox, "shapeComboBox");
            shapeComboBox.Man = false;
            shapeComboBox.ManualNum = 0;
            shapeComboBox.Name = "shapeComboBox";
            shapeComboBox.TabStop = false;
            shapeComboBox.UserClass = global::PLC.Data.PLC.UserClass.Operator;
            shapeComboBox.SelectedIndexChanged += shapeComboBox_SelectedIndexChanged;
            // 
            // toolStrip
            // 
            toolStrip.BackColor = Color.FromArgb(60, 60, 60);
            toolStrip.ForeColor = Color.White;
            toolStrip.Items.AddRange(new ToolStripItem[] { loadButton, okButton, toolStripSeparator, zoom1Button, fitButton, zoomInButton, zoomOutButton });
            resources.ApplyResources(toolStrip, "toolStrip");
            toolStrip.Name = "toolStrip";
            // 
            // loadButton
            // 
            loadButton.BackColor = Color.FromArgb(60, 60, 60);
            loadButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            loadButton.ForeColor = Color.White;
            loadButton.Image = Resources.LoadFile;
            resources.ApplyResources(loadButton, "loadButton");
            loadButton.Name = "loadButton";
            loadButton.Click += loadTrajButton_Click;
            // 
            // okButton
            // 
            okButton.BackColor = Color.FromArgb(60, 60, 60);
            okButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            okButton.ForeColor = Color.White;
            okButton.Image = Resources.Confirm;
            resources.ApplyResources(okButton, "okButton");
            okButton.Name = "okButton";
            okButton.Click += okButton_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.BackColor = Color.FromArgb(60, 60, 60);
            toolStripSeparator.ForeColor = Color.White;
            toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(toolStripSeparator, "toolStripSeparator");
            // 
            // zoom1Button
            // 
            zoom1Button.BackColor = Color.FromArgb(60, 60, 60);
            zoom1Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            zoom1Button.ForeColor = Color.White;
            resources.ApplyResources(zoom1Button, "zoom1Button");
            zoom1Button.Name = "zoom1Button";
            zoom1Button.Click += zoom1Button_Click;
            // 
            // fitButton
            // 
            fitButton.BackColor = Color.FromArgb(60, 60, 60);
            fitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            fitButton.ForeColor = Color.White;
            fitButton.Image = Resources.自适应;
            resources.ApplyResources(fitButton, "fitButton");
            fitButton.Name = "fitButton";
            fitButton.Click += fitButton_Click;
            // 
            // zoomInButton
            // 
            zoomInButton.BackColor = Color.FromArgb(60, 60, 60);
            zoomInButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            zoomInButton.ForeColor = Color.White;
            zoomInButton.Image = Resources.ZoomIn;
            resources.ApplyResources(zoomInButton, "zoomInButton");
            zoomInButton.Name = "zoomInButton";
            zoomInButton.Click += zoomInButton_Click;
            // 
            // zoomOutButton
            // 
            zoomOutButton.BackColor = Color.FromArgb(60, 60, 60);
            zoomOutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            zoomOutButton.ForeColor = Color.White;
            zoomOutButton.Image = Resources.ZoomOut;
            resources.ApplyResources(zoomOutButton, "zoomOutButton");
            zoomOutButton.Name = "zoomOutButton";
            zoomOutButton.Click += zoomOutButton_Click;
            // 
            // imageViewer
            // 
            imageViewer.ActiveTool = Vision.ImageViewer.ViewerTools.Pan;
            imageViewer.BackColor = Color.FromArgb(40, 40, 40);
            resources.ApplyResources(imageViewer, "imageViewer");
            imageViewer.LimitMinZoom = false;
            imageViewer.Name = "imageViewer";
            imageViewer.OverlayAutoDel = false;
            imageViewer.ShowImageInfo = false;
            imageViewer.Zoom = 1d;
            imageViewer.ZoomToFit = true;
            // 
            // statusStrip
            // 
            statusStrip.BackColor = Color.FromArgb(60, 60, 60);
            mainTableLayoutPanel.SetColumnSpan(statusStrip, 2);
            statusStrip.ForeColor = Color.White;
            statusStrip.Items.AddRange(new ToolStripItem[] { shapeCountLabel });
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";
            // 
            // shapeCountLabel
            // 
            shapeCountLabel.BackColor = Color.FromArgb(60, 60, 60);
            shapeCountLabel.ForeColor = Color.White;
            shapeCountLabel.Name = "shapeCountLabel";
            resources.ApplyResources(shapeCountLabel, "shapeCountLabel");
            // 
            // CADForm
            // 
            resources.ApplyResources(this, "$this");
            BackColor = Color.FromArgb(40, 40, 40);
            Controls.Add(mainTableLayoutPanel);
            Name = "CADForm";
            ShowIcon = false;
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            settingsTableLayoutPanel.ResumeLayout(false);
            settingsTableLayoutPanel.PerformLayout();
            colorGroupBox.ResumeLayout(false);
            colorTableLayoutPanel.ResumeLayout(false);
            shapeGroupBox.ResumeLayout(false);
            shapeTableLayoutPanel.ResumeLayout(false);
            shapeTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)offsetXNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)offsetYNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)spacingNumericUpDown).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CADForm()
        {
            // The four lists are created empty and live as long as the form. Loading clears them
            // in place instead of replacing them, so the readonly curveDot and pathDirection keep
            // the same instances.
            Result = new List<TreeListNode>();
            DxfEntityAreas = new List<DXFWork.DXFEntityArea>();
            curveDot = new List<int>();
            pathDirection = new List<int>();

            // Load is where disEdit is first used, so it must be set between construction and
            // showing the form.
            Load += DrawForm_Load;

            // Wires every control handler. canEdit is still false, so designer values set here
            // trigger no INI writes or redraws.
            InitializeComponent(); //生成窗体和控件
            // Set after InitializeComponent, because toolStrip is created there.
            toolStrip.Renderer = new CustomStripRenderer();
        }

        #region Events Handling               

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawForm_Load(object sender, EventArgs e)
        {
            // Stops the designer, which has no disEdit, from reading the INI or the panel data.
            if (DesignMode)
                return;

            // Every setting below follows the same pattern: read section "PointMove" + GroupIndex
            // (for example "PointMove2" for group 2) and parse it. Any failure falls to the catch:
            // no file, an empty value, text that does not parse, or a number outside the control's
            // range. The catch applies a default and writes it back, so the next load succeeds.
            try
            {
                offsetXNumericUpDown.Value = Convert.ToDecimal(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "Fd3", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                // Default offset is 0. Because canEdit is false, the ValueChanged handler does not
                // write; the explicit SetINI below does.
                offsetXNumericUpDown.Value = 0;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "Fd3", offsetXNumericUpDown.Value.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Y offset under key "DC", with the same pattern and a default of 0.
            try
            {
                offsetYNumericUpDown.Value = Convert.ToDecimal(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "DC", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                offsetYNumericUpDown.Value = 0;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "DC", offsetYNumericUpDown.Value.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }


            // Colour filters. bool.ToString writes "True"/"False", which Convert.ToBoolean parses
            // back. Red defaults to checked and every other colour to unchecked, so with fresh
            // settings red (index 1) is the only colour that passes the filter.
            try
            {
                redCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CL", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                redCheckBox.Checked = true;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CL", redCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Yellow under key "CY", tested against index 2 in the filter.
            try
            {
                yellowCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CY", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                yellowCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CY", yellowCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Green under key "CG", tested against index 3 in the filter.
            try
            {
                greenCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CG", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                greenCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CG", greenCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Cyan under key "CC", tested against index 4 in the filter.
            try
            {
                cyanCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CC", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                cyanCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CC", cyanCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Blue under key "CU", tested against index 5 in the filter.
            try
            {
                blueCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CU", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                blueCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CU", blueCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Magenta under key "CM", tested against index 6 in the filter.
            try
            {
                magentaCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CM", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                magentaCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CM", magentaCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // White under key "CS". In the filter it governs entities whose colour is ByLayer.
            try
            {
                whiteCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CS", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                whiteCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CS", whiteCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Other under key "CA". When checked, the filter passes every entity.
            try
            {
                otherCheckBox.Checked = Convert.ToBoolean(GetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CA", string.Empty, Base.AppDataPath + "\\DispensingEx.ini"));
            }
            catch
            {
                otherCheckBox.Checked = false;
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CA", otherCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }

            // Scale comes from the longer side: Width 500 and Length 200 give 1000 / 500 = 2
            // pixels per unit.
            if (Data.Panle.Width > Data.Panle.Length)
                zoomK = 1000.0 / Data.Panle.Width;
            else
                zoomK = 1000.0 / Data.Panle.Length;


            // With zoomK = 2, that panel becomes a 1000 × 400 pixel image; Convert.ToInt32 rounds
            // each side to an integer.
            imageViewer.Image.SetSize(Convert.ToInt32(Data.Panle.Width * zoomK), Convert.ToInt32(Data.Panle.Length * zoomK));
            // First draw. DxfEntityAreas is still empty, so only the panel outlines (when
            // ShowObject is set), the PCB frame and the origin cross appear.
            DefDisplay(imageViewer);
            // Nothing can be emitted until a file has been loaded.
            okButton.Enabled = false;

            // Set last, so the INI values applied above did not trigger the handlers. From here
            // on, user changes persist and redraw.
            canEdit = true;
        }

        /// <summary>
        /// 复归显示
        /// </summary>
        /// <param name="viewers">显示图</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefDisplay(Vision.ImageViewer viewers)
        {
            // xyP is added before scaling to IC positions, to the X of FPC positions and to every
            // DXF point, and its scaled position gets the yellow cross. okButton_Click does not
            // add it.
            var xyP = disEdit.jz;
            Vision.RectangleContour contour = null;
            // Shared label style for entity numbers: 9-point text on a transparent background.
            Vision.Overlay.OverlayTextOptions text =new Vision.Overlay.OverlayTextOptions();

            try
            {
                text.FontSize= 9;
                text.BackgroundColor= Vision.Module1.Rgb32Value.TransparentColor;
                text.FontName = "Microsoft YaHei Ui";

                // Each call redraws everything from scratch; without this clear, every edit would
                // stack a new copy of the shapes on the old ones.
                viewers.Image.Overlays.Default.Clear();

                // The panel, ITO bands, ICs and FPCs are drawn only when disEdit.ShowObject is
                // set.
                if (disEdit.ShowObject)
                {
                    #region Panel和IC
                    // Black outline over the whole image, which is the full scaled panel.
                    contour= new Vision.RectangleContour(0, 0, viewers.Image.Width, viewers.Image.Height);
                    viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.BlackColor, Vision.Overlay.DrawingMode.OutlineOpaque);         //底板


                    // Top band: full width, with height ITO_U scaled. For example, ITO_U 5 with
                    // zoomK 2 gives a 10-pixel band along the top edge.
                    contour = new Vision.RectangleContour(0, 0, viewers.Image.Width, (float)(Data.Panle.ITO_U * zoomK));
                    viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.BlueColor, Vision.Overlay.DrawingMode.OutlineOpaque);         //上

                    // Bottom band: its top edge is placed ITO_D scaled above the image bottom, so
                    // the band sits on the lower edge.
                    contour = new Vision.RectangleContour(0, viewers.Image.Height - (float)(Data.Panle.ITO_D * zoomK), viewers.Image.Width, (float)(Data.Panle.ITO_D * zoomK));
                    viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.BlueColor, Vision.Overlay.DrawingMode.OutlineOpaque);        //下

                    // Left band, ITO_L scaled wide, along the left edge.
                    contour = new Vision.RectangleContour(0, 0, (float)(Data.Panle.ITO_L * zoomK), viewers.Image.Height);
                    viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.BlueColor, Vision.Overlay.DrawingMode.OutlineOpaque);         //左

                    // Right band, starting ITO_R scaled in from the right edge.
                    contour = new Vision.RectangleContour(viewers.Image.Width - (float)(Data.Panle.ITO_R * zoomK), 0, (float)(Data.Panle.ITO_R * zoomK), viewers.Image.Height);
                    viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.BlueColor, Vision.Overlay.DrawingMode.OutlineOpaque);         //右

                    // IC_Count bounds the loop, so only that many IC entries are read.
                    if (Data.Panle.IC_Count > 0)
                    {
                        for (var i = 0; i < Data.Panle.IC_Count; i++)
                        {
                            // Each IC's top-left corner is its X/Y plus xyP, and its size is Width
                            // × Length; all four values are multiplied by zoomK.
                            contour = new Vision.RectangleContour((float)((Data.Panle.IC[i].X + xyP.X) * zoomK), (float)((Data.Panle.IC[i].Y + xyP.Y) * zoomK), (float)(Data.Panle.IC[i].Width * zoomK), (float)(Data.Panle.IC[i].Length * zoomK));
                            viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.WhiteColor, Vision.Overlay.DrawingMode.OutlineOpaque);     //IC
                        }
                    }


                    if (Data.Panle.FPC_Count > 0)
                    {
                        for (var i = 0; i < Data.Panle.FPC_Count; i++)
                        {
                            // FPC rectangles add xyP only to X. Their top is Y minus Length, so
                            // each rectangle reaches from Y − Length down to Y, all scaled.
                            contour = new Vision.RectangleContour((float)((Data.Panle.FPC[i].X + xyP.X) * zoomK), (float)((Data.Panle.FPC[i].Y - Data.Panle.FPC[i].Length) * zoomK), (float)(Data.Panle.FPC[i].Width * zoomK), (float)(Data.Panle.FPC[i].Length * zoomK));
                            viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.OrangeColor, Vision.Overlay.DrawingMode.OutlineOpaque);     //FPC
                        }
                    }
                    #endregion
                }

                //PCB区域
                contour = new Vision.RectangleContour(0, 0, viewers.Image.Width, viewers.Image.Height);
                // White frame over the whole image, drawn whether or not ShowObject is set.
                viewers.Image.Overlays.Default.AddRectangle(contour, Vision.Module1.Rgb32Value.WhiteColor, default(Vision.Overlay.DrawingMode));         //PCB

                //原点
                viewers.Image.Overlays.Default.AddLine(new Vision.LineContour(new Vision.PointContour((float)(xyP.X * zoomK) - 30, (float)(xyP.Y * zoomK), Vision.PointContour.PointSymbolType.Square) , new Vision.PointContour((float)(xyP.X * zoomK) + 30, (float)(xyP.Y * zoomK), Vision.PointContour.PointSymbolType.Square) ), Vision.Module1.Rgb32Value.YellowColor);
                // Both arms of the origin cross are 60 pixels long, 30 on either side of the
                // scaled xyP, whatever zoomK is.
                viewers.Image.Overlays.Default.AddLine(new Vision.LineContour(new Vision.PointContour((float)(xyP.X * zoomK) , (float)(xyP.Y * zoomK) - 30, Vision.PointContour.PointSymbolType.Square) , new Vision.PointContour((float)(xyP.X * zoomK), (float)(xyP.Y * zoomK) + 30, Vision.PointContour.PointSymbolType.Square) ), Vision.Module1.Rgb32Value.YellowColor);


                // Only a loaded, non-empty list is drawn, and only the shape chosen in
                // shapeComboBox. Loading makes sure index 0 is selected whenever shapes exist.
                if (DxfEntityAreas.Count > 0)
                {
                    if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count > 0)
                    {
                        // i counts entities in drawing order; iIndex below maps i to an entity
                        // according to the chosen start.
                        for (var i = 0; i < DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count; i++)
                        {
                            var iIndex = 0;
                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].IsClose ==true)
                            {
                                // Closed shape: start at the chosen entity and wrap around. With 5
                                // entities and start 3, i = 0..4 gives iIndex 3, 4, 0, 1, 2, so
                                // every entity is drawn once.
                                iIndex = i + startPointComboBox.SelectedIndex;
                                if (iIndex >= DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count)
                                    iIndex -= DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count;
                            }       
                            else
                            {
                                // Open shape: i jumps straight to the start entity, so entities
                                // before it are not drawn. With 5 entities and start 3, only 3 and
                                // 4 appear.
                                if (i < startPointComboBox.SelectedIndex)
                                    i = startPointComboBox.SelectedIndex;
                                iIndex = i;
                            }
                               

                            // Entity types other than the five cases below match no case and are
                            // not drawn.
                            var type = DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].type;

                            switch (type)
                            {
                                case DXFWork.Type.Line:
                                    {
                                        #region Line

                                        Vision.Module1.Rgb32Value color =new Vision.Module1.Rgb32Value();

                                        Vision.LineContour line = new Vision.LineContour();

                                        // DXF colour index maps to display colour: 1 red, 2
                                        // yellow, 3 green, 4 cyan, 5 blue, 6 magenta, ByLayer
                                        // white, anything else grey. Index is tested first, so an
                                        // entity with index 1–6 gets that colour whatever
                                        // IsByLayer says. The same mapping is repeated in each
                                        // case below.
                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 1)
                                            color = new Vision.Module1.Rgb32Value(Color.Red);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 3)
                                            color = new Vision.Module1.Rgb32Value(Color.Green);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 5)
                                            color = new Vision.Module1.Rgb32Value(Color.Blue);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 4)
                                            color = new Vision.Module1.Rgb32Value(Color.Cyan);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 6)
                                            color = new Vision.Module1.Rgb32Value(Color.Magenta);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 2)
                                            color = new Vision.Module1.Rgb32Value(Color.Yellow);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)
                                            color = new Vision.Module1.Rgb32Value(Color.White);
                                        else
                                            color = new Vision.Module1.Rgb32Value(Color.Gray);


                                        // Preview transform: X = (x + xyP.X + offsetX) × zoomK and
                                        // Y = (−y + xyP.Y + offsetY) × zoomK. Y is negated so that
                                        // up in the drawing becomes up on screen, since image Y
                                        // grows downward. Point (10, 20) with xyP (5, 50), zero
                                        // offsets and zoomK 4 lands at (60, 120).
                                        line.Start.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].X + xyP.X+ (double)offsetXNumericUpDown.Value) * zoomK);
                                        line.Start.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].Y + xyP.Y+ (double)offsetYNumericUpDown.Value) * zoomK);
                                        line.End.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[1].X + xyP.X+ (double)offsetXNumericUpDown.Value) * zoomK);
                                        line.End.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[1].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK);

                                        // Labels sit at the line's start point.
                                        var point = new Vision.PointContour() {X=line.Start.X,Y= line.Start.Y };
                                        // The label is the entity's index within its shape, the
                                        // same number listed in startPointComboBox.
                                        var se = iIndex.ToString();


                                        //线
                                        viewers.Image.Overlays.Default.AddLine(line,color);
                                        
                                        // The chosen start entity's label stands out: it uses the
                                        // complementary colour of its line, or red for a ByLayer
                                        // (white) line. Every other label takes its line colour.
                                        if (iIndex == startPointComboBox.SelectedIndex)
                                        {
                                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)//如果颜色是bylayer就显示红色
                                                viewers.Image.Overlays.Default.AddText(se, point, Vision.Module1.Rgb32Value.RedColor, text);
                                            else
                                                viewers.Image.Overlays.Default.AddText(se, point, color.ComplementaryColor, text);
                                        }
                                        else
                                            viewers.Image.Overlays.Default.AddText(se, point, color, text);
                                        break;

                                        #endregion
                                    }
                                case DXFWork.Type.Circle:
                                    {
                                        #region Circle

                                        Vision.Module1.Rgb32Value color = new Vision.Module1.Rgb32Value();

                                        Vision.OvalContour oval =new Vision.OvalContour();

                                        // The circle centre gets the same transform as points.
                                        // Width and height are both the scaled diameter, so radius
                                        // 3 at zoomK 2 gives a 12-pixel circle.
                                        oval.Center.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].center.X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK);
                                        oval.Center.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].center.Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK);
                                        oval.Width = (float)(DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].radius * 2 * zoomK);
                                        oval.Height = (float)(DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].radius * 2 * zoomK);


                                        // The circle's label goes at points[0], not at the centre,
                                        // so a circle entity needs at least one point.
                                        var point = new Vision.PointContour() { X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK), Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK) };
                                        var se = iIndex.ToString();

                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 1)
                                            color = new Vision.Module1.Rgb32Value(Color.Red);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 3)
                                            color = new Vision.Module1.Rgb32Value(Color.Green);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 5)
                                            color = new Vision.Module1.Rgb32Value(Color.Blue);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 4)
                                            color = new Vision.Module1.Rgb32Value(Color.Cyan);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 6)
                                            color = new Vision.Module1.Rgb32Value(Color.Magenta);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 2)
                                            color = new Vision.Module1.Rgb32Value(Color.Yellow);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)
                                            color = new Vision.Module1.Rgb32Value(Color.White);  
                                        else
                                            color = new Vision.Module1.Rgb32Value(Color.Gray);


                                        viewers.Image.Overlays.Default.AddOval(oval, color);
                                        if (iIndex == startPointComboBox.SelectedIndex)
                                        {
                                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)//如果颜色是bylayer就显示红色
                                                viewers.Image.Overlays.Default.AddText(se, point, Vision.Module1.Rgb32Value.RedColor, text);
                                            else
                                                viewers.Image.Overlays.Default.AddText(se, point, color.ComplementaryColor, text);
                                        }
                                        else
                                            viewers.Image.Overlays.Default.AddText(se, point, color, text);
                                        break;

                                        #endregion
                                    }
                                case DXFWork.Type.Arc:
                                    {
                                        #region Arc

                                        Vision.Module1.Rgb32Value color = new Vision.Module1.Rgb32Value();
                                        Vision.Arc1Contour arc =new Vision.Arc1Contour() ;
                                        arc.Type = Vision.Arc1Contour.ArcType.Ellipse;

                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 1)
                                            color = new Vision.Module1.Rgb32Value(Color.Red);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 3)
                                            color = new Vision.Module1.Rgb32Value(Color.Green);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 5)
                                            color = new Vision.Module1.Rgb32Value(Color.Blue);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 4)
                                            color = new Vision.Module1.Rgb32Value(Color.Cyan);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 6)
                                            color = new Vision.Module1.Rgb32Value(Color.Magenta);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 2)
                                            color = new Vision.Module1.Rgb32Value(Color.Yellow);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)
                                            color = new Vision.Module1.Rgb32Value(Color.White);
                                        else
                                            color = new Vision.Module1.Rgb32Value(Color.Gray);

                                        // Arcs with fewer than three points (start, middle, end)
                                        // are skipped with no drawing or label; continue moves on
                                        // to the next i.
                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points.Count<3)
                                            continue;

                                        // The arc is drawn through its start, middle and end
                                        // points, each with the same transform as a line.
                                        arc.StartPoint.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK);
                                        arc.StartPoint.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[0].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK);
                                        arc.MidPoint.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[1].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK);
                                        arc.MidPoint.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[1].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK);
                                        arc.EndPoint.X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[2].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK);
                                        arc.EndPoint.Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[2].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK);


                                        // The arc is labelled at its start point.
                                        var point = new Vision.PointContour() { X = arc.StartPoint.X, Y = arc.StartPoint.Y };
                                        var se = iIndex.ToString();

                                        viewers.Image.Overlays.Default.AddArc(arc, color);
                                        if (iIndex == startPointComboBox.SelectedIndex)
                                        {
                                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)//如果颜色是bylayer就显示红色
                                                viewers.Image.Overlays.Default.AddText(se, point, Vision.Module1.Rgb32Value.RedColor, text);
                                            else
                                                viewers.Image.Overlays.Default.AddText(se, point, color.ComplementaryColor, text);
                                        }
                                        else
                                            viewers.Image.Overlays.Default.AddText(se, point, color, text);
                                        break;

                                        #endregion
                                    }
                                case DXFWork.Type.Curve:
                                    {
                                        #region curve

                                        Vision.Module1.Rgb32Value color = new Vision.Module1.Rgb32Value();
                                        Vision.CurveContour curve = new Vision.CurveContour();

                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 1)
                                            color = new Vision.Module1.Rgb32Value(Color.Red);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 3)
                                            color = new Vision.Module1.Rgb32Value(Color.Green);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 5)
                                            color = new Vision.Module1.Rgb32Value(Color.Blue);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 4)
                                            color = new Vision.Module1.Rgb32Value(Color.Cyan);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 6)
                                            color = new Vision.Module1.Rgb32Value(Color.Magenta);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 2)
                                            color = new Vision.Module1.Rgb32Value(Color.Yellow);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)
                                            color = new Vision.Module1.Rgb32Value(Color.White);
                                        else
                                            color = new Vision.Module1.Rgb32Value(Color.Gray);

                                        var point = new Vision.PointContour();
                                        // Preview thinning keeps the first point, then keeps a
                                        // point only when it is at least half the spacing from the
                                        // last kept point. Here the distances are between scaled
                                        // image positions, whereas okButton_Click measures in
                                        // drawing units. The preview and the output can therefore
                                        // keep different points when zoomK is not 1.
                                        for (var k = 0; k < DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points.Count; k++)
                                        {
                                            var point1 = new Vision.PointContour() { X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[k].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK), Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[k].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK) };
                                            if (k == 0)
                                            {
                                                curve.Points.Add(point1);
                                                point.X = point1.X;
                                                point.Y = point1.Y;
                                            }
                                            else if (Vision.Module1.GetDistance(point1, point) >= (double)spacingNumericUpDown.Value / 2)
                                            {
                                                curve.Points.Add(point1);
                                                point.X = point1.X;
                                                point.Y = point1.Y;
                                            }
                                        }
                                        // The label goes at the first kept point. A curve with no
                                        // points makes Points[0] throw, which the catch below
                                        // reports.
                                        var point2 = new Vision.PointContour() { X = curve.Points[0].X, Y = curve.Points[0].Y };
                                        var se = iIndex.ToString();

                                        viewers.Image.Overlays.Default.AddCurve(curve, color);
                                        if (iIndex == startPointComboBox.SelectedIndex)
                                        {
                                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)//如果颜色是bylayer就显示红色
                                                viewers.Image.Overlays.Default.AddText(se, point2, Vision.Module1.Rgb32Value.RedColor, text);
                                            else
                                                viewers.Image.Overlays.Default.AddText(se, point2, color.ComplementaryColor, text);
                                        }
                                        else
                                            viewers.Image.Overlays.Default.AddText(se, point2, color, text);
                                        break;



                                        #endregion
                                    }
                                case DXFWork.Type.Polyline:
                                    {
                                        #region Polyline

                                        Vision.Module1.Rgb32Value color = new Vision.Module1.Rgb32Value();
                                        Vision.PolylineContour polyline =new Vision.PolylineContour();

                                        if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 1)
                                            color = new Vision.Module1.Rgb32Value(Color.Red);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 3)
                                            color = new Vision.Module1.Rgb32Value(Color.Green);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 5)
                                            color = new Vision.Module1.Rgb32Value(Color.Blue) ;
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 4)
                                            color = new Vision.Module1.Rgb32Value(Color.Cyan) ;
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 6)
                                            color = new Vision.Module1.Rgb32Value(Color.Magenta);
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.Index == 2)
                                            color = new Vision.Module1.Rgb32Value(Color.Yellow) ;
                                        else if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)
                                            color = new Vision.Module1.Rgb32Value(Color.White);
                                        else
                                            color = new Vision.Module1.Rgb32Value(Color.Gray);

                                        // Polylines keep every vertex, with no spacing filter.
                                        for (var k = 0; k < DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points.Count; k++)
                                        {
                                            var point = new Vision.PointContour() { X = (float)((DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[k].X + xyP.X + (double)offsetXNumericUpDown.Value) * zoomK), Y = (float)((-DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].points[k].Y + xyP.Y + (double)offsetYNumericUpDown.Value) * zoomK) };
                                            polyline.Points.Add(point);
                                        }
                                        // The polyline is labelled at its first vertex.
                                        var point2 = new Vision.PointContour() { X = polyline.Points[0].X, Y = polyline.Points[0].Y };
                                        var se = iIndex.ToString();

                                        viewers.Image.Overlays.Default.AddPolyline(polyline, color);
                                        if (iIndex == startPointComboBox.SelectedIndex)
                                        {
                                            if (DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[iIndex].color.IsByLayer)//如果颜色是bylayer就显示红色
                                                viewers.Image.Overlays.Default.AddText(se, point2, Vision.Module1.Rgb32Value.RedColor, text);

                                            else
                                                viewers.Image.Overlays.Default.AddText(se, point2, color.ComplementaryColor, text);
                                        }
                                        else
                                            viewers.Image.Overlays.Default.AddText(se, point2, color, text);

                                        break;

                                        #endregion
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any drawing error is shown in full; overlays added before it stay on screen.
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// X轴偏移值改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void offsetXNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Persist first, then redraw with the new shift. When canEdit is false the change came
            // from code and needs neither.
            if (canEdit)
            {
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "Fd3", offsetXNumericUpDown.Value.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
                DefDisplay(imageViewer);
            }

        }

        /// <summary>
        /// Y轴偏移值改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void offsetYNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same as the X offset, using key "DC".
            if (canEdit)
            {
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "DC", offsetYNumericUpDown.Value.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
                DefDisplay(imageViewer);
            }
        }

        /// <summary>
        /// 红色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void redCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Redraw, then persist. DefDisplay does not look at the colour boxes, so toggling one
            // leaves the loaded shapes unchanged; the stored choice is applied by the filter on
            // the next file load.
            if (canEdit)
            {
                DefDisplay(imageViewer);

                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CL", redCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }  

        /// <summary>
        /// 黄色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void yellowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Yellow choice under key "CY"; it filters only the next loaded file.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CY", yellowCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 绿色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void greenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Green choice under key "CG"; it filters only the next loaded file.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CG", greenCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 青色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cyanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Cyan choice under key "CC"; it filters only the next loaded file.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CC", cyanCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 蓝色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void blueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Blue choice under key "CU"; it filters only the next loaded file.
            if (canEdit)
            {

                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CU", blueCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 紫色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void magentaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Magenta choice under key "CM"; it filters only the next loaded file.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CM", magentaCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 白色线选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void whiteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // White (ByLayer) choice under key "CS"; it filters only the next loaded file.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CS", whiteCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 其他颜色选择状态改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void otherCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Other choice under key "CA". When checked at the next load, every entity passes.
            if (canEdit)
            {
                DefDisplay(imageViewer);
                SetINI("PointMove" + disEdit.Dis.GroupIndex.ToString(), "CA", otherCheckBox.Checked.ToString(), Base.AppDataPath + "\\DispensingEx.ini");
            }
        }

        /// <summary>
        /// 加载轨迹按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadTrajButton_Click(object sender, EventArgs e)
        {
            // The dialog shows only .dxf files, opens at c:\ and restores the working directory
            // afterwards.
            var openFileDialog = new OpenFileDialog
            {
                InitialDirectory = "c:\\",
                Filter = "dxf files (*.dxf)|*.dxf",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            // Cancelling the dialog leaves the current drawing and lists untouched.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Handlers stay quiet while the combo boxes are reset and refilled. They
                    // therefore neither write curveDot with stale indices nor reverse entities of
                    // the shape being replaced.
                    canEdit = false;
                    
                    //位置清零
                    directionComboBox.SelectedIndex = 0;
                    // -1 clears the start selection, because its item list still belongs to the
                    // old drawing.
                    startPointComboBox.SelectedIndex = -1;

                    // All per-shape state is cleared before parsing, so it stays empty if
                    // GetDxfEntities throws.
                    curveDot.Clear();
                    pathDirection.Clear();
                    DxfEntityAreas.Clear();

                    // Parses the file into DxfEntityAreas by reference, passing the current
                    // spacing, 0.05 and a top-left starting position. A later change of spacing
                    // does not re-parse the file.
                    DXFWork.GetDxfEntities(openFileDialog.FileName, ref DxfEntityAreas, Convert.ToDouble(spacingNumericUpDown.Value), 0.05, 
                        DXFWork.StartingPositin.TopLeft);

                    #region 判断列表 除了这些里面的元素不显示
                        // Rebuilt together with the shape list, so every list ends with one entry
                        // per surviving shape.
                        curveDot.Clear();
                        // Shape numbers are added back below only for shapes that keep entities.
                        shapeComboBox.Items.Clear();
                        if (DxfEntityAreas.Count > 0)
                        {
                            // k walks the shapes, and the colour test runs on each shape's own
                            // entity list.
                            for (var k = 0; k < DxfEntityAreas.Count; k++)
                            {
                                //先判断此区域里面线是否满足条件
                                var i = 0;
                                // i never advances. Each front entity that fails every check box
                                // is removed, and the loop ends at the first one that passes,
                                // leaving it and all later entities as they are. Colours [5, 1, 5]
                                // with only red checked become [1, 5]; with no match at all the
                                // list empties.
                                for (; i < DxfEntityAreas[k].Entities.Count;)
                                {
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 1 && redCheckBox.Checked == true)
                                        break;
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 2 && yellowCheckBox.Checked == true)
                                        break;
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 3 && greenCheckBox.Checked == true)
                                        break;
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 4 && cyanCheckBox.Checked == true)
                                        break;
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 5 && blueCheckBox.Checked == true)
                                        break;
                                    if (DxfEntityAreas[k].Entities[i].color.Index == 6 && magentaCheckBox.Checked == true)
                                        break;
                                    // The white box governs ByLayer entities, which the preview
                                    // also draws in white.
                                    if (DxfEntityAreas[k].Entities[i].color.IsByLayer == true && whiteCheckBox.Checked == true)
                                        break;
                                    // With Other checked, every entity passes and nothing is
                                    // removed.
                                    if (otherCheckBox.Checked == true)
                                        break;
                                    DxfEntityAreas[k].Entities.RemoveAt(i);
                                }
                                // A shape the filter has emptied is left out, so the shape list,
                                // curveDot and pathDirection stay in step with DxfEntityAreas.
                                if (DxfEntityAreas[k].Entities.Count == 0)
                                {
                                    // k-- makes the next pass look at the shape that slid into
                                    // position k.
                                    DxfEntityAreas.RemoveAt(k--);
                                    continue;
                                }
                                // Adds k, which after removals equals the shape's index, so the
                                // item text and SelectedIndex agree.
                                shapeComboBox.Items.Add(k);
                                // Each surviving shape starts at entity 0, in its loaded
                                // direction.
                                curveDot.Add(0);
                                pathDirection.Add(0);
                            }
                            // Selecting index 0 fires shapeComboBox_SelectedIndexChanged. That
                            // handler needs curveDot and pathDirection already filled, which is
                            // why they are built before this line.
                            // With every shape left out, nothing is selected, as for an empty drawing.
                            shapeComboBox.SelectedIndex = DxfEntityAreas.Count > 0 ? 0 : -1;
                        }
                        else
                        {
                            // Empty drawing: nothing is selected, and DefDisplay below skips
                            // drawing shapes.
                            shapeComboBox.SelectedIndex = -1;
                        }

                        #endregion

                        // Confirming is allowed only when at least one shape remains.
                        okButton.Enabled = DxfEntityAreas.Count > 0;
                        // Redraws once the lists are consistent. canEdit is still false, so this
                        // is the only redraw of the load.
                        DefDisplay(imageViewer);

                    // The status bar and title report, in the system language, the surviving shape
                    // count and the path of the loaded file.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    {
                        shapeCountLabel.Text = "图形数量:" + DxfEntityAreas.Count;
                        Text = "已加载的路径:" + openFileDialog.FileName;
                    }
                    else
                    {
                        shapeCountLabel.Text = "shape quantity:" + DxfEntityAreas.Count + "strip";
                        Text = "Loaded path:" + openFileDialog.FileName;
                    }
                }
                catch (Exception ex)
                {
                    // Parse or filter errors are reported by message only; the lists keep whatever
                    // was built before the failure.
                    if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                        MessageBox.Show("文件解析失败:" + ex.Message, "错误信息");
                    else
                        MessageBox.Show("file parsing failure:" + ex.Message, "error message");
                }
                finally
                {
                    // Runs after success or failure: it re-enables the handlers and releases the
                    // dialog.
                    canEdit = true;
                    openFileDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// 确认按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void okButton_Click(object sender, EventArgs e)
        {
            // pointtemp holds each candidate curve point and pointlast the last one kept.
            // pointlast takes a curve's first point only when that curve opens a shape; otherwise
            // it carries over from earlier curve handling.
            var pointtemp = new XYZPosition();
            var pointlast = new XYZPosition();
            // One builder per command type is created once and reused. Each is Init-ed before it
            // is filled, and its ToNode output is what goes into Result.
            Dispensing.DJ_Start djStart = new Dispensing.DJ_Start();
            Dispensing.DJ_End djEnd = new Dispensing.DJ_End();
            Dispensing.DJ_Actuate djActuate = new Dispensing.DJ_Actuate();
            Dispensing.DJ_Line djLine = new Dispensing.DJ_Line();
            Dispensing.DJ_Lines djLines = new Dispensing.DJ_Lines();
            Dispensing.DJ_Curve djCurve = new Dispensing.DJ_Curve();
            Dispensing.DJ_Arc_Pass djArc = new Dispensing.DJ_Arc_Pass();
            djStart.Init();
            djEnd.Init(disEdit.Dis);
            djActuate.Init();
            djLine.Init();
            djLines.Init();
            djCurve.Init();
            djArc.Init();

            try
            {
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                {
                    // With no shapes, nothing is emitted and the form stays open.
                    if (DxfEntityAreas.Count == 0)
                    {
                        MessageBox.Show(this, "现在没有加载的路径，此操作将被忽略", "点胶路径加载");
                        return;
                    }

                    // Yes continues and Cancel keeps the form open. No closes the form with
                    // DialogResult.Cancel, so the caller ignores Result.
                    var result = MessageBox.Show(this,
                        "在输出之后，在CAD画出的图形将永久丢失.确定继续输出吗?",
                        "点胶路径加载", MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Cancel)
                        return;
                    if (result == DialogResult.No)
                    {
                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }
                    if (DxfEntityAreas.Count == 0)
                    {
                        MessageBox.Show(this, "现在没有加载的路径，此操作将被忽略", "点胶路径加载");
                        return;
                    }
                }
                else
                {
                    // English texts, following the same flow as the Chinese branch.
                    if (DxfEntityAreas.Count == 0)
                    {
                        MessageBox.Show(this, "Now there is no path to load, this operation will be ignored", "Dispensing path loading");
                        return;
                    }

                    var result = MessageBox.Show(this,
                        "After output, the graphics drawn in CAD will be permanently lost. Are you sure you want to continue outputting?", "Dispensing path loading", MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Cancel)
                        return;
                    if (result == DialogResult.No)
                    {
                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }
                    if (DxfEntityAreas.Count == 0)
                    {
                        MessageBox.Show(this, "Now there is no path to load, this operation will be ignored", "Dispensing path loading");
                        return;
                    }
                }


                // Cleared so that a second confirm does not append to an earlier result.
                Result.Clear();
                // Every shape is emitted, not only the one on screen, each from its own curveDot
                // entry and in its current direction.
                for (var k = 0; k < DxfEntityAreas.Count; k++)
                {
                    var iIndex = 0;
                    for (var i = 0; i < DxfEntityAreas[k].Entities.Count ; i++)
                    {
                        if (DxfEntityAreas[k].IsClose==true)
                        {
                            // The closed-shape rotation here matches the preview, so the emitted
                            // path starts at the same entity the operator saw highlighted. The
                            // start index is the one chosen for this shape (curveDot[k]).
                            iIndex= i + curveDot[k];
                            if(iIndex >= DxfEntityAreas[k].Entities.Count)
                                 iIndex -= DxfEntityAreas[k].Entities.Count;
                        }           
                        else
                        {
                            // Open shape: entities before the chosen start are skipped, as in the
                            // preview.
                            if (i < curveDot[k])
                                i = curveDot[k];
                            iIndex = i;
                        }

                        // Types not handled below add nothing.
                        var type = DxfEntityAreas[k].Entities[iIndex].type;

                        switch (type)
                        {
                            case DXFWork.Type.Line:
                            {
                                #region line
                                // The first entity of each shape opens the path with a Start node
                                // at its first point (Delay 50), then an Actuate node with Value
                                // 1. For a closed shape that entity is i == 0 after rotation; for
                                // an open one, i equals curveDot[k] after the jump.
                                if ((i == 0 && DxfEntityAreas[k].IsClose == true) || (i == curveDot[k] && DxfEntityAreas[k].IsClose == false))
                                {
                                    djStart.Init();
                                    // Output transform in drawing units: X = x + offsetX and Y =
                                    // −y + offsetY, with neither xyP nor zoomK. Point (10, 20)
                                    // with offsets (1, 2) becomes (11, −18).
                                    djStart.X = DxfEntityAreas[k].Entities[iIndex].points[0].X + (double)offsetXNumericUpDown.Value;
                                    djStart.Y = -DxfEntityAreas[k].Entities[iIndex].points[0].Y + (double)offsetYNumericUpDown.Value;
                                    djStart.Delay = 50;
                                    Result.Add(djStart.ToNode(disEdit.Dis));
                                    djActuate.Init();
                                    djActuate.Value = 1;
                                    Result.Add(djActuate.ToNode(disEdit.Dis));
                                }

                                // A line adds only its end point; its start is the end of the
                                // previous move or the Start node.
                                djLine.X = DxfEntityAreas[k].Entities[iIndex].points[1].X + (double)offsetXNumericUpDown.Value;
                                djLine.Y = -DxfEntityAreas[k].Entities[iIndex].points[1].Y + (double)offsetYNumericUpDown.Value;
                                //判断是不是最后一个
                                if (i == DxfEntityAreas[k].Entities.Count - 1)
                                    djLine.Smooth = false;
                                else
                                    djLine.Smooth = true;
                                // Smooth is false only at the shape's last loop index, which after
                                // rotation is the last emitted entity. Every earlier move is
                                // smooth; with 4 entities, only i = 3 gets false.
                                Result.Add(djLine.ToNode(disEdit.Dis));
                                break;

                                #endregion
                            }
                            // Circles produce no node. A message is shown for each circle entity,
                            // and the rest of the shape continues.
                            case DXFWork.Type.Circle:
                            {
                                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                                    MessageBox.Show(this, "暂时不加载此图形样式", "点胶路径加载");
                                else
                                    MessageBox.Show(this, "Temporarily do not load this graphics style", "Dispensing path loading");
                                break;
                            }
                            case DXFWork.Type.Arc:
                            {
                                // Arcs open the path exactly as lines do.
                                if ((i == 0 && DxfEntityAreas[k].IsClose == true) || (i == curveDot[k] && DxfEntityAreas[k].IsClose == false))
                                {
                                    djStart.Init();
                                    djStart.X = DxfEntityAreas[k].Entities[iIndex].points[0].X + (double)offsetXNumericUpDown.Value;
                                    djStart.Y = -DxfEntityAreas[k].Entities[iIndex].points[0].Y + (double)offsetYNumericUpDown.Value;
                                    djStart.Delay = 50;
                                    Result.Add(djStart.ToNode(disEdit.Dis));
                                    djActuate.Init();
                                    djActuate.Value = 1;
                                    Result.Add(djActuate.ToNode(disEdit.Dis));
                                }

                                djArc.Init();
                                // The arc passes through points[1] and ends at points[2], with the
                                // same transform; points[0] is the current position. An arc with
                                // fewer than three points throws here, and the catch below reports
                                // it.
                                djArc.Pass.X = DxfEntityAreas[k].Entities[iIndex].points[1].X + (double)offsetXNumericUpDown.Value;
                                djArc.Pass.Y = -DxfEntityAreas[k].Entities[iIndex].points[1].Y + (double)offsetYNumericUpDown.Value;
                                djArc.X = DxfEntityAreas[k].Entities[iIndex].points[2].X + (double)offsetXNumericUpDown.Value;
                                djArc.Y = -DxfEntityAreas[k].Entities[iIndex].points[2].Y + (double)offsetYNumericUpDown.Value;
                                //判断是不是最后一个
                                if (i == DxfEntityAreas[k].Entities.Count - 1)
                                    djArc.Smooth = false;
                                else
                                    djArc.Smooth = true;
                                // Smooth follows the same last-entity rule as lines.
                                Result.Add(djArc.ToNode(disEdit.Dis));
                                break;                                
                            }
                            case DXFWork.Type.Curve:
                            {
                                // A curve that opens a shape also seeds pointlast with its start
                                // point for the spacing test.
                                if ((i == 0 && DxfEntityAreas[k].IsClose == true) || (i == curveDot[k] && DxfEntityAreas[k].IsClose == false))
                                {
                                    djStart.Init();
                                    pointlast.X = DxfEntityAreas[k].Entities[iIndex].points[0].X + (double)offsetXNumericUpDown.Value;
                                    pointlast.Y = -DxfEntityAreas[k].Entities[iIndex].points[0].Y + (double)offsetYNumericUpDown.Value;
                                    djStart.X = pointlast.X;
                                    djStart.Y = pointlast.Y;
                                    djStart.Delay = 50;
                                    Result.Add(djStart.ToNode(disEdit.Dis));
                                    djActuate.Init();
                                    djActuate.Value = 1;
                                    Result.Add(djActuate.ToNode(disEdit.Dis));
                                }

                                djCurve.Init();                        
                                // y starts at 1 because points[0] is the current position. A point
                                // is kept when it is at least half the spacing from the last kept
                                // point. With spacing 0.1 and points along X at 0, 0.03, 0.06 and
                                // 0.09, only 0.06 is kept, since 0.09 is just 0.03 away from it.
                                for (int y = 1; y < DxfEntityAreas[k].Entities[iIndex].points.Count; y++)
                                {
                                    //选取与上一点距离不小于间距一半的点
                                    pointtemp.X = DxfEntityAreas[k].Entities[iIndex].points[y].X + (double)offsetXNumericUpDown.Value;
                                    pointtemp.Y = -DxfEntityAreas[k].Entities[iIndex].points[y].Y + (double)offsetYNumericUpDown.Value;
                                    if (Data.Main.Calculate.GetDistance(pointtemp, pointlast) >= (double)spacingNumericUpDown.Value/2)
                                    {
                                        // A new position object per kept point, so the list
                                        // entries do not share one instance.
                                        var pos = new  XYZABCPosition();
                                        pos.X = pointtemp.X;
                                        pos.Y = pointtemp.Y;

                                        djCurve.Position.Add(pos);
                                        pointlast.X = pointtemp.X;
                                        pointlast.Y = pointtemp.Y;
                                    }
                                }
                                //判断是不是最后一个
                                if (i == DxfEntityAreas[k].Entities.Count - 1)
                                    djCurve.Smooth = false;
                                else
                                    djCurve.Smooth = true;
                                // The curve node carries only the kept points, with Smooth set by
                                // the last-entity rule.
                                Result.Add(djCurve.ToNode(disEdit.Dis));
                                break;
                            }
                            case DXFWork.Type.Polyline:
                            {
                                #region plolyline
                                // Polylines open the path like the other types.
                                if ((i == 0 && DxfEntityAreas[k].IsClose == true) || (i == curveDot[k] && DxfEntityAreas[k].IsClose == false))
                                {
                                    djStart.Init();
                                    djStart.X = DxfEntityAreas[k].Entities[iIndex].points[0].X + (double)offsetXNumericUpDown.Value;
                                    djStart.Y = -DxfEntityAreas[k].Entities[iIndex].points[0].Y + (double)offsetYNumericUpDown.Value;
                                    djStart.Delay = 50;
                                    Result.Add(djStart.ToNode(disEdit.Dis));
                                    djActuate.Init();
                                    djActuate.Value = 1;
                                    Result.Add(djActuate.ToNode(disEdit.Dis));
                                }

                                djLines.Init();
                                // Every vertex after the first becomes a position, with no spacing
                                // filter.
                                for (int y = 1; y < DxfEntityAreas[k].Entities[iIndex].points.Count; y++)
                                {
                                    pointtemp.X = DxfEntityAreas[k].Entities[iIndex].points[y].X + (double)offsetXNumericUpDown.Value;
                                    pointtemp.Y = -DxfEntityAreas[k].Entities[iIndex].points[y].Y + (double)offsetYNumericUpDown.Value;
                                    var pos = new XYZABCPosition();
                                    pos.X = pointtemp.X;
                                    pos.Y = pointtemp.Y;
                                    djLines.Position.Add(pos);
                                }
                                //判断是不是最后一个
                                if (i == DxfEntityAreas[k].Entities.Count - 1)
                                    djLines.Smooth = false;
                                else
                                    djLines.Smooth = true;
                                // Smooth follows the same last-entity rule.
                                Result.Add(djLines.ToNode(disEdit.Dis));
                                break;


                                #endregion
                            }
                        }

                    }
                    // Each shape closes with its own End node built from disEdit.Dis, so Result
                    // holds Start … End once per shape.
                    djEnd.Init(disEdit.Dis);
                    Result.Add(djEnd.ToNode(disEdit.Dis));
                }
                // Setting DialogResult signals success to the caller, which then reads Result.
                DialogResult = DialogResult.OK;
                Close();

            }
            catch (Exception ex)
            {
                // Any error, such as a malformed entity, is reported and the form stays open;
                // Result keeps the nodes added before the failure.
                if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                    MessageBox.Show("文件解析失败:" + ex.Message, "错误信息");
                else
                    MessageBox.Show("file parsing failure:" + ex.Message, "error message");
            }
        }

        /// <summary>
        /// 绘图激活框变量改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not guarded by canEdit, so it also runs when loading selects shape 0. It rebuilds
            // the start-entity list for the chosen shape and restores that shape's stored start
            // and direction. Restoring the direction matches pathDirection, so nothing is
            // reversed; restoring the start, when canEdit is true, writes the same value back and
            // redraws.
            if (Language.SysLanguage == Language.LanguageEnum.Chinese)
                shapeGroupBox.Text = "CAD图形:" + shapeComboBox.SelectedIndex;
            else
                shapeGroupBox.Text = "CAD Graphics:" + shapeComboBox.SelectedIndex;

            startPointComboBox.Items.Clear();
            for (var i = 0; i < DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count; i++)
            {
                // Items run 0..n−1, so an item's index is the entity index.
                startPointComboBox.Items.Add(i);
            }

            //轨迹点选择
            startPointComboBox.SelectedIndex = curveDot[shapeComboBox.SelectedIndex];
            //轨迹方向选择
            directionComboBox.SelectedIndex = pathDirection[shapeComboBox.SelectedIndex];
        }

        /// <summary>
        /// 绘图起点变量改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void startPointComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the start for the selected shape only; other shapes keep theirs.
            if (canEdit)
            {
                //记录当前的点胶线开始点位置
                curveDot[shapeComboBox.SelectedIndex] = startPointComboBox.SelectedIndex;
                DefDisplay(imageViewer);
            }
        }

        /// <summary>
        /// 绘图方向变量改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void directionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (canEdit)
            {
                // Reverses only when the chosen direction differs from the recorded one, so
                // choosing the same entry again changes nothing. Both the entity order and each
                // entity's point order flip: A(p0→p1), B(q0→q1) becomes B(q1→q0), A(p1→p0).
                // curveDot keeps its index, which now names a different entity.
                if (DxfEntityAreas.Count > 0 && pathDirection[shapeComboBox.SelectedIndex] != directionComboBox.SelectedIndex)
                {
                        DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Reverse();
                        for (int i = 0; i < DxfEntityAreas[shapeComboBox.SelectedIndex].Entities.Count; i++)
                        {
                            DxfEntityAreas[shapeComboBox.SelectedIndex].Entities[i].points.Reverse();
                        }       
                    // Recorded after reversing, so repeating the same choice does nothing.
                    pathDirection[shapeComboBox.SelectedIndex] = directionComboBox.SelectedIndex;
                }
                // Redraws even when no reversal happened.
                DefDisplay(imageViewer);
            }
        }

        /// <summary>
        /// 放大按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zoomInButton_Click(object sender, EventArgs e)
        {
            // Each click multiplies the zoom by 1.1. Zooming in and then out gives 1.1 × 0.9 =
            // 0.99, not the starting zoom.
            imageViewer.Zoom *= 1.1;
        }

        /// <summary>
        /// 缩小按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            // Each click multiplies the zoom by 0.9.
            imageViewer.Zoom *= 0.9;
        }

        /// <summary>
        /// 适应时缩放按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fitButton_Click(object sender, EventArgs e)
        {
            // Returns the viewer to fit-to-window mode.
            imageViewer.ZoomToFit = true;
        }
        
        /// <summary>
        /// 显示图形给定100%按钮事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zoom1Button_Click(object sender, EventArgs e)
        {
            // Sets the zoom factor to exactly 1.
            imageViewer.Zoom = 1;
        }

        /// <summary>
        /// 缩放改变事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">缩放倍率</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fitChangedButton_Click(Vision.ImageViewer sender, double e)
        { 
            // Keeps the toggle state of the zoom buttons in step with the viewer. 100% is checked
            // only at exactly 1, and fit only when the zoom equals the viewer's fit zoom; both
            // tests compare doubles exactly.
            zoom1Button.Checked = imageViewer.Zoom == 1;
            fitButton.Checked = imageViewer.Zoom == imageViewer.ZoomToFitZoom;
        } 

        #endregion 
    }
}
