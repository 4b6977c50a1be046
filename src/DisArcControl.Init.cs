/*
 * Init ties one dispensing group's PLC data to this control's widgets, and the event handlers send
 * camera actions to the shared Camera.Camera.Cam object. Init reads every address from
 * YK_Controler.DisBase.Bit_Base[GroupIndex]. It builds BoolClass and DoubleClass objects on the
 * passed Dis object, then copies each one's address onto the matching widget, so Dis and the
 * screen point at the same PLC locations. Init also stores CameraNum + 1 in
 * c_NdividualImage1.TextStr and fills myComboBox分割 from the vision job list. The handlers subtract
 * one from TextStr to get the camera index, so Init has to run before any handler fires. The Load
 * handler separately fills U间隔 with the choices 0 to 20.
 */
using System;
using System.Windows.Forms;
using PLC.Control;
using PLC.Data.Main;
using System.Windows.Media.Media3D;
using PLC.Data;
using PLC.Dispensing.Camera;
using PLC.YKM;

namespace PLC.Dispensing
{
    public partial class DisArcControl : UserControl
    {
        /// <summary>
        /// Dis is changed in place: every BoolClass and DoubleClass field below is replaced with a
        /// new object, so any old reference the caller held to those fields no longer matches what
        /// the widgets use.
        /// </summary>
        public unsafe void Init(PLC.DispensingEx.DispensingArcEx Dis, string Name)
        {
            // GroupIndex selects the Bit_Base entry behind every address in this method, so it
            // must be a valid index into that collection.
            GroupIndex = (int)Dis.GroupIndex;
            CameraNum = Dis.CameraNum;
            // TextStr is stored one above CameraNum, and the camera handlers subtract one again.
            // For example, CameraNum 0 gives TextStr 1, which gives camera index 0.
            // cb_TriggerSetup_SelectedIndexChanged treats a TextStr of zero or less as no camera.
            c_NdividualImage1.TextStr = CameraNum + 1;     

            // Axis numbers are cast to int for the position displays, while the jog buttons below
            // take them without a cast.
            AxisX_Position.Addr = (int)Dis.AxisX.Num;
            AxisY_Position.Addr = (int)Dis.AxisY.Num;
            AxisZ_Position.Addr = (int)Dis.AxisZ.Num;
            AxisA_Position.Addr = (int)Dis.AxisA.Num;
            AxisC_Position.Addr = (int)Dis.AxisC.Num;

            // Only the bit types are swapped here. Both buttons of a pair still get the same axis
            // number below, so the type alone tells them apart. Without reversal, both buttons
            // keep the types they already had.
            if (IsReversalX)
            {
                //负向偏移按钮互换
                JogXL.RType = PLC.Data.PLC.Bit_Type.Y_Data;
                JogXL.WType = PLC.Data.PLC.Bit_Type.Y_Data;

                JogXR.RType = PLC.Data.PLC.Bit_Type.X_Data;
                JogXR.WType = PLC.Data.PLC.Bit_Type.X_Data;
            }
            if (IsReversalY)
            {
                //负向偏移按钮互换
                JogYU.RType = PLC.Data.PLC.Bit_Type.Y_Data;
                JogYU.WType = PLC.Data.PLC.Bit_Type.Y_Data;

                JogYD.RType = PLC.Data.PLC.Bit_Type.X_Data;
                JogYD.WType = PLC.Data.PLC.Bit_Type.X_Data;
            }
            if (IsReversalZ)
            {
                //负向偏移按钮互换
                JogZU.RType = PLC.Data.PLC.Bit_Type.Y_Data;
                JogZU.WType = PLC.Data.PLC.Bit_Type.Y_Data;

                JogZD.RType = PLC.Data.PLC.Bit_Type.X_Data;
                JogZD.WType = PLC.Data.PLC.Bit_Type.X_Data;
            }

            // Each jog pair shares one axis number for reading and writing. The A and C pairs
            // never have their types swapped, because there are no reversal flags for them.
            JogXR.RAddr = Dis.AxisX.Num;
            JogXR.WAddr = Dis.AxisX.Num;

            JogXL.RAddr = Dis.AxisX.Num;
            JogXL.WAddr = Dis.AxisX.Num;

            JogYU.RAddr = Dis.AxisY.Num;
            JogYU.WAddr = Dis.AxisY.Num;

            JogYD.RAddr = Dis.AxisY.Num;
            JogYD.WAddr = Dis.AxisY.Num;

            JogZU.RAddr = Dis.AxisZ.Num;
            JogZU.WAddr = Dis.AxisZ.Num;

            JogZD.RAddr = Dis.AxisZ.Num;
            JogZD.WAddr = Dis.AxisZ.Num;

            JogAR.RAddr = Dis.AxisA.Num;
            JogAR.WAddr = Dis.AxisA.Num;

            JogAF.RAddr = Dis.AxisA.Num;
            JogAF.WAddr = Dis.AxisA.Num;

            JogCR.RAddr = Dis.AxisC.Num;
            JogCR.WAddr = Dis.AxisC.Num;

            JogCF.RAddr = Dis.AxisC.Num;
            JogCF.WAddr = Dis.AxisC.Num;


            // Each signal pairs an X object on WXBase, which the widget writes through WAddr, with
            // a Y object on WYBase, which it reads back through RAddr. Here both use AddrWX with
            // no offset.
            Dis.Z轴等待X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0);
            Dis.Z轴等待Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0);
            pZ轴等待.WAddr = Dis.Z轴等待X.Addr.Addr;
            pZ轴等待.RAddr = Dis.Z轴等待Y.Addr.Addr;

