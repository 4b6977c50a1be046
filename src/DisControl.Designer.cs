namespace PLC.Dispensing;

using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;
using static PLC.Dispensing.ControlPanelLayout;

partial class DisControl
{
    void SetupInput(PLCNumInput input, string name, int x, int y, ushort decimalPlaces, int tabIndex, PLC.Data.PLC.UserClass userClass)
    {
        input.AddrMaxMin = -1;
        input.BackColor = Color.DodgerBlue;
        input.DecimalPlaces = decimalPlaces;
        input.DTType = PLC.Data.PLC.DT_Type.D;
        input.ForeColor = Color.White;
        input.Location = new Point(x, y);
        input.LogName = name;
        input.Maximum = 100d;
        input.Minimum = 0d;
        input.Name = name;
        input.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
        input.Size = new Size(80, 26);
        input.TabIndex = tabIndex;
        input.TabStop = false;
        input.TextAlign = HorizontalAlignment.Right;
        input.Type = PLC.Data.PLC.Data_Type.Float;
        input.UserClass = userClass;
    }

    void SetupShow(PLCNumShow show, string name, int x, int y, ushort decimalPlaces, int tabIndex)
    {
        show.BackColor = Color.FromArgb(60, 60, 60);
        show.DecimalPlaces = decimalPlaces;
        show.DTType = PLC.Data.PLC.DT_Type.D;
        show.ForeColor = Color.White;
        show.Location = new Point(x, y);
        show.Name = name;
        show.ReadOnly = true;
        show.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
        show.Size = new Size(100, 26);
        show.TabIndex = tabIndex;
        show.TabStop = false;
        show.TextAlign = HorizontalAlignment.Right;
        show.Type = PLC.Data.PLC.Data_Type.Float;
        show.UserClass = PLC.Data.PLC.UserClass.Operator;
    }

    void SetupLabel(Label label, string name, int x, int y, int width, bool autoSize, ContentAlignment? textAlign)
    {
        if (autoSize) label.AutoSize = true;
        label.Location = new Point(x, y);
        label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        label.Name = name;
        label.Size = new Size(width, 16);
        if (textAlign.HasValue) label.TextAlign = textAlign.Value;
    }

    /// <summary>One monitor row: caption label, value, unit label.</summary>
    void SetupMonitor(Label caption, string captionName, PLCNumShow show, string showName, Label unit, string unitName, int column, int row, ushort decimalPlaces)
    {
        int x = column * 226;
        int y = 8 + row * 30;
        SetupLabel(caption, captionName, x, y + 5, 88, false, ContentAlignment.MiddleRight);
        SetupShow(show, showName, x + 88, y, decimalPlaces, row + column * 5);
        SetupLabel(unit, unitName, x + 190, y + 5, 30, true, ContentAlignment.MiddleLeft);
        监控tabPage.Controls.AddRange(new System.Windows.Forms.Control[] { caption, show, unit });
    }

