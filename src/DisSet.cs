/*
 * A settings panel that binds numeric inputs to PLC register addresses and shows or hides parts of
 * its tabs by machine options. Init(Dis, Name) copies each register address from a DispensingEx
 * object, stores GroupIndex, applies the double-Y, double-panel and UV layout rules, then passes
 * the control to DisControl.LogNameEx. The three option properties read live flags from
 * YK_Controler.DisBase.Bit_Base[GroupIndex] when DisBase is set, and fall back to cached fields
 * otherwise. Call Init(Dis, Name) before relying on those flags, because GroupIndex stays 0 until
 * then.
 */
namespace PLC.Dispensing;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using PLC.Control.Control;
using PLC.Control.Main;
using PLC.DispensingEx;
using PLC.YKM;

public partial class  DisSet : UserControl
{
    /// <summary>
    /// Index into YK_Controler.DisBase.Bit_Base that picks which group's option flags this panel
    /// follows.
    /// </summary>
    public int GroupIndex;
    public DisSet()
    {
        InitializeComponent();
    }

    #region 控制是否为单双Y的斥别
    bool _IsDoubleY;
    [Category("PLC")]
    [Description("是双Y平台使能")]
    [Browsable(true)]
    public bool IsDoubleY
    {
        get
        {
            if (YK_Controler.DisBase != null)
            {
                // Each read refreshes the cache from the controller, so the cached field only
                // matters while DisBase is null.
                _IsDoubleY = YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoubleY;
            }
            return _IsDoubleY;
        }
        set
        {
            if (_IsDoubleY == value) return;
            // Outside the designer an assignment is ignored, because the live value always comes
            // from the controller; in the designer it updates the preview layout.
            if (!DesignMode) return;
            _IsDoubleY = value;
            IsDoubleYEnabled();
        }
    }
    
    bool _IsDoublePanle;
    [Browsable(true)]
    [Category("PLC")]
    [Description("是双Panle使能")]
    public bool IsDoublePanle
    {
        get
        {
            if (YK_Controler.DisBase != null)
            {
                _IsDoublePanle = YK_Controler.DisBase.Bit_Base[GroupIndex].IsDoublePanle;
            }
            return _IsDoublePanle;
        }
        set
        {
            if (_IsDoublePanle == value) return;
            if (!DesignMode) return;
            _IsDoublePanle = value;
            IsDoublePanleEnabled();
        }
    }
    
    bool _IsUV;
    [Browsable(true)]
    [Category("PLC")]
    [Description("是UV使能")]
    public bool IsUV
    {
        get
        {
            if (YK_Controler.DisBase != null)
            {
                _IsUV = YK_Controler.DisBase.Bit_Base[GroupIndex].IsUV;
            }
            return _IsUV;
        }
        set
        {
            if (_IsUV == value) return;
            if (!DesignMode) return;
            _IsUV = value;
            IsUVEnabled();
        }
    }

