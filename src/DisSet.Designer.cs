namespace PLC.Dispensing;

using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;

partial class DisSet
{
    private System.ComponentModel.IContainer components;
    public MyTabControl myTabControl1;
    public System.Windows.Forms.TabPage 常规;
    public PLCNumInput LZ等待位置;
    public System.Windows.Forms.Label label20;
    public System.Windows.Forms.Label label19;
    public System.Windows.Forms.Label label24;
    public PLCNumInput L针头尺寸;
    public System.Windows.Forms.Label label21;
    public System.Windows.Forms.TabPage 擦胶;
    public System.Windows.Forms.Label label87;
    public PLCNumInput L排胶Z;
    public System.Windows.Forms.Label label88;
    public System.Windows.Forms.Label label83;
    public PLCNumInput D擦胶次数;
    public System.Windows.Forms.Label label78;
    public System.Windows.Forms.Label label63;
    public PLCNumInput D卷带计数;
    public System.Windows.Forms.Label label64;
    public PLCNumInput D擦胶距离;
    public System.Windows.Forms.Label label70;
    public System.Windows.Forms.Label label71;
    public PLCNumInput D卷带距离;
    public System.Windows.Forms.Label label73;
    public System.Windows.Forms.Label label74;
    public PLCNumInput D提醒距离;
    public System.Windows.Forms.Label label76;
    public System.Windows.Forms.Label label77;
    public System.Windows.Forms.Label label57;
    public PLCNumInput L排胶X;
    public System.Windows.Forms.Label label58;
    public PLCNumInput L擦胶X;
    public System.Windows.Forms.Label label59;
    public System.Windows.Forms.Label label60;
    public System.Windows.Forms.Label label61;
    public PLCNumInput L擦胶Z;
    public System.Windows.Forms.Label label62;
    public System.Windows.Forms.TabPage 平台A;
    public MyGroupBox myGroupBoxA1;
    public PLCNumInput L间距A;
    public System.Windows.Forms.Label 间距AText1;
    public System.Windows.Forms.Label 间距AText;
    public System.Windows.Forms.Label label53;
    public PLCNumInput L基准AZ;
    public System.Windows.Forms.Label label54;
    public PLCNumInput L基准AX;
    public System.Windows.Forms.Label label31;
    public System.Windows.Forms.Label label33;
    public System.Windows.Forms.Label label35;
    public PLCNumInput L基准AY;
    public System.Windows.Forms.Label label36;
    public System.Windows.Forms.TabPage 平台B;
    public MyGroupBox myGroupBox8;
    public PLCNumInput L间距B;
    public System.Windows.Forms.Label 间距BText1;
    public System.Windows.Forms.Label 间距BText;
    public System.Windows.Forms.Label label55;
    public PLCNumInput L基准BZ;
    public System.Windows.Forms.Label label56;
    public PLCNumInput L基准BX;
    public System.Windows.Forms.Label label47;
    public System.Windows.Forms.Label label48;
    public System.Windows.Forms.Label label49;
    public PLCNumInput L基准BY;
    public System.Windows.Forms.Label label50;
    public MyGroupBox myGroupBox5;
    public System.Windows.Forms.Label luv3;
    public PLCNumInput L固化位置A;
    public System.Windows.Forms.Label luv4;
    public PLCNumInput L取料位置A;
    public System.Windows.Forms.Label label25;
    public System.Windows.Forms.Label label27;
    public System.Windows.Forms.Label label51;
    public PLCNumInput L放料位置A;
    public System.Windows.Forms.Label label52;
    public MyGroupBox myGroupBox6;
    public System.Windows.Forms.Label luv5;
    public PLCNumInput L固化位置B;
    public System.Windows.Forms.Label luv6;
    public PLCNumInput L取料位置B;
    public System.Windows.Forms.Label label67;
    public System.Windows.Forms.Label label68;
    public System.Windows.Forms.Label label79;
    public PLCNumInput L放料位置B;
    public System.Windows.Forms.Label label82;
    public System.Windows.Forms.Label label1;
    public System.Windows.Forms.Label label4;
    public PLCNumInput L针头抬升;
    private System.Windows.Forms.TabPage 时间设置;
    public PLCNumInput D校准吐胶;
    public System.Windows.Forms.Label label90;
    public System.Windows.Forms.Label label91;
    public PLCNumInput D排胶时间;
    public System.Windows.Forms.Label label80;
    public System.Windows.Forms.Label label81;
    public PLCNumInput D喷液时间;
    public System.Windows.Forms.Label label84;
    public System.Windows.Forms.Label label85;
    public System.Windows.Forms.Label label86;
    public PLCNumInput D喷液间隔;
    public System.Windows.Forms.Label label89;
    public System.Windows.Forms.Label label72;
    public PLCNumInput D擦胶间隔;
    public System.Windows.Forms.Label label75;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void SetupPage(System.Windows.Forms.TabPage page, int tabIndex)
    {
        page.BackColor = Color.FromArgb(40, 40, 40);
        page.Location = new Point(4, 34);
        page.Padding = new System.Windows.Forms.Padding(3);
        page.Size = new Size(452, 188);
        page.TabIndex = tabIndex;
    }

