namespace PLC.Dispensing
{
    partial class EnableSelectForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            ToolsAllEnable = new System.Windows.Forms.ToolStripButton();
            ToolsAllCancelEnable = new System.Windows.Forms.ToolStripButton();
            ToolsAllInvert = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ToolsAllSelect = new System.Windows.Forms.ToolStripButton();
            ToolsCancelSelect = new System.Windows.Forms.ToolStripButton();
            InvertSelection = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            EnableCtl = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            AutoLearn = new System.Windows.Forms.ToolStripButton();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            SetSelectXOffset = new System.Windows.Forms.ToolStripMenuItem();
            SetSelectYOffset = new System.Windows.Forms.ToolStripMenuItem();
            panel1 = new System.Windows.Forms.Panel();
            enableSelect1 = new EnableSelect();
            toolStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.DimGray;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolsAllEnable, ToolsAllCancelEnable, ToolsAllInvert, toolStripSeparator1, ToolsAllSelect, ToolsCancelSelect, InvertSelection, toolStripSeparator3, EnableCtl, toolStripSeparator4, AutoLearn });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(584, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // ToolsAllEnable
            // 
            ToolsAllEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolsAllEnable.Image = Properties.Resources.All_enable;
            ToolsAllEnable.ImageTransparentColor = System.Drawing.Color.DimGray;
            ToolsAllEnable.Name = "ToolsAllEnable";
            ToolsAllEnable.Size = new System.Drawing.Size(23, 22);
            ToolsAllEnable.Text = "允许所有点位";
            ToolsAllEnable.Click += ToolsAllEnable_Click;
            // 
            // ToolsAllCancelEnable
            // 
            ToolsAllCancelEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolsAllCancelEnable.Image = Properties.Resources.Cancel_all;
            ToolsAllCancelEnable.ImageTransparentColor = System.Drawing.Color.DimGray;
            ToolsAllCancelEnable.Name = "ToolsAllCancelEnable";
            ToolsAllCancelEnable.Size = new System.Drawing.Size(23, 22);
            ToolsAllCancelEnable.Text = "取消所有允许";
            ToolsAllCancelEnable.Click += ToolsAllCancelEnable_Click;
            // 
            // ToolsAllInvert
            // 
            ToolsAllInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolsAllInvert.Image = Properties.Resources.Revert;
            ToolsAllInvert.ImageTransparentColor = System.Drawing.Color.DimGray;
            ToolsAllInvert.Name = "ToolsAllInvert";
            ToolsAllInvert.Size = new System.Drawing.Size(23, 22);
            ToolsAllInvert.Text = "反选所有允许";
            ToolsAllInvert.Click += ToolsAllInvert_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolsAllSelect
            // 
            ToolsAllSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolsAllSelect.Image = Properties.Resources.All_enable;
            ToolsAllSelect.ImageTransparentColor = System.Drawing.Color.DimGray;
            ToolsAllSelect.Name = "ToolsAllSelect";
            ToolsAllSelect.Size = new System.Drawing.Size(23, 22);
            ToolsAllSelect.Text = "全选";
            ToolsAllSelect.Click += ToolStripAllSelect_Click;
            // 
            // ToolsCancelSelect
            // 
            ToolsCancelSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolsCancelSelect.Image = Properties.Resources.Cancel_all;
            ToolsCancelSelect.ImageTransparentColor = System.Drawing.Color.DimGray;
            ToolsCancelSelect.Name = "ToolsCancelSelect";
            ToolsCancelSelect.Size = new System.Drawing.Size(23, 22);
            ToolsCancelSelect.Text = "取消选择";
            ToolsCancelSelect.Click += ToolsCancelSelect_Click;
            // 
            // InvertSelection
            // 
            InvertSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            InvertSelection.Image = Properties.Resources.Revert;
            InvertSelection.ImageTransparentColor = System.Drawing.Color.DimGray;
            InvertSelection.Name = "InvertSelection";
            InvertSelection.Size = new System.Drawing.Size(23, 22);
            InvertSelection.Text = "反向选择";
            InvertSelection.Click += ToolStripInvertSelection_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // EnableCtl
            // 
            EnableCtl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            EnableCtl.Image = Properties.Resources.Ctrl;
            EnableCtl.ImageTransparentColor = System.Drawing.Color.Magenta;
            EnableCtl.Name = "EnableCtl";
            EnableCtl.Size = new System.Drawing.Size(23, 22);
            EnableCtl.Text = "范围控制(Ctrl)";
            EnableCtl.Click += EnableCtl_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // AutoLearn
            // 
            AutoLearn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            AutoLearn.ImageTransparentColor = System.Drawing.Color.Magenta;
            AutoLearn.Name = "AutoLearn";
            AutoLearn.Size = new System.Drawing.Size(48, 22);
            AutoLearn.Text = "高级";
            AutoLearn.Click += AutoLearn_Click;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { SetSelectXOffset, SetSelectYOffset });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(133, 48);
            contextMenuStrip1.Opened += contextMenuStrip1_Opened;
            // 
            // SetSelectXOffset
            // 
            SetSelectXOffset.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            SetSelectXOffset.ForeColor = System.Drawing.Color.White;
            SetSelectXOffset.Image = Properties.Resources.edit;
            SetSelectXOffset.Name = "SetSelectXOffset";
            SetSelectXOffset.Size = new System.Drawing.Size(132, 22);
            SetSelectXOffset.Text = "X偏移设置";
            SetSelectXOffset.Click += SetSelectXOffset_Click;
            // 
            // SetSelectYOffset
            // 
            SetSelectYOffset.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            SetSelectYOffset.ForeColor = System.Drawing.Color.White;
            SetSelectYOffset.Image = Properties.Resources.edit;
            SetSelectYOffset.Name = "SetSelectYOffset";
            SetSelectYOffset.Size = new System.Drawing.Size(132, 22);
            SetSelectYOffset.Text = "Y偏移设置";
            SetSelectYOffset.Click += SetSelectYOffset_Click;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(enableSelect1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(584, 548);
            panel1.TabIndex = 2;
            panel1.SizeChanged += panel1_SizeChanged;
            // 
            // enableSelect1
            // 
            enableSelect1.ContextMenuStrip = contextMenuStrip1;
            enableSelect1.Location = new System.Drawing.Point(0, 0);
            enableSelect1.Margin = new System.Windows.Forms.Padding(0);
            enableSelect1.Name = "enableSelect1";
            enableSelect1.Size = new System.Drawing.Size(583, 546);
            enableSelect1.TabIndex = 0;
            // 
            // EnableSelectForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            ClientSize = new System.Drawing.Size(584, 573);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            ForeColor = System.Drawing.Color.White;
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(500, 512);
            Name = "EnableSelectForm";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "物料点选择";
            Load += EnableSelectForm_Load;
            KeyDown += EnableSelectForm_KeyDown;
            KeyUp += EnableSelectForm_KeyUp;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        public EnableSelect enableSelect1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ToolsAllEnable;
        private System.Windows.Forms.ToolStripButton ToolsAllCancelEnable;
        private System.Windows.Forms.ToolStripButton ToolsAllInvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ToolsAllSelect;
        private System.Windows.Forms.ToolStripButton ToolsCancelSelect;
        private System.Windows.Forms.ToolStripButton InvertSelection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton EnableCtl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton AutoLearn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SetSelectXOffset;
        private System.Windows.Forms.ToolStripMenuItem SetSelectYOffset;
        private System.Windows.Forms.Panel panel1;
    }
}
