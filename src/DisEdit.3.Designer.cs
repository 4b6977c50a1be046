namespace PLC.Dispensing
{
  public partial class DisEdit : System.Windows.Forms.UserControl
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.MrYVQL7IfS = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisEdit));
      this.splitContainerEx1 = new PLC.Control.Control.SplitContainerEx();
      this.U8HPWsH6S4 = new System.Windows.Forms.TableLayoutPanel();
      this.dWCPCXn0gP = new System.Windows.Forms.ToolStrip();
      this.pS3P6r0QLq = new System.Windows.Forms.ToolStripButton();
      this.h4NPpdWJX0 = new System.Windows.Forms.ToolStripButton();
      this.GXUPsr61CT = new System.Windows.Forms.ToolStripSeparator();
      this.VKIPVg89DG = new System.Windows.Forms.ToolStripButton();
      this.cGmPPTTGOB = new System.Windows.Forms.ToolStripButton();
      this.vP1PY61GbU = new System.Windows.Forms.ToolStripButton();
      this.KlLPQkCvYr = new System.Windows.Forms.ToolStripButton();
      this.YdpPTTwTtF = new System.Windows.Forms.ToolStripButton();
      this.CINPj8VOqp = new System.Windows.Forms.ToolStripButton();
      this.RwhPMKfG9C = new System.Windows.Forms.ToolStripButton();
      this.dx7YKcwEKL = new System.Windows.Forms.ToolStripSeparator();
      this.F3pYJZ9m21 = new System.Windows.Forms.ToolStripComboBox();
      this.PP8YrybDdq = new System.Windows.Forms.ToolStripButton();
      this.gcsPwcecmO = new System.Windows.Forms.ToolStrip();
      this.Vq0PERsboS = new System.Windows.Forms.ToolStripButton();
      this.mUoPndnuUE = new System.Windows.Forms.ToolStripButton();
      this.KUTPmSyYOf = new System.Windows.Forms.ToolStripSeparator();
      this.W7EYDOflnq = new System.Windows.Forms.ToolStripButton();
      this.S6uPDcHAKA = new System.Windows.Forms.ToolStripButton();
      this.MdmPHLxdRD = new System.Windows.Forms.ToolStripSeparator();
      this.flFPFBSaLV = new System.Windows.Forms.ToolStripComboBox();
      this.OHmYhMm19L = new System.Windows.Forms.ToolStripButton();
      this.Y1UPy8EJbo = new System.Windows.Forms.ToolStripButton();
      this.ONZYOMK0dG = new System.Windows.Forms.ToolStripButton();
      this.KJ5Y3dvBGR = new System.Windows.Forms.ToolStripSeparator();
      this.IY4PBPGPVV = new System.Windows.Forms.ToolStripComboBox();
      this.treeView1 = new DisTreeListView();
      this.OZ3VO558Rl = new System.Windows.Forms.ContextMenuStrip(this.MrYVQL7IfS);
      this.fw5V317GTc = new System.Windows.Forms.ToolStripMenuItem();
      this.GZ4VKQMYW7 = new System.Windows.Forms.ToolStripMenuItem();
      this.rQPVrWaQHx = new System.Windows.Forms.ToolStripMenuItem();
      this.E01VJkp62O = new System.Windows.Forms.ToolStripMenuItem();
      this.D5PVaZIXjh = new System.Windows.Forms.ToolStripMenuItem();
      this.ts0VoPg3cD = new System.Windows.Forms.ToolStripMenuItem();
      this.vRKVdVxZ0v = new System.Windows.Forms.ToolStripMenuItem();
      this.UeiVl4e9Ni = new System.Windows.Forms.ToolStripMenuItem();
      this.vohVv1QcgY = new System.Windows.Forms.ToolStripMenuItem();
      this.ILXYEZDw5e = new System.Windows.Forms.ToolStripMenuItem();
      this.NsQYn3W5Fa = new System.Windows.Forms.ToolStripMenuItem();
      this.RheYpIlyul = new System.Windows.Forms.ToolStripMenuItem();
      this.sEtPSMjZTR = new System.Windows.Forms.ToolStripMenuItem();
      this.WyyYs37QBl = new System.Windows.Forms.ToolStripMenuItem();
      this.dxYVgDLZbE = new System.Windows.Forms.ToolStripMenuItem();
      this.rtkV5CwSEf = new System.Windows.Forms.ToolStripMenuItem();
      this.pcGV8V3YIn = new System.Windows.Forms.ToolStripMenuItem();
      this.WHfV2SuCHD = new System.Windows.Forms.ToolStripMenuItem();
      this.kEZVijVHOX = new System.Windows.Forms.ToolStripMenuItem();
      this.S2oVcdAXXP = new System.Windows.Forms.ToolStripMenuItem();
      this.A0bVI1S7Ru = new System.Windows.Forms.ToolStripMenuItem();
      this.gXiVu0myHm = new System.Windows.Forms.ToolStripMenuItem();
      this.TDmV7fkxe5 = new System.Windows.Forms.ToolStripMenuItem();
      this.cYCPNOlBLo = new System.Windows.Forms.ToolStripMenuItem();
      this.YYHP0qOq5I = new System.Windows.Forms.ToolStripMenuItem();
      this.a5dPf2HNPb = new System.Windows.Forms.ToolStripMenuItem();
      this.z44VNZV8ml = new System.Windows.Forms.ToolStripMenuItem();
      this.F5sV00VRkp = new System.Windows.Forms.ToolStripMenuItem();
      this.TxjVf1oNPD = new System.Windows.Forms.ToolStripMenuItem();
      this.kgYYPRldIZ = new System.Windows.Forms.ToolStripMenuItem();
      this.cP6YYXMypT = new System.Windows.Forms.ToolStripMenuItem();
      this.GFmYQF3bnm = new System.Windows.Forms.ToolStripMenuItem();
      this.xtqYT1bPNJ = new System.Windows.Forms.ToolStripMenuItem();
      this.NPYYjQAHLI = new System.Windows.Forms.ToolStripMenuItem();
      this.ETIYM5rN5S = new System.Windows.Forms.ToolStripMenuItem();
      this.awwYUfhDw9 = new System.Windows.Forms.ToolStripMenuItem();
      this.cjaPtshii8 = new System.Windows.Forms.ToolStripMenuItem();
      this.XxqPLyLSNJ = new System.Windows.Forms.ToolStripMenuItem();
      this.E46PqdMS4A = new System.Windows.Forms.ToolStripMenuItem();
      this.qYgPZM7lF0 = new System.Windows.Forms.ToolStripMenuItem();
      this.uGwPbxK9Qp = new System.Windows.Forms.ToolStripMenuItem();
      this.I7YVtbUYvA = new System.Windows.Forms.ToolStripMenuItem();
      this.CADVLwCPxg = new System.Windows.Forms.ToolStripMenuItem();
      this.pcRVqfwgki = new System.Windows.Forms.ToolStripMenuItem();
      this.UoRVZF3Ilk = new System.Windows.Forms.ToolStripMenuItem();
      this.AtiVbyNrha = new System.Windows.Forms.ToolStripMenuItem();
      this.kGtVeCHDCI = new System.Windows.Forms.ToolStripMenuItem();
      this.UmcV1BxsM3 = new System.Windows.Forms.ToolStripMenuItem();
      this.MdvVXwEEq0 = new System.Windows.Forms.ToolStripSeparator();
      this.n2yVHVgPe3 = new System.Windows.Forms.ToolStripMenuItem();
      this.DsPVFlgZTX = new System.Windows.Forms.ToolStripMenuItem();
      this.hb5Vys8dFu = new System.Windows.Forms.ToolStripMenuItem();
      this.q4PVBtYy7m = new System.Windows.Forms.ToolStripMenuItem();
      this.RfwVGmsy7y = new System.Windows.Forms.ToolStripMenuItem();
      this.I1EV9q19bp = new System.Windows.Forms.ToolStripMenuItem();
      this.eCpVSSkphW = new System.Windows.Forms.ToolStripMenuItem();
      this.mcxPAEVIh4 = new System.Windows.Forms.ToolStripSeparator();
      this.dVyPxRBfWN = new System.Windows.Forms.ToolStripMenuItem();
      this.e7UPkvWemh = new System.Windows.Forms.ToolStripMenuItem();
      this.oFDPzXysZ6 = new System.Windows.Forms.ToolStripSeparator();
      this.bBiPGXmiNK = new System.Windows.Forms.ToolStripMenuItem();
      this.kHKVkEXvLW = new System.Windows.Forms.ToolStripSeparator();
      this.h7pVxS9Cme = new System.Windows.Forms.ToolStripMenuItem();
      this.zB0VAgOfnR = new System.Windows.Forms.ToolStripSeparator();
      this.qTcVzmVuN6 = new System.Windows.Forms.ToolStripMenuItem();
      this.juOYVPGegg = new System.Windows.Forms.ToolStripMenuItem();
      this.NVxY4CwUm6 = new System.Windows.Forms.ImageList(this.MrYVQL7IfS);
      this.toolStrip5 = new System.Windows.Forms.ToolStrip();
      this.XGmP3Z9lrV = new System.Windows.Forms.ToolStripButton();
      this.pdsPi0QHbk = new System.Windows.Forms.ToolStripButton();
      this.ahkPIJvgbY = new System.Windows.Forms.ToolStripButton();
      this.npTPcX5plT = new System.Windows.Forms.ToolStripButton();
      this.wg0PKlWwqu = new System.Windows.Forms.ToolStripButton();
      this.h0kYWhEBtT = new System.Windows.Forms.ToolStripButton();
      this.O5hYmEIcY0 = new System.Windows.Forms.ToolStripButton();
      this.lhGYCvCLt1 = new System.Windows.Forms.ToolStripButton();
      this.OucPgILGGc = new System.Windows.Forms.ToolStripButton();
      this.V5rY6N7r6i = new System.Windows.Forms.ToolStripButton();
      this.JKIPeVtwab = new System.Windows.Forms.ToolStripSeparator();
      this.H7xPrmBMrA = new System.Windows.Forms.ToolStripButton();
      this.xfrPvUOe67 = new System.Windows.Forms.ToolStripButton();
      this.jwPPJedbpD = new System.Windows.Forms.ToolStripButton();
      this.SxtPaEylTL = new System.Windows.Forms.ToolStripButton();
      this.gK2PomqBuL = new System.Windows.Forms.ToolStripButton();
      this.mbLPlUiXpJ = new System.Windows.Forms.ToolStripButton();
      this.WkBPd5G8nq = new System.Windows.Forms.ToolStripButton();
      this.DShP8gn78B = new System.Windows.Forms.ToolStripButton();
      this.qmuP2PIgOU = new System.Windows.Forms.ToolStripButton();
      this.WFcP1mci8Q = new System.Windows.Forms.ToolStripSeparator();
      this.LjoPuCg4JF = new System.Windows.Forms.ToolStripButton();
      this.ANVYRdmvwI = new System.Windows.Forms.ToolStripButton();
      this.SorP71k06t = new System.Windows.Forms.ToolStripButton();
      this.zfBPXiC89E = new System.Windows.Forms.ToolStripSeparator();
      this.u2MP50UlDJ = new System.Windows.Forms.ToolStripButton();
      this.QQYVTOqcRa = new System.Windows.Forms.TableLayoutPanel();
      this.kxUVjNxgRx = new System.Windows.Forms.ToolStrip();
      this.d9XVMJwYQ1 = new System.Windows.Forms.ToolStripButton();
      this.Vr0VUpvltv = new System.Windows.Forms.ToolStripButton();
      this.jCQVwwcwPT = new System.Windows.Forms.ToolStripButton();
      this.fKoVEcfoUs = new System.Windows.Forms.ToolStripSeparator();
      this.zT6VnHt5so = new System.Windows.Forms.ToolStripButton();
      this.merVmjHl0m = new System.Windows.Forms.ToolStripButton();
      this.ueeVDyanp0 = new System.Windows.Forms.Panel();
      this.pJmPUcL1wa = new System.Windows.Forms.Integration.ElementHost();
      this.IQHYwg4DvQ = new System.Windows.Forms.ToolStripSeparator();
      this.bYhP467dg4 = new System.Windows.Forms.StatusStrip();
      this.K0XPhx5HQO = new System.Windows.Forms.ToolStripStatusLabel();
      this.VkuPOLXkmO = new System.Windows.Forms.ToolStripStatusLabel();
      this.da9YaOuNeN = new System.Windows.Forms.ToolStripStatusLabel();
      this.N40V4o0xpk = new System.Windows.Forms.Timer(this.MrYVQL7IfS);
      this.HpKVhF5UFD = new System.Windows.Forms.Timer(this.MrYVQL7IfS);
      this.vjtPRC7788 = new System.Windows.Forms.Timer(this.MrYVQL7IfS);
      this.oBHP9gtf58 = new System.Windows.Forms.Timer(this.MrYVQL7IfS);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).BeginInit();
      this.splitContainerEx1.Panel1.SuspendLayout();
      this.splitContainerEx1.Panel2.SuspendLayout();
      this.splitContainerEx1.SuspendLayout();
      this.U8HPWsH6S4.SuspendLayout();
      this.dWCPCXn0gP.SuspendLayout();
      this.gcsPwcecmO.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeView1)).BeginInit();
      this.OZ3VO558Rl.SuspendLayout();
      this.toolStrip5.SuspendLayout();
      this.QQYVTOqcRa.SuspendLayout();
      this.kxUVjNxgRx.SuspendLayout();
      this.ueeVDyanp0.SuspendLayout();
      this.bYhP467dg4.SuspendLayout();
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
      this.splitContainerEx1.Panel1.Controls.Add(this.U8HPWsH6S4);
      // 
      // splitContainerEx1.Panel2
      // 
      this.splitContainerEx1.Panel2.BackColor = System.Drawing.SystemColors.Control;
      this.splitContainerEx1.Panel2.Controls.Add(this.QQYVTOqcRa);
      // 
      // U8HPWsH6S4
      // 
      this.U8HPWsH6S4.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.U8HPWsH6S4, "U8HPWsH6S4");
      this.U8HPWsH6S4.Controls.Add(this.dWCPCXn0gP, 0, 0);
      this.U8HPWsH6S4.Controls.Add(this.gcsPwcecmO, 0, 1);
      this.U8HPWsH6S4.Controls.Add(this.treeView1, 1, 3);
      this.U8HPWsH6S4.Controls.Add(this.toolStrip5, 0, 3);
      this.U8HPWsH6S4.Name = "U8HPWsH6S4";
      // 
      // dWCPCXn0gP
      // 
      this.dWCPCXn0gP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.U8HPWsH6S4.SetColumnSpan(this.dWCPCXn0gP, 2);
      this.dWCPCXn0gP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pS3P6r0QLq,
            this.h4NPpdWJX0,
            this.GXUPsr61CT,
            this.VKIPVg89DG,
            this.cGmPPTTGOB,
            this.vP1PY61GbU,
            this.KlLPQkCvYr,
            this.YdpPTTwTtF,
            this.CINPj8VOqp,
            this.RwhPMKfG9C,
            this.dx7YKcwEKL,
            this.F3pYJZ9m21,
            this.PP8YrybDdq});
      resources.ApplyResources(this.dWCPCXn0gP, "dWCPCXn0gP");
      this.dWCPCXn0gP.Name = "dWCPCXn0gP";
      this.dWCPCXn0gP.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // pS3P6r0QLq
      // 
      this.pS3P6r0QLq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.pS3P6r0QLq.Image = global::PLC.Dispensing.Properties.Resources.添加;
      resources.ApplyResources(this.pS3P6r0QLq, "pS3P6r0QLq");
      this.pS3P6r0QLq.Name = "pS3P6r0QLq";
      this.pS3P6r0QLq.Click += new System.EventHandler(this.pGVpCIxT9a);
      // 
      // h4NPpdWJX0
      // 
      this.h4NPpdWJX0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.h4NPpdWJX0.Image = global::PLC.Dispensing.Properties.Resources.复制;
      resources.ApplyResources(this.h4NPpdWJX0, "h4NPpdWJX0");
      this.h4NPpdWJX0.Name = "h4NPpdWJX0";
      this.h4NPpdWJX0.Click += new System.EventHandler(this.RSvp6547Bt);
      // 
      // GXUPsr61CT
      // 
      this.GXUPsr61CT.Name = "GXUPsr61CT";
      resources.ApplyResources(this.GXUPsr61CT, "GXUPsr61CT");
      // 
      // VKIPVg89DG
      // 
      this.VKIPVg89DG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.VKIPVg89DG.Image = global::PLC.Dispensing.Properties.Resources.启用;
      resources.ApplyResources(this.VKIPVg89DG, "VKIPVg89DG");
      this.VKIPVg89DG.Name = "VKIPVg89DG";
      this.VKIPVg89DG.Click += new System.EventHandler(this.duM6A7YKpi);
      // 
      // cGmPPTTGOB
      // 
      this.cGmPPTTGOB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cGmPPTTGOB.Image = global::PLC.Dispensing.Properties.Resources.弹出;
      resources.ApplyResources(this.cGmPPTTGOB, "cGmPPTTGOB");
      this.cGmPPTTGOB.Name = "cGmPPTTGOB";
      this.cGmPPTTGOB.Click += new System.EventHandler(this.SMX6xWm9rI);
      // 
      // vP1PY61GbU
      // 
      this.vP1PY61GbU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.vP1PY61GbU.Image = global::PLC.Dispensing.Properties.Resources.收回;
      resources.ApplyResources(this.vP1PY61GbU, "vP1PY61GbU");
      this.vP1PY61GbU.Name = "vP1PY61GbU";
      this.vP1PY61GbU.Click += new System.EventHandler(this.JGdpRJImKR);
      // 
      // KlLPQkCvYr
      // 
      this.KlLPQkCvYr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.KlLPQkCvYr.Image = global::PLC.Dispensing.Properties.Resources.搜索;
      resources.ApplyResources(this.KlLPQkCvYr, "KlLPQkCvYr");
      this.KlLPQkCvYr.Name = "KlLPQkCvYr";
      this.KlLPQkCvYr.Click += new System.EventHandler(this.IiXppt5F0j);
      // 
      // YdpPTTwTtF
      // 
      this.YdpPTTwTtF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.YdpPTTwTtF.Image = global::PLC.Dispensing.Properties.Resources.保存;
      resources.ApplyResources(this.YdpPTTwTtF, "YdpPTTwTtF");
      this.YdpPTTwTtF.Name = "YdpPTTwTtF";
      this.YdpPTTwTtF.Click += new System.EventHandler(this.qSkpsSxWB4);
      // 
      // CINPj8VOqp
      // 
      this.CINPj8VOqp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.CINPj8VOqp.Image = global::PLC.Dispensing.Properties.Resources.粘贴;
      resources.ApplyResources(this.CINPj8VOqp, "CINPj8VOqp");
      this.CINPj8VOqp.Name = "CINPj8VOqp";
      this.CINPj8VOqp.Click += new System.EventHandler(this.YSFpVCJJQ7);
      // 
      // RwhPMKfG9C
      // 
      this.RwhPMKfG9C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.RwhPMKfG9C.Image = global::PLC.Dispensing.Properties.Resources.删除;
      resources.ApplyResources(this.RwhPMKfG9C, "RwhPMKfG9C");
      this.RwhPMKfG9C.Name = "RwhPMKfG9C";
      this.RwhPMKfG9C.Click += new System.EventHandler(this.of66zsmcDx);
      // 
      // dx7YKcwEKL
      // 
      this.dx7YKcwEKL.Name = "dx7YKcwEKL";
      resources.ApplyResources(this.dx7YKcwEKL, "dx7YKcwEKL");
      // 
      // F3pYJZ9m21
      // 
      this.F3pYJZ9m21.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.F3pYJZ9m21.BackColor = System.Drawing.Color.DimGray;
      this.F3pYJZ9m21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.F3pYJZ9m21, "F3pYJZ9m21");
      this.F3pYJZ9m21.ForeColor = System.Drawing.Color.White;
      this.F3pYJZ9m21.Name = "F3pYJZ9m21";
      // 
      // PP8YrybDdq
      // 
      this.PP8YrybDdq.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.PP8YrybDdq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.PP8YrybDdq.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.PP8YrybDdq, "PP8YrybDdq");
      this.PP8YrybDdq.Name = "PP8YrybDdq";
      this.PP8YrybDdq.Click += new System.EventHandler(this.AmvsYitsMt);
      // 
      // gcsPwcecmO
      // 
      this.gcsPwcecmO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.U8HPWsH6S4.SetColumnSpan(this.gcsPwcecmO, 2);
      this.gcsPwcecmO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Vq0PERsboS,
            this.mUoPndnuUE,
            this.KUTPmSyYOf,
            this.W7EYDOflnq,
            this.S6uPDcHAKA,
            this.MdmPHLxdRD,
            this.flFPFBSaLV,
            this.OHmYhMm19L,
            this.Y1UPy8EJbo,
            this.ONZYOMK0dG,
            this.KJ5Y3dvBGR,
            this.IY4PBPGPVV});
      resources.ApplyResources(this.gcsPwcecmO, "gcsPwcecmO");
      this.gcsPwcecmO.Name = "gcsPwcecmO";
      this.gcsPwcecmO.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // Vq0PERsboS
      // 
      this.Vq0PERsboS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Vq0PERsboS.Image = global::PLC.Dispensing.Properties.Resources.收回;
      resources.ApplyResources(this.Vq0PERsboS, "Vq0PERsboS");
      this.Vq0PERsboS.Name = "Vq0PERsboS";
      this.Vq0PERsboS.Click += new System.EventHandler(this.oTMpWaH4nc);
      // 
      // mUoPndnuUE
      // 
      this.mUoPndnuUE.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.mUoPndnuUE.Image = global::PLC.Dispensing.Properties.Resources.折叠;
      resources.ApplyResources(this.mUoPndnuUE, "mUoPndnuUE");
      this.mUoPndnuUE.Name = "mUoPndnuUE";
      this.mUoPndnuUE.Click += new System.EventHandler(this.yfopmBaPnE);
      // 
      // KUTPmSyYOf
      // 
      this.KUTPmSyYOf.Name = "KUTPmSyYOf";
      resources.ApplyResources(this.KUTPmSyYOf, "KUTPmSyYOf");
      // 
      // W7EYDOflnq
      // 
      this.W7EYDOflnq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.W7EYDOflnq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.W7EYDOflnq.Image = global::PLC.Dispensing.Properties.Resources.播放;
      resources.ApplyResources(this.W7EYDOflnq, "W7EYDOflnq");
      this.W7EYDOflnq.Name = "W7EYDOflnq";
      this.W7EYDOflnq.Click += new System.EventHandler(this.kiapnCHam3);
      // 
      // S6uPDcHAKA
      // 
      this.S6uPDcHAKA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.S6uPDcHAKA.Image = global::PLC.Dispensing.Properties.Resources.停止;
      resources.ApplyResources(this.S6uPDcHAKA, "S6uPDcHAKA");
      this.S6uPDcHAKA.Name = "S6uPDcHAKA";
      this.S6uPDcHAKA.Click += new System.EventHandler(this.lrRpDU4YG1);
      // 
      // MdmPHLxdRD
      // 
      this.MdmPHLxdRD.Name = "MdmPHLxdRD";
      resources.ApplyResources(this.MdmPHLxdRD, "MdmPHLxdRD");
      // 
      // flFPFBSaLV
      // 
      resources.ApplyResources(this.flFPFBSaLV, "flFPFBSaLV");
      this.flFPFBSaLV.BackColor = System.Drawing.Color.DimGray;
      this.flFPFBSaLV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.flFPFBSaLV.DropDownWidth = 65;
      this.flFPFBSaLV.ForeColor = System.Drawing.Color.White;
      this.flFPFBSaLV.Name = "flFPFBSaLV";
      this.flFPFBSaLV.SelectedIndexChanged += new System.EventHandler(this.ObTsCZyPQ6);
      // 
      // OHmYhMm19L
      // 
      this.OHmYhMm19L.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.OHmYhMm19L.Image = global::PLC.Dispensing.Properties.Resources.左移;
      resources.ApplyResources(this.OHmYhMm19L, "OHmYhMm19L");
      this.OHmYhMm19L.Name = "OHmYhMm19L";
      this.OHmYhMm19L.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IGqpTSfcpP);
      this.OHmYhMm19L.MouseLeave += new System.EventHandler(this.uySpjfnIFQ);
      this.OHmYhMm19L.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vaqpMqxfaP);
      // 
      // Y1UPy8EJbo
      // 
      this.Y1UPy8EJbo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Y1UPy8EJbo.Image = global::PLC.Dispensing.Properties.Resources.右移;
      resources.ApplyResources(this.Y1UPy8EJbo, "Y1UPy8EJbo");
      this.Y1UPy8EJbo.Name = "Y1UPy8EJbo";
      this.Y1UPy8EJbo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aJ0pPaOFLh);
      this.Y1UPy8EJbo.MouseLeave += new System.EventHandler(this.TWVpQEMdew);
      this.Y1UPy8EJbo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kRTpYUgxyo);
      // 
      // ONZYOMK0dG
      // 
      this.ONZYOMK0dG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.ONZYOMK0dG.Image = global::PLC.Dispensing.Properties.Resources.急停臂;
      resources.ApplyResources(this.ONZYOMK0dG, "ONZYOMK0dG");
      this.ONZYOMK0dG.Name = "ONZYOMK0dG";
      this.ONZYOMK0dG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RsypU9u5Jo);
      this.ONZYOMK0dG.MouseLeave += new System.EventHandler(this.BFqpw9cAd2);
      this.ONZYOMK0dG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vv1pEQuQvX);
      // 
      // KJ5Y3dvBGR
      // 
      this.KJ5Y3dvBGR.Name = "KJ5Y3dvBGR";
      resources.ApplyResources(this.KJ5Y3dvBGR, "KJ5Y3dvBGR");
      // 
      // IY4PBPGPVV
      // 
      this.IY4PBPGPVV.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      resources.ApplyResources(this.IY4PBPGPVV, "IY4PBPGPVV");
      this.IY4PBPGPVV.BackColor = System.Drawing.Color.DimGray;
      this.IY4PBPGPVV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.IY4PBPGPVV.DropDownWidth = 65;
      this.IY4PBPGPVV.ForeColor = System.Drawing.Color.White;
      this.IY4PBPGPVV.Name = "IY4PBPGPVV";
      this.IY4PBPGPVV.SelectedIndexChanged += new System.EventHandler(this.joHsQENDjj);
      // 
      // treeView1
      // 
      this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.treeView1.CellEditUseWholeCell = false;
      this.treeView1.ContextMenuStrip = this.OZ3VO558Rl;
      this.treeView1.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.treeView1, "treeView1");
      this.treeView1.ForeColor = System.Drawing.Color.White;
      this.treeView1.FullRowSelect = true;
      this.treeView1.HeaderMaximumHeight = 20;
      this.treeView1.HideSelection = false;
      this.treeView1.ImageList = this.NVxY4CwUm6;
      this.treeView1.Name = "treeView1";
      this.treeView1.NoShowLevel = 1;
      this.treeView1.OwnerDrawnHeader = true;
      this.treeView1.ShowGroups = false;
      this.treeView1.SmallImageList = this.NVxY4CwUm6;
      this.treeView1.UseCompatibleStateImageBehavior = false;
      this.treeView1.View = System.Windows.Forms.View.Details;
      this.treeView1.VirtualMode = true;
      this.treeView1.NodeValueChanged += new DisTreeListView.NodeValueChangedEventHandler(this.I9mpkLCpFL);
      this.treeView1.NodeSelectionChanged += new DisTreeListView.NodeSelectionChangedEventHandler(this.DtosWQkJTi);
      this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MRjp38kQon);
      // 
      // OZ3VO558Rl
      // 
      this.OZ3VO558Rl.ForeColor = System.Drawing.Color.White;
      this.OZ3VO558Rl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fw5V317GTc,
            this.kGtVeCHDCI,
            this.UmcV1BxsM3,
            this.MdvVXwEEq0,
            this.n2yVHVgPe3,
            this.DsPVFlgZTX,
            this.hb5Vys8dFu,
            this.q4PVBtYy7m,
            this.RfwVGmsy7y,
            this.I1EV9q19bp,
            this.eCpVSSkphW,
            this.mcxPAEVIh4,
            this.dVyPxRBfWN,
            this.e7UPkvWemh,
            this.oFDPzXysZ6,
            this.bBiPGXmiNK,
            this.kHKVkEXvLW,
            this.h7pVxS9Cme,
            this.zB0VAgOfnR,
            this.qTcVzmVuN6,
            this.juOYVPGegg});
      this.OZ3VO558Rl.Name = "OZ3VO558Rl";
      resources.ApplyResources(this.OZ3VO558Rl, "OZ3VO558Rl");
      this.OZ3VO558Rl.Opened += new System.EventHandler(this.BbE61o1H5K);
      // 
      // fw5V317GTc
      // 
      this.fw5V317GTc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.fw5V317GTc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GZ4VKQMYW7,
            this.dxYVgDLZbE,
            this.cYCPNOlBLo,
            this.z44VNZV8ml,
            this.kgYYPRldIZ,
            this.cjaPtshii8,
            this.I7YVtbUYvA,
            this.UoRVZF3Ilk});
      this.fw5V317GTc.ForeColor = System.Drawing.Color.White;
      this.fw5V317GTc.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.fw5V317GTc.Name = "fw5V317GTc";
      resources.ApplyResources(this.fw5V317GTc, "fw5V317GTc");
      // 
      // GZ4VKQMYW7
      // 
      this.GZ4VKQMYW7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.GZ4VKQMYW7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rQPVrWaQHx,
            this.E01VJkp62O,
            this.D5PVaZIXjh,
            this.ts0VoPg3cD,
            this.vRKVdVxZ0v,
            this.UeiVl4e9Ni,
            this.vohVv1QcgY,
            this.ILXYEZDw5e,
            this.NsQYn3W5Fa,
            this.RheYpIlyul,
            this.sEtPSMjZTR,
            this.WyyYs37QBl});
      this.GZ4VKQMYW7.ForeColor = System.Drawing.Color.White;
      this.GZ4VKQMYW7.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.GZ4VKQMYW7.Name = "GZ4VKQMYW7";
      resources.ApplyResources(this.GZ4VKQMYW7, "GZ4VKQMYW7");
      // 
      // rQPVrWaQHx
      // 
      this.rQPVrWaQHx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.rQPVrWaQHx.ForeColor = System.Drawing.Color.White;
      this.rQPVrWaQHx.Image = global::PLC.Dispensing.Properties.Resources.初始化;
      this.rQPVrWaQHx.Name = "rQPVrWaQHx";
      resources.ApplyResources(this.rQPVrWaQHx, "rQPVrWaQHx");
      this.rQPVrWaQHx.Click += new System.EventHandler(this.AfRsn8rYcG);
      // 
      // E01VJkp62O
      // 
      this.E01VJkp62O.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.E01VJkp62O.ForeColor = System.Drawing.Color.White;
      this.E01VJkp62O.Image = global::PLC.Dispensing.Properties.Resources.移动选择;
      this.E01VJkp62O.Name = "E01VJkp62O";
      resources.ApplyResources(this.E01VJkp62O, "E01VJkp62O");
      this.E01VJkp62O.Click += new System.EventHandler(this.FSusmAHEVc);
      // 
      // D5PVaZIXjh
      // 
      this.D5PVaZIXjh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.D5PVaZIXjh.ForeColor = System.Drawing.Color.White;
      this.D5PVaZIXjh.Image = global::PLC.Dispensing.Properties.Resources.延时;
      this.D5PVaZIXjh.Name = "D5PVaZIXjh";
      resources.ApplyResources(this.D5PVaZIXjh, "D5PVaZIXjh");
      this.D5PVaZIXjh.Click += new System.EventHandler(this.MvJsDDrbQB);
      // 
      // ts0VoPg3cD
      // 
      this.ts0VoPg3cD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.ts0VoPg3cD.ForeColor = System.Drawing.Color.White;
      this.ts0VoPg3cD.Image = global::PLC.Dispensing.Properties.Resources.动作;
      this.ts0VoPg3cD.Name = "ts0VoPg3cD";
      resources.ApplyResources(this.ts0VoPg3cD, "ts0VoPg3cD");
      this.ts0VoPg3cD.Click += new System.EventHandler(this.lvXs4K4wyL);
      // 
      // vRKVdVxZ0v
      // 
      this.vRKVdVxZ0v.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.vRKVdVxZ0v.ForeColor = System.Drawing.Color.White;
      this.vRKVdVxZ0v.Image = global::PLC.Dispensing.Properties.Resources.跳转;
      this.vRKVdVxZ0v.Name = "vRKVdVxZ0v";
      resources.ApplyResources(this.vRKVdVxZ0v, "vRKVdVxZ0v");
      this.vRKVdVxZ0v.Click += new System.EventHandler(this.vcUsKS3N1W);
      // 
      // UeiVl4e9Ni
      // 
      this.UeiVl4e9Ni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.UeiVl4e9Ni.ForeColor = System.Drawing.Color.White;
      this.UeiVl4e9Ni.Image = global::PLC.Dispensing.Properties.Resources.暂停;
      this.UeiVl4e9Ni.Name = "UeiVl4e9Ni";
      resources.ApplyResources(this.UeiVl4e9Ni, "UeiVl4e9Ni");
      this.UeiVl4e9Ni.Click += new System.EventHandler(this.xCQsr9bSOO);
      // 
      // vohVv1QcgY
      // 
      this.vohVv1QcgY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.vohVv1QcgY.ForeColor = System.Drawing.Color.White;
      this.vohVv1QcgY.Image = global::PLC.Dispensing.Properties.Resources.程序结束;
      this.vohVv1QcgY.Name = "vohVv1QcgY";
      resources.ApplyResources(this.vohVv1QcgY, "vohVv1QcgY");
      this.vohVv1QcgY.Click += new System.EventHandler(this.VuZsd7F7DZ);
      // 
      // ILXYEZDw5e
      // 
      this.ILXYEZDw5e.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.ILXYEZDw5e.ForeColor = System.Drawing.Color.White;
      this.ILXYEZDw5e.Image = global::PLC.Dispensing.Properties.Resources.点涂参数;
      this.ILXYEZDw5e.Name = "ILXYEZDw5e";
      resources.ApplyResources(this.ILXYEZDw5e, "ILXYEZDw5e");
      this.ILXYEZDw5e.Click += new System.EventHandler(this.AP4s0dLBa8);
      // 
      // NsQYn3W5Fa
      // 
      this.NsQYn3W5Fa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.NsQYn3W5Fa.ForeColor = System.Drawing.Color.White;
      this.NsQYn3W5Fa.Image = global::PLC.Dispensing.Properties.Resources.线段参数;
      this.NsQYn3W5Fa.Name = "NsQYn3W5Fa";
      resources.ApplyResources(this.NsQYn3W5Fa, "NsQYn3W5Fa");
      this.NsQYn3W5Fa.Click += new System.EventHandler(this.HdwsfRN1WI);
      // 
      // RheYpIlyul
      // 
      this.RheYpIlyul.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.RheYpIlyul.ForeColor = System.Drawing.Color.White;
      this.RheYpIlyul.Image = global::PLC.Dispensing.Properties.Resources.线段速度;
      this.RheYpIlyul.Name = "RheYpIlyul";
      resources.ApplyResources(this.RheYpIlyul, "RheYpIlyul");
      this.RheYpIlyul.Click += new System.EventHandler(this.zbdsvUPth8);
      // 
      // sEtPSMjZTR
      // 
      this.sEtPSMjZTR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.sEtPSMjZTR.ForeColor = System.Drawing.Color.White;
      this.sEtPSMjZTR.Image = global::PLC.Dispensing.Properties.Resources.清洁;
      this.sEtPSMjZTR.Name = "sEtPSMjZTR";
      resources.ApplyResources(this.sEtPSMjZTR, "sEtPSMjZTR");
      this.sEtPSMjZTR.Click += new System.EventHandler(this.yf0sl6vHXd);
      // 
      // WyyYs37QBl
      // 
      this.WyyYs37QBl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.WyyYs37QBl.ForeColor = System.Drawing.Color.White;
      this.WyyYs37QBl.Image = global::PLC.Dispensing.Properties.Resources.标签;
      this.WyyYs37QBl.Name = "WyyYs37QBl";
      resources.ApplyResources(this.WyyYs37QBl, "WyyYs37QBl");
      this.WyyYs37QBl.Click += new System.EventHandler(this.IDksgmv8Cj);
      // 
      // dxYVgDLZbE
      // 
      this.dxYVgDLZbE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.dxYVgDLZbE.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rtkV5CwSEf,
            this.pcGV8V3YIn,
            this.WHfV2SuCHD,
            this.kEZVijVHOX,
            this.S2oVcdAXXP,
            this.A0bVI1S7Ru,
            this.gXiVu0myHm,
            this.TDmV7fkxe5});
      this.dxYVgDLZbE.ForeColor = System.Drawing.Color.White;
      this.dxYVgDLZbE.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.dxYVgDLZbE.Name = "dxYVgDLZbE";
      resources.ApplyResources(this.dxYVgDLZbE, "dxYVgDLZbE");
      // 
      // rtkV5CwSEf
      // 
      this.rtkV5CwSEf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.rtkV5CwSEf.ForeColor = System.Drawing.Color.White;
      this.rtkV5CwSEf.Image = global::PLC.Dispensing.Properties.Resources.移动;
      this.rtkV5CwSEf.Name = "rtkV5CwSEf";
      resources.ApplyResources(this.rtkV5CwSEf, "rtkV5CwSEf");
      this.rtkV5CwSEf.Click += new System.EventHandler(this.l7As5eZf3J);
      // 
      // pcGV8V3YIn
      // 
      this.pcGV8V3YIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.pcGV8V3YIn.ForeColor = System.Drawing.Color.White;
      this.pcGV8V3YIn.Image = global::PLC.Dispensing.Properties.Resources.起始点;
      this.pcGV8V3YIn.Name = "pcGV8V3YIn";
      resources.ApplyResources(this.pcGV8V3YIn, "pcGV8V3YIn");
      this.pcGV8V3YIn.Click += new System.EventHandler(this.Ools8yvbJT);
      // 
      // WHfV2SuCHD
      // 
      this.WHfV2SuCHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.WHfV2SuCHD.ForeColor = System.Drawing.Color.White;
      this.WHfV2SuCHD.Image = global::PLC.Dispensing.Properties.Resources.结束点;
      this.WHfV2SuCHD.Name = "WHfV2SuCHD";
      resources.ApplyResources(this.WHfV2SuCHD, "WHfV2SuCHD");
      this.WHfV2SuCHD.Click += new System.EventHandler(this.hBns2fFHjg);
      // 
      // kEZVijVHOX
      // 
      this.kEZVijVHOX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.kEZVijVHOX.ForeColor = System.Drawing.Color.White;
      this.kEZVijVHOX.Image = global::PLC.Dispensing.Properties.Resources.直线;
      this.kEZVijVHOX.Name = "kEZVijVHOX";
      resources.ApplyResources(this.kEZVijVHOX, "kEZVijVHOX");
      this.kEZVijVHOX.Click += new System.EventHandler(this.s2isinVlAr);
      // 
      // S2oVcdAXXP
      // 
      this.S2oVcdAXXP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.S2oVcdAXXP.ForeColor = System.Drawing.Color.White;
      this.S2oVcdAXXP.Image = global::PLC.Dispensing.Properties.Resources.转速;
      this.S2oVcdAXXP.Name = "S2oVcdAXXP";
      resources.ApplyResources(this.S2oVcdAXXP, "S2oVcdAXXP");
      this.S2oVcdAXXP.Click += new System.EventHandler(this.aLKscZgTtk);
      // 
      // A0bVI1S7Ru
      // 
      this.A0bVI1S7Ru.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.A0bVI1S7Ru.ForeColor = System.Drawing.Color.White;
      this.A0bVI1S7Ru.Image = global::PLC.Dispensing.Properties.Resources.电机;
      this.A0bVI1S7Ru.Name = "A0bVI1S7Ru";
      resources.ApplyResources(this.A0bVI1S7Ru, "A0bVI1S7Ru");
      this.A0bVI1S7Ru.Click += new System.EventHandler(this.zFXsIUQu7f);
      // 
      // gXiVu0myHm
      // 
      this.gXiVu0myHm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.gXiVu0myHm.ForeColor = System.Drawing.Color.White;
      this.gXiVu0myHm.Image = global::PLC.Dispensing.Properties.Resources.输出信号;
      this.gXiVu0myHm.Name = "gXiVu0myHm";
      resources.ApplyResources(this.gXiVu0myHm, "gXiVu0myHm");
      this.gXiVu0myHm.Click += new System.EventHandler(this.qsdsuxhLEN);
      // 
      // TDmV7fkxe5
      // 
      this.TDmV7fkxe5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.TDmV7fkxe5.ForeColor = System.Drawing.Color.White;
      this.TDmV7fkxe5.Image = global::PLC.Dispensing.Properties.Resources.曲线;
      this.TDmV7fkxe5.Name = "TDmV7fkxe5";
      resources.ApplyResources(this.TDmV7fkxe5, "TDmV7fkxe5");
      this.TDmV7fkxe5.Click += new System.EventHandler(this.NpVs7P69ME);
      // 
      // cYCPNOlBLo
      // 
      this.cYCPNOlBLo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.cYCPNOlBLo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.YYHP0qOq5I,
            this.a5dPf2HNPb});
      this.cYCPNOlBLo.ForeColor = System.Drawing.Color.White;
      this.cYCPNOlBLo.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.cYCPNOlBLo.Name = "cYCPNOlBLo";
      resources.ApplyResources(this.cYCPNOlBLo, "cYCPNOlBLo");
      // 
      // YYHP0qOq5I
      // 
      this.YYHP0qOq5I.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.YYHP0qOq5I.ForeColor = System.Drawing.Color.White;
      this.YYHP0qOq5I.Image = global::PLC.Dispensing.Properties.Resources.点涂;
      this.YYHP0qOq5I.Name = "YYHP0qOq5I";
      resources.ApplyResources(this.YYHP0qOq5I, "YYHP0qOq5I");
      this.YYHP0qOq5I.Click += new System.EventHandler(this.Y0bsNI9IBl);
      // 
      // a5dPf2HNPb
      // 
      this.a5dPf2HNPb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.a5dPf2HNPb.ForeColor = System.Drawing.Color.White;
      this.a5dPf2HNPb.Image = global::PLC.Dispensing.Properties.Resources.组合直线;
      this.a5dPf2HNPb.Name = "a5dPf2HNPb";
      resources.ApplyResources(this.a5dPf2HNPb, "a5dPf2HNPb");
      this.a5dPf2HNPb.Click += new System.EventHandler(this.H3Ost3JR2M);
      // 
      // z44VNZV8ml
      // 
      this.z44VNZV8ml.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.z44VNZV8ml.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.F5sV00VRkp,
            this.TxjVf1oNPD});
      this.z44VNZV8ml.ForeColor = System.Drawing.Color.White;
      this.z44VNZV8ml.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.z44VNZV8ml.Name = "z44VNZV8ml";
      resources.ApplyResources(this.z44VNZV8ml, "z44VNZV8ml");
      // 
      // F5sV00VRkp
      // 
      this.F5sV00VRkp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.F5sV00VRkp.ForeColor = System.Drawing.Color.White;
      this.F5sV00VRkp.Image = global::PLC.Dispensing.Properties.Resources.驱动;
      this.F5sV00VRkp.Name = "F5sV00VRkp";
      resources.ApplyResources(this.F5sV00VRkp, "F5sV00VRkp");
      this.F5sV00VRkp.Click += new System.EventHandler(this.WIEsL4fspQ);
      // 
      // TxjVf1oNPD
      // 
      this.TxjVf1oNPD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.TxjVf1oNPD.ForeColor = System.Drawing.Color.White;
      this.TxjVf1oNPD.Image = global::PLC.Dispensing.Properties.Resources.输出;
      this.TxjVf1oNPD.Name = "TxjVf1oNPD";
      resources.ApplyResources(this.TxjVf1oNPD, "TxjVf1oNPD");
      this.TxjVf1oNPD.Click += new System.EventHandler(this.D23sqymZHk);
      // 
      // kgYYPRldIZ
      // 
      this.kgYYPRldIZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.kgYYPRldIZ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cP6YYXMypT,
            this.GFmYQF3bnm,
            this.xtqYT1bPNJ,
            this.NPYYjQAHLI,
            this.ETIYM5rN5S,
            this.awwYUfhDw9});
      this.kgYYPRldIZ.ForeColor = System.Drawing.Color.White;
      this.kgYYPRldIZ.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.kgYYPRldIZ.Name = "kgYYPRldIZ";
      resources.ApplyResources(this.kgYYPRldIZ, "kgYYPRldIZ");
      // 
      // cP6YYXMypT
      // 
      this.cP6YYXMypT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.cP6YYXMypT.ForeColor = System.Drawing.Color.White;
      this.cP6YYXMypT.Image = global::PLC.Dispensing.Properties.Resources.阵列;
      this.cP6YYXMypT.Name = "cP6YYXMypT";
      resources.ApplyResources(this.cP6YYXMypT, "cP6YYXMypT");
      this.cP6YYXMypT.Click += new System.EventHandler(this.m3Vsh2vEjb);
      // 
      // GFmYQF3bnm
      // 
      this.GFmYQF3bnm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.GFmYQF3bnm.ForeColor = System.Drawing.Color.White;
      this.GFmYQF3bnm.Image = global::PLC.Dispensing.Properties.Resources.阵列元素;
      this.GFmYQF3bnm.Name = "GFmYQF3bnm";
      resources.ApplyResources(this.GFmYQF3bnm, "GFmYQF3bnm");
      this.GFmYQF3bnm.Click += new System.EventHandler(this.MoSsOtdQxy);
      // 
      // xtqYT1bPNJ
      // 
      this.xtqYT1bPNJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.xtqYT1bPNJ.ForeColor = System.Drawing.Color.White;
      this.xtqYT1bPNJ.Image = global::PLC.Dispensing.Properties.Resources.阵列结束;
      this.xtqYT1bPNJ.Name = "xtqYT1bPNJ";
      resources.ApplyResources(this.xtqYT1bPNJ, "xtqYT1bPNJ");
      this.xtqYT1bPNJ.Click += new System.EventHandler(this.Jcbs3boJXH);
      // 
      // NPYYjQAHLI
      // 
      this.NPYYjQAHLI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.NPYYjQAHLI.ForeColor = System.Drawing.Color.White;
      this.NPYYjQAHLI.Image = global::PLC.Dispensing.Properties.Resources.子程序;
      this.NPYYjQAHLI.Name = "NPYYjQAHLI";
      resources.ApplyResources(this.NPYYjQAHLI, "NPYYjQAHLI");
      this.NPYYjQAHLI.Click += new System.EventHandler(this.OAGsJXbsPe);
      // 
      // ETIYM5rN5S
      // 
      this.ETIYM5rN5S.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.ETIYM5rN5S.ForeColor = System.Drawing.Color.White;
      this.ETIYM5rN5S.Image = global::PLC.Dispensing.Properties.Resources.子程序结束;
      this.ETIYM5rN5S.Name = "ETIYM5rN5S";
      resources.ApplyResources(this.ETIYM5rN5S, "ETIYM5rN5S");
      this.ETIYM5rN5S.Click += new System.EventHandler(this.OySsarvyqF);
      // 
      // awwYUfhDw9
      // 
      this.awwYUfhDw9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.awwYUfhDw9.ForeColor = System.Drawing.Color.White;
      this.awwYUfhDw9.Image = global::PLC.Dispensing.Properties.Resources.调用子程序;
      this.awwYUfhDw9.Name = "awwYUfhDw9";
      resources.ApplyResources(this.awwYUfhDw9, "awwYUfhDw9");
      this.awwYUfhDw9.Click += new System.EventHandler(this.oYSsowhoqw);
      // 
      // cjaPtshii8
      // 
      this.cjaPtshii8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.cjaPtshii8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XxqPLyLSNJ,
            this.E46PqdMS4A,
            this.qYgPZM7lF0,
            this.uGwPbxK9Qp});
      this.cjaPtshii8.ForeColor = System.Drawing.Color.White;
      this.cjaPtshii8.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.cjaPtshii8.Name = "cjaPtshii8";
      resources.ApplyResources(this.cjaPtshii8, "cjaPtshii8");
      // 
      // XxqPLyLSNJ
      // 
      this.XxqPLyLSNJ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.XxqPLyLSNJ.ForeColor = System.Drawing.Color.White;
      this.XxqPLyLSNJ.Image = global::PLC.Dispensing.Properties.Resources.定位拍照;
      this.XxqPLyLSNJ.Name = "XxqPLyLSNJ";
      resources.ApplyResources(this.XxqPLyLSNJ, "XxqPLyLSNJ");
      this.XxqPLyLSNJ.Click += new System.EventHandler(this.VZSsZc9C4r);
      // 
      // E46PqdMS4A
      // 
      this.E46PqdMS4A.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.E46PqdMS4A.ForeColor = System.Drawing.Color.White;
      this.E46PqdMS4A.Image = global::PLC.Dispensing.Properties.Resources.定位计算;
      this.E46PqdMS4A.Name = "E46PqdMS4A";
      resources.ApplyResources(this.E46PqdMS4A, "E46PqdMS4A");
      this.E46PqdMS4A.Click += new System.EventHandler(this.xkksbxdsun);
      // 
      // qYgPZM7lF0
      // 
      this.qYgPZM7lF0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.qYgPZM7lF0.ForeColor = System.Drawing.Color.White;
      this.qYgPZM7lF0.Image = global::PLC.Dispensing.Properties.Resources.视觉检测;
      this.qYgPZM7lF0.Name = "qYgPZM7lF0";
      resources.ApplyResources(this.qYgPZM7lF0, "qYgPZM7lF0");
      this.qYgPZM7lF0.Click += new System.EventHandler(this.BmQseZqrjY);
      // 
      // uGwPbxK9Qp
      // 
      this.uGwPbxK9Qp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.uGwPbxK9Qp.ForeColor = System.Drawing.Color.White;
      this.uGwPbxK9Qp.Image = global::PLC.Dispensing.Properties.Resources.测高;
      this.uGwPbxK9Qp.Name = "uGwPbxK9Qp";
      resources.ApplyResources(this.uGwPbxK9Qp, "uGwPbxK9Qp");
      this.uGwPbxK9Qp.Click += new System.EventHandler(this.Byws1Qljt5);
      // 
      // I7YVtbUYvA
      // 
      this.I7YVtbUYvA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.I7YVtbUYvA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CADVLwCPxg,
            this.pcRVqfwgki});
      this.I7YVtbUYvA.ForeColor = System.Drawing.Color.White;
      this.I7YVtbUYvA.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.I7YVtbUYvA.Name = "I7YVtbUYvA";
      resources.ApplyResources(this.I7YVtbUYvA, "I7YVtbUYvA");
      // 
      // CADVLwCPxg
      // 
      this.CADVLwCPxg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.CADVLwCPxg.ForeColor = System.Drawing.Color.White;
      this.CADVLwCPxg.Image = global::PLC.Dispensing.Properties.Resources.输入等待;
      this.CADVLwCPxg.Name = "CADVLwCPxg";
      resources.ApplyResources(this.CADVLwCPxg, "CADVLwCPxg");
      this.CADVLwCPxg.Click += new System.EventHandler(this.v6xsXdL6KE);
      // 
      // pcRVqfwgki
      // 
      this.pcRVqfwgki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.pcRVqfwgki.ForeColor = System.Drawing.Color.White;
      this.pcRVqfwgki.Image = global::PLC.Dispensing.Properties.Resources.轴状态等待;
      this.pcRVqfwgki.Name = "pcRVqfwgki";
      resources.ApplyResources(this.pcRVqfwgki, "pcRVqfwgki");
      this.pcRVqfwgki.Click += new System.EventHandler(this.BTcsHM1Qi8);
      // 
      // UoRVZF3Ilk
      // 
      this.UoRVZF3Ilk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.UoRVZF3Ilk.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AtiVbyNrha});
      this.UoRVZF3Ilk.ForeColor = System.Drawing.Color.White;
      this.UoRVZF3Ilk.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.UoRVZF3Ilk.Name = "UoRVZF3Ilk";
      resources.ApplyResources(this.UoRVZF3Ilk, "UoRVZF3Ilk");
      // 
      // AtiVbyNrha
      // 
      this.AtiVbyNrha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.AtiVbyNrha.ForeColor = System.Drawing.Color.White;
      this.AtiVbyNrha.Image = global::PLC.Dispensing.Properties.Resources.轴运行;
      this.AtiVbyNrha.Name = "AtiVbyNrha";
      resources.ApplyResources(this.AtiVbyNrha, "AtiVbyNrha");
      this.AtiVbyNrha.Click += new System.EventHandler(this.fGosFakn2V);
      // 
      // kGtVeCHDCI
      // 
      this.kGtVeCHDCI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.kGtVeCHDCI.ForeColor = System.Drawing.Color.White;
      this.kGtVeCHDCI.Image = global::PLC.Dispensing.Properties.Resources.添加;
      this.kGtVeCHDCI.Name = "kGtVeCHDCI";
      resources.ApplyResources(this.kGtVeCHDCI, "kGtVeCHDCI");
      this.kGtVeCHDCI.Click += new System.EventHandler(this.pGVpCIxT9a);
      // 
      // UmcV1BxsM3
      // 
      this.UmcV1BxsM3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.UmcV1BxsM3.ForeColor = System.Drawing.Color.White;
      this.UmcV1BxsM3.Image = global::PLC.Dispensing.Properties.Resources.复制;
      this.UmcV1BxsM3.Name = "UmcV1BxsM3";
      resources.ApplyResources(this.UmcV1BxsM3, "UmcV1BxsM3");
      this.UmcV1BxsM3.Click += new System.EventHandler(this.RSvp6547Bt);
      // 
      // MdvVXwEEq0
      // 
      this.MdvVXwEEq0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.MdvVXwEEq0.Name = "MdvVXwEEq0";
      resources.ApplyResources(this.MdvVXwEEq0, "MdvVXwEEq0");
      // 
      // n2yVHVgPe3
      // 
      this.n2yVHVgPe3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.n2yVHVgPe3.ForeColor = System.Drawing.Color.White;
      this.n2yVHVgPe3.Image = global::PLC.Dispensing.Properties.Resources.启用;
      this.n2yVHVgPe3.Name = "n2yVHVgPe3";
      resources.ApplyResources(this.n2yVHVgPe3, "n2yVHVgPe3");
      this.n2yVHVgPe3.Click += new System.EventHandler(this.duM6A7YKpi);
      // 
      // DsPVFlgZTX
      // 
      this.DsPVFlgZTX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.DsPVFlgZTX.ForeColor = System.Drawing.Color.White;
      this.DsPVFlgZTX.Image = global::PLC.Dispensing.Properties.Resources.弹出;
      this.DsPVFlgZTX.Name = "DsPVFlgZTX";
      resources.ApplyResources(this.DsPVFlgZTX, "DsPVFlgZTX");
      this.DsPVFlgZTX.Click += new System.EventHandler(this.SMX6xWm9rI);
      // 
      // hb5Vys8dFu
      // 
      this.hb5Vys8dFu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.hb5Vys8dFu.ForeColor = System.Drawing.Color.White;
      this.hb5Vys8dFu.Image = global::PLC.Dispensing.Properties.Resources.收回;
      this.hb5Vys8dFu.Name = "hb5Vys8dFu";
      resources.ApplyResources(this.hb5Vys8dFu, "hb5Vys8dFu");
      this.hb5Vys8dFu.Click += new System.EventHandler(this.JGdpRJImKR);
      // 
      // q4PVBtYy7m
      // 
      this.q4PVBtYy7m.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.q4PVBtYy7m.ForeColor = System.Drawing.Color.White;
      this.q4PVBtYy7m.Image = global::PLC.Dispensing.Properties.Resources.搜索;
      this.q4PVBtYy7m.Name = "q4PVBtYy7m";
      resources.ApplyResources(this.q4PVBtYy7m, "q4PVBtYy7m");
      this.q4PVBtYy7m.Click += new System.EventHandler(this.IiXppt5F0j);
      // 
      // RfwVGmsy7y
      // 
      this.RfwVGmsy7y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.RfwVGmsy7y.ForeColor = System.Drawing.Color.White;
      this.RfwVGmsy7y.Image = global::PLC.Dispensing.Properties.Resources.保存;
      this.RfwVGmsy7y.Name = "RfwVGmsy7y";
      resources.ApplyResources(this.RfwVGmsy7y, "RfwVGmsy7y");
      this.RfwVGmsy7y.Click += new System.EventHandler(this.qSkpsSxWB4);
      // 
      // I1EV9q19bp
      // 
      this.I1EV9q19bp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.I1EV9q19bp.ForeColor = System.Drawing.Color.White;
      this.I1EV9q19bp.Image = global::PLC.Dispensing.Properties.Resources.粘贴;
      this.I1EV9q19bp.Name = "I1EV9q19bp";
      resources.ApplyResources(this.I1EV9q19bp, "I1EV9q19bp");
      this.I1EV9q19bp.Click += new System.EventHandler(this.YSFpVCJJQ7);
      // 
      // eCpVSSkphW
      // 
      this.eCpVSSkphW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.eCpVSSkphW.ForeColor = System.Drawing.Color.White;
      this.eCpVSSkphW.Image = global::PLC.Dispensing.Properties.Resources.删除;
      this.eCpVSSkphW.Name = "eCpVSSkphW";
      resources.ApplyResources(this.eCpVSSkphW, "eCpVSSkphW");
      this.eCpVSSkphW.Click += new System.EventHandler(this.of66zsmcDx);
      // 
      // mcxPAEVIh4
      // 
      this.mcxPAEVIh4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.mcxPAEVIh4.Name = "mcxPAEVIh4";
      resources.ApplyResources(this.mcxPAEVIh4, "mcxPAEVIh4");
      // 
      // dVyPxRBfWN
      // 
      this.dVyPxRBfWN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.dVyPxRBfWN.Image = global::PLC.Dispensing.Properties.Resources.收回;
      this.dVyPxRBfWN.Name = "dVyPxRBfWN";
      resources.ApplyResources(this.dVyPxRBfWN, "dVyPxRBfWN");
      this.dVyPxRBfWN.Click += new System.EventHandler(this.XsAp4m794Z);
      // 
      // e7UPkvWemh
      // 
      this.e7UPkvWemh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.e7UPkvWemh.Image = global::PLC.Dispensing.Properties.Resources.菜单;
      this.e7UPkvWemh.Name = "e7UPkvWemh";
      resources.ApplyResources(this.e7UPkvWemh, "e7UPkvWemh");
      this.e7UPkvWemh.Click += new System.EventHandler(this.MjYphI5kYV);
      // 
      // oFDPzXysZ6
      // 
      this.oFDPzXysZ6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.oFDPzXysZ6.Name = "oFDPzXysZ6";
      resources.ApplyResources(this.oFDPzXysZ6, "oFDPzXysZ6");
      // 
      // bBiPGXmiNK
      // 
      this.bBiPGXmiNK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.bBiPGXmiNK.ForeColor = System.Drawing.Color.White;
      this.bBiPGXmiNK.Image = global::PLC.Dispensing.Properties.Resources.同步运行;
      this.bBiPGXmiNK.Name = "bBiPGXmiNK";
      resources.ApplyResources(this.bBiPGXmiNK, "bBiPGXmiNK");
      this.bBiPGXmiNK.Click += new System.EventHandler(this.hPOpO1FILv);
      // 
      // kHKVkEXvLW
      // 
      this.kHKVkEXvLW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.kHKVkEXvLW.Name = "kHKVkEXvLW";
      resources.ApplyResources(this.kHKVkEXvLW, "kHKVkEXvLW");
      // 
      // h7pVxS9Cme
      // 
      this.h7pVxS9Cme.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.h7pVxS9Cme.ForeColor = System.Drawing.Color.White;
      this.h7pVxS9Cme.Image = global::PLC.Dispensing.Properties.Resources.播放;
      this.h7pVxS9Cme.Name = "h7pVxS9Cme";
      resources.ApplyResources(this.h7pVxS9Cme, "h7pVxS9Cme");
      this.h7pVxS9Cme.Click += new System.EventHandler(this.kiapnCHam3);
      // 
      // zB0VAgOfnR
      // 
      this.zB0VAgOfnR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.zB0VAgOfnR.Name = "zB0VAgOfnR";
      resources.ApplyResources(this.zB0VAgOfnR, "zB0VAgOfnR");
      // 
      // qTcVzmVuN6
      // 
      this.qTcVzmVuN6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.qTcVzmVuN6.ForeColor = System.Drawing.Color.White;
      this.qTcVzmVuN6.Image = global::PLC.Dispensing.Properties.Resources.右移;
      this.qTcVzmVuN6.Name = "qTcVzmVuN6";
      resources.ApplyResources(this.qTcVzmVuN6, "qTcVzmVuN6");
      this.qTcVzmVuN6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aJ0pPaOFLh);
      this.qTcVzmVuN6.MouseLeave += new System.EventHandler(this.TWVpQEMdew);
      this.qTcVzmVuN6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kRTpYUgxyo);
      // 
      // juOYVPGegg
      // 
      this.juOYVPGegg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.juOYVPGegg.Checked = true;
      this.juOYVPGegg.CheckState = System.Windows.Forms.CheckState.Checked;
      this.juOYVPGegg.Image = global::PLC.Dispensing.Properties.Resources.参数开关;
      this.juOYVPGegg.Name = "juOYVPGegg";
      resources.ApplyResources(this.juOYVPGegg, "juOYVPGegg");
      this.juOYVPGegg.Click += new System.EventHandler(this.hW36Xdv940);
      // 
      // NVxY4CwUm6
      // 
      this.NVxY4CwUm6.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("NVxY4CwUm6.ImageStream")));
      this.NVxY4CwUm6.TransparentColor = System.Drawing.Color.Transparent;
      this.NVxY4CwUm6.Images.SetKeyName(0, "Circle.png");
      this.NVxY4CwUm6.Images.SetKeyName(1, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(2, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(3, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(4, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(5, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(6, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(7, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(8, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(9, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(10, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(11, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(12, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(13, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(14, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(15, "Circle.png");
      this.NVxY4CwUm6.Images.SetKeyName(16, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(17, "General.png");
      this.NVxY4CwUm6.Images.SetKeyName(18, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(19, "General.png");
      this.NVxY4CwUm6.Images.SetKeyName(20, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(21, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(22, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(23, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(24, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(25, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(26, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(27, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(28, "Line.png");
      this.NVxY4CwUm6.Images.SetKeyName(29, "Util.png");
      this.NVxY4CwUm6.Images.SetKeyName(30, "Circle.png");
      this.NVxY4CwUm6.Images.SetKeyName(31, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(32, "Shim.png");
      this.NVxY4CwUm6.Images.SetKeyName(33, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(34, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(35, "Point.png");
      this.NVxY4CwUm6.Images.SetKeyName(36, "Point.png");
      // 
      // toolStrip5
      // 
      resources.ApplyResources(this.toolStrip5, "toolStrip5");
      this.toolStrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.toolStrip5.ImageScalingSize = new System.Drawing.Size(17, 17);
      this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XGmP3Z9lrV,
            this.pdsPi0QHbk,
            this.ahkPIJvgbY,
            this.npTPcX5plT,
            this.wg0PKlWwqu,
            this.h0kYWhEBtT,
            this.O5hYmEIcY0,
            this.lhGYCvCLt1,
            this.OucPgILGGc,
            this.V5rY6N7r6i,
            this.JKIPeVtwab,
            this.H7xPrmBMrA,
            this.xfrPvUOe67,
            this.jwPPJedbpD,
            this.SxtPaEylTL,
            this.gK2PomqBuL,
            this.mbLPlUiXpJ,
            this.WkBPd5G8nq,
            this.DShP8gn78B,
            this.qmuP2PIgOU,
            this.WFcP1mci8Q,
            this.LjoPuCg4JF,
            this.ANVYRdmvwI,
            this.SorP71k06t,
            this.zfBPXiC89E,
            this.u2MP50UlDJ});
      this.toolStrip5.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.toolStrip5.Name = "toolStrip5";
      // 
      // XGmP3Z9lrV
      // 
      this.XGmP3Z9lrV.ForeColor = System.Drawing.Color.LightGray;
      this.XGmP3Z9lrV.Image = global::PLC.Dispensing.Properties.Resources.初始化;
      resources.ApplyResources(this.XGmP3Z9lrV, "XGmP3Z9lrV");
      this.XGmP3Z9lrV.Name = "XGmP3Z9lrV";
      this.XGmP3Z9lrV.Click += new System.EventHandler(this.AfRsn8rYcG);
      // 
      // pdsPi0QHbk
      // 
      this.pdsPi0QHbk.ForeColor = System.Drawing.Color.White;
      this.pdsPi0QHbk.Image = global::PLC.Dispensing.Properties.Resources.定位拍照;
      resources.ApplyResources(this.pdsPi0QHbk, "pdsPi0QHbk");
      this.pdsPi0QHbk.Name = "pdsPi0QHbk";
      this.pdsPi0QHbk.Click += new System.EventHandler(this.VZSsZc9C4r);
      // 
      // ahkPIJvgbY
      // 
      this.ahkPIJvgbY.ForeColor = System.Drawing.Color.White;
      this.ahkPIJvgbY.Image = global::PLC.Dispensing.Properties.Resources.测高;
      resources.ApplyResources(this.ahkPIJvgbY, "ahkPIJvgbY");
      this.ahkPIJvgbY.Name = "ahkPIJvgbY";
      this.ahkPIJvgbY.Click += new System.EventHandler(this.Byws1Qljt5);
      // 
      // npTPcX5plT
      // 
      this.npTPcX5plT.ForeColor = System.Drawing.Color.White;
      this.npTPcX5plT.Image = global::PLC.Dispensing.Properties.Resources.定位计算;
      resources.ApplyResources(this.npTPcX5plT, "npTPcX5plT");
      this.npTPcX5plT.Name = "npTPcX5plT";
      this.npTPcX5plT.Click += new System.EventHandler(this.xkksbxdsun);
      // 
      // wg0PKlWwqu
      // 
      this.wg0PKlWwqu.ForeColor = System.Drawing.Color.White;
      this.wg0PKlWwqu.Image = global::PLC.Dispensing.Properties.Resources.移动选择;
      resources.ApplyResources(this.wg0PKlWwqu, "wg0PKlWwqu");
      this.wg0PKlWwqu.Name = "wg0PKlWwqu";
      this.wg0PKlWwqu.Click += new System.EventHandler(this.FSusmAHEVc);
      // 
      // h0kYWhEBtT
      // 
      this.h0kYWhEBtT.ForeColor = System.Drawing.Color.White;
      this.h0kYWhEBtT.Image = global::PLC.Dispensing.Properties.Resources.点涂参数;
      resources.ApplyResources(this.h0kYWhEBtT, "h0kYWhEBtT");
      this.h0kYWhEBtT.Name = "h0kYWhEBtT";
      this.h0kYWhEBtT.Click += new System.EventHandler(this.AP4s0dLBa8);
      // 
      // O5hYmEIcY0
      // 
      this.O5hYmEIcY0.ForeColor = System.Drawing.Color.White;
      this.O5hYmEIcY0.Image = global::PLC.Dispensing.Properties.Resources.线段参数;
      resources.ApplyResources(this.O5hYmEIcY0, "O5hYmEIcY0");
      this.O5hYmEIcY0.Name = "O5hYmEIcY0";
      this.O5hYmEIcY0.Click += new System.EventHandler(this.HdwsfRN1WI);
      // 
      // lhGYCvCLt1
      // 
      this.lhGYCvCLt1.ForeColor = System.Drawing.Color.White;
      this.lhGYCvCLt1.Image = global::PLC.Dispensing.Properties.Resources.线段速度;
      resources.ApplyResources(this.lhGYCvCLt1, "lhGYCvCLt1");
      this.lhGYCvCLt1.Name = "lhGYCvCLt1";
      this.lhGYCvCLt1.Click += new System.EventHandler(this.zbdsvUPth8);
      // 
      // OucPgILGGc
      // 
      this.OucPgILGGc.ForeColor = System.Drawing.Color.White;
      this.OucPgILGGc.Image = global::PLC.Dispensing.Properties.Resources.延时;
      resources.ApplyResources(this.OucPgILGGc, "OucPgILGGc");
      this.OucPgILGGc.Name = "OucPgILGGc";
      this.OucPgILGGc.Click += new System.EventHandler(this.MvJsDDrbQB);
      // 
      // V5rY6N7r6i
      // 
      this.V5rY6N7r6i.ForeColor = System.Drawing.Color.White;
      this.V5rY6N7r6i.Image = global::PLC.Dispensing.Properties.Resources.标签;
      resources.ApplyResources(this.V5rY6N7r6i, "V5rY6N7r6i");
      this.V5rY6N7r6i.Name = "V5rY6N7r6i";
      this.V5rY6N7r6i.Click += new System.EventHandler(this.IDksgmv8Cj);
      // 
      // JKIPeVtwab
      // 
      this.JKIPeVtwab.Name = "JKIPeVtwab";
      resources.ApplyResources(this.JKIPeVtwab, "JKIPeVtwab");
      // 
      // H7xPrmBMrA
      // 
      this.H7xPrmBMrA.ForeColor = System.Drawing.Color.White;
      this.H7xPrmBMrA.Image = global::PLC.Dispensing.Properties.Resources.移动;
      resources.ApplyResources(this.H7xPrmBMrA, "H7xPrmBMrA");
      this.H7xPrmBMrA.Name = "H7xPrmBMrA";
      this.H7xPrmBMrA.Click += new System.EventHandler(this.l7As5eZf3J);
      // 
      // xfrPvUOe67
      // 
      this.xfrPvUOe67.ForeColor = System.Drawing.Color.White;
      this.xfrPvUOe67.Image = global::PLC.Dispensing.Properties.Resources.点涂;
      resources.ApplyResources(this.xfrPvUOe67, "xfrPvUOe67");
      this.xfrPvUOe67.Name = "xfrPvUOe67";
      this.xfrPvUOe67.Click += new System.EventHandler(this.Y0bsNI9IBl);
      // 
      // jwPPJedbpD
      // 
      this.jwPPJedbpD.ForeColor = System.Drawing.Color.White;
      this.jwPPJedbpD.Image = global::PLC.Dispensing.Properties.Resources.起始点;
      resources.ApplyResources(this.jwPPJedbpD, "jwPPJedbpD");
      this.jwPPJedbpD.Name = "jwPPJedbpD";
      this.jwPPJedbpD.Click += new System.EventHandler(this.Ools8yvbJT);
      // 
      // SxtPaEylTL
      // 
      this.SxtPaEylTL.ForeColor = System.Drawing.Color.White;
      this.SxtPaEylTL.Image = global::PLC.Dispensing.Properties.Resources.结束点;
      resources.ApplyResources(this.SxtPaEylTL, "SxtPaEylTL");
      this.SxtPaEylTL.Name = "SxtPaEylTL";
      this.SxtPaEylTL.Click += new System.EventHandler(this.hBns2fFHjg);
      // 
      // gK2PomqBuL
      // 
      this.gK2PomqBuL.ForeColor = System.Drawing.Color.White;
      this.gK2PomqBuL.Image = global::PLC.Dispensing.Properties.Resources.直线;
      resources.ApplyResources(this.gK2PomqBuL, "gK2PomqBuL");
      this.gK2PomqBuL.Name = "gK2PomqBuL";
      this.gK2PomqBuL.Click += new System.EventHandler(this.s2isinVlAr);
      // 
      // mbLPlUiXpJ
      // 
      this.mbLPlUiXpJ.ForeColor = System.Drawing.Color.White;
      this.mbLPlUiXpJ.Image = global::PLC.Dispensing.Properties.Resources.组合直线;
      resources.ApplyResources(this.mbLPlUiXpJ, "mbLPlUiXpJ");
      this.mbLPlUiXpJ.Name = "mbLPlUiXpJ";
      this.mbLPlUiXpJ.Click += new System.EventHandler(this.H3Ost3JR2M);
      // 
      // WkBPd5G8nq
      // 
      this.WkBPd5G8nq.ForeColor = System.Drawing.Color.White;
      this.WkBPd5G8nq.Image = global::PLC.Dispensing.Properties.Resources.转速;
      resources.ApplyResources(this.WkBPd5G8nq, "WkBPd5G8nq");
      this.WkBPd5G8nq.Name = "WkBPd5G8nq";
      this.WkBPd5G8nq.Click += new System.EventHandler(this.aLKscZgTtk);
      // 
      // DShP8gn78B
      // 
      this.DShP8gn78B.ForeColor = System.Drawing.Color.White;
      this.DShP8gn78B.Image = global::PLC.Dispensing.Properties.Resources.电机;
      resources.ApplyResources(this.DShP8gn78B, "DShP8gn78B");
      this.DShP8gn78B.Name = "DShP8gn78B";
      this.DShP8gn78B.Click += new System.EventHandler(this.zFXsIUQu7f);
      // 
      // qmuP2PIgOU
      // 
      this.qmuP2PIgOU.ForeColor = System.Drawing.Color.White;
      this.qmuP2PIgOU.Image = global::PLC.Dispensing.Properties.Resources.输出信号;
      resources.ApplyResources(this.qmuP2PIgOU, "qmuP2PIgOU");
      this.qmuP2PIgOU.Name = "qmuP2PIgOU";
      this.qmuP2PIgOU.Click += new System.EventHandler(this.qsdsuxhLEN);
      // 
      // WFcP1mci8Q
      // 
      this.WFcP1mci8Q.Name = "WFcP1mci8Q";
      resources.ApplyResources(this.WFcP1mci8Q, "WFcP1mci8Q");
      // 
      // LjoPuCg4JF
      // 
      this.LjoPuCg4JF.ForeColor = System.Drawing.Color.White;
      this.LjoPuCg4JF.Image = global::PLC.Dispensing.Properties.Resources.阵列;
      resources.ApplyResources(this.LjoPuCg4JF, "LjoPuCg4JF");
      this.LjoPuCg4JF.Name = "LjoPuCg4JF";
      this.LjoPuCg4JF.Click += new System.EventHandler(this.m3Vsh2vEjb);
      // 
      // ANVYRdmvwI
      // 
      this.ANVYRdmvwI.ForeColor = System.Drawing.Color.White;
      this.ANVYRdmvwI.Image = global::PLC.Dispensing.Properties.Resources.阵列元素;
      resources.ApplyResources(this.ANVYRdmvwI, "ANVYRdmvwI");
      this.ANVYRdmvwI.Name = "ANVYRdmvwI";
      this.ANVYRdmvwI.Click += new System.EventHandler(this.MoSsOtdQxy);
      // 
      // SorP71k06t
      // 
      this.SorP71k06t.ForeColor = System.Drawing.Color.White;
      this.SorP71k06t.Image = global::PLC.Dispensing.Properties.Resources.阵列结束;
      resources.ApplyResources(this.SorP71k06t, "SorP71k06t");
      this.SorP71k06t.Name = "SorP71k06t";
      this.SorP71k06t.Click += new System.EventHandler(this.Jcbs3boJXH);
      // 
      // zfBPXiC89E
      // 
      this.zfBPXiC89E.Name = "zfBPXiC89E";
      resources.ApplyResources(this.zfBPXiC89E, "zfBPXiC89E");
      // 
      // u2MP50UlDJ
      // 
      this.u2MP50UlDJ.ForeColor = System.Drawing.Color.White;
      this.u2MP50UlDJ.Image = global::PLC.Dispensing.Properties.Resources.驱动;
      resources.ApplyResources(this.u2MP50UlDJ, "u2MP50UlDJ");
      this.u2MP50UlDJ.Name = "u2MP50UlDJ";
      this.u2MP50UlDJ.Click += new System.EventHandler(this.WIEsL4fspQ);
      // 
      // QQYVTOqcRa
      // 
      resources.ApplyResources(this.QQYVTOqcRa, "QQYVTOqcRa");
      this.QQYVTOqcRa.Controls.Add(this.kxUVjNxgRx, 0, 0);
      this.QQYVTOqcRa.Controls.Add(this.ueeVDyanp0, 0, 1);
      this.QQYVTOqcRa.Name = "QQYVTOqcRa";
      // 
      // kxUVjNxgRx
      // 
      this.kxUVjNxgRx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.kxUVjNxgRx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.d9XVMJwYQ1,
            this.Vr0VUpvltv,
            this.jCQVwwcwPT,
            this.fKoVEcfoUs,
            this.zT6VnHt5so,
            this.merVmjHl0m});
      this.kxUVjNxgRx.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      resources.ApplyResources(this.kxUVjNxgRx, "kxUVjNxgRx");
      this.kxUVjNxgRx.Name = "kxUVjNxgRx";
      this.kxUVjNxgRx.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // d9XVMJwYQ1
      // 
      this.d9XVMJwYQ1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.d9XVMJwYQ1.ForeColor = System.Drawing.Color.White;
      this.d9XVMJwYQ1.Image = global::PLC.Dispensing.Properties.Resources.打开;
      resources.ApplyResources(this.d9XVMJwYQ1, "d9XVMJwYQ1");
      this.d9XVMJwYQ1.Name = "d9XVMJwYQ1";
      this.d9XVMJwYQ1.Click += new System.EventHandler(this.Kpq6kDqLt4);
      // 
      // Vr0VUpvltv
      // 
      this.Vr0VUpvltv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.Vr0VUpvltv.Image = global::PLC.Dispensing.Properties.Resources.新建;
      resources.ApplyResources(this.Vr0VUpvltv, "Vr0VUpvltv");
      this.Vr0VUpvltv.Name = "Vr0VUpvltv";
      this.Vr0VUpvltv.Click += new System.EventHandler(this.T0O69yqEvx);
      // 
      // jCQVwwcwPT
      // 
      this.jCQVwwcwPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.jCQVwwcwPT.Image = global::PLC.Dispensing.Properties.Resources.保存文件;
      resources.ApplyResources(this.jCQVwwcwPT, "jCQVwwcwPT");
      this.jCQVwwcwPT.Name = "jCQVwwcwPT";
      this.jCQVwwcwPT.Click += new System.EventHandler(this.QR86SyRhlf);
      // 
      // fKoVEcfoUs
      // 
      this.fKoVEcfoUs.Name = "fKoVEcfoUs";
      resources.ApplyResources(this.fKoVEcfoUs, "fKoVEcfoUs");
      // 
      // zT6VnHt5so
      // 
      this.zT6VnHt5so.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zT6VnHt5so.ForeColor = System.Drawing.Color.White;
      this.zT6VnHt5so.Image = global::PLC.Dispensing.Properties.Resources.删除文件;
      resources.ApplyResources(this.zT6VnHt5so, "zT6VnHt5so");
      this.zT6VnHt5so.Name = "zT6VnHt5so";
      this.zT6VnHt5so.Click += new System.EventHandler(this.X046HnMSOD);
      // 
      // merVmjHl0m
      // 
      this.merVmjHl0m.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.merVmjHl0m.Image = global::PLC.Dispensing.Properties.Resources.另存为;
      resources.ApplyResources(this.merVmjHl0m, "merVmjHl0m");
      this.merVmjHl0m.Name = "merVmjHl0m";
      this.merVmjHl0m.Click += new System.EventHandler(this.g6Z6Fg7FNF);
      // 
      // ueeVDyanp0
      // 
      this.ueeVDyanp0.Controls.Add(this.pJmPUcL1wa);
      resources.ApplyResources(this.ueeVDyanp0, "ueeVDyanp0");
      this.ueeVDyanp0.Name = "ueeVDyanp0";
      // 
      // pJmPUcL1wa
      // 
      this.pJmPUcL1wa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      resources.ApplyResources(this.pJmPUcL1wa, "pJmPUcL1wa");
      this.pJmPUcL1wa.Name = "pJmPUcL1wa";
      this.pJmPUcL1wa.Child = null;
      // 
      // IQHYwg4DvQ
      // 
      this.IQHYwg4DvQ.Name = "IQHYwg4DvQ";
      resources.ApplyResources(this.IQHYwg4DvQ, "IQHYwg4DvQ");
      // 
      // bYhP467dg4
      // 
      this.bYhP467dg4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      resources.ApplyResources(this.bYhP467dg4, "bYhP467dg4");
      this.bYhP467dg4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.K0XPhx5HQO,
            this.VkuPOLXkmO,
            this.da9YaOuNeN});
      this.bYhP467dg4.Name = "bYhP467dg4";
      // 
      // K0XPhx5HQO
      // 
      this.K0XPhx5HQO.ForeColor = System.Drawing.Color.White;
      this.K0XPhx5HQO.Name = "K0XPhx5HQO";
      resources.ApplyResources(this.K0XPhx5HQO, "K0XPhx5HQO");
      this.K0XPhx5HQO.DoubleClick += new System.EventHandler(this.MD2p7nwggq);
      // 
      // VkuPOLXkmO
      // 
      this.VkuPOLXkmO.ForeColor = System.Drawing.Color.White;
      this.VkuPOLXkmO.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
      this.VkuPOLXkmO.Name = "VkuPOLXkmO";
      resources.ApplyResources(this.VkuPOLXkmO, "VkuPOLXkmO");
      // 
      // da9YaOuNeN
      // 
      this.da9YaOuNeN.ForeColor = System.Drawing.Color.White;
      this.da9YaOuNeN.Margin = new System.Windows.Forms.Padding(50, 3, 0, 2);
      this.da9YaOuNeN.Name = "da9YaOuNeN";
      resources.ApplyResources(this.da9YaOuNeN, "da9YaOuNeN");
      // 
      // N40V4o0xpk
      // 
      this.N40V4o0xpk.Tick += new System.EventHandler(this.jyCpq4I5Be);
      // 
      // HpKVhF5UFD
      // 
      this.HpKVhF5UFD.Tick += new System.EventHandler(this.LwDp92GnUn);
      // 
      // vjtPRC7788
      // 
      this.vjtPRC7788.Tick += new System.EventHandler(this.OUepSTdTHJ);
      // 
      // oBHP9gtf58
      // 
      this.oBHP9gtf58.Interval = 50;
      this.oBHP9gtf58.Tick += new System.EventHandler(this.TAopZo2Wo4);
      // 
      // DisEdit
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.bYhP467dg4);
      this.Controls.Add(this.splitContainerEx1);
      this.DoubleBuffered = true;
      this.Name = "DisEdit";
      this.Load += new System.EventHandler(this.YmVptmlQ4s);
      this.Disposed += new System.EventHandler(this.FgHpuHYNhE);
      this.splitContainerEx1.Panel1.ResumeLayout(false);
      this.splitContainerEx1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).EndInit();
      this.splitContainerEx1.ResumeLayout(false);
      this.U8HPWsH6S4.ResumeLayout(false);
      this.U8HPWsH6S4.PerformLayout();
      this.dWCPCXn0gP.ResumeLayout(false);
      this.dWCPCXn0gP.PerformLayout();
      this.gcsPwcecmO.ResumeLayout(false);
      this.gcsPwcecmO.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treeView1)).EndInit();
      this.OZ3VO558Rl.ResumeLayout(false);
      this.toolStrip5.ResumeLayout(false);
      this.toolStrip5.PerformLayout();
      this.QQYVTOqcRa.ResumeLayout(false);
      this.QQYVTOqcRa.PerformLayout();
      this.kxUVjNxgRx.ResumeLayout(false);
      this.kxUVjNxgRx.PerformLayout();
      this.ueeVDyanp0.ResumeLayout(false);
      this.bYhP467dg4.ResumeLayout(false);
      this.bYhP467dg4.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