            // Each later signal adds its own fractional step to AddrWX (0.01, 0.02 and so on up to
            // 0.16). A new signal therefore needs an unused step, or it will share a bit with an
            // existing one.
            Dis.Z轴点胶X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.01);
            Dis.Z轴点胶Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.01);
            pZ轴点胶.WAddr = Dis.Z轴点胶X.Addr.Addr;
            pZ轴点胶.RAddr = Dis.Z轴点胶Y.Addr.Addr;

            Dis.基准X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.02);
            Dis.基准Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.02);
            p基准A1.WAddr = Dis.基准X.Addr.Addr;
            p基准A1.RAddr = Dis.基准Y.Addr.Addr;

            Dis.检测X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.03);
            Dis.检测Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.03);
            p检测.WAddr = Dis.检测X.Addr.Addr;
            p检测.RAddr = Dis.检测Y.Addr.Addr;

            Dis.测高X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.04);
            Dis.测高Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.04);
            p测高.WAddr = Dis.测高X.Addr.Addr;
            p测高.RAddr = Dis.测高Y.Addr.Addr;


            Dis.擦胶气缸X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.05);
            // The read side of this signal comes from the group's own CjCylinderAddrY field, not
            // from AddrWX plus the step. The write side still uses step 0.05.
            Dis.擦胶气缸Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjCylinderAddrY);
            p擦胶气缸.WAddr = Dis.擦胶气缸X.Addr.Addr;
            p擦胶气缸.RAddr = Dis.擦胶气缸Y.Addr.Addr;

            Dis.擦胶电机X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.06);
            // As with the cylinder above, the read address comes from a dedicated per-group field,
            // CjMotorAddrY.
            Dis.擦胶电机Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjMotorAddrY);
            p擦胶电机.WAddr = Dis.擦胶电机X.Addr.Addr;
            p擦胶电机.RAddr = Dis.擦胶电机Y.Addr.Addr;

            Dis.擦胶位置X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.07);
            Dis.擦胶位置Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.07);
            p擦胶位置.WAddr = Dis.擦胶位置X.Addr.Addr;
            p擦胶位置.RAddr = Dis.擦胶位置Y.Addr.Addr;

            Dis.排胶位置X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.08);
            Dis.排胶位置Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.08);
            p排胶位置.WAddr = Dis.排胶位置X.Addr.Addr;
            p排胶位置.RAddr = Dis.排胶位置Y.Addr.Addr;

            Dis.喷液X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.09);
            // The read address comes from CjJettingAddrY, while the write side uses step 0.09.
            Dis.喷液Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].CjJettingAddrY);
            p喷液.WAddr = Dis.喷液X.Addr.Addr;
            p喷液.RAddr = Dis.喷液Y.Addr.Addr;

            // No Y object is built for this signal, so the widget reads and writes the same WX
            // address.
            Dis.擦胶X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.1);
            p擦胶.WAddr = Dis.擦胶X.Addr.Addr;
            p擦胶.RAddr = Dis.擦胶X.Addr.Addr;

            Dis.胶阀X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.11);
            // The read address is found indirectly: ValveYNo picks an entry in
            // YK_Controler.Card.ControlerY, and 200 is added to that entry's address. So the
            // widget reads back a card output, not a WY bit at the group's offset.
            Dis.胶阀Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].ValveYNo].Addr.Addr+200);
            p胶阀.WAddr = Dis.胶阀X.Addr.Addr;
            p胶阀.RAddr = Dis.胶阀Y.Addr.Addr;


            // Like 擦胶 above, this signal has only an X object, and the widget reads back the bit
            // it writes.
            Dis.路径测试X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.12);
            p路径测试.WAddr = Dis.路径测试X.Addr.Addr;
            p路径测试.RAddr = Dis.路径测试X.Addr.Addr;

            Dis.取料位置X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.13);
            Dis.取料位置Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.13);
            p取料位置.WAddr = Dis.取料位置X.Addr.Addr;
            p取料位置.RAddr = Dis.取料位置Y.Addr.Addr;

            Dis.放料位置X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.14);
            Dis.放料位置Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.14);
            p放料位置.WAddr = Dis.放料位置X.Addr.Addr;
            p放料位置.RAddr = Dis.放料位置Y.Addr.Addr;

            Dis.平台真空X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.15);
            // Only the first entry of VacuumYNo is used to find the read address, and it gets the
            // same +200 adjustment as 胶阀Y.
            Dis.平台真空Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.Card.ControlerY[YK_Controler.DisBase.Bit_Base[GroupIndex].VacuumYNo[0]].Addr.Addr + 200);
            p平台真空.WAddr = Dis.平台真空X.Addr.Addr;
            p平台真空.RAddr = Dis.平台真空Y.Addr.Addr;

            Dis.校准X = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WXBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.16);
            Dis.校准Y = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WYBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrWX + 0.16);
            p校准A.WAddr = Dis.校准X.Addr.Addr;
            p校准A.RAddr = Dis.校准Y.Addr.Addr;

            // These two flags live in the HR area at AddrHR, not in the WX/WY pair.
            Dis.单元启用HR = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WHRBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrHR + 0);
            Dis.出胶有效HR = new PLC.Data.Main.BaseStructure.BoolClass(PLC.Data.PLC.WHRBase, YK_Controler.DisBase.Bit_Base[GroupIndex].AddrHR + 0.01);
            // The chained assignment gives WAddr and RAddr the same HR address, so the widget
            // shows exactly the bit it writes.
            p单元A启用.WAddr = p单元A启用.RAddr=Dis.单元启用HR.Addr.Addr;
            p出胶有效.WAddr = p出胶有效.RAddr = Dis.出胶有效HR.Addr.Addr;


            // Numeric values are DoubleClass objects at AddrDT plus an offset. The offsets used so
            // far advance by two, so a new entry should take a free even offset so it does not
            // overlap an existing one. L基准X, Y and Z are stored on Dis only; no widget gets their
            // address in this method.
            Dis.L基准X = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT, 3);
            Dis.L基准Y = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 2), 3);
            Dis.L基准Z = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 4), 3);

            //单相机R轴校准 新增以下坐标
            // L基准相对轴位置 +R轴坐标 = L基准坐标
            Dis.L基准相对X = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 10), 3);
            Dis.L基准相对Y = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 12), 3);
            Dis.L基准相对Z = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 14), 3);
            // The widget's Addr is copied from the object just built, so both read the same DT
            // location.
            L基准A相对X.Addr = Dis.L基准相对X.Addr;
            L基准A相对Y.Addr = Dis.L基准相对Y.Addr;
            L基准A相对Z.Addr = Dis.L基准相对Z.Addr;

            // LZ等待位置 is at +22 but LZ相机位置 is at +20, so the textual order here does not follow
            // address order.
            Dis.LZ等待位置 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 22), 3);
            Dis.LZ相机位置 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 20), 3);
            Dis.LZ点胶位置 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 24), 3);

            // D点胶压力 uses the FLOAT type, while the position values around it use PyFloatW.
            Dis.D点胶压力 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 26), 3);

            // These wipe and purge coordinates are created on Dis only; no widget is bound to them
            // in this method.
            Dis.L擦胶X = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 30), 3);
            Dis.L擦胶Z = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 32), 3);
            Dis.L排胶X = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 34), 3);
            Dis.L排胶Z = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 36), 3);


            // The count and distance values from +40 to +50 use FLOAT, each with its own offset.
            Dis.D擦胶次数 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 40), 0);
            Dis.D擦胶距离 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 42), 3);
            Dis.D擦胶间隔 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 44), 3);

            Dis.D卷带计数 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 46), 0);
            Dis.D卷带距离 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 48), 0);
            Dis.D提醒距离 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 50), 0);

            // D校准吐胶 (+54) appears before D排胶时间 (+52). Their addresses are independent of this
            // listing order.
            Dis.D校准吐胶 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 54), 2);

            Dis.D排胶时间 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 52), 2);

            Dis.D喷液时间 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 56), 2);
            // D拍照延时 fills the gap at +6, between L基准Z (+4) and U间隔 (+8).
            Dis.D拍照延时 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 6), 2);
            Dis.D喷液间隔 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 58), 0);
            // U间隔 is the only value here read as PyIntW. Its widget also takes the 0 to 20 item
            // list filled in DisArcControl_Load.
            Dis.U间隔 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyIntW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 8), 0);
            Dis.L取料位置 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 60), 3);
            Dis.L放料位置 = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 62), 3);
            // The pick and place widgets copy the addresses just assigned to Dis, at offsets +60
            // and +62.
            L取料位置A.Addr = Dis.L取料位置.Addr;
            L放料位置A.Addr = Dis.L放料位置.Addr;

            // These widgets are bound after all their Dis objects exist, because each copies the
            // Addr of an object built above.
            LZ相机位置.Addr = Dis.LZ相机位置.Addr;
            LZ点胶位置.Addr = Dis.LZ点胶位置.Addr;
            D点胶压力.Addr = Dis.D点胶压力.Addr;
            U间隔.Addr = Dis.U间隔.Addr;
            D拍照延时.Addr = Dis.D拍照延时.Addr;

            //单相机监控界面
            Dis.L无尘布Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 180), 0);
            Dis.L点胶压力Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.PyFloatW, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 182), 3);
            Dis.D点胶计数Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 184), 0);
            Dis.D点胶计时Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 186), 3);
            Dis.D平台计时Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 188), 3);
            Dis.D计时合计Show = new PLC.Data.Main.BaseStructure.DoubleClass(PLC.Data.PLC.DTBase, PLC.Data.PLC.DT_Type.FLOAT, (ushort)(YK_Controler.DisBase.Bit_Base[GroupIndex].AddrDT + 190), 3);
            // Each monitoring widget copies the address of its Dis counterpart, so the page shows
            // the same DT locations Dis uses.
            L无尘布Show.Addr= Dis.L无尘布Show.Addr;
            L点胶压力Show.Addr = Dis.L点胶压力Show.Addr;
            D点胶计数Show.Addr = Dis.D点胶计数Show.Addr;
            D点胶计时Show.Addr = Dis.D点胶计时Show.Addr;
            D平台计时Show.Addr = Dis.D平台计时Show.Addr;
            D计时合计Show.Addr = Dis.D计时合计Show.Addr;

            // The list is cleared before it is refilled, so calling Init again does not add the
            // job names twice.
            myComboBox分割.Items.Clear();
            // Names are added in L_jobList order, so a combo index is also a job index. The
            // trigger handler depends on this when it reads L_jobList[SelectedIndex].
            for (int k = 0; k < ZalbetoAvision.Project.Instance.curEngine.L_jobList.Count; k++)
            {
                myComboBox分割.Items.Add(ZalbetoAvision.Project.Instance.curEngine.L_jobList[k].ProjectInfo.ProjectName);
            }

            // The first job is selected only when there is at least one. An empty job list leaves
            // SelectedIndex at -1.
            if (myComboBox分割.Items.Count > 0)
                myComboBox分割.SelectedIndex = 0;

            // Called last, after all addresses and the job list are in place.
            LogNameEx(this, Name);
        }
        /// <summary>
        /// Sets the trigger for one camera using the ProjectID of the job chosen in myComboBox分割.
        /// It does nothing in the designer, when there is no camera object, when TextStr is zero or
        /// less, or when nothing is selected.
        /// </summary>
        private void cb_TriggerSetup_SelectedIndexChanged(object e, EventArgs i)
        {
            if (DesignMode)
            {
                return;
            }
            if (Camera.Camera.Cam != null)
            {
                // A TextStr of zero or less would give a camera index below zero after the
                // subtraction, so the handler returns first.
                if (c_NdividualImage1.TextStr <= 0)
                    return;
                // 设置相机触发模式
                if(myComboBox分割.SelectedIndex>=0)
                Camera.Camera.Cam.SetTrigger(c_NdividualImage1.TextStr - 1, ZalbetoAvision.Project.Instance.curEngine.L_jobList[myComboBox分割.SelectedIndex].ProjectInfo.ProjectID);
            }
        }
        /// <summary>
        /// Flips Cambool on the visionOperates entry for this control's camera (TextStr - 1). It
        /// then copies the new value into plcButton6.Checked, so the button shows the state after
        /// the flip; false becomes true and the button becomes checked.
        /// </summary>
        private void chk_CameraEnable_Click(object e, EventArgs i)
        {
            if (DesignMode)
            {
                return;
            }
            if (Camera.Camera.Cam != null)
            {
                Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool = !Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool;
                plcButton6.Checked = Camera.Camera.Cam.cloneobject.visionOperates[c_NdividualImage1.TextStr - 1].Cambool;
            }
        }
        /// <summary>
        /// Forwards to Cam.ClearRoi without passing a camera index.
        /// </summary>
        private void btn_ClearRoi_Click(object e, EventArgs i)
        {
            if (DesignMode)
            {
                return;
            }
            if (Camera.Camera.Cam != null)
            {
                Camera.Camera.Cam.ClearRoi();
            }
        }
        /// <summary>
        /// 初始化间隔单位选择
        /// </summary>
        private void DisArcControl_Load(object e, EventArgs i)
        {
            // In the designer the list stays empty.
            if (DesignMode)
            {
                return;
            }
            // The list is cleared first, so a repeated Load gives the 21 values 0 to 20 once each,
            // not a doubled list.
            U间隔.Items.Clear();
            // The loop bound uses <=, so 20 is included and there are 21 items.
            for (int i2 = 0; i2 <= 20; i2++)
            {
                U间隔.Items.Add(i2);
            }
        }
    }
}