    private void InitializeComponent()
    {
        var engineer = PLC.Data.PLC.UserClass.Engineer;
        var admin = PLC.Data.PLC.UserClass.Administrator;
        var right = ContentAlignment.MiddleRight;
        var left = ContentAlignment.MiddleLeft;

        components = new System.ComponentModel.Container();
        操作myTabControl = new MyTabControl();
        操作tabPage = new TabPage();
        监控myTabControl = new MyTabControl();
        监控tabPage = new TabPage();
        myTabControl1 = new MyTabControl();
        常规 = new TabPage();
        平台A = new TabPage();
        平台B = new TabPage();
        myGroupBox3 = new MyGroupBox();
        myGroupBox4 = new MyGroupBox();
        myGroupBoxA2 = new MyGroupBox();
        myGroupBox5 = new MyGroupBox();
        myGroupBox7 = new MyGroupBox();
        myGroupBox6 = new MyGroupBox();
        JogXL = new PLCButton();
        JogXR = new PLCButton();
        JogAYU = new PLCButton();
        JogAYD = new PLCButton();
        JogBYU = new PLCButton();
        JogBYD = new PLCButton();
        JogZU = new PLCButton();
        JogZD = new PLCButton();
        plcButton6 = new PLCButton();
        p单元A启用 = new PLCButton();
        p单元B启用 = new PLCButton();
        p出胶有效 = new PLCButton();
        p路径测试 = new PLCButton();
        p检测1 = new PLCButton();
        p检测2 = new PLCButton();
        pFOF启用 = new PLCButton();
        pFOF检测1 = new PLCButton();
        pFOF检测2 = new PLCButton();
        p基准A1 = new PLCButton();
        p基准A2 = new PLCButton();
        p基准B1 = new PLCButton();
        p基准B2 = new PLCButton();
        p校准A = new PLCButton();
        p校准B = new PLCButton();
        p擦胶 = new PLCButton();
        p喷液 = new PLCButton();
        p胶阀 = new PLCButton();
        pZ轴点胶 = new PLCButton();
        pZ轴等待 = new PLCButton();
        p擦胶位置 = new PLCButton();
        p排胶位置 = new PLCButton();
        p擦胶电机 = new PLCButton();
        p擦胶气缸 = new PLCButton();
        p取料A位置 = new PLCButton();
        p放料A位置 = new PLCButton();
        p取料B位置 = new PLCButton();
        p放料B位置 = new PLCButton();
        p平台A升降 = new PLCButton();
        p平台A真空1 = new PLCButton();
        p平台A真空2 = new PLCButton();
        p平台B升降 = new PLCButton();
        p平台B真空1 = new PLCButton();
        p平台B真空2 = new PLCButton();
        p固化启用 = new PLCButton();
        p固化A位置 = new PLCButton();
        p固化A升降 = new PLCButton();
        pUVA = new PLCButton();
        p固化B位置 = new PLCButton();
        p固化B升降 = new PLCButton();
        pUVB = new PLCButton();
        AxisX_Position = new PLCNumShow();
        AxisAY_Position = new PLCNumShow();
        AxisBY_Position = new PLCNumShow();
        AxisZ_Position = new PLCNumShow();
        D点胶计数Show = new PLCNumShow();
        L点胶压力Show = new PLCNumShow();
        L无尘布Show = new PLCNumShow();
        D点胶计时Show = new PLCNumShow();
        D计时合计Show = new PLCNumShow();
        D平台计时Show = new PLCNumShow();
        LZ相机位置 = new PLCNumInput();
        LZ点胶位置 = new PLCNumInput();
        D拍照延时 = new PLCNumInput();
        D点胶压力 = new PLCNumInput();
        D灌胶压力 = new PLCNumInput();
        D固化时间 = new PLCNumInput();
        L基准A相对X = new PLCNumInput();
        L基准A相对Y = new PLCNumInput();
        L基准A相对Z = new PLCNumInput();
        L取料位置A = new PLCNumInput();
        L放料位置A = new PLCNumInput();
        L固化位置A = new PLCNumInput();
        L基准B相对X = new PLCNumInput();
        L基准B相对Y = new PLCNumInput();
        L基准B相对Z = new PLCNumInput();
        L取料位置B = new PLCNumInput();
        L放料位置B = new PLCNumInput();
        L固化位置B = new PLCNumInput();
        U间隔 = new PLCComboBox();
        myComboBox1 = new MyComboBox();
        myButton1 = new MyButton();
        myButton2 = new MyButton();
        myButton3 = new MyButton();
        myButton打开路径 = new MyButton();
        imageList1 = new ImageList(components);
        imageList2 = new ImageList(components);
        c_NdividualImage1 = new ZalbetoAvision.C_NdividualImage();
        lAY = new Label();
        lBY = new Label();
        lBY1 = new Label();
        lZ = new Label();
        lZ1 = new Label();
        label1 = new Label();
        label2 = new Label();
        label3 = new Label();
        label4 = new Label();
        label5 = new Label();
        label6 = new Label();
        label7 = new Label();
        label8 = new Label();
        label9 = new Label();
        label10 = new Label();
        label11 = new Label();
        label12 = new Label();
        label13 = new Label();
        label14 = new Label();
        label15 = new Label();
        label16 = new Label();
        label17 = new Label();
        label18 = new Label();
        label19 = new Label();
        label20 = new Label();
        label21 = new Label();
        label24 = new Label();
        label25 = new Label();
        label26 = new Label();
        label27 = new Label();
        label28 = new Label();
        label29 = new Label();
        label30 = new Label();
        label32 = new Label();
        label34 = new Label();
        label37 = new Label();
        label38 = new Label();
        label39 = new Label();
        label40 = new Label();
        label41 = new Label();
        label42 = new Label();
        label43 = new Label();
        label44 = new Label();
        label45 = new Label();
        label46 = new Label();
        label51 = new Label();
        label52 = new Label();
        label67 = new Label();
        label68 = new Label();
        label69 = new Label();
        label79 = new Label();
        label82 = new Label();
        luv1 = new Label();
        luv2 = new Label();
        luv3 = new Label();
        luv4 = new Label();
        luv5 = new Label();
        luv6 = new Label();
        操作myTabControl.SuspendLayout();
        监控myTabControl.SuspendLayout();
        myTabControl1.SuspendLayout();
        SuspendLayout();

        // 操作: machine buttons
        操作myTabControl.Controls.Add(操作tabPage);
        SetupTabControl(操作myTabControl, nameof(操作myTabControl), 0, 0, 350, 0);
        SetupPage(操作tabPage, "操作", 0, 312);
        int index = 0;
        SetupButton(操作tabPage, JogXL, nameof(JogXL), index++);
        SetupButton(操作tabPage, JogXR, nameof(JogXR), index++);
        SetupButton(操作tabPage, JogAYU, nameof(JogAYU), index++);
        SetupButton(操作tabPage, JogAYD, nameof(JogAYD), index++);
        SetupButton(操作tabPage, JogBYU, nameof(JogBYU), index++);
        SetupButton(操作tabPage, JogBYD, nameof(JogBYD), index++);
        SetupButton(操作tabPage, JogZU, nameof(JogZU), index++);
        SetupButton(操作tabPage, JogZD, nameof(JogZD), index++);
        SetupButton(操作tabPage, p单元A启用, nameof(p单元A启用), index++);
        SetupButton(操作tabPage, p单元B启用, nameof(p单元B启用), index++);
        SetupButton(操作tabPage, p出胶有效, nameof(p出胶有效), index++);
        SetupButton(操作tabPage, p路径测试, nameof(p路径测试), index++);
        SetupButton(操作tabPage, p检测1, nameof(p检测1), index++);
        SetupButton(操作tabPage, p检测2, nameof(p检测2), index++);
        SetupButton(操作tabPage, pFOF启用, nameof(pFOF启用), index++);
        SetupButton(操作tabPage, pFOF检测1, nameof(pFOF检测1), index++);
        SetupButton(操作tabPage, pFOF检测2, nameof(pFOF检测2), index++);
        SetupButton(操作tabPage, p基准A1, nameof(p基准A1), index++);
        SetupButton(操作tabPage, p基准A2, nameof(p基准A2), index++);
        SetupButton(操作tabPage, p基准B1, nameof(p基准B1), index++);
        SetupButton(操作tabPage, p基准B2, nameof(p基准B2), index++);
        SetupButton(操作tabPage, p校准A, nameof(p校准A), index++);
        SetupButton(操作tabPage, p校准B, nameof(p校准B), index++);
        SetupButton(操作tabPage, p擦胶, nameof(p擦胶), index++);
        SetupButton(操作tabPage, p喷液, nameof(p喷液), index++);
        SetupButton(操作tabPage, p胶阀, nameof(p胶阀), index++);
        SetupButton(操作tabPage, pZ轴点胶, nameof(pZ轴点胶), index++);
        SetupButton(操作tabPage, pZ轴等待, nameof(pZ轴等待), index++);
        SetupButton(操作tabPage, p擦胶位置, nameof(p擦胶位置), index++);
        SetupButton(操作tabPage, p排胶位置, nameof(p排胶位置), index++);
        SetupButton(操作tabPage, p擦胶电机, nameof(p擦胶电机), index++);
        SetupButton(操作tabPage, p擦胶气缸, nameof(p擦胶气缸), index++);
        SetupButton(操作tabPage, p取料A位置, nameof(p取料A位置), index++);
        SetupButton(操作tabPage, p放料A位置, nameof(p放料A位置), index++);
        SetupButton(操作tabPage, p取料B位置, nameof(p取料B位置), index++);
        SetupButton(操作tabPage, p放料B位置, nameof(p放料B位置), index++);
        SetupButton(操作tabPage, p平台A升降, nameof(p平台A升降), index++);
        SetupButton(操作tabPage, p平台A真空1, nameof(p平台A真空1), index++);
        SetupButton(操作tabPage, p平台A真空2, nameof(p平台A真空2), index++);
        SetupButton(操作tabPage, p平台B升降, nameof(p平台B升降), index++);
        SetupButton(操作tabPage, p平台B真空1, nameof(p平台B真空1), index++);
        SetupButton(操作tabPage, p平台B真空2, nameof(p平台B真空2), index++);
        SetupButton(操作tabPage, p固化启用, nameof(p固化启用), index++);
        SetupButton(操作tabPage, p固化A位置, nameof(p固化A位置), index++);
        SetupButton(操作tabPage, p固化A升降, nameof(p固化A升降), index++);
        SetupButton(操作tabPage, pUVA, nameof(pUVA), index++);
        SetupButton(操作tabPage, p固化B位置, nameof(p固化B位置), index++);
        SetupButton(操作tabPage, p固化B升降, nameof(p固化B升降), index++);
        SetupButton(操作tabPage, pUVB, nameof(pUVB), index++);

        // 监控: axis positions and counters
        监控myTabControl.Controls.Add(监控tabPage);
        SetupTabControl(监控myTabControl, nameof(监控myTabControl), 460, 0, 200, 1);
        SetupPage(监控tabPage, "监控", 0, 162);
        SetupMonitor(label5, nameof(label5), AxisX_Position, nameof(AxisX_Position), label4, nameof(label4), 0, 0, 3);
        SetupMonitor(lAY, nameof(lAY), AxisAY_Position, nameof(AxisAY_Position), label1, nameof(label1), 0, 1, 3);
        SetupMonitor(lBY, nameof(lBY), AxisBY_Position, nameof(AxisBY_Position), lBY1, nameof(lBY1), 0, 2, 3);
        SetupMonitor(lZ, nameof(lZ), AxisZ_Position, nameof(AxisZ_Position), lZ1, nameof(lZ1), 0, 3, 3);
        SetupMonitor(label13, nameof(label13), D点胶计数Show, nameof(D点胶计数Show), label14, nameof(label14), 0, 4, 0);
        SetupMonitor(label15, nameof(label15), L点胶压力Show, nameof(L点胶压力Show), label16, nameof(label16), 1, 0, 2);
        SetupMonitor(label17, nameof(label17), L无尘布Show, nameof(L无尘布Show), label18, nameof(label18), 1, 1, 3);
        SetupMonitor(label7, nameof(label7), D点胶计时Show, nameof(D点胶计时Show), label8, nameof(label8), 1, 2, 0);
        SetupMonitor(label9, nameof(label9), D计时合计Show, nameof(D计时合计Show), label10, nameof(label10), 1, 3, 0);
        SetupMonitor(label11, nameof(label11), D平台计时Show, nameof(D平台计时Show), label12, nameof(label12), 1, 4, 0);

        // myTabControl1: parameters
        myTabControl1.Controls.Add(常规);
        myTabControl1.Controls.Add(平台A);
        myTabControl1.Controls.Add(平台B);
        SetupTabControl(myTabControl1, nameof(myTabControl1), 0, 350, 226, 2);

        常规.Controls.AddRange(new System.Windows.Forms.Control[] {
            label20, LZ相机位置, label19, label24, LZ点胶位置, label21, label3, D拍照延时, label6,
            label2, U间隔, label69, myGroupBox3, myGroupBox4 });
        SetupPage(常规, "常规", 0, 188);
        SetupLabel(label20, nameof(label20), 0, 15, 88, false, right);
        SetupInput(LZ相机位置, nameof(LZ相机位置), 87, 10, 3, 0, engineer);
        SetupLabel(label19, nameof(label19), 169, 15, 24, true, left);
        SetupLabel(label24, nameof(label24), 0, 51, 88, false, right);
        SetupInput(LZ点胶位置, nameof(LZ点胶位置), 87, 46, 3, 1, engineer);
        SetupLabel(label21, nameof(label21), 169, 51, 24, true, left);
        SetupLabel(label3, nameof(label3), 0, 87, 88, false, right);
        SetupInput(D拍照延时, nameof(D拍照延时), 87, 82, 0, 2, engineer);
        SetupLabel(label6, nameof(label6), 169, 87, 24, true, left);
        SetupLabel(label2, nameof(label2), 0, 123, 88, false, right);
        U间隔.BackColor = Color.DodgerBlue;
        U间隔.DropDownStyle = ComboBoxStyle.DropDownList;
        U间隔.ForeColor = Color.White;
        U间隔.Location = new Point(87, 118);
        U间隔.LogName = nameof(U间隔);
        U间隔.Name = nameof(U间隔);
        U间隔.Size = new Size(80, 26);
        U间隔.TabIndex = 3;
        U间隔.UserClass = engineer;
        SetupLabel(label69, nameof(label69), 169, 123, 24, true, left);

        myGroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            label26, D点胶压力, label28, label29, D灌胶压力, label30 });
        SetupGroupBox(myGroupBox3, nameof(myGroupBox3), 214, 4, 230, 84, 4);
        SetupLabel(label26, nameof(label26), 6, 25, 88, false, right);
        SetupInput(D点胶压力, nameof(D点胶压力), 94, 20, 2, 0, engineer);
        SetupLabel(label28, nameof(label28), 176, 25, 24, true, left);
        SetupLabel(label29, nameof(label29), 6, 55, 88, false, right);
        SetupInput(D灌胶压力, nameof(D灌胶压力), 94, 50, 2, 1, engineer);
        SetupLabel(label30, nameof(label30), 176, 55, 24, true, left);

        myGroupBox4.Controls.AddRange(new System.Windows.Forms.Control[] { luv1, D固化时间, luv2 });
        SetupGroupBox(myGroupBox4, nameof(myGroupBox4), 214, 94, 230, 54, 5);
        SetupLabel(luv1, nameof(luv1), 6, 25, 88, false, right);
        SetupInput(D固化时间, nameof(D固化时间), 94, 20, 0, 0, engineer);
        SetupLabel(luv2, nameof(luv2), 176, 25, 24, true, left);

        平台A.Controls.Add(myGroupBox5);
        平台A.Controls.Add(myGroupBoxA2);
        SetupPage(平台A, "平台A", 1, 188);

        myGroupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            luv3, L固化位置A, luv4, L取料位置A, label25, label27, label51, L放料位置A, label52 });
        SetupGroupBox(myGroupBox5, nameof(myGroupBox5), 190, 10, 210, 170, 1);
        SetupLabel(luv3, nameof(luv3), 6, 101, 88, false, right);
        SetupInput(L固化位置A, nameof(L固化位置A), 94, 96, 3, 2, admin);
        SetupLabel(luv4, nameof(luv4), 176, 101, 24, true, null);
        SetupInput(L取料位置A, nameof(L取料位置A), 94, 24, 3, 0, admin);
        SetupLabel(label25, nameof(label25), 6, 29, 88, false, right);
        SetupLabel(label27, nameof(label27), 176, 29, 24, true, null);
        SetupLabel(label51, nameof(label51), 6, 65, 88, false, right);
        SetupInput(L放料位置A, nameof(L放料位置A), 94, 60, 3, 1, admin);
        SetupLabel(label52, nameof(label52), 176, 65, 24, true, null);

        myGroupBoxA2.Controls.AddRange(new System.Windows.Forms.Control[] {
            label32, L基准A相对X, label34, label37, L基准A相对Y, label38, label43, L基准A相对Z, label44 });
        SetupGroupBox(myGroupBoxA2, nameof(myGroupBoxA2), 10, 10, 170, 170, 0);
        SetupLabel(label32, nameof(label32), 29, 29, 24, true, right);
        SetupInput(L基准A相对X, nameof(L基准A相对X), 52, 24, 3, 0, admin);
        SetupLabel(label34, nameof(label34), 134, 29, 24, true, null);
        SetupLabel(label37, nameof(label37), 29, 65, 24, true, right);
        SetupInput(L基准A相对Y, nameof(L基准A相对Y), 52, 60, 3, 1, admin);
        SetupLabel(label38, nameof(label38), 134, 65, 24, true, null);
        SetupLabel(label43, nameof(label43), 29, 101, 24, true, right);
        SetupInput(L基准A相对Z, nameof(L基准A相对Z), 52, 96, 3, 2, admin);
        SetupLabel(label44, nameof(label44), 134, 101, 24, true, null);

        平台B.Controls.Add(myGroupBox6);
        平台B.Controls.Add(myGroupBox7);
        SetupPage(平台B, "平台B", 2, 188);

        myGroupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
            luv5, L固化位置B, luv6, L取料位置B, label67, label68, label79, L放料位置B, label82 });
        SetupGroupBox(myGroupBox6, nameof(myGroupBox6), 190, 10, 210, 170, 1);
        SetupLabel(luv5, nameof(luv5), 6, 101, 88, false, right);
        SetupInput(L固化位置B, nameof(L固化位置B), 94, 96, 3, 2, admin);
        SetupLabel(luv6, nameof(luv6), 176, 101, 24, true, null);
        SetupInput(L取料位置B, nameof(L取料位置B), 94, 24, 3, 0, admin);
        SetupLabel(label67, nameof(label67), 6, 29, 88, false, right);
        SetupLabel(label68, nameof(label68), 176, 29, 24, true, null);
        SetupLabel(label79, nameof(label79), 6, 65, 88, false, right);
        SetupInput(L放料位置B, nameof(L放料位置B), 94, 60, 3, 1, admin);
        SetupLabel(label82, nameof(label82), 176, 65, 24, true, null);

        myGroupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
            label41, L基准B相对X, label42, label45, L基准B相对Y, label46, label39, L基准B相对Z, label40 });
        SetupGroupBox(myGroupBox7, nameof(myGroupBox7), 10, 10, 170, 170, 0);
        SetupLabel(label41, nameof(label41), 29, 29, 24, true, right);
        SetupInput(L基准B相对X, nameof(L基准B相对X), 52, 24, 3, 0, admin);
        SetupLabel(label42, nameof(label42), 134, 29, 24, true, left);
        SetupLabel(label45, nameof(label45), 29, 65, 24, true, right);
        SetupInput(L基准B相对Y, nameof(L基准B相对Y), 52, 60, 3, 1, admin);
        SetupLabel(label46, nameof(label46), 134, 65, 24, true, left);
        SetupLabel(label39, nameof(label39), 29, 101, 24, true, right);
        SetupInput(L基准B相对Z, nameof(L基准B相对Z), 52, 96, 3, 2, admin);
        SetupLabel(label40, nameof(label40), 134, 101, 24, true, left);

        // Camera: vision job, camera on/off, ROI, image
        myComboBox1.BackColor = Color.DimGray;
        myComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        myComboBox1.ForeColor = Color.White;
        myComboBox1.Location = new Point(464, 206);
        myComboBox1.LogName = nameof(myComboBox1);
        myComboBox1.Name = nameof(myComboBox1);
        myComboBox1.Size = new Size(120, 26);
        myComboBox1.TabIndex = 3;
        plcButton6.BackColor = Color.FromArgb(60, 60, 60);
        plcButton6.ForeColor = Color.White;
        plcButton6.Location = new Point(588, 204);
        plcButton6.LogName = nameof(plcButton6);
        plcButton6.Name = nameof(plcButton6);
        plcButton6.Size = new Size(80, 28);
        plcButton6.TabIndex = 4;
        plcButton6.UserClass = PLC.Data.PLC.UserClass.Operator;
        plcButton6.Click += ToggleCamButton_Click;
        myButton1.Location = new Point(672, 204);
        myButton1.Name = nameof(myButton1);
        myButton1.Size = new Size(60, 28);
        myButton1.TabIndex = 5;
        myButton1.Click += ClearRoiButton_Click;
        myButton2.Location = new Point(736, 204);
        myButton2.Name = nameof(myButton2);
        myButton2.Size = new Size(60, 28);
        myButton2.TabIndex = 6;
        myButton3.Location = new Point(800, 204);
        myButton3.Name = nameof(myButton3);
        myButton3.Size = new Size(60, 28);
        myButton3.TabIndex = 7;
        myButton打开路径.Location = new Point(864, 204);
        myButton打开路径.Name = nameof(myButton打开路径);
        myButton打开路径.Size = new Size(52, 28);
        myButton打开路径.TabIndex = 8;
        myButton打开路径.Text = "打开路径";
        imageList1.ColorDepth = ColorDepth.Depth32Bit;
        imageList1.ImageSize = new Size(16, 16);
        imageList2.ColorDepth = ColorDepth.Depth32Bit;
        imageList2.ImageSize = new Size(16, 16);
        c_NdividualImage1.Location = new Point(460, 236);
        c_NdividualImage1.Name = nameof(c_NdividualImage1);
        c_NdividualImage1.Size = new Size(460, 340);
        c_NdividualImage1.TabIndex = 9;
        c_NdividualImage1.TextStr = 1;

        // DisControl
        AutoScaleDimensions = new SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(40, 40, 40);
        Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
        Controls.Add(操作myTabControl);
        Controls.Add(监控myTabControl);
        Controls.Add(myTabControl1);
        Controls.Add(myComboBox1);
        Controls.Add(plcButton6);
        Controls.Add(myButton1);
        Controls.Add(myButton2);
        Controls.Add(myButton3);
        Controls.Add(myButton打开路径);
        Controls.Add(c_NdividualImage1);
        ForeColor = Color.White;
        Margin = new System.Windows.Forms.Padding(4);
        Name = nameof(DisControl);
        Size = new Size(920, 576);
        Load += DisControl_Load;
        Resize += DisControl_Resize;
        SizeChanged += DisControl_SizeChanged;
        Enter += DisControl_Enter;
        操作myTabControl.ResumeLayout(false);
        监控myTabControl.ResumeLayout(false);
        myTabControl1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