    void SetupGroupBox(MyGroupBox box, int x, int y, int width, int tabIndex)
    {
        box.BorderColor = Color.White;
        box.Door = false;
        box.DoorNum = 0;
        box.EEnabled = true;
        box.FlatStyle = FlatStyle.Flat;
        box.Home = false;
        box.Location = new Point(x, y);
        box.Man = false;
        box.ManualNum = 0;
        box.Size = new Size(width, 170);
        box.TabIndex = tabIndex;
        box.TabStop = false;
        box.UserClass = PLC.Data.PLC.UserClass.Operator;
    }

    void SetupInput(PLCNumInput input, int x, int y, ushort decimalPlaces, int tabIndex, PLC.Data.PLC.UserClass userClass)
    {
        input.Addr = 0;
        input.AddrMaxMin = -1;
        input.BackColor = Color.DodgerBlue;
        input.DecimalPlaces = decimalPlaces;
        input.Door = false;
        input.DoorNum = 0;
        input.DTType = PLC.Data.PLC.DT_Type.D;
        input.EEnabled = true;
        input.ForeColor = Color.White;
        input.Home = false;
        input.Location = new Point(x, y);
        input.LogName = "";
        input.Man = false;
        input.ManualNum = 0;
        input.MaxDifferent = 0d;
        input.Maximum = 100d;
        input.Minimum = 0d;
        input.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
        input.Size = new Size(80, 26);
        input.TabIndex = tabIndex;
        input.TabStop = false;
        input.TextAlign = HorizontalAlignment.Right;
        input.Type = PLC.Data.PLC.Data_Type.Float;
        input.UserClass = userClass;
    }

    void SetupLabel(System.Windows.Forms.Label label, int x, int y, int width, int tabIndex, bool autoSize, ContentAlignment? textAlign)
    {
        if (autoSize) label.AutoSize = true;
        label.Location = new Point(x, y);
        label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        label.Size = new Size(width, 16);
        label.TabIndex = tabIndex;
        if (textAlign.HasValue) label.TextAlign = textAlign.Value;
    }

