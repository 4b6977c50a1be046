/*
 * A modal dialog that collects one batch edit: the property to change (X, Y or Z position, speed
 * or threshold), an inclusive range of element indices, and a new value. The caller sets Max
 * before showing it. Load then bounds both index spinners to [0, Max] and fills the option list,
 * and each selection sets the title, unit and value range. On confirm the spinner values are
 * copied into SartDot, EndDot and Value, which the Find* predicates then use to test tree nodes.
 */
using System;
using System.Windows.Forms;

namespace PLC.Dispensing;

public class BatchChangeForm : PLC.Control.Forms.PLCForm
{
	/// <summary>
	/// Members must stay in the same order as the combo items added in Load, because the selected
	/// index is cast straight to this enum.
	/// </summary>
	public enum _Option : short
	{
		X轴位置,
		Y轴位置,
		Z轴位置,
		速度,
		阀值
	}

	internal Dispensing dispensing;

	/// <summary>
	/// Inclusive lower bound of the node index range, written only when Confirm is clicked.
	/// </summary>
	public int SartDot;

	public int EndDot;

	public double Value;

	/// <summary>
	/// Updated by the option combo's selection handler, not on confirm.
	/// </summary>
	public _Option MeOption;

	/// <summary>
	/// Must be set before the form loads; it becomes the maximum of both index spinners and the end
	/// spinner's starting value.
	/// </summary>
	public int Max;

	/// <summary>
	/// The batch filters: an element of the chosen range [SartDot, EndDot] whose node is named after
	/// the element kind the filter looks for.
	/// </summary>
	private bool IsElement(TreeListNode node, string kind) => node.Index >= SartDot && node.Index <= EndDot && node.Name == kind;

	/// <summary>
	/// Example: with SartDot 2 and EndDot 5, a node named DispenseLine at index 3 matches, but one
	/// at index 6 or named PolyLine does not.
	/// </summary>
	public bool FindDispenseLine(TreeListNode node) => IsElement(node, "DispenseLine");

	public bool FindSDispenseLine(TreeListNode node) => IsElement(node, "SDispenseLine");

	public bool FindMultDispense(TreeListNode node) => IsElement(node, "MultDispense");

	public bool FindFillDispense(TreeListNode node) => IsElement(node, "FillDispense");

	public bool FindFrameLine(TreeListNode node) => IsElement(node, "FrameLine");

	public bool FindDispenseCircleLine(TreeListNode node) => IsElement(node, "DispenseCircleLine");

	public bool FindDispenseXLine(TreeListNode node) => IsElement(node, "DispenseXLine");

	public bool FindDispenseWordLine(TreeListNode node) => IsElement(node, "DispenseWordLine");

	public bool FindDispenseRectLine(TreeListNode node) => IsElement(node, "DispenseRectLine");

	public bool FindPolyLine(TreeListNode node) => IsElement(node, "PolyLine");

	private System.ComponentModel.IContainer components;

	internal System.Windows.Forms.TableLayoutPanel mainLayoutPanel;

	internal System.Windows.Forms.Panel contentPanel;

	internal System.Windows.Forms.TableLayoutPanel fieldsLayoutPanel;

	internal System.Windows.Forms.Label startDotLabel;

	internal System.Windows.Forms.Label endDotLabel;

	internal System.Windows.Forms.Label valueLabel;

	internal System.Windows.Forms.Label unitLabel;

	private PLC.Control.Control.MyNumericUpDown startDotUpDown;

	private PLC.Control.Control.MyNumericUpDown endDotUpDown;

	private PLC.Control.Control.MyNumericUpDown valueUpDown;

	internal System.Windows.Forms.Button confirmButton;

	internal System.Windows.Forms.Label optionLabel;

