namespace PLC.Dispensing
{
    partial class OffsetEditForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.lblCol = new System.Windows.Forms.Label();
            this.lblRow = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.nudY = new PLC.Control.Control.MyNumericUpDown();
            this.nud_X = new PLC.Control.Control.MyNumericUpDown();
            this.nudRow = new PLC.Control.Control.MyNumericUpDown();
            this.nudCOL = new PLC.Control.Control.MyNumericUpDown();
            this.lblZ = new System.Windows.Forms.Label();
            this.nud_Z = new PLC.Control.Control.MyNumericUpDown();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCOL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Z)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCol
            // 
            this.lblCol.AutoSize = true;
            this.lblCol.Location = new System.Drawing.Point(33, 54);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(41, 12);
            this.lblCol.TabIndex = 0;
            this.lblCol.Text = "Col:";
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(33, 88);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(41, 12);
            this.lblRow.TabIndex = 1;
            this.lblRow.Text = "Row:";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(197, 71);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(41, 12);
            this.lblY.TabIndex = 5;
            this.lblY.Text = "Y:";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(197, 42);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(41, 12);
            this.lblX.TabIndex = 4;
            this.lblX.Text = "X:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(351, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(48, 22);
            this.tsbClear.Text = "Clear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // nudY
            // 
            this.nudY.BackColor = System.Drawing.Color.DodgerBlue;
            this.nudY.ClickEdit = true;
            this.nudY.DecimalPlaces = 2;
            this.nudY.Door = false;
            this.nudY.DoorNum = 0;
            this.nudY.EEnabled = true;
            this.nudY.ForeColor = System.Drawing.Color.White;
            this.nudY.Home = false;
            this.nudY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudY.Location = new System.Drawing.Point(241, 67);
            this.nudY.Man = false;
            this.nudY.ManualNum = 0;
            this.nudY.MaxDifferent = 0D;
            this.nudY.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(70, 21);
            this.nudY.TabIndex = 7;
            this.nudY.TabStop = false;
            this.nudY.UserClass = PLC.Data.PLC.UserClass.Operator;
            this.nudY.ValueChanged += new System.EventHandler(this.nudY_ValueChanged);
            // 
            // nud_X
            // 
            this.nud_X.BackColor = System.Drawing.Color.DodgerBlue;
            this.nud_X.ClickEdit = true;
            this.nud_X.DecimalPlaces = 2;
            this.nud_X.Door = false;
            this.nud_X.DoorNum = 0;
            this.nud_X.EEnabled = true;
            this.nud_X.ForeColor = System.Drawing.Color.White;
            this.nud_X.Home = false;
            this.nud_X.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nud_X.Location = new System.Drawing.Point(241, 38);
            this.nud_X.Man = false;
            this.nud_X.ManualNum = 0;
            this.nud_X.MaxDifferent = 0D;
            this.nud_X.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_X.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nud_X.Name = "nud_X";
            this.nud_X.Size = new System.Drawing.Size(70, 21);
            this.nud_X.TabIndex = 6;
            this.nud_X.TabStop = false;
            this.nud_X.UserClass = PLC.Data.PLC.UserClass.Operator;
            this.nud_X.ValueChanged += new System.EventHandler(this.nud_X_ValueChanged);
            // 
            // nudRow
            // 
            this.nudRow.BackColor = System.Drawing.Color.DodgerBlue;
            this.nudRow.ClickEdit = true;
            this.nudRow.Door = false;
            this.nudRow.DoorNum = 0;
            this.nudRow.EEnabled = true;
            this.nudRow.ForeColor = System.Drawing.Color.White;
            this.nudRow.Home = false;
            this.nudRow.Location = new System.Drawing.Point(77, 84);
            this.nudRow.Man = false;
            this.nudRow.ManualNum = 0;
            this.nudRow.MaxDifferent = 0D;
            this.nudRow.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudRow.Name = "nudRow";
            this.nudRow.Size = new System.Drawing.Size(70, 21);
            this.nudRow.TabIndex = 3;
            this.nudRow.TabStop = false;
            this.nudRow.UserClass = PLC.Data.PLC.UserClass.Operator;
            this.nudRow.ValueChanged += new System.EventHandler(this.nudRow_ValueChanged);
            // 
            // nudCOL
            // 
            this.nudCOL.BackColor = System.Drawing.Color.DodgerBlue;
            this.nudCOL.ClickEdit = true;
            this.nudCOL.Door = false;
            this.nudCOL.DoorNum = 0;
            this.nudCOL.EEnabled = true;
            this.nudCOL.ForeColor = System.Drawing.Color.White;
            this.nudCOL.Home = false;
            this.nudCOL.Location = new System.Drawing.Point(77, 50);
            this.nudCOL.Man = false;
            this.nudCOL.ManualNum = 0;
            this.nudCOL.MaxDifferent = 0D;
            this.nudCOL.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCOL.Name = "nudCOL";
            this.nudCOL.Size = new System.Drawing.Size(70, 21);
            this.nudCOL.TabIndex = 2;
            this.nudCOL.TabStop = false;
            this.nudCOL.UserClass = PLC.Data.PLC.UserClass.Operator;
            this.nudCOL.ValueChanged += new System.EventHandler(this.nudCOL_ValueChanged);
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.Location = new System.Drawing.Point(197, 101);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(41, 12);
            this.lblZ.TabIndex = 9;
            this.lblZ.Text = "Z:";
            // 
            // nud_Z
            // 
            this.nud_Z.BackColor = System.Drawing.Color.DodgerBlue;
            this.nud_Z.ClickEdit = true;
            this.nud_Z.DecimalPlaces = 2;
            this.nud_Z.Door = false;
            this.nud_Z.DoorNum = 0;
            this.nud_Z.EEnabled = true;
            this.nud_Z.ForeColor = System.Drawing.Color.White;
            this.nud_Z.Home = false;
            this.nud_Z.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nud_Z.Location = new System.Drawing.Point(241, 96);
            this.nud_Z.Man = false;
            this.nud_Z.ManualNum = 0;
            this.nud_Z.MaxDifferent = 0D;
            this.nud_Z.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Z.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nud_Z.Name = "nud_Z";
            this.nud_Z.Size = new System.Drawing.Size(70, 21);
            this.nud_Z.TabIndex = 10;
            this.nud_Z.TabStop = false;
            this.nud_Z.UserClass = PLC.Data.PLC.UserClass.Operator;
            this.nud_Z.ValueChanged += new System.EventHandler(this.nud_Z_ValueChanged);
            // 
            // OffsetEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(351, 129);
            this.Controls.Add(this.nud_Z);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.nudY);
            this.Controls.Add(this.nud_X);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.nudRow);
            this.Controls.Add(this.nudCOL);
            this.Controls.Add(this.lblRow);
            this.Controls.Add(this.lblCol);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetEditForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Offset Edit";
            this.Load += new System.EventHandler(this.OffsetEditForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCOL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Z)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCol;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private PLC.Control.Control.MyNumericUpDown nudY;
        private PLC.Control.Control.MyNumericUpDown nud_X;
        private PLC.Control.Control.MyNumericUpDown nudRow;
        private PLC.Control.Control.MyNumericUpDown nudCOL;
        private System.Windows.Forms.Label lblZ;
        private PLC.Control.Control.MyNumericUpDown nud_Z;
    }
}