    private void InitializeComponent()
    {
        var engineer = PLC.Data.PLC.UserClass.Engineer;
        var admin = PLC.Data.PLC.UserClass.Administrator;
        var right = ContentAlignment.MiddleRight;
        var left = ContentAlignment.MiddleLeft;

        myTabControl1 = new MyTabControl();
        常规 = new System.Windows.Forms.TabPage();
        label1 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        L针头抬升 = new PLCNumInput();
        LZ等待位置 = new PLCNumInput();
        label20 = new System.Windows.Forms.Label();
        label19 = new System.Windows.Forms.Label();
        label24 = new System.Windows.Forms.Label();
        label21 = new System.Windows.Forms.Label();
        L针头尺寸 = new PLCNumInput();
        擦胶 = new System.Windows.Forms.TabPage();
        label87 = new System.Windows.Forms.Label();
        L排胶Z = new PLCNumInput();
        label88 = new System.Windows.Forms.Label();
        label83 = new System.Windows.Forms.Label();
        D擦胶次数 = new PLCNumInput();
        label78 = new System.Windows.Forms.Label();
        label63 = new System.Windows.Forms.Label();
        D卷带计数 = new PLCNumInput();
        label64 = new System.Windows.Forms.Label();
        D擦胶距离 = new PLCNumInput();
        label70 = new System.Windows.Forms.Label();
        label71 = new System.Windows.Forms.Label();
        D卷带距离 = new PLCNumInput();
        label73 = new System.Windows.Forms.Label();
        label74 = new System.Windows.Forms.Label();
        D提醒距离 = new PLCNumInput();
        label76 = new System.Windows.Forms.Label();
        label77 = new System.Windows.Forms.Label();
        label57 = new System.Windows.Forms.Label();
        L排胶X = new PLCNumInput();
        label58 = new System.Windows.Forms.Label();
        L擦胶X = new PLCNumInput();
        label59 = new System.Windows.Forms.Label();
        label60 = new System.Windows.Forms.Label();
        label61 = new System.Windows.Forms.Label();
        L擦胶Z = new PLCNumInput();
        label62 = new System.Windows.Forms.Label();
        时间设置 = new System.Windows.Forms.TabPage();
        D校准吐胶 = new PLCNumInput();
        label90 = new System.Windows.Forms.Label();
        label91 = new System.Windows.Forms.Label();
        D排胶时间 = new PLCNumInput();
        label80 = new System.Windows.Forms.Label();
        label81 = new System.Windows.Forms.Label();
        D喷液时间 = new PLCNumInput();
        label84 = new System.Windows.Forms.Label();
        label85 = new System.Windows.Forms.Label();
        label86 = new System.Windows.Forms.Label();
        D喷液间隔 = new PLCNumInput();
        label89 = new System.Windows.Forms.Label();
        label72 = new System.Windows.Forms.Label();
        D擦胶间隔 = new PLCNumInput();
        label75 = new System.Windows.Forms.Label();
        平台A = new System.Windows.Forms.TabPage();
        myGroupBox5 = new MyGroupBox();
        luv3 = new System.Windows.Forms.Label();
        L固化位置A = new PLCNumInput();
        luv4 = new System.Windows.Forms.Label();
        L取料位置A = new PLCNumInput();
        label25 = new System.Windows.Forms.Label();
        label27 = new System.Windows.Forms.Label();
        label51 = new System.Windows.Forms.Label();
        L放料位置A = new PLCNumInput();
        label52 = new System.Windows.Forms.Label();
        myGroupBoxA1 = new MyGroupBox();
        L间距A = new PLCNumInput();
        间距AText1 = new System.Windows.Forms.Label();
        间距AText = new System.Windows.Forms.Label();
        label53 = new System.Windows.Forms.Label();
        L基准AZ = new PLCNumInput();
        label54 = new System.Windows.Forms.Label();
        L基准AX = new PLCNumInput();
        label31 = new System.Windows.Forms.Label();
        label33 = new System.Windows.Forms.Label();
        label35 = new System.Windows.Forms.Label();
        L基准AY = new PLCNumInput();
        label36 = new System.Windows.Forms.Label();
        平台B = new System.Windows.Forms.TabPage();
        myGroupBox6 = new MyGroupBox();
        luv5 = new System.Windows.Forms.Label();
        L固化位置B = new PLCNumInput();
        luv6 = new System.Windows.Forms.Label();
        L取料位置B = new PLCNumInput();
        label67 = new System.Windows.Forms.Label();
        label68 = new System.Windows.Forms.Label();
        label79 = new System.Windows.Forms.Label();
        L放料位置B = new PLCNumInput();
        label82 = new System.Windows.Forms.Label();
        myGroupBox8 = new MyGroupBox();
        L间距B = new PLCNumInput();
        间距BText1 = new System.Windows.Forms.Label();
        间距BText = new System.Windows.Forms.Label();
        label55 = new System.Windows.Forms.Label();
        L基准BZ = new PLCNumInput();
        label56 = new System.Windows.Forms.Label();
        L基准BX = new PLCNumInput();
        label47 = new System.Windows.Forms.Label();
        label48 = new System.Windows.Forms.Label();
        label49 = new System.Windows.Forms.Label();
        L基准BY = new PLCNumInput();
        label50 = new System.Windows.Forms.Label();
        myTabControl1.SuspendLayout();
        常规.SuspendLayout();
        擦胶.SuspendLayout();
        时间设置.SuspendLayout();
        平台A.SuspendLayout();
        myGroupBox5.SuspendLayout();
        myGroupBoxA1.SuspendLayout();
        平台B.SuspendLayout();
        myGroupBox6.SuspendLayout();
        myGroupBox8.SuspendLayout();
        SuspendLayout();

        // myTabControl1
        myTabControl1.Controls.Add(常规);
        myTabControl1.Controls.Add(擦胶);
        myTabControl1.Controls.Add(时间设置);
        myTabControl1.Controls.Add(平台A);
        myTabControl1.Controls.Add(平台B);
        myTabControl1.CustomBackColor = Color.FromArgb(60, 60, 60);
        myTabControl1.CustomForeColor = Color.White;
        myTabControl1.Dock = DockStyle.Fill;
        myTabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
        myTabControl1.ItemSize = new Size(100, 30);
        myTabControl1.Location = new Point(0, 0);
        myTabControl1.SelectedIndex = 0;
        myTabControl1.Size = new Size(460, 226);
        myTabControl1.TabIndex = 63;

        // 常规
        常规.Controls.AddRange(new System.Windows.Forms.Control[] {
            label1, label4, L针头抬升, LZ等待位置, label20, label19, label24, label21, L针头尺寸 });
        SetupPage(常规, 0);
        SetupLabel(label1, 0, 87, 88, 21, false, right);
        SetupLabel(label4, 169, 87, 24, 19, true, left);
        SetupInput(L针头抬升, 87, 82, 3, 20, engineer);
        SetupInput(LZ等待位置, 87, 10, 3, 9, engineer);
        SetupLabel(label20, 0, 15, 88, 7, false, right);
        SetupLabel(label19, 169, 15, 24, 8, true, left);
        SetupLabel(label24, 0, 51, 88, 13, false, right);
        SetupLabel(label21, 169, 51, 24, 11, true, left);
        SetupInput(L针头尺寸, 87, 46, 3, 12, engineer);

        // 擦胶
        擦胶.Controls.AddRange(new System.Windows.Forms.Control[] {
            label87, L排胶Z, label88, label83, D擦胶次数, label78, label63, D卷带计数, label64,
            D擦胶距离, label70, label71, D卷带距离, label73, label74, D提醒距离, label76, label77,
            label57, L排胶X, label58, L擦胶X, label59, label60, label61, L擦胶Z, label62 });
        SetupPage(擦胶, 2);
        SetupLabel(label87, 7, 123, 80, 62, false, right);
        SetupInput(L排胶Z, 87, 118, 3, 64, engineer);
        SetupLabel(label88, 169, 123, 24, 63, true, left);
        SetupLabel(label83, 386, 15, 32, 61, true, left);
        SetupInput(D擦胶次数, 304, 10, 0, 41, engineer);
        SetupLabel(label78, 224, 15, 80, 39, false, right);
        SetupLabel(label63, 224, 87, 80, 36, false, right);
        SetupInput(D卷带计数, 304, 82, 0, 38, engineer);
        SetupLabel(label64, 386, 87, 32, 37, true, left);
        SetupInput(D擦胶距离, 304, 46, 3, 28, engineer);
        SetupLabel(label70, 224, 51, 80, 24, false, right);
        SetupLabel(label71, 386, 51, 24, 26, true, left);
        SetupInput(D卷带距离, 304, 118, 3, 29, engineer);
        SetupLabel(label73, 386, 158, 24, 32, true, left);
        SetupLabel(label74, 224, 123, 80, 25, false, right);
        SetupInput(D提醒距离, 304, 153, 0, 35, engineer);
        SetupLabel(label76, 386, 123, 24, 27, true, left);
        SetupLabel(label77, 224, 158, 80, 31, false, right);
        SetupLabel(label57, 7, 87, 80, 19, false, right);
        SetupInput(L排胶X, 87, 82, 3, 21, engineer);
        SetupLabel(label58, 169, 87, 24, 20, true, left);
        SetupInput(L擦胶X, 87, 10, 3, 9, engineer);
        SetupLabel(label59, 7, 15, 80, 7, false, right);
        SetupLabel(label60, 169, 15, 24, 8, true, left);
        SetupLabel(label61, 7, 51, 80, 10, false, right);
        SetupInput(L擦胶Z, 87, 46, 3, 12, engineer);
        SetupLabel(label62, 169, 51, 24, 11, true, left);

        // 时间设置
        时间设置.Controls.AddRange(new System.Windows.Forms.Control[] {
            D校准吐胶, label90, label91, D排胶时间, label80, label81, D喷液时间, label84,
            label85, label86, D喷液间隔, label89, label72, D擦胶间隔, label75 });
        SetupPage(时间设置, 4);
        SetupInput(D校准吐胶, 87, 82, 2, 82, engineer);
        SetupLabel(label90, 7, 87, 80, 80, false, right);
        SetupLabel(label91, 169, 87, 16, 81, true, left);
        SetupInput(D排胶时间, 87, 46, 2, 79, engineer);
        SetupLabel(label80, 7, 51, 80, 77, false, right);
        SetupLabel(label81, 169, 51, 16, 78, true, left);
        SetupInput(D喷液时间, 87, 118, 2, 73, engineer);
        SetupLabel(label84, 7, 123, 80, 71, false, right);
        SetupLabel(label85, 169, 123, 16, 72, true, left);
        SetupLabel(label86, 7, 159, 80, 74, false, right);
        SetupInput(D喷液间隔, 87, 154, 0, 76, engineer);
        SetupLabel(label89, 169, 159, 16, 75, true, left);
        SetupLabel(label72, 7, 15, 80, 68, false, right);
        SetupInput(D擦胶间隔, 87, 10, 0, 70, engineer);
        SetupLabel(label75, 169, 15, 16, 69, true, left);

        // 平台A
        平台A.Controls.Add(myGroupBox5);
        平台A.Controls.Add(myGroupBoxA1);
        SetupPage(平台A, 1);

        myGroupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            luv3, L固化位置A, luv4, L取料位置A, label25, label27, label51, L放料位置A, label52 });
        SetupGroupBox(myGroupBox5, 190, 10, 210, 67);
        SetupLabel(luv3, 6, 101, 88, 19, false, right);
        SetupInput(L固化位置A, 94, 96, 3, 21, admin);
        SetupLabel(luv4, 176, 101, 24, 20, true, null);
        SetupInput(L取料位置A, 94, 24, 3, 9, admin);
        SetupLabel(label25, 6, 29, 88, 7, false, right);
        SetupLabel(label27, 176, 29, 24, 8, true, null);
        SetupLabel(label51, 6, 65, 88, 10, false, right);
        SetupInput(L放料位置A, 94, 60, 3, 12, admin);
        SetupLabel(label52, 176, 65, 24, 11, true, null);

        myGroupBoxA1.Controls.AddRange(new System.Windows.Forms.Control[] {
            L间距A, 间距AText1, 间距AText, label53, L基准AZ, label54, L基准AX, label31,
            label33, label35, L基准AY, label36 });
        SetupGroupBox(myGroupBoxA1, 10, 10, 170, 17);
        SetupInput(L间距A, 52, 132, 3, 18, admin);
        SetupLabel(间距AText1, 134, 137, 24, 17, true, null);
        SetupLabel(间距AText, 5, 137, 48, 16, true, right);
        SetupLabel(label53, 29, 101, 24, 13, true, right);
        SetupInput(L基准AZ, 52, 96, 3, 15, admin);
        SetupLabel(label54, 134, 101, 24, 14, true, null);
        SetupInput(L基准AX, 52, 24, 3, 9, admin);
        SetupLabel(label31, 29, 29, 24, 7, true, right);
        SetupLabel(label33, 134, 29, 24, 8, true, null);
        SetupLabel(label35, 29, 65, 24, 10, true, right);
        SetupInput(L基准AY, 52, 60, 3, 12, admin);
        SetupLabel(label36, 134, 65, 24, 11, true, null);

        // 平台B
        平台B.Controls.Add(myGroupBox6);
        平台B.Controls.Add(myGroupBox8);
        SetupPage(平台B, 3);

        myGroupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
            luv5, L固化位置B, luv6, L取料位置B, label67, label68, label79, L放料位置B, label82 });
        SetupGroupBox(myGroupBox6, 190, 10, 210, 68);
        SetupLabel(luv5, 6, 101, 88, 19, false, right);
        SetupInput(L固化位置B, 94, 96, 3, 21, admin);
        SetupLabel(luv6, 176, 101, 24, 20, true, null);
        SetupInput(L取料位置B, 94, 24, 3, 9, admin);
        SetupLabel(label67, 6, 29, 88, 7, false, right);
        SetupLabel(label68, 176, 29, 24, 8, true, null);
        SetupLabel(label79, 6, 65, 88, 10, false, right);
        SetupInput(L放料位置B, 94, 60, 3, 12, admin);
        SetupLabel(label82, 176, 65, 24, 11, true, null);

        myGroupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
            L间距B, 间距BText1, 间距BText, label55, L基准BZ, label56, L基准BX, label47,
            label48, label49, L基准BY, label50 });
        SetupGroupBox(myGroupBox8, 10, 10, 170, 17);
        SetupInput(L间距B, 52, 132, 3, 21, admin);
        SetupLabel(间距BText1, 134, 137, 24, 20, true, null);
        SetupLabel(间距BText, 5, 137, 48, 19, true, right);
        SetupLabel(label55, 29, 101, 24, 16, true, right);
        SetupInput(L基准BZ, 52, 96, 3, 18, admin);
        SetupLabel(label56, 134, 101, 24, 17, true, left);
        SetupInput(L基准BX, 52, 24, 3, 9, admin);
        SetupLabel(label47, 29, 29, 24, 7, true, right);
        SetupLabel(label48, 134, 29, 24, 8, true, left);
        SetupLabel(label49, 29, 65, 24, 10, true, right);
        SetupInput(L基准BY, 52, 60, 3, 12, admin);
        SetupLabel(label50, 134, 65, 24, 11, true, left);

        // DisSet
        AutoScaleDimensions = new SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(40, 40, 40);
        Controls.Add(myTabControl1);
        Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
        ForeColor = Color.White;
        Margin = new System.Windows.Forms.Padding(4);
        Size = new Size(460, 226);
        Load += new System.EventHandler(界面初始化);
        myTabControl1.ResumeLayout(false);
        常规.ResumeLayout(false);
        常规.PerformLayout();
        擦胶.ResumeLayout(false);
        擦胶.PerformLayout();
        时间设置.ResumeLayout(false);
        时间设置.PerformLayout();
        平台A.ResumeLayout(false);
        myGroupBox5.ResumeLayout(false);
        myGroupBox5.PerformLayout();
        myGroupBoxA1.ResumeLayout(false);
        myGroupBoxA1.PerformLayout();
        平台B.ResumeLayout(false);
        myGroupBox6.ResumeLayout(false);
        myGroupBox6.PerformLayout();
        myGroupBox8.ResumeLayout(false);
        myGroupBox8.PerformLayout();
        ResumeLayout(false);
    }
}