	private PLC.Control.Control.MyComboBox optionComboBox;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public BatchChangeForm()
	{
		InitializeComponent();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void StartDotUpDown_ValueChanged(object e, EventArgs i)
	{
		// Together with the end spinner's handler, this stops the end index going below the start
		// index, so the range cannot be reversed.
		endDotUpDown.Minimum = startDotUpDown.Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void EndDotUpDown_ValueChanged(object e, EventArgs i)
	{
		startDotUpDown.Maximum = endDotUpDown.Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void ConfirmButton_Click(object e, EventArgs i)
	{
		// The result is set before the fields are copied; closing the dialog any other way leaves
		// SartDot, EndDot and Value at their earlier values.
		base.DialogResult = DialogResult.OK;
		SartDot = (int)startDotUpDown.Value;
		EndDot = (int)endDotUpDown.Value;
		Value = (double)valueUpDown.Value;
		Close();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void BatchChangeForm_Load(object e, EventArgs i)
	{
		if (!base.DesignMode)
		{
			// Setting start to 0 raises end's minimum to 0, and setting end to Max fires its
			// handler, which caps start at Max.
			startDotUpDown.Maximum = Max;
			startDotUpDown.Minimum = 0m;
			startDotUpDown.Value = 0m;
			endDotUpDown.Maximum = Max;
			endDotUpDown.Minimum = 0m;
			endDotUpDown.Value = Max;
			optionComboBox.Items.Clear();
			// Both branches add five items in enum order; only the wording differs.
			if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
			{
				optionComboBox.Items.Add("X轴位置");
				optionComboBox.Items.Add("Y轴位置");
				optionComboBox.Items.Add("Z轴位置");
				optionComboBox.Items.Add("速度");
				optionComboBox.Items.Add("阀值");
			}
			else
			{
				optionComboBox.Items.Add("X坐标");
				optionComboBox.Items.Add("Y坐标");
				optionComboBox.Items.Add("Z坐标");
				optionComboBox.Items.Add("速度");
				optionComboBox.Items.Add("门限");
			}
			// After Clear the index is -1, so this assignment raises SelectedIndexChanged and sets
			// the title, unit and range for the X option.
			optionComboBox.SelectedIndex = 0;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void OptionComboBox_SelectedIndexChanged(object e, EventArgs i)
	{
		// Casts the list position to _Option, so index 3 becomes 速度.
		MeOption = (_Option)(short)optionComboBox.SelectedIndex;
		if (PLC.Control.Main.Language.SysLanguage == PLC.Control.Main.Language.LanguageEnum.Chinese)
		{
			switch (MeOption)
			{
			case _Option.X轴位置:
				Text = "X坐标";
				unitLabel.Text = "mm";
				// X and Y allow ±200 mm, Z allows ±10 mm, speed 0–100 % and threshold 0–100 mV;
				// each choice resets the value to 0.
				valueUpDown.Maximum = 200m;
				valueUpDown.Minimum = -200m;
				valueUpDown.Value = 0m;
				break;
			case _Option.Y轴位置:
				Text = "Y坐标";
				unitLabel.Text = "mm";
				valueUpDown.Maximum = 200m;
				valueUpDown.Minimum = -200m;
				valueUpDown.Value = 0m;
				break;
			case _Option.Z轴位置:
				Text = "Z坐标";
				unitLabel.Text = "mm";
				valueUpDown.Maximum = 10m;
				valueUpDown.Minimum = -10m;
				valueUpDown.Value = 0m;
				break;
			case _Option.速度:
				Text = "速度";
				unitLabel.Text = "%";
				valueUpDown.Maximum = 100m;
				valueUpDown.Minimum = 0m;
				valueUpDown.Value = 0m;
				break;
			case _Option.阀值:
				Text = "阈值";
				unitLabel.Text = "mV";
				valueUpDown.Maximum = 100m;
				valueUpDown.Minimum = 0m;
				valueUpDown.Value = 0m;
				break;
			}
			// Returns so the English-title switch below is not also applied.
			return;
		}
		// Uses the same units and ranges as the branch above, with English titles.
		switch (MeOption)
		{
		case _Option.X轴位置:
			Text = "X Axis Position";
			unitLabel.Text = "mm";
			valueUpDown.Maximum = 200m;
			valueUpDown.Minimum = -200m;
			valueUpDown.Value = 0m;
			break;
		case _Option.Y轴位置:
			Text = "Y Axis Position";
			unitLabel.Text = "mm";
			valueUpDown.Maximum = 200m;
			valueUpDown.Minimum = -200m;
			valueUpDown.Value = 0m;
			break;
		case _Option.Z轴位置:
			Text = "Z Axis Position";
			unitLabel.Text = "mm";
			valueUpDown.Maximum = 10m;
			valueUpDown.Minimum = -10m;
			valueUpDown.Value = 0m;
			break;
		case _Option.速度:
			Text = "Speed";
			unitLabel.Text = "%";
			valueUpDown.Maximum = 100m;
			valueUpDown.Minimum = 0m;
			valueUpDown.Value = 0m;
			break;
		case _Option.阀值:
			Text = "Threshold";
			unitLabel.Text = "mV";
			valueUpDown.Maximum = 100m;
			valueUpDown.Minimum = 0m;
			valueUpDown.Value = 0m;
			break;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		// Disposes the designer's component container only during explicit disposal, then lets the
		// base form release its controls.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the grid of label, spinner and unit columns and wires the change, click and Load
	/// handlers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		contentPanel = new System.Windows.Forms.Panel();
		fieldsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		optionLabel = new System.Windows.Forms.Label();
		startDotLabel = new System.Windows.Forms.Label();
		endDotLabel = new System.Windows.Forms.Label();
		valueLabel = new System.Windows.Forms.Label();
		unitLabel = new System.Windows.Forms.Label();
		startDotUpDown = new PLC.Control.Control.MyNumericUpDown();
		endDotUpDown = new PLC.Control.Control.MyNumericUpDown();
		valueUpDown = new PLC.Control.Control.MyNumericUpDown();
		optionComboBox = new PLC.Control.Control.MyComboBox();
		confirmButton = new System.Windows.Forms.Button();
		mainLayoutPanel.SuspendLayout();
		contentPanel.SuspendLayout();
		fieldsLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)startDotUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDotUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)valueUpDown).BeginInit();
		SuspendLayout();
		mainLayoutPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
		mainLayoutPanel.ColumnCount = 2;
		mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		mainLayoutPanel.Controls.Add(contentPanel, 0, 0);
		mainLayoutPanel.Controls.Add(confirmButton, 1, 1);
		mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
		mainLayoutPanel.Name = "TSfLfDFsS";
		mainLayoutPanel.RowCount = 2;
		mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 79.42857f));
		mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.57143f));
		mainLayoutPanel.Size = new System.Drawing.Size(302, 175);
		mainLayoutPanel.TabIndex = 2;
		contentPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
		mainLayoutPanel.SetColumnSpan(contentPanel, 2);
		contentPanel.Controls.Add(fieldsLayoutPanel);
		contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		contentPanel.Location = new System.Drawing.Point(3, 3);
		contentPanel.Name = "pNljHGM9M";
		contentPanel.Size = new System.Drawing.Size(296, 133);
		contentPanel.TabIndex = 0;
		fieldsLayoutPanel.ColumnCount = 3;
		fieldsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		fieldsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		fieldsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		fieldsLayoutPanel.Controls.Add(optionLabel, 0, 0);
		fieldsLayoutPanel.Controls.Add(startDotLabel, 0, 1);
		fieldsLayoutPanel.Controls.Add(endDotLabel, 0, 2);
		fieldsLayoutPanel.Controls.Add(valueLabel, 0, 3);
		fieldsLayoutPanel.Controls.Add(unitLabel, 2, 3);
		fieldsLayoutPanel.Controls.Add(startDotUpDown, 1, 1);
		fieldsLayoutPanel.Controls.Add(endDotUpDown, 1, 2);
		fieldsLayoutPanel.Controls.Add(valueUpDown, 1, 3);
		fieldsLayoutPanel.Controls.Add(optionComboBox, 1, 0);
		fieldsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		fieldsLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
		fieldsLayoutPanel.Location = new System.Drawing.Point(0, 0);
		fieldsLayoutPanel.Name = "nMBMITe0XbCW";
		fieldsLayoutPanel.RowCount = 4;
		fieldsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
		fieldsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
		fieldsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
		fieldsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
		fieldsLayoutPanel.Size = new System.Drawing.Size(296, 133);
		fieldsLayoutPanel.TabIndex = 1;
		optionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		optionLabel.AutoSize = true;
		optionLabel.ForeColor = System.Drawing.Color.White;
		optionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		optionLabel.Location = new System.Drawing.Point(75, 10);
		optionLabel.Name = "n574BfCLVesXbvDERj";
		optionLabel.Size = new System.Drawing.Size(29, 12);
		optionLabel.TabIndex = 25;
		optionLabel.Text = "等比";
		startDotLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		startDotLabel.AutoSize = true;
		startDotLabel.ForeColor = System.Drawing.Color.White;
		startDotLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		startDotLabel.Location = new System.Drawing.Point(51, 43);
		startDotLabel.Name = "nuSF3Y514dfoeaXstL";
		startDotLabel.Size = new System.Drawing.Size(53, 12);
		startDotLabel.TabIndex = 0;
		startDotLabel.Text = "开始点";
		endDotLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		endDotLabel.AutoSize = true;
		endDotLabel.ForeColor = System.Drawing.Color.White;
		endDotLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		endDotLabel.Location = new System.Drawing.Point(51, 76);
		endDotLabel.Name = "noXJSXDYW6wTXdORRb";
		endDotLabel.Size = new System.Drawing.Size(53, 12);
		endDotLabel.TabIndex = 1;
		endDotLabel.Text = "结束点";
		valueLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		valueLabel.AutoSize = true;
		valueLabel.ForeColor = System.Drawing.Color.White;
		valueLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		valueLabel.Location = new System.Drawing.Point(87, 110);
		valueLabel.Name = "nNpbvrqvgesMD8NylX";
		valueLabel.Size = new System.Drawing.Size(17, 12);
		valueLabel.TabIndex = 2;
		valueLabel.Text = "值";
		unitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		unitLabel.AutoSize = true;
		unitLabel.ForeColor = System.Drawing.Color.White;
		unitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		unitLabel.Location = new System.Drawing.Point(191, 110);
		unitLabel.Name = "n60T4RSmzQYHQWaUF1";
		unitLabel.Size = new System.Drawing.Size(17, 12);
		unitLabel.TabIndex = 21;
		unitLabel.Text = "mm";
		startDotUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
		startDotUpDown.BackColor = System.Drawing.Color.DodgerBlue;
		startDotUpDown.ClickEdit = true;
		startDotUpDown.Door = false;
		startDotUpDown.DoorNum = 0;
		startDotUpDown.EEnabled = true;
		startDotUpDown.ForeColor = System.Drawing.Color.White;
		startDotUpDown.Home = false;
		startDotUpDown.Location = new System.Drawing.Point(110, 39);
		startDotUpDown.Man = false;
		startDotUpDown.ManualNum = 0;
		startDotUpDown.MaxDifferent = 0.0;
		startDotUpDown.Name = "naUHT59LF90rlHyWSR";
		startDotUpDown.Size = new System.Drawing.Size(75, 21);
		startDotUpDown.TabIndex = 22;
		startDotUpDown.TabStop = false;
		startDotUpDown.UserClass = PLC.Data.PLC.UserClass.Operator;
		startDotUpDown.ValueChanged += StartDotUpDown_ValueChanged;
		endDotUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
		endDotUpDown.BackColor = System.Drawing.Color.DodgerBlue;
		endDotUpDown.ClickEdit = true;
		endDotUpDown.Door = false;
		endDotUpDown.DoorNum = 0;
		endDotUpDown.EEnabled = true;
		endDotUpDown.ForeColor = System.Drawing.Color.White;
		endDotUpDown.Home = false;
		endDotUpDown.Location = new System.Drawing.Point(110, 72);
		endDotUpDown.Man = false;
		endDotUpDown.ManualNum = 0;
		endDotUpDown.MaxDifferent = 0.0;
		endDotUpDown.Name = "n1HlpLJKVLrGnLehm4";
		endDotUpDown.Size = new System.Drawing.Size(75, 21);
		endDotUpDown.TabIndex = 23;
		endDotUpDown.TabStop = false;
		endDotUpDown.UserClass = PLC.Data.PLC.UserClass.Operator;
		endDotUpDown.ValueChanged += EndDotUpDown_ValueChanged;
		valueUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
		valueUpDown.BackColor = System.Drawing.Color.DodgerBlue;
		valueUpDown.ClickEdit = true;
		valueUpDown.DecimalPlaces = 2;
		valueUpDown.Door = false;
		valueUpDown.DoorNum = 0;
		valueUpDown.EEnabled = true;
		valueUpDown.ForeColor = System.Drawing.Color.White;
		valueUpDown.Home = false;
		valueUpDown.Location = new System.Drawing.Point(110, 105);
		valueUpDown.Man = false;
		valueUpDown.ManualNum = 0;
		valueUpDown.MaxDifferent = 0.0;
		valueUpDown.Name = "nDfHqk0Re5o5OkPhhI";
		valueUpDown.Size = new System.Drawing.Size(75, 21);
		valueUpDown.TabIndex = 24;
		valueUpDown.TabStop = false;
		valueUpDown.UserClass = PLC.Data.PLC.UserClass.Operator;
		optionComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
		optionComboBox.BackColor = System.Drawing.Color.DimGray;
		optionComboBox.Door = false;
		optionComboBox.DoorNum = 0;
		optionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		optionComboBox.EEnabled = true;
		optionComboBox.ForeColor = System.Drawing.Color.White;
		optionComboBox.FormattingEnabled = true;
		optionComboBox.Home = false;
		optionComboBox.Location = new System.Drawing.Point(110, 6);
		optionComboBox.LogName = "nodeaiFrCHKeV8umXq";
		optionComboBox.Man = false;
		optionComboBox.ManualNum = 0;
		optionComboBox.Name = "nodeaiFrCHKeV8umXq";
		optionComboBox.Size = new System.Drawing.Size(75, 20);
		optionComboBox.TabIndex = 26;
		optionComboBox.TabStop = false;
		optionComboBox.UserClass = PLC.Data.PLC.UserClass.Operator;
		optionComboBox.SelectedIndexChanged += OptionComboBox_SelectedIndexChanged;
		confirmButton.Anchor = System.Windows.Forms.AnchorStyles.None;
		confirmButton.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
		confirmButton.ForeColor = System.Drawing.Color.White;
		confirmButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		confirmButton.Location = new System.Drawing.Point(189, 144);
		confirmButton.Name = "niIIlLyApyYYhQYZal";
		confirmButton.Size = new System.Drawing.Size(75, 25);
		confirmButton.TabIndex = 1;
		confirmButton.Text = "确认";
		confirmButton.UseVisualStyleBackColor = false;
		confirmButton.Click += ConfirmButton_Click;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(302, 175);
		base.Controls.Add(mainLayoutPanel);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "HtfL2hgV534vlRILpc3";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "等比";
		base.Load += BatchChangeForm_Load;
		mainLayoutPanel.ResumeLayout(false);
		contentPanel.ResumeLayout(false);
		fieldsLayoutPanel.ResumeLayout(false);
		fieldsLayoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)startDotUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)endDotUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)valueUpDown).EndInit();
		ResumeLayout(false);
	}
}
