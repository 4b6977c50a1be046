namespace PLC.Dispensing
{
  public partial class DisEdit : System.Windows.Forms.UserControl
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisEdit));
      this.splitContainerEx1 = new PLC.Control.Control.SplitContainerEx();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.toolStrip2 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripButton44 = new System.Windows.Forms.ToolStripButton();
      this.toolStrip3 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton41 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripButton42 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton35 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton43 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
      this.treeView1 = new DisTreeListView();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem60 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem61 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem53 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem55 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem56 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem57 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem58 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem59 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.toolStrip5 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton30 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton32 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton31 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton37 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton40 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton38 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton26 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton39 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton25 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton28 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton29 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton33 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton36 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton34 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton27 = new System.Windows.Forms.ToolStripButton();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.showObjectButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.timer2 = new System.Windows.Forms.Timer(this.components);
      this.timer3 = new System.Windows.Forms.Timer(this.components);
      this.timer4 = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).BeginInit();
      this.splitContainerEx1.Panel1.SuspendLayout();
      this.splitContainerEx1.Panel2.SuspendLayout();
      this.splitContainerEx1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.toolStrip2.SuspendLayout();
      this.toolStrip3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeView1)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      this.toolStrip5.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainerEx1
      // 
      resources.ApplyResources(this.splitContainerEx1, "splitContainerEx1");
      this.splitContainerEx1.BackColor = System.Drawing.Color.LightGray;
      this.splitContainerEx1.CollpasePanel = PLC.Control.Control.SplitContainerEx.SplitterPanelEnum.Panel1;
      this.splitContainerEx1.Cursor = System.Windows.Forms.Cursors.Default;
      this.splitContainerEx1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainerEx1.Name = "splitContainerEx1";
      this.splitContainerEx1.NoCollpasePanel1MinSize = 0;
      this.splitContainerEx1.NoCollpasePanel2MinSize = 0;
      // 
      // splitContainerEx1.Panel1
      // 
      this.splitContainerEx1.Panel1.BackColor = System.Drawing.Color.DimGray;
      this.splitContainerEx1.Panel1.Controls.Add(this.tableLayoutPanel2);
      // 
      // splitContainerEx1.Panel2
      // 
      this.splitContainerEx1.Panel2.BackColor = System.Drawing.SystemColors.Control;
      this.splitContainerEx1.Panel2.Controls.Add(this.tableLayoutPanel1);
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tableLayoutPanel2.Controls.Add(this.toolStrip2, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.toolStrip3, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.treeView1, 1, 3);
      this.tableLayoutPanel2.Controls.Add(this.toolStrip5, 0, 3);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // toolStrip2
      // 
      this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.tableLayoutPanel2.SetColumnSpan(this.toolStrip2, 2);
      this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator5,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripButton13,
            this.toolStripSeparator15,
            this.toolStripComboBox3,
            this.toolStripButton44});
      resources.ApplyResources(this.toolStrip2, "toolStrip2");
      this.toolStrip2.Name = "toolStrip2";
      this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // toolStripButton5
      // 
      this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton5.Image = global::PLC.Dispensing.Properties.Resources.添加;
      resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
      this.toolStripButton5.Name = "toolStripButton5";
      this.toolStripButton5.Click += new System.EventHandler(this.PointForSelected_Click);
      // 
      // toolStripButton6
      // 
      this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton6.Image = global::PLC.Dispensing.Properties.Resources.复制;
      resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
      this.toolStripButton6.Name = "toolStripButton6";
      this.toolStripButton6.Click += new System.EventHandler(this.SetRunToPointAsZero_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      // 
      // toolStripButton7
      // 
      this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton7.Image = global::PLC.Dispensing.Properties.Resources.启用;
      resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
      this.toolStripButton7.Name = "toolStripButton7";
      this.toolStripButton7.Click += new System.EventHandler(this.MenuItem7_Click);
      // 
      // toolStripButton8
      // 
      this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton8.Image = global::PLC.Dispensing.Properties.Resources.弹出;
      resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
      this.toolStripButton8.Name = "toolStripButton8";
      this.toolStripButton8.Click += new System.EventHandler(this.EditReadPointMenuItem_Click);
      // 
      // toolStripButton9
      // 
      this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton9.Image = global::PLC.Dispensing.Properties.Resources.收回;
      resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
      this.toolStripButton9.Name = "toolStripButton9";
      this.toolStripButton9.Click += new System.EventHandler(this.disableSelectPoint_Click);
      // 
      // toolStripButton10
      // 
      this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton10.Image = global::PLC.Dispensing.Properties.Resources.搜索;
      resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
      this.toolStripButton10.Name = "toolStripButton10";
      this.toolStripButton10.Click += new System.EventHandler(this.ZoomtoSelectedPoint_Click);
      // 
      // toolStripButton11
      // 
      this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton11.Image = global::PLC.Dispensing.Properties.Resources.保存;
      resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
      this.toolStripButton11.Name = "toolStripButton11";
      this.toolStripButton11.Click += new System.EventHandler(this.setRunToHere_Click);
      // 
      // toolStripButton12
      // 
      this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton12.Image = global::PLC.Dispensing.Properties.Resources.粘贴;
      resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
      this.toolStripButton12.Name = "toolStripButton12";
      this.toolStripButton12.Click += new System.EventHandler(this.RunFromSelected_Click);
      // 
      // toolStripButton13
      // 
      this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton13.Image = global::PLC.Dispensing.Properties.Resources.删除;
      resources.ApplyResources(this.toolStripButton13, "toolStripButton13");
      this.toolStripButton13.Name = "toolStripButton13";
      this.toolStripButton13.Click += new System.EventHandler(this.MenuItem33_Click);
      // 
      // toolStripSeparator15
      // 
      this.toolStripSeparator15.Name = "toolStripSeparator15";
      resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
      // 
      // toolStripComboBox3
      // 
      this.toolStripComboBox3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripComboBox3.BackColor = System.Drawing.Color.DimGray;
      this.toolStripComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.toolStripComboBox3, "toolStripComboBox3");
      this.toolStripComboBox3.ForeColor = System.Drawing.Color.White;
      this.toolStripComboBox3.Name = "toolStripComboBox3";
      // 
      // toolStripButton44
      // 
      this.toolStripButton44.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripButton44.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButton44.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.toolStripButton44, "toolStripButton44");
      this.toolStripButton44.Name = "toolStripButton44";
      this.toolStripButton44.Click += new System.EventHandler(this.tsm_copy_Click);
      // 
      // toolStrip3
      // 
      this.toolStrip3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.tableLayoutPanel2.SetColumnSpan(this.toolStrip3, 2);
      this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton14,
            this.toolStripButton15,
            this.toolStripSeparator6,
            this.toolStripButton41,
            this.toolStripButton16,
            this.toolStripSeparator10,
            this.toolStripComboBox1,
            this.toolStripButton42,
            this.toolStripButton35,
            this.toolStripButton43,
            this.toolStripSeparator14,
            this.toolStripComboBox2});
      resources.ApplyResources(this.toolStrip3, "toolStrip3");
      this.toolStrip3.Name = "toolStrip3";
      this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // toolStripButton14
      // 
      this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton14.Image = global::PLC.Dispensing.Properties.Resources.收回;
      resources.ApplyResources(this.toolStripButton14, "toolStripButton14");
      this.toolStripButton14.Name = "toolStripButton14";
      this.toolStripButton14.Click += new System.EventHandler(this.ipRunToPoint_Click);
      // 
      // toolStripButton15
      // 
      this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton15.Image = global::PLC.Dispensing.Properties.Resources.折叠;
      resources.ApplyResources(this.toolStripButton15, "toolStripButton15");
      this.toolStripButton15.Name = "toolStripButton15";
      this.toolStripButton15.Click += new System.EventHandler(this.batchChange_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
      // 
      // toolStripButton41
      // 
      this.toolStripButton41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.toolStripButton41.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton41.Image = global::PLC.Dispensing.Properties.Resources.播放;
      resources.ApplyResources(this.toolStripButton41, "toolStripButton41");
      this.toolStripButton41.Name = "toolStripButton41";
      this.toolStripButton41.Click += new System.EventHandler(this.ribbonButton82_Click);
      // 
      // toolStripButton16
      // 
      this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton16.Image = global::PLC.Dispensing.Properties.Resources.停止;
      resources.ApplyResources(this.toolStripButton16, "toolStripButton16");
      this.toolStripButton16.Name = "toolStripButton16";
      this.toolStripButton16.Click += new System.EventHandler(this.RestoreDefault_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
      // 
      // toolStripComboBox1
      // 
      resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
      this.toolStripComboBox1.BackColor = System.Drawing.Color.DimGray;
      this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBox1.DropDownWidth = 65;
      this.toolStripComboBox1.ForeColor = System.Drawing.Color.White;
      this.toolStripComboBox1.Name = "toolStripComboBox1";
      this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.flFPFBSaLV_SelectedIndexChanged);
      // 
      // toolStripButton42
      // 
      this.toolStripButton42.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton42.Image = global::PLC.Dispensing.Properties.Resources.左移;
      resources.ApplyResources(this.toolStripButton42, "toolStripButton42");
      this.toolStripButton42.Name = "toolStripButton42";
      this.toolStripButton42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_up_MouseDown);
      this.toolStripButton42.MouseLeave += new System.EventHandler(this.richToolStripButton_up_MouseUp);
      this.toolStripButton42.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ribbonButton78_MouseDown);
      // 
      // toolStripButton35
      // 
      this.toolStripButton35.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton35.Image = global::PLC.Dispensing.Properties.Resources.右移;
      resources.ApplyResources(this.toolStripButton35, "toolStripButton35");
      this.toolStripButton35.Name = "toolStripButton35";
      this.toolStripButton35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_rollup_MouseDown);
      this.toolStripButton35.MouseLeave += new System.EventHandler(this.ribbonButton79_Click);
      this.toolStripButton35.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_rollup_MouseUp);
      // 
      // toolStripButton43
      // 
      this.toolStripButton43.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton43.Image = global::PLC.Dispensing.Properties.Resources.急停臂;
      resources.ApplyResources(this.toolStripButton43, "toolStripButton43");
      this.toolStripButton43.Name = "toolStripButton43";
      this.toolStripButton43.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_down_MouseDown);
      this.toolStripButton43.MouseLeave += new System.EventHandler(this.richToolStripButton_down_MouseUp);
      this.toolStripButton43.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ribbonButton76_MouseDown);
      // 
      // toolStripSeparator14
      // 
      this.toolStripSeparator14.Name = "toolStripSeparator14";
      resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
      // 
      // toolStripComboBox2
      // 
      this.toolStripComboBox2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      resources.ApplyResources(this.toolStripComboBox2, "toolStripComboBox2");
      this.toolStripComboBox2.BackColor = System.Drawing.Color.DimGray;
      this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBox2.DropDownWidth = 65;
      this.toolStripComboBox2.ForeColor = System.Drawing.Color.White;
      this.toolStripComboBox2.Name = "toolStripComboBox2";
      this.toolStripComboBox2.SelectedIndexChanged += new System.EventHandler(this.DisEdit_EditNumBox_TextChanged);
      // 
      // treeView1
      // 
      this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.treeView1.CellEditUseWholeCell = false;
      this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
      this.treeView1.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.treeView1, "treeView1");
      this.treeView1.ForeColor = System.Drawing.Color.White;
      this.treeView1.FullRowSelect = true;
      this.treeView1.HeaderMaximumHeight = 20;
      this.treeView1.HideSelection = false;
      this.treeView1.ImageList = this.imageList1;
      this.treeView1.Name = "treeView1";
      this.treeView1.NoShowLevel = 1;
      this.treeView1.OwnerDrawnHeader = true;
      this.treeView1.ShowGroups = false;
      this.treeView1.SmallImageList = this.imageList1;
      this.treeView1.UseCompatibleStateImageBehavior = false;
      this.treeView1.View = System.Windows.Forms.View.Details;
      this.treeView1.VirtualMode = true;
      this.treeView1.NodeValueChanged += new DisTreeListView.NodeValueChangedEventHandler(this.treeView1_SelectedIndexChanged);
      this.treeView1.NodeSelectionChanged += new DisTreeListView.NodeSelectionChangedEventHandler(this.treeView1_SelectionChanged);
      this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyDown);
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.ForeColor = System.Drawing.Color.White;
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.toolStripSeparator2,
            this.toolStripMenuItem29,
            this.toolStripMenuItem30,
            this.toolStripMenuItem31,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem35,
            this.toolStripSeparator11,
            this.toolStripMenuItem49,
            this.toolStripMenuItem48,
            this.toolStripSeparator12,
            this.toolStripMenuItem46,
            this.toolStripSeparator3,
            this.toolStripMenuItem36,
            this.toolStripSeparator4,
            this.toolStripMenuItem37,
            this.toolStripMenuItem52});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem10,
            this.toolStripMenuItem38,
            this.toolStripMenuItem19,
            this.toolStripMenuItem53,
            this.toolStripMenuItem41,
            this.toolStripMenuItem22,
            this.toolStripMenuItem25});
      this.toolStripMenuItem1.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem1.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem60,
            this.toolStripMenuItem61,
            this.toolStripMenuItem50,
            this.toolStripMenuItem47,
            this.toolStripMenuItem51});
      this.toolStripMenuItem2.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem2.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem3.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem3.Image = global::PLC.Dispensing.Properties.Resources.初始化;
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
      this.toolStripMenuItem3.Click += new System.EventHandler(this.BtnPoint_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem4.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem4.Image = global::PLC.Dispensing.Properties.Resources.移动选择;
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
      this.toolStripMenuItem4.Click += new System.EventHandler(this.BtnLine_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem5.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem5.Image = global::PLC.Dispensing.Properties.Resources.延时;
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
      this.toolStripMenuItem5.Click += new System.EventHandler(this.BtnSL_Click);
      // 
      // toolStripMenuItem6
      // 
      this.toolStripMenuItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem6.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem6.Image = global::PLC.Dispensing.Properties.Resources.动作;
      this.toolStripMenuItem6.Name = "toolStripMenuItem6";
      resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
      this.toolStripMenuItem6.Click += new System.EventHandler(this.BtnSO_Click);
      // 
      // toolStripMenuItem7
      // 
      this.toolStripMenuItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem7.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem7.Image = global::PLC.Dispensing.Properties.Resources.跳转;
      this.toolStripMenuItem7.Name = "toolStripMenuItem7";
      resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
      this.toolStripMenuItem7.Click += new System.EventHandler(this.BtnTriggerCCDToShoot_Click);
      // 
      // toolStripMenuItem8
      // 
      this.toolStripMenuItem8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem8.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem8.Image = global::PLC.Dispensing.Properties.Resources.暂停;
      this.toolStripMenuItem8.Name = "toolStripMenuItem8";
      resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
      this.toolStripMenuItem8.Click += new System.EventHandler(this.BtnCloseLight_Click);
      // 
      // toolStripMenuItem9
      // 
      this.toolStripMenuItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem9.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem9.Image = global::PLC.Dispensing.Properties.Resources.程序结束;
      this.toolStripMenuItem9.Name = "toolStripMenuItem9";
      resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
      this.toolStripMenuItem9.Click += new System.EventHandler(this.BtnGG_Click);
      // 
      // toolStripMenuItem60
      // 
      this.toolStripMenuItem60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem60.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem60.Image = global::PLC.Dispensing.Properties.Resources.点涂参数;
      this.toolStripMenuItem60.Name = "toolStripMenuItem60";
      resources.ApplyResources(this.toolStripMenuItem60, "toolStripMenuItem60");
      this.toolStripMenuItem60.Click += new System.EventHandler(this.BtnPNSituation_Click);
      // 
      // toolStripMenuItem61
      // 
      this.toolStripMenuItem61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem61.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem61.Image = global::PLC.Dispensing.Properties.Resources.线段参数;
      this.toolStripMenuItem61.Name = "toolStripMenuItem61";
      resources.ApplyResources(this.toolStripMenuItem61, "toolStripMenuItem61");
      this.toolStripMenuItem61.Click += new System.EventHandler(this.BtnRPMPSCSetting_Click);
      // 
      // toolStripMenuItem50
      // 
      this.toolStripMenuItem50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem50.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem50.Image = global::PLC.Dispensing.Properties.Resources.线段速度;
      this.toolStripMenuItem50.Name = "toolStripMenuItem50";
      resources.ApplyResources(this.toolStripMenuItem50, "toolStripMenuItem50");
      this.toolStripMenuItem50.Click += new System.EventHandler(this.BtnFocusRFixCenter_Click);
      // 
      // toolStripMenuItem47
      // 
      this.toolStripMenuItem47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem47.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem47.Image = global::PLC.Dispensing.Properties.Resources.清洁;
      this.toolStripMenuItem47.Name = "toolStripMenuItem47";
      resources.ApplyResources(this.toolStripMenuItem47, "toolStripMenuItem47");
      this.toolStripMenuItem47.Click += new System.EventHandler(this.BtnCalibZAReCalFixCenter_Click);
      // 
      // toolStripMenuItem51
      // 
      this.toolStripMenuItem51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem51.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem51.Image = global::PLC.Dispensing.Properties.Resources.标签;
      this.toolStripMenuItem51.Name = "toolStripMenuItem51";
      resources.ApplyResources(this.toolStripMenuItem51, "toolStripMenuItem51");
      this.toolStripMenuItem51.Click += new System.EventHandler(this.BtnPointsInOut_Click);
      // 
      // toolStripMenuItem10
      // 
      this.toolStripMenuItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18});
      this.toolStripMenuItem10.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem10.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem10.Name = "toolStripMenuItem10";
      resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
      // 
      // toolStripMenuItem11
      // 
      this.toolStripMenuItem11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem11.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem11.Image = global::PLC.Dispensing.Properties.Resources.移动;
      this.toolStripMenuItem11.Name = "toolStripMenuItem11";
      resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
      this.toolStripMenuItem11.Click += new System.EventHandler(this.BtnPointCurlet_Click);
      // 
      // toolStripMenuItem12
      // 
      this.toolStripMenuItem12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem12.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem12.Image = global::PLC.Dispensing.Properties.Resources.起始点;
      this.toolStripMenuItem12.Name = "toolStripMenuItem12";
      resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
      this.toolStripMenuItem12.Click += new System.EventHandler(this.BtnLineCurlet_Click);
      // 
      // toolStripMenuItem13
      // 
      this.toolStripMenuItem13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem13.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem13.Image = global::PLC.Dispensing.Properties.Resources.结束点;
      this.toolStripMenuItem13.Name = "toolStripMenuItem13";
      resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
      this.toolStripMenuItem13.Click += new System.EventHandler(this.BtnArcCurlet_Click);
      // 
      // toolStripMenuItem14
      // 
      this.toolStripMenuItem14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem14.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem14.Image = global::PLC.Dispensing.Properties.Resources.直线;
      this.toolStripMenuItem14.Name = "toolStripMenuItem14";
      resources.ApplyResources(this.toolStripMenuItem14, "toolStripMenuItem14");
      this.toolStripMenuItem14.Click += new System.EventHandler(this.BtnRouterCurlet_Click);
      // 
      // toolStripMenuItem15
      // 
      this.toolStripMenuItem15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem15.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem15.Image = global::PLC.Dispensing.Properties.Resources.转速;
      this.toolStripMenuItem15.Name = "toolStripMenuItem15";
      resources.ApplyResources(this.toolStripMenuItem15, "toolStripMenuItem15");
      this.toolStripMenuItem15.Click += new System.EventHandler(this.BtnCircleCurlet_Click);
      // 
      // toolStripMenuItem16
      // 
      this.toolStripMenuItem16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem16.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem16.Image = global::PLC.Dispensing.Properties.Resources.电机;
      this.toolStripMenuItem16.Name = "toolStripMenuItem16";
      resources.ApplyResources(this.toolStripMenuItem16, "toolStripMenuItem16");
      this.toolStripMenuItem16.Click += new System.EventHandler(this.BtnSyringeStartChange_Click);
      // 
      // toolStripMenuItem17
      // 
      this.toolStripMenuItem17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem17.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem17.Image = global::PLC.Dispensing.Properties.Resources.输出信号;
      this.toolStripMenuItem17.Name = "toolStripMenuItem17";
      resources.ApplyResources(this.toolStripMenuItem17, "toolStripMenuItem17");
      this.toolStripMenuItem17.Click += new System.EventHandler(this.BtnSyringeEndChange_Click);
      // 
      // toolStripMenuItem18
      // 
      this.toolStripMenuItem18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem18.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem18.Image = global::PLC.Dispensing.Properties.Resources.曲线;
      this.toolStripMenuItem18.Name = "toolStripMenuItem18";
      resources.ApplyResources(this.toolStripMenuItem18, "toolStripMenuItem18");
      this.toolStripMenuItem18.Click += new System.EventHandler(this.BtnPNUDChange_Click);
      // 
      // toolStripMenuItem38
      // 
      this.toolStripMenuItem38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem38.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem39,
            this.toolStripMenuItem40});
      this.toolStripMenuItem38.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem38.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem38.Name = "toolStripMenuItem38";
      resources.ApplyResources(this.toolStripMenuItem38, "toolStripMenuItem38");
      // 
      // toolStripMenuItem39
      // 
      this.toolStripMenuItem39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem39.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem39.Image = global::PLC.Dispensing.Properties.Resources.点涂;
      this.toolStripMenuItem39.Name = "toolStripMenuItem39";
      resources.ApplyResources(this.toolStripMenuItem39, "toolStripMenuItem39");
      this.toolStripMenuItem39.Click += new System.EventHandler(this.BtnUpFromPointGlueToLine_Click);
      // 
      // toolStripMenuItem40
      // 
      this.toolStripMenuItem40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem40.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem40.Image = global::PLC.Dispensing.Properties.Resources.组合直线;
      this.toolStripMenuItem40.Name = "toolStripMenuItem40";
      resources.ApplyResources(this.toolStripMenuItem40, "toolStripMenuItem40");
      this.toolStripMenuItem40.Click += new System.EventHandler(this.BtnUPNS_Click);
      // 
      // toolStripMenuItem19
      // 
      this.toolStripMenuItem19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem20,
            this.toolStripMenuItem21});
      this.toolStripMenuItem19.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem19.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem19.Name = "toolStripMenuItem19";
      resources.ApplyResources(this.toolStripMenuItem19, "toolStripMenuItem19");
      // 
      // toolStripMenuItem20
      // 
      this.toolStripMenuItem20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem20.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem20.Image = global::PLC.Dispensing.Properties.Resources.驱动;
      this.toolStripMenuItem20.Name = "toolStripMenuItem20";
      resources.ApplyResources(this.toolStripMenuItem20, "toolStripMenuItem20");
      this.toolStripMenuItem20.Click += new System.EventHandler(this.BtnLightOn_Click);
      // 
      // toolStripMenuItem21
      // 
      this.toolStripMenuItem21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem21.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem21.Image = global::PLC.Dispensing.Properties.Resources.输出;
      this.toolStripMenuItem21.Name = "toolStripMenuItem21";
      resources.ApplyResources(this.toolStripMenuItem21, "toolStripMenuItem21");
      this.toolStripMenuItem21.Click += new System.EventHandler(this.BtnLightOff_Click);
      // 
      // toolStripMenuItem53
      // 
      this.toolStripMenuItem53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem53.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem54,
            this.toolStripMenuItem55,
            this.toolStripMenuItem56,
            this.toolStripMenuItem57,
            this.toolStripMenuItem58,
            this.toolStripMenuItem59});
      this.toolStripMenuItem53.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem53.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem53.Name = "toolStripMenuItem53";
      resources.ApplyResources(this.toolStripMenuItem53, "toolStripMenuItem53");
      // 
      // toolStripMenuItem54
      // 
      this.toolStripMenuItem54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem54.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem54.Image = global::PLC.Dispensing.Properties.Resources.阵列;
      this.toolStripMenuItem54.Name = "toolStripMenuItem54";
      resources.ApplyResources(this.toolStripMenuItem54, "toolStripMenuItem54");
      this.toolStripMenuItem54.Click += new System.EventHandler(this.BtnCurCurletD_Click);
      // 
      // toolStripMenuItem55
      // 
      this.toolStripMenuItem55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem55.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem55.Image = global::PLC.Dispensing.Properties.Resources.阵列元素;
      this.toolStripMenuItem55.Name = "toolStripMenuItem55";
      resources.ApplyResources(this.toolStripMenuItem55, "toolStripMenuItem55");
      this.toolStripMenuItem55.Click += new System.EventHandler(this.BtnCurConnectIn_Click);
      // 
      // toolStripMenuItem56
      // 
      this.toolStripMenuItem56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem56.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem56.Image = global::PLC.Dispensing.Properties.Resources.阵列结束;
      this.toolStripMenuItem56.Name = "toolStripMenuItem56";
      resources.ApplyResources(this.toolStripMenuItem56, "toolStripMenuItem56");
      this.toolStripMenuItem56.Click += new System.EventHandler(this.BtnCurCurletAdd_Click);
      // 
      // toolStripMenuItem57
      // 
      this.toolStripMenuItem57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem57.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem57.Image = global::PLC.Dispensing.Properties.Resources.子程序;
      this.toolStripMenuItem57.Name = "toolStripMenuItem57";
      resources.ApplyResources(this.toolStripMenuItem57, "toolStripMenuItem57");
      this.toolStripMenuItem57.Click += new System.EventHandler(this.BtnOpenLight_Click);
      // 
      // toolStripMenuItem58
      // 
      this.toolStripMenuItem58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem58.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem58.Image = global::PLC.Dispensing.Properties.Resources.子程序结束;
      this.toolStripMenuItem58.Name = "toolStripMenuItem58";
      resources.ApplyResources(this.toolStripMenuItem58, "toolStripMenuItem58");
      this.toolStripMenuItem58.Click += new System.EventHandler(this.BtnSPC_Click);
      // 
      // toolStripMenuItem59
      // 
      this.toolStripMenuItem59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem59.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem59.Image = global::PLC.Dispensing.Properties.Resources.调用子程序;
      this.toolStripMenuItem59.Name = "toolStripMenuItem59";
      resources.ApplyResources(this.toolStripMenuItem59, "toolStripMenuItem59");
      this.toolStripMenuItem59.Click += new System.EventHandler(this.BtnClearCAM_Click);
      // 
      // toolStripMenuItem41
      // 
      this.toolStripMenuItem41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem41.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem42,
            this.toolStripMenuItem43,
            this.toolStripMenuItem44,
            this.toolStripMenuItem45});
      this.toolStripMenuItem41.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem41.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem41.Name = "toolStripMenuItem41";
      resources.ApplyResources(this.toolStripMenuItem41, "toolStripMenuItem41");
      // 
      // toolStripMenuItem42
      // 
      this.toolStripMenuItem42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem42.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem42.Image = global::PLC.Dispensing.Properties.Resources.定位拍照;
      this.toolStripMenuItem42.Name = "toolStripMenuItem42";
      resources.ApplyResources(this.toolStripMenuItem42, "toolStripMenuItem42");
      this.toolStripMenuItem42.Click += new System.EventHandler(this.BtnEjectorTriggerOffset_Click);
      // 
      // toolStripMenuItem43
      // 
      this.toolStripMenuItem43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem43.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem43.Image = global::PLC.Dispensing.Properties.Resources.定位计算;
      this.toolStripMenuItem43.Name = "toolStripMenuItem43";
      resources.ApplyResources(this.toolStripMenuItem43, "toolStripMenuItem43");
      this.toolStripMenuItem43.Click += new System.EventHandler(this.BtnCircleSmall_Click);
      // 
      // toolStripMenuItem44
      // 
      this.toolStripMenuItem44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem44.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem44.Image = global::PLC.Dispensing.Properties.Resources.视觉检测;
      this.toolStripMenuItem44.Name = "toolStripMenuItem44";
      resources.ApplyResources(this.toolStripMenuItem44, "toolStripMenuItem44");
      this.toolStripMenuItem44.Click += new System.EventHandler(this.BtnIsAOI_Click);
      // 
      // toolStripMenuItem45
      // 
      this.toolStripMenuItem45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem45.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem45.Image = global::PLC.Dispensing.Properties.Resources.测高;
      this.toolStripMenuItem45.Name = "toolStripMenuItem45";
      resources.ApplyResources(this.toolStripMenuItem45, "toolStripMenuItem45");
      this.toolStripMenuItem45.Click += new System.EventHandler(this.BtnRectangleTrajectory_Click);
      // 
      // toolStripMenuItem22
      // 
      this.toolStripMenuItem22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem22.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem23,
            this.toolStripMenuItem24});
      this.toolStripMenuItem22.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem22.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem22.Name = "toolStripMenuItem22";
      resources.ApplyResources(this.toolStripMenuItem22, "toolStripMenuItem22");
      // 
      // toolStripMenuItem23
      // 
      this.toolStripMenuItem23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem23.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem23.Image = global::PLC.Dispensing.Properties.Resources.输入等待;
      this.toolStripMenuItem23.Name = "toolStripMenuItem23";
      resources.ApplyResources(this.toolStripMenuItem23, "toolStripMenuItem23");
      this.toolStripMenuItem23.Click += new System.EventHandler(this.BtnSector_Click);
      // 
      // toolStripMenuItem24
      // 
      this.toolStripMenuItem24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem24.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem24.Image = global::PLC.Dispensing.Properties.Resources.轴状态等待;
      this.toolStripMenuItem24.Name = "toolStripMenuItem24";
      resources.ApplyResources(this.toolStripMenuItem24, "toolStripMenuItem24");
      this.toolStripMenuItem24.Click += new System.EventHandler(this.BtnCircleArrayPoint_Click);
      // 
      // toolStripMenuItem25
      // 
      this.toolStripMenuItem25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem26});
      this.toolStripMenuItem25.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem25.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem25.Name = "toolStripMenuItem25";
      resources.ApplyResources(this.toolStripMenuItem25, "toolStripMenuItem25");
      // 
      // toolStripMenuItem26
      // 
      this.toolStripMenuItem26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem26.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem26.Image = global::PLC.Dispensing.Properties.Resources.轴运行;
      this.toolStripMenuItem26.Name = "toolStripMenuItem26";
      resources.ApplyResources(this.toolStripMenuItem26, "toolStripMenuItem26");
      this.toolStripMenuItem26.Click += new System.EventHandler(this.BtnSectorPoint_Click);
      // 
      // toolStripMenuItem27
      // 
      this.toolStripMenuItem27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem27.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem27.Image = global::PLC.Dispensing.Properties.Resources.添加;
      this.toolStripMenuItem27.Name = "toolStripMenuItem27";
      resources.ApplyResources(this.toolStripMenuItem27, "toolStripMenuItem27");
      this.toolStripMenuItem27.Click += new System.EventHandler(this.PointForSelected_Click);
      // 
      // toolStripMenuItem28
      // 
      this.toolStripMenuItem28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem28.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem28.Image = global::PLC.Dispensing.Properties.Resources.复制;
      this.toolStripMenuItem28.Name = "toolStripMenuItem28";
      resources.ApplyResources(this.toolStripMenuItem28, "toolStripMenuItem28");
      this.toolStripMenuItem28.Click += new System.EventHandler(this.SetRunToPointAsZero_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // toolStripMenuItem29
      // 
      this.toolStripMenuItem29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem29.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem29.Image = global::PLC.Dispensing.Properties.Resources.启用;
      this.toolStripMenuItem29.Name = "toolStripMenuItem29";
      resources.ApplyResources(this.toolStripMenuItem29, "toolStripMenuItem29");
      this.toolStripMenuItem29.Click += new System.EventHandler(this.MenuItem7_Click);
      // 
      // toolStripMenuItem30
      // 
      this.toolStripMenuItem30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem30.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem30.Image = global::PLC.Dispensing.Properties.Resources.弹出;
      this.toolStripMenuItem30.Name = "toolStripMenuItem30";
      resources.ApplyResources(this.toolStripMenuItem30, "toolStripMenuItem30");
      this.toolStripMenuItem30.Click += new System.EventHandler(this.EditReadPointMenuItem_Click);
      // 
      // toolStripMenuItem31
      // 
      this.toolStripMenuItem31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem31.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem31.Image = global::PLC.Dispensing.Properties.Resources.收回;
      this.toolStripMenuItem31.Name = "toolStripMenuItem31";
      resources.ApplyResources(this.toolStripMenuItem31, "toolStripMenuItem31");
      this.toolStripMenuItem31.Click += new System.EventHandler(this.disableSelectPoint_Click);
      // 
      // toolStripMenuItem32
      // 
      this.toolStripMenuItem32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem32.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem32.Image = global::PLC.Dispensing.Properties.Resources.搜索;
      this.toolStripMenuItem32.Name = "toolStripMenuItem32";
      resources.ApplyResources(this.toolStripMenuItem32, "toolStripMenuItem32");
      this.toolStripMenuItem32.Click += new System.EventHandler(this.ZoomtoSelectedPoint_Click);
      // 
      // toolStripMenuItem33
      // 
      this.toolStripMenuItem33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem33.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem33.Image = global::PLC.Dispensing.Properties.Resources.保存;
      this.toolStripMenuItem33.Name = "toolStripMenuItem33";
      resources.ApplyResources(this.toolStripMenuItem33, "toolStripMenuItem33");
      this.toolStripMenuItem33.Click += new System.EventHandler(this.setRunToHere_Click);
      // 
      // toolStripMenuItem34
      // 
      this.toolStripMenuItem34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem34.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem34.Image = global::PLC.Dispensing.Properties.Resources.粘贴;
      this.toolStripMenuItem34.Name = "toolStripMenuItem34";
      resources.ApplyResources(this.toolStripMenuItem34, "toolStripMenuItem34");
      this.toolStripMenuItem34.Click += new System.EventHandler(this.RunFromSelected_Click);
      // 
      // toolStripMenuItem35
      // 
      this.toolStripMenuItem35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem35.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem35.Image = global::PLC.Dispensing.Properties.Resources.删除;
      this.toolStripMenuItem35.Name = "toolStripMenuItem35";
      resources.ApplyResources(this.toolStripMenuItem35, "toolStripMenuItem35");
      this.toolStripMenuItem35.Click += new System.EventHandler(this.MenuItem33_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
      // 
      // toolStripMenuItem49
      // 
      this.toolStripMenuItem49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem49.Image = global::PLC.Dispensing.Properties.Resources.收回;
      this.toolStripMenuItem49.Name = "toolStripMenuItem49";
      resources.ApplyResources(this.toolStripMenuItem49, "toolStripMenuItem49");
      this.toolStripMenuItem49.Click += new System.EventHandler(this.DeleteNode_Click);
      // 
      // toolStripMenuItem48
      // 
      this.toolStripMenuItem48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem48.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.toolStripMenuItem48.Name = "toolStripMenuItem48";
      resources.ApplyResources(this.toolStripMenuItem48, "toolStripMenuItem48");
      this.toolStripMenuItem48.Click += new System.EventHandler(this.AddPositionDot_Click);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
      // 
      // toolStripMenuItem46
      // 
      this.toolStripMenuItem46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem46.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem46.Image = global::PLC.Dispensing.Properties.Resources.同步运行;
      this.toolStripMenuItem46.Name = "toolStripMenuItem46";
      resources.ApplyResources(this.toolStripMenuItem46, "toolStripMenuItem46");
      this.toolStripMenuItem46.Click += new System.EventHandler(this.TeachPosition_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // toolStripMenuItem36
      // 
      this.toolStripMenuItem36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem36.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem36.Image = global::PLC.Dispensing.Properties.Resources.播放;
      this.toolStripMenuItem36.Name = "toolStripMenuItem36";
      resources.ApplyResources(this.toolStripMenuItem36, "toolStripMenuItem36");
      this.toolStripMenuItem36.Click += new System.EventHandler(this.ribbonButton82_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      // 
      // toolStripMenuItem37
      // 
      this.toolStripMenuItem37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem37.ForeColor = System.Drawing.Color.White;
      this.toolStripMenuItem37.Image = global::PLC.Dispensing.Properties.Resources.右移;
      this.toolStripMenuItem37.Name = "toolStripMenuItem37";
      resources.ApplyResources(this.toolStripMenuItem37, "toolStripMenuItem37");
      this.toolStripMenuItem37.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_rollup_MouseDown);
      this.toolStripMenuItem37.MouseLeave += new System.EventHandler(this.ribbonButton79_Click);
      this.toolStripMenuItem37.MouseUp += new System.Windows.Forms.MouseEventHandler(this.richToolStripButton_rollup_MouseUp);
      // 
      // toolStripMenuItem52
      // 
      this.toolStripMenuItem52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.toolStripMenuItem52.Checked = true;
      this.toolStripMenuItem52.CheckState = System.Windows.Forms.CheckState.Checked;
      this.toolStripMenuItem52.Image = global::PLC.Dispensing.Properties.Resources.参数开关;
      this.toolStripMenuItem52.Name = "toolStripMenuItem52";
      resources.ApplyResources(this.toolStripMenuItem52, "toolStripMenuItem52");
      this.toolStripMenuItem52.Click += new System.EventHandler(this.ShowNameToolStripMenuItem_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "Circle.png");
      this.imageList1.Images.SetKeyName(1, "Point.png");
      this.imageList1.Images.SetKeyName(2, "Shim.png");
      this.imageList1.Images.SetKeyName(3, "Point.png");
      this.imageList1.Images.SetKeyName(4, "Point.png");
      this.imageList1.Images.SetKeyName(5, "Util.png");
      this.imageList1.Images.SetKeyName(6, "Shim.png");
      this.imageList1.Images.SetKeyName(7, "Util.png");
      this.imageList1.Images.SetKeyName(8, "Shim.png");
      this.imageList1.Images.SetKeyName(9, "Util.png");
      this.imageList1.Images.SetKeyName(10, "Line.png");
      this.imageList1.Images.SetKeyName(11, "Line.png");
      this.imageList1.Images.SetKeyName(12, "Line.png");
      this.imageList1.Images.SetKeyName(13, "Line.png");
      this.imageList1.Images.SetKeyName(14, "Util.png");
      this.imageList1.Images.SetKeyName(15, "Circle.png");
      this.imageList1.Images.SetKeyName(16, "Util.png");
      this.imageList1.Images.SetKeyName(17, "General.png");
      this.imageList1.Images.SetKeyName(18, "Shim.png");
      this.imageList1.Images.SetKeyName(19, "General.png");
      this.imageList1.Images.SetKeyName(20, "Util.png");
      this.imageList1.Images.SetKeyName(21, "Shim.png");
      this.imageList1.Images.SetKeyName(22, "Util.png");
      this.imageList1.Images.SetKeyName(23, "Shim.png");
      this.imageList1.Images.SetKeyName(24, "Util.png");
      this.imageList1.Images.SetKeyName(25, "Line.png");
      this.imageList1.Images.SetKeyName(26, "Line.png");
      this.imageList1.Images.SetKeyName(27, "Line.png");
      this.imageList1.Images.SetKeyName(28, "Line.png");
      this.imageList1.Images.SetKeyName(29, "Util.png");
      this.imageList1.Images.SetKeyName(30, "Circle.png");
      this.imageList1.Images.SetKeyName(31, "Point.png");
      this.imageList1.Images.SetKeyName(32, "Shim.png");
      this.imageList1.Images.SetKeyName(33, "Point.png");
      this.imageList1.Images.SetKeyName(34, "Point.png");
      this.imageList1.Images.SetKeyName(35, "Point.png");
      this.imageList1.Images.SetKeyName(36, "Point.png");
      // 
      // toolStrip5
      // 
      resources.ApplyResources(this.toolStrip5, "toolStrip5");
      this.toolStrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.toolStrip5.ImageScalingSize = new System.Drawing.Size(17, 17);
      this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton17,
            this.toolStripButton30,
            this.toolStripButton32,
            this.toolStripButton31,
            this.toolStripButton18,
            this.toolStripButton37,
            this.toolStripButton40,
            this.toolStripButton38,
            this.toolStripButton26,
            this.toolStripButton39,
            this.toolStripSeparator7,
            this.toolStripButton19,
            this.toolStripButton25,
            this.toolStripButton20,
            this.toolStripButton21,
            this.toolStripButton22,
            this.toolStripButton24,
            this.toolStripButton23,
            this.toolStripButton28,
            this.toolStripButton29,
            this.toolStripSeparator8,
            this.toolStripButton33,
            this.toolStripButton36,
            this.toolStripButton34,
            this.toolStripSeparator9,
            this.toolStripButton27});
      this.toolStrip5.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.toolStrip5.Name = "toolStrip5";
      // 
      // toolStripButton17
      // 
      this.toolStripButton17.ForeColor = System.Drawing.Color.LightGray;
      this.toolStripButton17.Image = global::PLC.Dispensing.Properties.Resources.初始化;
      resources.ApplyResources(this.toolStripButton17, "toolStripButton17");
      this.toolStripButton17.Name = "toolStripButton17";
      this.toolStripButton17.Click += new System.EventHandler(this.BtnPoint_Click);
      // 
      // toolStripButton30
      // 
      this.toolStripButton30.ForeColor = System.Drawing.Color.White;
      this.toolStripButton30.Image = global::PLC.Dispensing.Properties.Resources.定位拍照;
      resources.ApplyResources(this.toolStripButton30, "toolStripButton30");
      this.toolStripButton30.Name = "toolStripButton30";
      this.toolStripButton30.Click += new System.EventHandler(this.BtnEjectorTriggerOffset_Click);
      // 
      // toolStripButton32
      // 
      this.toolStripButton32.ForeColor = System.Drawing.Color.White;
      this.toolStripButton32.Image = global::PLC.Dispensing.Properties.Resources.测高;
      resources.ApplyResources(this.toolStripButton32, "toolStripButton32");
      this.toolStripButton32.Name = "toolStripButton32";
      this.toolStripButton32.Click += new System.EventHandler(this.BtnRectangleTrajectory_Click);
      // 
      // toolStripButton31
      // 
      this.toolStripButton31.ForeColor = System.Drawing.Color.White;
      this.toolStripButton31.Image = global::PLC.Dispensing.Properties.Resources.定位计算;
      resources.ApplyResources(this.toolStripButton31, "toolStripButton31");
      this.toolStripButton31.Name = "toolStripButton31";
      this.toolStripButton31.Click += new System.EventHandler(this.BtnCircleSmall_Click);
      // 
      // toolStripButton18
      // 
      this.toolStripButton18.ForeColor = System.Drawing.Color.White;
      this.toolStripButton18.Image = global::PLC.Dispensing.Properties.Resources.移动选择;
      resources.ApplyResources(this.toolStripButton18, "toolStripButton18");
      this.toolStripButton18.Name = "toolStripButton18";
      this.toolStripButton18.Click += new System.EventHandler(this.BtnLine_Click);
      // 
      // toolStripButton37
      // 
      this.toolStripButton37.ForeColor = System.Drawing.Color.White;
      this.toolStripButton37.Image = global::PLC.Dispensing.Properties.Resources.点涂参数;
      resources.ApplyResources(this.toolStripButton37, "toolStripButton37");
      this.toolStripButton37.Name = "toolStripButton37";
      this.toolStripButton37.Click += new System.EventHandler(this.BtnPNSituation_Click);
      // 
      // toolStripButton40
      // 
      this.toolStripButton40.ForeColor = System.Drawing.Color.White;
      this.toolStripButton40.Image = global::PLC.Dispensing.Properties.Resources.线段参数;
      resources.ApplyResources(this.toolStripButton40, "toolStripButton40");
      this.toolStripButton40.Name = "toolStripButton40";
      this.toolStripButton40.Click += new System.EventHandler(this.BtnRPMPSCSetting_Click);
      // 
      // toolStripButton38
      // 
      this.toolStripButton38.ForeColor = System.Drawing.Color.White;
      this.toolStripButton38.Image = global::PLC.Dispensing.Properties.Resources.线段速度;
      resources.ApplyResources(this.toolStripButton38, "toolStripButton38");
      this.toolStripButton38.Name = "toolStripButton38";
      this.toolStripButton38.Click += new System.EventHandler(this.BtnFocusRFixCenter_Click);
      // 
      // toolStripButton26
      // 
      this.toolStripButton26.ForeColor = System.Drawing.Color.White;
      this.toolStripButton26.Image = global::PLC.Dispensing.Properties.Resources.延时;
      resources.ApplyResources(this.toolStripButton26, "toolStripButton26");
      this.toolStripButton26.Name = "toolStripButton26";
      this.toolStripButton26.Click += new System.EventHandler(this.BtnSL_Click);
      // 
      // toolStripButton39
      // 
      this.toolStripButton39.ForeColor = System.Drawing.Color.White;
      this.toolStripButton39.Image = global::PLC.Dispensing.Properties.Resources.标签;
      resources.ApplyResources(this.toolStripButton39, "toolStripButton39");
      this.toolStripButton39.Name = "toolStripButton39";
      this.toolStripButton39.Click += new System.EventHandler(this.BtnPointsInOut_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
      // 
      // toolStripButton19
      // 
      this.toolStripButton19.ForeColor = System.Drawing.Color.White;
      this.toolStripButton19.Image = global::PLC.Dispensing.Properties.Resources.移动;
      resources.ApplyResources(this.toolStripButton19, "toolStripButton19");
      this.toolStripButton19.Name = "toolStripButton19";
      this.toolStripButton19.Click += new System.EventHandler(this.BtnPointCurlet_Click);
      // 
      // toolStripButton25
      // 
      this.toolStripButton25.ForeColor = System.Drawing.Color.White;
      this.toolStripButton25.Image = global::PLC.Dispensing.Properties.Resources.点涂;
      resources.ApplyResources(this.toolStripButton25, "toolStripButton25");
      this.toolStripButton25.Name = "toolStripButton25";
      this.toolStripButton25.Click += new System.EventHandler(this.BtnUpFromPointGlueToLine_Click);
      // 
      // toolStripButton20
      // 
      this.toolStripButton20.ForeColor = System.Drawing.Color.White;
      this.toolStripButton20.Image = global::PLC.Dispensing.Properties.Resources.起始点;
      resources.ApplyResources(this.toolStripButton20, "toolStripButton20");
      this.toolStripButton20.Name = "toolStripButton20";
      this.toolStripButton20.Click += new System.EventHandler(this.BtnLineCurlet_Click);
      // 
      // toolStripButton21
      // 
      this.toolStripButton21.ForeColor = System.Drawing.Color.White;
      this.toolStripButton21.Image = global::PLC.Dispensing.Properties.Resources.结束点;
      resources.ApplyResources(this.toolStripButton21, "toolStripButton21");
      this.toolStripButton21.Name = "toolStripButton21";
      this.toolStripButton21.Click += new System.EventHandler(this.BtnArcCurlet_Click);
      // 
      // toolStripButton22
      // 
      this.toolStripButton22.ForeColor = System.Drawing.Color.White;
      this.toolStripButton22.Image = global::PLC.Dispensing.Properties.Resources.直线;
      resources.ApplyResources(this.toolStripButton22, "toolStripButton22");
      this.toolStripButton22.Name = "toolStripButton22";
      this.toolStripButton22.Click += new System.EventHandler(this.BtnRouterCurlet_Click);
      // 
      // toolStripButton24
      // 
      this.toolStripButton24.ForeColor = System.Drawing.Color.White;
      this.toolStripButton24.Image = global::PLC.Dispensing.Properties.Resources.组合直线;
      resources.ApplyResources(this.toolStripButton24, "toolStripButton24");
      this.toolStripButton24.Name = "toolStripButton24";
      this.toolStripButton24.Click += new System.EventHandler(this.BtnUPNS_Click);
      // 
      // toolStripButton23
      // 
      this.toolStripButton23.ForeColor = System.Drawing.Color.White;
      this.toolStripButton23.Image = global::PLC.Dispensing.Properties.Resources.转速;
      resources.ApplyResources(this.toolStripButton23, "toolStripButton23");
      this.toolStripButton23.Name = "toolStripButton23";
      this.toolStripButton23.Click += new System.EventHandler(this.BtnCircleCurlet_Click);
      // 
      // toolStripButton28
      // 
      this.toolStripButton28.ForeColor = System.Drawing.Color.White;
      this.toolStripButton28.Image = global::PLC.Dispensing.Properties.Resources.电机;
      resources.ApplyResources(this.toolStripButton28, "toolStripButton28");
      this.toolStripButton28.Name = "toolStripButton28";
      this.toolStripButton28.Click += new System.EventHandler(this.BtnSyringeStartChange_Click);
      // 
      // toolStripButton29
      // 
      this.toolStripButton29.ForeColor = System.Drawing.Color.White;
      this.toolStripButton29.Image = global::PLC.Dispensing.Properties.Resources.输出信号;
      resources.ApplyResources(this.toolStripButton29, "toolStripButton29");
      this.toolStripButton29.Name = "toolStripButton29";
      this.toolStripButton29.Click += new System.EventHandler(this.BtnSyringeEndChange_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
      // 
      // toolStripButton33
      // 
      this.toolStripButton33.ForeColor = System.Drawing.Color.White;
      this.toolStripButton33.Image = global::PLC.Dispensing.Properties.Resources.阵列;
      resources.ApplyResources(this.toolStripButton33, "toolStripButton33");
      this.toolStripButton33.Name = "toolStripButton33";
      this.toolStripButton33.Click += new System.EventHandler(this.BtnCurCurletD_Click);
      // 
      // toolStripButton36
      // 
      this.toolStripButton36.ForeColor = System.Drawing.Color.White;
      this.toolStripButton36.Image = global::PLC.Dispensing.Properties.Resources.阵列元素;
      resources.ApplyResources(this.toolStripButton36, "toolStripButton36");
      this.toolStripButton36.Name = "toolStripButton36";
      this.toolStripButton36.Click += new System.EventHandler(this.BtnCurConnectIn_Click);
      // 
      // toolStripButton34
      // 
      this.toolStripButton34.ForeColor = System.Drawing.Color.White;
      this.toolStripButton34.Image = global::PLC.Dispensing.Properties.Resources.阵列结束;
      resources.ApplyResources(this.toolStripButton34, "toolStripButton34");
      this.toolStripButton34.Name = "toolStripButton34";
      this.toolStripButton34.Click += new System.EventHandler(this.BtnCurCurletAdd_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
      // 
      // toolStripButton27
      // 
      this.toolStripButton27.ForeColor = System.Drawing.Color.White;
      this.toolStripButton27.Image = global::PLC.Dispensing.Properties.Resources.驱动;
      resources.ApplyResources(this.toolStripButton27, "toolStripButton27");
      this.toolStripButton27.Name = "toolStripButton27";
      this.toolStripButton27.Click += new System.EventHandler(this.BtnLightOn_Click);
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // toolStrip1
      // 
      this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.showObjectButton,
            this.toolStripButton4});
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.ForeColor = System.Drawing.Color.White;
      this.toolStripButton1.Image = global::PLC.Dispensing.Properties.Resources.打开;
      resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Click += new System.EventHandler(this.ZoomExtentsToolStripButton_Click);
      // 
      // toolStripButton2
      // 
      this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton2.Image = global::PLC.Dispensing.Properties.Resources.新建;
      resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
      this.toolStripButton2.Name = "toolStripButton2";
      this.toolStripButton2.Click += new System.EventHandler(this.ZoomInToolStripButton_Click);
      // 
      // toolStripButton3
      // 
      this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton3.Image = global::PLC.Dispensing.Properties.Resources.保存文件;
      resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
      this.toolStripButton3.Name = "toolStripButton3";
      this.toolStripButton3.Click += new System.EventHandler(this.ZoomOutToolStripButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // showObjectButton
      // 
      this.showObjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.showObjectButton.ForeColor = System.Drawing.Color.White;
      this.showObjectButton.Image = global::PLC.Dispensing.Properties.Resources.删除文件;
      resources.ApplyResources(this.showObjectButton, "showObjectButton");
      this.showObjectButton.Name = "showObjectButton";
      this.showObjectButton.Click += new System.EventHandler(this.ShowObjectToolStripButton_Click);
      // 
      // toolStripButton4
      // 
      this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton4.Image = global::PLC.Dispensing.Properties.Resources.另存为;
      resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
      this.toolStripButton4.Name = "toolStripButton4";
      this.toolStripButton4.Click += new System.EventHandler(this.CurveToolStripButton_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.elementHost1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // elementHost1
      // 
      this.elementHost1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      resources.ApplyResources(this.elementHost1, "elementHost1");
      this.elementHost1.Name = "elementHost1";
      this.elementHost1.Child = null;
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
      // 
      // statusStrip1
      // 
      this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      resources.ApplyResources(this.statusStrip1, "statusStrip1");
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
      this.statusStrip1.Name = "statusStrip1";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
      this.toolStripStatusLabel1.DoubleClick += new System.EventHandler(this.ExpandAll_Click);
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.White;
      this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
      // 
      // toolStripStatusLabel3
      // 
      this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.White;
      this.toolStripStatusLabel3.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
      this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
      resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.RefreshTimer_Tick);
      // 
      // timer2
      // 
      this.timer2.Tick += new System.EventHandler(this.m_RefreshTimer_Tick);
      // 
      // timer3
      // 
      this.timer3.Tick += new System.EventHandler(this.m_RefreshTreeNodesTimer_Tick);
      // 
      // timer4
      // 
      this.timer4.Interval = 50;
      this.timer4.Tick += new System.EventHandler(this.Timer_Tick);
      // 
      // DisEdit
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.splitContainerEx1);
      this.DoubleBuffered = true;
      this.Name = "DisEdit";
      this.Load += new System.EventHandler(this.DisEdit_Load);
      this.Disposed += new System.EventHandler(this.CollapseAll_Click);
      this.splitContainerEx1.Panel1.ResumeLayout(false);
      this.splitContainerEx1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).EndInit();
      this.splitContainerEx1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.toolStrip2.ResumeLayout(false);
      this.toolStrip2.PerformLayout();
      this.toolStrip3.ResumeLayout(false);
      this.toolStrip3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeView1)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      this.toolStrip5.ResumeLayout(false);
      this.toolStrip5.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
