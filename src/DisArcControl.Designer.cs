namespace PLC.Dispensing;

using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;
using static PLC.Dispensing.ControlPanelLayout;

partial class DisArcControl
{
    void SetupShow(PLCNumShow show, string name, int x, int y, ushort decimalPlaces, int tabIndex)
    {
        show.BackColor = show is PLCNumInput ? Color.DodgerBlue : Color.FromArgb(60, 60, 60);
        show.DecimalPlaces = decimalPlaces;
        show.DTType = PLC.Data.PLC.DT_Type.D;
        show.ForeColor = Color.White;
        show.Location = new Point(x, y);
        show.Name = name;
        show.ShowMode = PLC.Data.PLC.ShowModeEnum.Number;
        show.Size = new Size(80, 26);
        show.TabIndex = tabIndex;
        show.TabStop = false;
        show.TextAlign = HorizontalAlignment.Right;
        show.Type = PLC.Data.PLC.Data_Type.Float;
        show.UserClass = PLC.Data.PLC.UserClass.Operator;
        if (show is PLCNumInput input)
        {
            input.LogName = name;
            input.UserClass = PLC.Data.PLC.UserClass.Engineer;
        }
    }

    void SetupLabel(Label label, string name, int x, int y, int width, ContentAlignment textAlign)
    {
        label.Location = new Point(x, y);
        label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        label.Name = name;
        label.Size = new Size(width, 16);
        label.TextAlign = textAlign;
    }

    /// <summary>One value row inside parent: caption label, value field, unit label.</summary>
    void SetupRow(System.Windows.Forms.Control parent, Label caption, string captionName, PLCNumShow show, string showName, Label unit, string unitName, int x, int y, ushort decimalPlaces, int tabIndex)
    {
        SetupLabel(caption, captionName, x, y + 5, 88, ContentAlignment.MiddleRight);
        SetupShow(show, showName, x + 88, y, decimalPlaces, tabIndex);
        SetupLabel(unit, unitName, x + 170, y + 5, 36, ContentAlignment.MiddleLeft);
        parent.Controls.AddRange(new System.Windows.Forms.Control[] { caption, show, unit });
    }