    #endregion
    public void Init( PLC.DispensingEx.DispensingEx Dis, string Name)
    {
        GroupIndex = (int)Dis.GroupIndex;
        LZ等待位置.Addr = Dis.LZ等待位置.Addr;
        L针头尺寸.Addr = Dis.L针头尺寸.Addr;
        L针头抬升.Addr = Dis.L针头抬升.Addr;
        L擦胶X.Addr = Dis.L擦胶X.Addr;
        L擦胶Z.Addr = Dis.L擦胶Z.Addr;
        L排胶X.Addr = Dis.L排胶X.Addr;
        L排胶Z.Addr = Dis.L排胶Z.Addr;
        D擦胶次数.Addr = Dis.D擦胶次数.Addr;
        D擦胶距离.Addr = Dis.D擦胶距离.Addr;
        D擦胶间隔.Addr= Dis.D擦胶间隔.Addr;
        D卷带计数.Addr = Dis.D卷带计数.Addr;
        D卷带距离.Addr = Dis.D卷带距离.Addr;
        D提醒距离.Addr = Dis.D提醒距离.Addr;
        D排胶时间.Addr = Dis.D排胶时间.Addr;
        D校准吐胶.Addr = Dis.D校准吐胶.Addr;
        D喷液时间.Addr = Dis.D喷液时间.Addr;
        D喷液间隔.Addr = Dis.D喷液间隔.Addr;
        
        // Both spacing inputs point at the same single Dis.L间距 register, so the A and B tabs edit
        // one shared value.
        L间距A.Addr = Dis.L间距.Addr;
        L间距B.Addr = Dis.L间距.Addr;
        // Index 0 of each per-platform array feeds the platform A inputs, and index 1 feeds
        // platform B.
        L取料位置A.Addr = Dis.L取料位置[0].Addr;
        L放料位置A.Addr = Dis.L放料位置[0].Addr;
        L固化位置A.Addr = Dis.L固化位置[0].Addr;
        L固化位置A.Visible = IsUV;
        L取料位置B.Addr = Dis.L取料位置[1].Addr;
        L放料位置B.Addr = Dis.L放料位置[1].Addr;
        L固化位置B.Addr = Dis.L固化位置[1].Addr;
        L基准AX.Addr = Dis.L基准X[0].Addr;
        L基准AY.Addr = Dis.L基准Y[0].Addr;
        L基准AZ.Addr = Dis.L基准Z[0].Addr;
        L间距A.Addr = Dis.L间距.Addr;
        L基准BX.Addr = Dis.L基准X[1].Addr;
        L基准BY.Addr = Dis.L基准Y[1].Addr;
        L基准BZ.Addr = Dis.L基准Z[1].Addr;
        L间距B.Addr = Dis.L间距.Addr;
        // Runs after the addresses are set and GroupIndex is assigned, so the visibility rules
        // read this group's flags.
        Init();
        DisControl.LogNameEx(this, Name);
    }
    void Init()
    {
        IsDoubleYEnabled();
        IsDoublePanleEnabled();
        IsUVEnabled();
    }

    void IsDoubleYEnabled()
    {
        if (IsDoubleY)
        {
            // The Contains checks keep repeated calls from appending the suffix twice, for example
            // "(Y1)(Y1)".
            if (!平台A.Text.Contains("(Y1)")) 平台A.Text += "(Y1)";
            if (!myGroupBoxA1.Text.Contains("(Y1)"))
                myGroupBoxA1.Text += "(Y1)";
            // Reparenting adds or removes the whole platform B tab; a null parent takes it out of
            // the tab control.
            if (平台B.Parent == null) 平台B.Parent = myTabControl1;
        }
        else
        {
            if (平台A.Text.Contains("(Y1)")) 平台A.Text=平台A.Text.Replace("(Y1)", "");
            if (myGroupBoxA1.Text.Contains("(Y1)"))
                myGroupBoxA1.Text = myGroupBoxA1.Text.Replace("(Y1)", "");
            if (平台B.Parent != null) 平台B.Parent = null;
        }
        // Platform B spacing shows only when both double panel and double Y are on, so these lines
        // match the rule in IsDoublePanleEnabled.
        间距BText.Visible=IsDoublePanle && IsDoubleY;
        间距BText1.Visible = IsDoublePanle && IsDoubleY;
        L间距B.Visible = IsDoublePanle && IsDoubleY;
    }

    void IsDoublePanleEnabled()
    {
        间距AText.Visible = IsDoublePanle;
        间距AText1.Visible = IsDoublePanle;
        L间距A.Visible = IsDoublePanle;
        间距BText.Visible = IsDoublePanle && IsDoubleY;
        间距BText1.Visible = IsDoublePanle && IsDoubleY;
        L间距B.Visible = IsDoublePanle && IsDoubleY;
    }

    void IsUVEnabled()
    {
        luv3.Visible = IsUV;
        luv4.Visible = IsUV;
        L固化位置A.Visible = IsUV;
        luv5.Visible = IsUV;
        luv6.Visible = IsUV;
        L固化位置B.Visible = IsUV;
    }


    /// <summary>
    /// The Load handler applies the layout only in the designer; at runtime the layout is set when
    /// Init(Dis, Name) is called.
    /// </summary>
    void 界面初始化(object e, EventArgs i)
    {
        if (DesignMode)
        {
            Init();
            return;
        }
    }
}
