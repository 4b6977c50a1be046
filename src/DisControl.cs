/*
 * A user control for one dispensing group. GroupIndex picks which Bit_Base entry in the shared
 * PLC.YKM.YK_Controler.DisBase the seven enable properties mirror. Their getters re-read the
 * controller each time it exists, and their setters act only in the designer, where they re-run
 * the matching Update method. The three axis-reversal flags are plain stored values with no
 * controller link. The constructor hooks a paint handler that draws a two-tone border, and a
 * vision-side event that refills myComboBox1 with the current engine's job project names.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PLC.Control.Control;

namespace PLC.Dispensing
{
    public partial class DisControl : UserControl
    {
        /// <summary>
        /// Index into DisBase.Bit_Base read by every enable getter, so it must be a valid index for
        /// Bit_Base before any of those getters runs while DisBase is non-null.
        /// </summary>
        public int GroupIndex;

        public int CameraNum;

        //是双Y平台
        private bool doubleY;
        //是双Panle
        private bool doublepanle;
        //升降气缸
        private bool cylinderstage;
        //UV开关
        private bool isuv;
        //FOF开关

        private bool isFOF;
        //UV升降气缸
        private bool isUVCylinder;
        //擦胶升降气缸
        private bool isCJCylinder;
        //反转X
        private bool _reversaleX;
        //反转Y
        private bool _reversaleY;
        //反转Z
        private bool _reversaleZ;

        /// <summary>
        /// 双Y
        /// </summary>
        [Category("PLC")]
        [Description("是双Y平台使能")]
        [Browsable(true)]
        public bool IsDoubleY
        {
            // While DisBase is non-null, the controller value overwrites the cached field on every
            // read, so a value set in the designer is replaced at runtime. While DisBase is null,
            // the last cached or designer-set value is returned.
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    doubleY = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoubleY;
                }
                return doubleY;
            }
            set
            {
                // Outside DesignMode the assignment is dropped silently, so at runtime only the
                // controller's Bit_Base entry decides this value. Assigning the value already held
                // does nothing and skips the layout refresh.
                if (doubleY != value && DesignMode)
                {
                    doubleY = value;
                    // Re-running the update right after the field changes lets the designer
                    // surface show the new single/double Y choice without reopening the form.
                    UpdateMachineDoubleOrSignle();
                }
            }
        }

        /// <summary>
        /// 双Panle
        /// </summary>
        [Category("PLC")]
        [Description("是双Panle使能")]
        [Browsable(true)]
        public bool IsDoublePanle
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    doublepanle = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoublePanle;
                }
                return doublepanle;
            }
            set
            {
                if (doublepanle != value && DesignMode)
                {
                    doublepanle = value;
                    // Same rule as IsDoubleY: only a real change made in the designer reaches
                    // UpdatePanelVisibility.
                    UpdatePanelVisibility();
                }
            }
        }

        /// <summary>
        /// 升降气缸使能
        /// </summary>
        [Category("PLC")]
        [Description("是平台升降气缸使能")]
        [Browsable(true)]
        public bool IsPlatformCylinder
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    cylinderstage = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsPlatformCylinder;
                }
                return cylinderstage;
            }
            set
            {
                if (cylinderstage != value && DesignMode)
                {
                    cylinderstage = value;
                    // Only a designer-time change reaches UpdatePlatformCylinderVisibility;
                    // runtime values come from Bit_Base[GroupIndex].IsPlatformCylinder.
                    UpdatePlatformCylinderVisibility();
                }
            }
        }

        /// <summary>
        /// UV使能
        /// </summary>
        [Category("PLC")]
        [Description("是UV使能")]
        [Browsable(true)]
        public bool IsUV
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    isuv = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsUV;
                }
                return isuv;
            }
            set
            {
                if (isuv != value && DesignMode)
                {
                    isuv = value;
                    UpdateUVVisibility();
                }
            }
        }

        /// <summary>
        /// UV升降气缸使能
        /// </summary>
        [Category("PLC")]
        [Description("是UV升降气缸使能")]
        [Browsable(true)]
        public bool IsUVCylinder
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    isUVCylinder = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsUVCylinder;
                }
                return isUVCylinder;
            }
            set
            {
                if (isUVCylinder != value && DesignMode)
                {
                    isUVCylinder = value;
                    // Only a designer-time change reaches UpdateUVCylinderVisibility; runtime
                    // values come from Bit_Base[GroupIndex].IsUVCylinder.
                    UpdateUVCylinderVisibility();
                }
            }
        }

        /// <summary>
        /// FOF使能
        /// </summary>
        [Category("PLC")]
        [Description("是FOF使能")]
        [Browsable(true)]
        public bool IsFOF
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    isFOF = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsFOF;
                }
                return isFOF;
            }
            set
            {
                if (isFOF != value && DesignMode)
                {
                    isFOF = value;
                    UpdateFOFVisibility();
                }
            }
        }

        /// <summary>
        /// 擦胶气缸使能
        /// </summary>
        [Category("PLC")]
        [Description("是擦胶升降气缸使能")]
        [Browsable(true)]
        public bool IsCJCylinder
        {
            get
            {
                if (PLC.YKM.YK_Controler.DisBase != null)
                {
                    isCJCylinder = PLC.YKM.YK_Controler.DisBase.Bit_Base[GroupIndex].IsCJCylinder;
                }
                return isCJCylinder;
            }
            set
            {
                if (isCJCylinder != value && DesignMode)
                {
                    isCJCylinder = value;
                    // The designer-only branch ends in UpdateWipeCylinderVisibility, the update
                    // paired with this property.
                    UpdateWipeCylinderVisibility();
                }
            }
        }

        /// <summary>
        /// 反转X轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转X轴方向")]
        [Browsable(true)]
        public bool IsReversalX
        {
            // Unlike the enable properties, the three reversal flags never read the controller,
            // run no update method, and accept assignment at runtime as well as in the designer.
            get
            {
                return _reversaleX;
            }
            set
            {
                _reversaleX = value;
            }
        }

        /// <summary>
        /// 反转Y轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转Y轴方向")]
        [Browsable(true)]
        public bool IsReversalY
        {
            get
            {
                return _reversaleY;
            }
            set
            {
                _reversaleY = value;
            }
        }

        /// <summary>
        /// 反转Z轴方向
        /// </summary>
        [Category("PLC")]
        [Description("反转Z轴方向")]
        [Browsable(true)]
        public bool IsReversalZ
        {
            get
            {
                return _reversaleZ;
            }
            set
            {
                _reversaleZ = value;
            }
        }


        /// <summary>
        /// The subscription below is to a static event on ZalbetoAvision.C_KTvision, so the handler
        /// runs whenever that event is raised, on whatever thread raises it.
        /// </summary>
        public DisControl()
        {
            InitializeComponent();
            // The border is drawn in this handler rather than by an override, so it is drawn after
            // the base painting of the control.
            this.Paint += DisControl_Paint;
            ZalbetoAvision.C_KTvision.ChangeCthread += C_KTvision_ChangeCthread;
        }

   

        /// <summary>
        /// Rebuilds the job list from scratch on each call, so jobs removed from
        /// curEngine.L_jobList also vanish from the combo box instead of piling up.
        /// </summary>
        private void C_KTvision_ChangeCthread()
        {
            // The condition reduces to DesignMode being false, so in the designer the combo box
            // keeps whatever items it already has.
            if (!this.DesignMode == true)
            {
                myComboBox1.Items.Clear();
                for (int i = 0; i < ZalbetoAvision.Project.Instance.curEngine.L_jobList.Count; i++)
                {
                    myComboBox1.Items.Add(ZalbetoAvision.Project.Instance.curEngine.L_jobList[i].ProjectInfo.ProjectName);

                }
                // With an empty job list the box is left with no items and no selection. Otherwise
                // the first job is selected; for three jobs, index 0 holds the project name of
                // L_jobList[0].
                if (myComboBox1.Items.Count > 0)
                    myComboBox1.SelectedIndex = 0;
            }
        }




        /// <summary>
        /// Draws a bevel from two overlapping rectangles. DrawRectangle covers Width+1 by Height+1
        /// pixels, and output outside the control is clipped.
        /// </summary>
        private void DisControl_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc = this.ClientRectangle;
            // For a 200×100 control the light lines fall at x=0, x=200, y=0 and y=100. Only the
            // left and top ones fall inside the control, so only they show.
            e.Graphics.DrawRectangle(Pens.WhiteSmoke, rc);

            // Shifted up and left by one, the dark rectangle's lines fall at x=-1, x=199, y=-1 and
            // y=99. Only the right and bottom edges remain visible, giving a light top-left and
            // dark bottom-right frame.
            rc.Offset(-1, -1);
            // The custom gray pen is created per paint and released by the using block.
            // Pens.WhiteSmoke above is a shared system pen and is not disposed here.
            using (var pen = new Pen(Color.FromArgb(60, 60, 60)))
            {
                e.Graphics.DrawRectangle(pen, rc);
            }
        }

        /// <summary>
        /// 初始化功能区各控件使能
        /// </summary>
        private void UI()
        {
            // Runs every enable-linked update in one pass, covering all seven properties, so the
            // whole layout can be brought in line with the current values at once rather than one
            // property at a time.
            UpdateMachineDoubleOrSignle();
            UpdatePanelVisibility();
            UpdatePlatformCylinderVisibility();
            UpdateWipeCylinderVisibility();
            UpdateFOFVisibility();
            UpdateUVVisibility();
            UpdateUVCylinderVisibility();
        }

        private IContainer components;
        /// <summary>
        /// The child widgets are public fields so code holding a DisControl can reach its buttons,
        /// inputs and displays directly by name.
        /// </summary>
        public PLCButton JogZD;
        public PLCButton JogZU;
        public PLCButton JogAYU;
        public PLCButton JogAYD;
        public PLCButton JogXL;
        public PLCButton JogXR;
        public PLCButton plcButton6;
        public PLCButton p单元A启用;
        public PLCButton p基准A1;
        public PLCButton p路径测试;
        public PLCButton p检测2;
        public PLCButton p检测1;
        public PLCButton p基准A2;
        public PLCButton pFOF启用;
        public PLCButton pFOF检测2;
        public PLCButton pFOF检测1;
        public PLCButton p出胶有效;
        public PLCButton p擦胶;
        public PLCButton p喷液;
        public PLCButton p胶阀;
        public PLCButton pZ轴点胶;
        public PLCButton pZ轴等待;
        public PLCButton p平台A真空2;
        public PLCButton p平台A真空1;
        public PLCButton p平台A升降;
        public PLCButton p固化B升降;
        public PLCButton p固化B位置;
        public PLCButton pUVB;
        public PLCButton p放料A位置;
        public PLCButton p取料A位置;
        public PLCButton p排胶位置;
        public PLCButton p擦胶位置;
        public PLCButton p擦胶电机;
        public PLCButton p擦胶气缸;
        public PLCButton p固化启用;
        public PLCButton p校准A;
        public PLCButton p校准B;
        public PLCButton p基准B2;
        public PLCButton p基准B1;
        public PLCButton p固化A升降;
        public PLCButton p固化A位置;
        public PLCButton pUVA;
        public PLCButton p平台B真空2;
        public PLCButton p平台B真空1;
        public PLCButton p平台B升降;
        public PLCButton p放料B位置;
        public PLCButton p取料B位置;
        public Label lBY1;
        public Label label5;
        public Label label4;
        public Label lBY;
        public Label lAY;
        public Label label1;
        public Label label13;
        public Label label14;
        public Label label15;
        public Label label16;
        public Label label17;
        public Label label18;
        public Label label7;
        public Label label8;
        public Label label9;
        public Label label10;
        public Label label11;
        public Label label12;
        public Label label24;
        public PLCNumInput LZ点胶位置;
        public Label label21;
        public MyGroupBox myGroupBox3;
        public MyGroupBox myGroupBox4;
        public PLCNumInput D固化时间;
        public PLCNumInput D点胶压力;
        public Label luv1;
        public Label label26;
        public Label luv2;
        public Label label28;
        public Label label29;
        public PLCNumInput D灌胶压力;
        public Label label30;
        public MyGroupBox myGroupBoxA2;
        public PLCNumInput L基准A相对X;
        public Label label32;
        public Label label34;
        public Label label37;
        public PLCNumInput L基准A相对Y;
        public Label label38;
        public Label label43;
        public PLCNumInput L基准A相对Z;
        public Label label44;
        public MyGroupBox myGroupBox7;
        public Label label39;
        public PLCNumInput L基准B相对Z;
        public Label label40;
        public PLCNumInput L基准B相对X;
        public Label label41;
        public Label label42;
        public Label label45;
        public PLCNumInput L基准B相对Y;
        public Label label46;
        public Label lZ1;
        public Label lZ;
        private MyButton myButton1;
        /// <summary>
        /// Its items are replaced on each ChangeCthread event with the ProjectName of every job in
        /// curEngine.L_jobList, in list order.
        /// </summary>
        private MyComboBox myComboBox1;
        public PLCButton JogBYU;
        public PLCButton JogBYD;
        public MyTabControl myTabControl1;
        public TabPage 常规;
        public TabPage 平台A;
        public TabPage 平台B;
        public MyButton myButton打开路径;
        public MyGroupBox myGroupBox5;
        public Label luv3;
        public PLCNumInput L固化位置A;
        public Label luv4;
        public PLCNumInput L取料位置A;
        public Label label25;
        public Label label27;
        public Label label51;
        public PLCNumInput L放料位置A;
        public Label label52;
        public MyGroupBox myGroupBox6;
        public Label luv5;
        public PLCNumInput L固化位置B;
        public Label luv6;
        public PLCNumInput L取料位置B;
        public Label label67;
        public Label label68;
        public Label label79;
        public PLCNumInput L放料位置B;
        public Label label82;
        public PLCNumInput D拍照延时;
        public Label label3;
        public Label label6;
        public PLCButton p单元B启用;
        private MyButton myButton2;
        private ImageList imageList1;
        public Label label2;
        public Label label69;
        public PLCComboBox U间隔;
        public PLCNumShow AxisBY_Position;
        public PLCNumShow AxisAY_Position;
        public PLCNumShow AxisX_Position;
        public PLCNumShow D点胶计数Show;
        public PLCNumShow L点胶压力Show;
        public PLCNumShow L无尘布Show;
        public PLCNumShow D点胶计时Show;
        public PLCNumShow D计时合计Show;
        public PLCNumShow D平台计时Show;
        public PLCNumShow AxisZ_Position;
        private ImageList imageList2;
        public ZalbetoAvision.C_NdividualImage c_NdividualImage1;
        public Label label19;
        public PLCNumInput LZ相机位置;
        public Label label20;
        public MyTabControl 操作myTabControl;
        public TabPage 操作tabPage;
        public MyTabControl 监控myTabControl;
        public TabPage 监控tabPage;
        private MyButton myButton3;
    }
}