    /// <summary>
    /// The monitor page: the five axis positions of the group and the station's counters, each
    /// with its caption and unit label.
    /// </summary>
    void InitAxisMonitor()
    {
        监控tabPage.SuspendLayout();
        SetupRow(监控tabPage, label1, nameof(label1), AxisX_Position, nameof(AxisX_Position), lX1, nameof(lX1), 0, 8, 3, 0);
        SetupRow(监控tabPage, lY, nameof(lY), AxisY_Position, nameof(AxisY_Position), lY1, nameof(lY1), 0, 38, 3, 1);
        SetupRow(监控tabPage, lZ, nameof(lZ), AxisZ_Position, nameof(AxisZ_Position), lZ1, nameof(lZ1), 0, 68, 3, 2);
        SetupRow(监控tabPage, lA, nameof(lA), AxisA_Position, nameof(AxisA_Position), lA1, nameof(lA1), 0, 98, 3, 3);
        SetupRow(监控tabPage, lC, nameof(lC), AxisC_Position, nameof(AxisC_Position), lC1, nameof(lC1), 0, 128, 3, 4);
        SetupRow(监控tabPage, label13, nameof(label13), D点胶计数Show, nameof(D点胶计数Show), label14, nameof(label14), 0, 158, 0, 5);
        SetupRow(监控tabPage, label15, nameof(label15), L点胶压力Show, nameof(L点胶压力Show), label16, nameof(label16), 226, 8, 3, 6);
        SetupRow(监控tabPage, label17, nameof(label17), L无尘布Show, nameof(L无尘布Show), label18, nameof(label18), 226, 38, 0, 7);
        SetupRow(监控tabPage, label7, nameof(label7), D点胶计时Show, nameof(D点胶计时Show), label8, nameof(label8), 226, 68, 3, 8);
        SetupRow(监控tabPage, label9, nameof(label9), D计时合计Show, nameof(D计时合计Show), label10, nameof(label10), 226, 98, 3, 9);
        SetupRow(监控tabPage, label11, nameof(label11), D平台计时Show, nameof(D平台计时Show), label12, nameof(label12), 226, 128, 3, 10);
        lX1.Text = lY1.Text = lZ1.Text = "mm";
        lA1.Text = lC1.Text = "°";
        label1.Text = "X";
        lY.Text = "Y";
        lZ.Text = "Z";
        lA.Text = "A";
        lC.Text = "C";
        监控tabPage.ResumeLayout(false);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        操作myTabControl = new MyTabControl();
        操作tabPage = new TabPage();
        监控myTabControl = new MyTabControl();
        监控tabPage = new TabPage();
        myTabControl1 = new MyTabControl();
        常规 = new TabPage();
        平台A = new TabPage();
        myGroupBox3 = new MyGroupBox();
        myGroupBox4 = new MyGroupBox();
        myGroupBox5 = new MyGroupBox();
        myGroupBoxA1 = new MyGroupBox();
        myGroupBoxA2 = new MyGroupBox();
        JogXL = new PLCButton();
        JogXR = new PLCButton();
        JogYU = new PLCButton();
        JogYD = new PLCButton();
        JogZU = new PLCButton();
        JogZD = new PLCButton();
        JogAF = new PLCButton();
        JogAR = new PLCButton();
        JogCF = new PLCButton();
        JogCR = new PLCButton();
        p单元A启用 = new PLCButton();
        p出胶有效 = new PLCButton();
        pZ轴等待 = new PLCButton();
        pZ轴点胶 = new PLCButton();
        p基准A1 = new PLCButton();
        p检测 = new PLCButton();
        p测高 = new PLCButton();
        p擦胶气缸 = new PLCButton();
        p擦胶电机 = new PLCButton();
        p擦胶位置 = new PLCButton();
        p排胶位置 = new PLCButton();
        p喷液 = new PLCButton();
        p擦胶 = new PLCButton();
        p胶阀 = new PLCButton();
        p路径测试 = new PLCButton();
        p取料位置 = new PLCButton();
        p放料位置 = new PLCButton();
        p平台真空 = new PLCButton();
        p校准A = new PLCButton();
        plcButton6 = new PLCButton();
        AxisX_Position = new PLCNumShow();
        AxisY_Position = new PLCNumShow();
        AxisZ_Position = new PLCNumShow();
        AxisA_Position = new PLCNumShow();
        AxisC_Position = new PLCNumShow();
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
        L取料位置A = new PLCNumInput();
        L放料位置A = new PLCNumInput();
        L基准AX = new PLCNumInput();
        L基准AY = new PLCNumInput();
        L基准AZ = new PLCNumInput();
        L基准A相对X = new PLCNumInput();
        L基准A相对Y = new PLCNumInput();
        L基准A相对Z = new PLCNumInput();
        U间隔 = new PLCComboBox();
        myComboBox分割 = new MyComboBox();
        myButton1 = new MyButton();
        myButton2 = new MyButton();
        myButton3 = new MyButton();
        myButton打开路径 = new MyButton();
        imageList1 = new ImageList(components);
        imageList2 = new ImageList(components);
        c_NdividualImage1 = new ZalbetoAvision.C_NdividualImage();
        lX1 = new Label();
        lY = new Label();
        lY1 = new Label();
        lZ = new Label();
        lZ1 = new Label();
        lA = new Label();
        lA1 = new Label();
        lC = new Label();
        lC1 = new Label();
        label1 = new Label();
        label2 = new Label();
        label3 = new Label();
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
        label29 = new Label();
        label31 = new Label();
        label32 = new Label();
        label33 = new Label();
        label34 = new Label();
        label35 = new Label();
        label36 = new Label();
        label37 = new Label();
        label38 = new Label();
        label43 = new Label();
        label44 = new Label();
        label51 = new Label();
        label52 = new Label();
        label53 = new Label();
        label54 = new Label();
        label69 = new Label();
        操作myTabControl.SuspendLayout();
        监控myTabControl.SuspendLayout();
        myTabControl1.SuspendLayout();
        SuspendLayout();

        // 操作: jog and machine buttons
        操作myTabControl.Controls.Add(操作tabPage);
        SetupTabControl(操作myTabControl, nameof(操作myTabControl), 0, 0, 350, 0);
        SetupPage(操作tabPage, "操作", 0, 312);
        int index = 0;
        SetupButton(操作tabPage, JogXL, nameof(JogXL), index++);
        SetupButton(操作tabPage, JogXR, nameof(JogXR), index++);
        SetupButton(操作tabPage, JogYU, nameof(JogYU), index++);
        SetupButton(操作tabPage, JogYD, nameof(JogYD), index++);
        SetupButton(操作tabPage, JogZU, nameof(JogZU), index++);
        SetupButton(操作tabPage, JogZD, nameof(JogZD), index++);
        SetupButton(操作tabPage, JogAF, nameof(JogAF), index++);
        SetupButton(操作tabPage, JogAR, nameof(JogAR), index++);
        SetupButton(操作tabPage, JogCF, nameof(JogCF), index++);
        SetupButton(操作tabPage, JogCR, nameof(JogCR), index++);
        SetupButton(操作tabPage, p单元A启用, nameof(p单元A启用), index++);
        SetupButton(操作tabPage, p出胶有效, nameof(p出胶有效), index++);
        // The unit and glue enables toggle their holding bits.
        p单元A启用.WType = p单元A启用.RType = p出胶有效.WType = p出胶有效.RType = PLC.Data.PLC.Bit_Type.HR;
        p单元A启用.SetType = p出胶有效.SetType = PLC.Control.Main.Base.SetType.选择改;
        SetupButton(操作tabPage, pZ轴等待, nameof(pZ轴等待), index++);
        SetupButton(操作tabPage, pZ轴点胶, nameof(pZ轴点胶), index++);
        SetupButton(操作tabPage, p基准A1, nameof(p基准A1), index++);
        SetupButton(操作tabPage, p检测, nameof(p检测), index++);
        SetupButton(操作tabPage, p测高, nameof(p测高), index++);
        SetupButton(操作tabPage, p校准A, nameof(p校准A), index++);
        SetupButton(操作tabPage, p擦胶气缸, nameof(p擦胶气缸), index++);
        SetupButton(操作tabPage, p擦胶电机, nameof(p擦胶电机), index++);
        SetupButton(操作tabPage, p擦胶位置, nameof(p擦胶位置), index++);
        SetupButton(操作tabPage, p排胶位置, nameof(p排胶位置), index++);
        SetupButton(操作tabPage, p喷液, nameof(p喷液), index++);
        SetupButton(操作tabPage, p擦胶, nameof(p擦胶), index++);
        SetupButton(操作tabPage, p胶阀, nameof(p胶阀), index++);
        SetupButton(操作tabPage, p路径测试, nameof(p路径测试), index++);
        SetupButton(操作tabPage, p取料位置, nameof(p取料位置), index++);
        SetupButton(操作tabPage, p放料位置, nameof(p放料位置), index++);
        SetupButton(操作tabPage, p平台真空, nameof(p平台真空), index++);

        // 监控: filled by InitAxisMonitor
        监控myTabControl.Controls.Add(监控tabPage);
        SetupTabControl(监控myTabControl, nameof(监控myTabControl), 460, 0, 230, 1);
        SetupPage(监控tabPage, "监控", 0, 192);

        // myTabControl1: parameters
        myTabControl1.Controls.Add(常规);
        myTabControl1.Controls.Add(平台A);
        SetupTabControl(myTabControl1, nameof(myTabControl1), 0, 350, 226, 2);

        常规.Controls.AddRange(new System.Windows.Forms.Control[] { myGroupBox3, myGroupBox4 });
        SetupPage(常规, "常规", 0, 188);
        SetupGroupBox(myGroupBox3, nameof(myGroupBox3), 4, 4, 214, 120, 0);
        SetupRow(myGroupBox3, label19, nameof(label19), LZ相机位置, nameof(LZ相机位置), label20, nameof(label20), 0, 18, 3, 0);
        SetupRow(myGroupBox3, label24, nameof(label24), LZ点胶位置, nameof(LZ点胶位置), label21, nameof(label21), 0, 52, 3, 1);
        SetupLabel(label2, nameof(label2), 0, 91, 88, ContentAlignment.MiddleRight);
        U间隔.BackColor = Color.DodgerBlue;
        U间隔.DropDownStyle = ComboBoxStyle.DropDownList;
        U间隔.ForeColor = Color.White;
        U间隔.Location = new Point(88, 86);
        U间隔.LogName = nameof(U间隔);
        U间隔.Name = nameof(U间隔);
        U间隔.Size = new Size(80, 26);
        U间隔.TabIndex = 2;
        U间隔.UserClass = PLC.Data.PLC.UserClass.Engineer;
        SetupLabel(label69, nameof(label69), 170, 91, 36, ContentAlignment.MiddleLeft);
        myGroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] { label2, U间隔, label69 });
        SetupGroupBox(myGroupBox4, nameof(myGroupBox4), 226, 4, 214, 90, 1);
        SetupRow(myGroupBox4, label3, nameof(label3), D拍照延时, nameof(D拍照延时), label6, nameof(label6), 0, 18, 0, 0);
        SetupRow(myGroupBox4, label26, nameof(label26), D点胶压力, nameof(D点胶压力), label29, nameof(label29), 0, 52, 2, 1);

        平台A.Controls.AddRange(new System.Windows.Forms.Control[] { myGroupBoxA1, myGroupBoxA2, myGroupBox5 });
        SetupPage(平台A, "平台A", 1, 188);
        SetupGroupBox(myGroupBoxA1, nameof(myGroupBoxA1), 4, 4, 214, 120, 0);
        SetupRow(myGroupBoxA1, label31, nameof(label31), L基准AX, nameof(L基准AX), label33, nameof(label33), 0, 18, 3, 0);
        SetupRow(myGroupBoxA1, label35, nameof(label35), L基准AY, nameof(L基准AY), label36, nameof(label36), 0, 52, 3, 1);
        SetupRow(myGroupBoxA1, label53, nameof(label53), L基准AZ, nameof(L基准AZ), label54, nameof(label54), 0, 86, 3, 2);
        SetupGroupBox(myGroupBoxA2, nameof(myGroupBoxA2), 226, 4, 214, 120, 1);
        SetupRow(myGroupBoxA2, label32, nameof(label32), L基准A相对X, nameof(L基准A相对X), label34, nameof(label34), 0, 18, 3, 0);
        SetupRow(myGroupBoxA2, label37, nameof(label37), L基准A相对Y, nameof(L基准A相对Y), label38, nameof(label38), 0, 52, 3, 1);
        SetupRow(myGroupBoxA2, label43, nameof(label43), L基准A相对Z, nameof(L基准A相对Z), label44, nameof(label44), 0, 86, 3, 2);
        SetupGroupBox(myGroupBox5, nameof(myGroupBox5), 4, 128, 436, 54, 2);
        SetupRow(myGroupBox5, label25, nameof(label25), L取料位置A, nameof(L取料位置A), label27, nameof(label27), 0, 18, 3, 0);
        SetupRow(myGroupBox5, label51, nameof(label51), L放料位置A, nameof(L放料位置A), label52, nameof(label52), 218, 18, 3, 1);

        // Camera: vision job, camera on/off, ROI, image
        myComboBox分割.BackColor = Color.DimGray;
        myComboBox分割.DropDownStyle = ComboBoxStyle.DropDownList;
        myComboBox分割.ForeColor = Color.White;
        myComboBox分割.Location = new Point(464, 236);
        myComboBox分割.LogName = nameof(myComboBox分割);
        myComboBox分割.Name = nameof(myComboBox分割);
        myComboBox分割.Size = new Size(120, 26);
        myComboBox分割.TabIndex = 3;
        myComboBox分割.SelectedIndexChanged += cb_TriggerSetup_SelectedIndexChanged;
        plcButton6.BackColor = Color.FromArgb(60, 60, 60);
        plcButton6.ForeColor = Color.White;
        plcButton6.Location = new Point(588, 234);
        plcButton6.LogName = nameof(plcButton6);
        plcButton6.Name = nameof(plcButton6);
        plcButton6.Size = new Size(80, 28);
        plcButton6.TabIndex = 4;
        plcButton6.UserClass = PLC.Data.PLC.UserClass.Operator;
        plcButton6.Click += chk_CameraEnable_Click;
        myButton1.Location = new Point(672, 234);
        myButton1.Name = nameof(myButton1);
        myButton1.Size = new Size(60, 28);
        myButton1.TabIndex = 5;
        myButton1.Click += btn_ClearRoi_Click;
        myButton2.Location = new Point(736, 234);
        myButton2.Name = nameof(myButton2);
        myButton2.Size = new Size(60, 28);
        myButton2.TabIndex = 6;
        myButton3.Location = new Point(800, 234);
        myButton3.Name = nameof(myButton3);
        myButton3.Size = new Size(60, 28);
        myButton3.TabIndex = 7;
        myButton打开路径.Location = new Point(864, 234);
        myButton打开路径.Name = nameof(myButton打开路径);
        myButton打开路径.Size = new Size(52, 28);
        myButton打开路径.TabIndex = 8;
        myButton打开路径.Text = "打开路径";
        imageList1.ColorDepth = ColorDepth.Depth32Bit;
        imageList1.ImageSize = new Size(16, 16);
        imageList2.ColorDepth = ColorDepth.Depth32Bit;
        imageList2.ImageSize = new Size(16, 16);
        c_NdividualImage1.Location = new Point(460, 266);
        c_NdividualImage1.Name = nameof(c_NdividualImage1);
        c_NdividualImage1.Size = new Size(460, 310);
        c_NdividualImage1.TabIndex = 9;
        c_NdividualImage1.TextStr = 1;

        // DisArcControl
        AutoScaleDimensions = new SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(40, 40, 40);
        Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
        Controls.Add(操作myTabControl);
        Controls.Add(监控myTabControl);
        Controls.Add(myTabControl1);
        Controls.Add(myComboBox分割);
        Controls.Add(plcButton6);
        Controls.Add(myButton1);
        Controls.Add(myButton2);
        Controls.Add(myButton3);
        Controls.Add(myButton打开路径);
        Controls.Add(c_NdividualImage1);
        ForeColor = Color.White;
        Margin = new System.Windows.Forms.Padding(4);
        Name = nameof(DisArcControl);
        Size = new Size(920, 576);
        Load += DisArcControl_Load;
        Enter += DisArcControl_Enter;
        SizeChanged += RedrawRequested;
        操作myTabControl.ResumeLayout(false);
        监控myTabControl.ResumeLayout(false);
        myTabControl1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
