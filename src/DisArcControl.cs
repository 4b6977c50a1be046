/*
 * A WinForms user control that shows axis positions, timers and counters, and holds the jog,
 * position and parameter controls for one dispensing arm group. The constructor builds the
 * designer layout and then runs the axis monitor setup. It also hooks two handlers. One paints a
 * two-tone border around the control. The other refills the split combo box with project names
 * from the current engine's job list whenever C_KTvision raises ChangeCthread.
 */
using PLC.Control;
using PLC.Control.Control;
using PLC.Data;
using PLC.DispensingEx;
using PLC.YKM;
using ZalbetoAvision;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// 点胶机械臂逻辑控制界面
    /// </summary>
    public partial class DisArcControl : UserControl
    {
        /// <summary>
        /// 索引，在调用此控件时设置
        /// </summary>
        public int GroupIndex = 0;
        /// <summary>
        /// 相机数量
        /// </summary>
        public int CameraNum = 1;

        /// <summary>
        /// Designer-generated child controls: all of them stay null until InitializeComponent
        /// creates and lays them out in the constructor. The public ones can be reached by the code
        /// that hosts this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private ImageList imageList2;
        private MyButton myButton1;
        public MyTabControl 监控myTabControl;
        public TabPage 监控tabPage;
        public PLCNumShow AxisZ_Position;
        public PLCNumShow AxisX_Position;
        public PLCNumShow D点胶计数Show;
        public Label label1;
        public PLCNumShow L点胶压力Show;
        public PLCNumShow L无尘布Show;
        public PLCNumShow D点胶计时Show;
        public Label label12;
        public PLCNumShow D计时合计Show;
        public Label label11;
        public PLCNumShow D平台计时Show;
        public Label label10;
        public PLCNumShow AxisA_Position;
        public Label label18;
        public PLCNumShow AxisY_Position;
        public Label label17;
        public Label label16;
        public Label lA1;
        public Label lZ;
        public Label label13;
        public Label lX1;
        public Label label14;
        public Label lY1;
        public Label label15;
        public Label lZ1;
        public Label label7;
        public Label label9;
        public Label label8;
        public Label lY;
        public Label lA;
        public MyTabControl 操作myTabControl;
        public TabPage 操作tabPage;
        public PLCButton p单元A启用;
        public PLCButton plcButton6;
        public PLCButton JogXR;
        public PLCButton JogXL;
        public PLCButton JogYD;
        public PLCButton JogYU;
        public PLCButton JogZU;
        public PLCButton p出胶有效;
        public PLCButton JogZD;
        public PLCButton pZ轴等待;
        public PLCButton pZ轴点胶;
        public PLCButton p胶阀;
        public PLCButton p喷液;
        public PLCButton p擦胶;
        public PLCButton p擦胶气缸;
        public PLCButton p擦胶电机;
        public PLCButton p擦胶位置;
        public PLCButton p排胶位置;
        public PLCButton p取料位置;
        public PLCButton p路径测试;
        public PLCButton p放料位置;
        public PLCButton p基准A1;
        public PLCButton p检测;
        public PLCButton p平台真空;
        private MyButton myButton2;
        private MyComboBox myComboBox分割;
        public MyButton myButton打开路径;
        private MyButton myButton3;
        public MyTabControl myTabControl1;
        public TabPage 常规;
        public MyGroupBox myGroupBox4;
        public PLCNumInput D拍照延时;
        public Label label3;
        public PLCNumInput D点胶压力;
        public Label label6;
        public Label label26;
        public Label label29;
        public MyGroupBox myGroupBox3;
        public Label label19;
        public PLCNumInput LZ相机位置;
        public Label label20;
        public Label label2;
        public Label label69;
        public PLCComboBox U间隔;
        public Label label24;
        public PLCNumInput LZ点胶位置;
        public Label label21;
        public TabPage 平台A;
        public MyGroupBox myGroupBox5;
        public PLCNumInput L取料位置A;
        public Label label25;
        public Label label27;
        public Label label51;
        public PLCNumInput L放料位置A;
        public Label label52;
        public MyGroupBox myGroupBoxA2;
        public PLCButton p校准A;
        public Label label43;
        public PLCNumInput L基准A相对Z;
        public Label label44;
        public PLCNumInput L基准A相对X;
        public Label label32;
        public Label label34;
        public Label label37;
        public PLCNumInput L基准A相对Y;
        public Label label38;
        public C_NdividualImage c_NdividualImage1;
        public PLCButton p测高;
        public PLCNumShow AxisC_Position;
        public Label lC1;
        public Label lC;
        public PLCButton JogCF;
        public PLCButton JogCR;
        public PLCButton JogAF;
        public PLCButton JogAR;
        public MyGroupBox myGroupBoxA1;
        public Label label53;
        public PLCNumInput L基准AZ;
        public Label label54;
        public PLCNumInput L基准AX;
        public Label label31;
        public Label label33;
        public Label label35;
        public PLCNumInput L基准AY;
        public Label label36;

        /// <summary>
        /// 反转X轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转X轴方向")]
        [Browsable(true)]
        public bool IsReversalX { get; set; } = false;

        /// <summary>
        /// 反转Y轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转Y轴方向")]
        [Browsable(true)]
        public bool IsReversalY { get; set; } = false;

        /// <summary>
        /// 反转Z轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转Z轴方向")]
        [Browsable(true)]
        public bool IsReversalZ { get; set; } = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DisArcControl()
        {
            // This must run first, because InitAxisMonitor and both handlers below use the child
            // controls that it creates.
            InitializeComponent();
            InitAxisMonitor();
            this.Paint += new PaintEventHandler(UserControl_Paint);
            // The event is static, so it is not tied to this instance. Every DisArcControl that is
            // built adds its own handler, and each one refills its own combo box when the event
            // fires.
            C_KTvision.ChangeCthread += changecthread;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void changecthread()
        {
            // In the designer the body is skipped, so the project engine is never touched at
            // design time.
            if (!DesignMode)
            {
                // Clearing first makes each event a full rebuild instead of an append, so repeated
                // events do not pile up duplicate names.
                myComboBox分割.Items.Clear();
                // Items are added in job-list order, so combo index i matches L_jobList[i]. For
                // example, three jobs give indices 0 to 2.
                for (int i = 0; i < Project.Instance.curEngine.L_jobList.Count; i++)
                {
                    myComboBox分割.Items.Add(Project.Instance.curEngine.L_jobList[i].ProjectInfo.ProjectName);
                }
                // With an empty job list, SelectedIndex is left unset (-1), because assigning 0 to
                // an empty list would throw.
                if (myComboBox分割.Items.Count > 0)
                {
                    myComboBox分割.SelectedIndex = 0;
                }
            }
        }        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UserControl_Paint(object sender, PaintEventArgs e)
        {
            // GDI+ DrawRectangle outlines Width+1 by Height+1 pixels. With the full client
            // rectangle, the light pen's top and left edges land at 0 and show, while its right
            // and bottom edges fall one pixel outside the control.
            Rectangle rect1 = this.ClientRectangle;
            e.Graphics.DrawRectangle(Pens.WhiteSmoke, rect1);
            // Shifting by (-1,-1) moves the dark rectangle's top and left edges off the control,
            // and its right and bottom edges onto the last visible column and row. The visible
            // result is light on the top and left, dark on the right and bottom. For a 100x50
            // control, the dark lines sit at x=99 and y=49.
            rect1.Offset(-1, -1);
            // The pen is disposed after each paint, because the stock Pens.WhiteSmoke cannot
            // supply this custom gray.
            using (Pen pen1 = new Pen(Color.FromArgb(60, 60, 60)))
            {
                e.Graphics.DrawRectangle(pen1, rect1);
            }
        }
    }
}
