/*
 * Runs a program as a polling state machine: while the group's Busy bit is set, each pass of the
 * outer loop tests the StepFlag entries in order. Step 0 builds or checks Continue_Obj. Step 1
 * queues commands from context.StartIndex until one of them needs the motion to finish. Step 2
 * waits for the buffer to drain and then acts on that command. Steps 3 and 4 store camera results
 * in CCD_Pos_List, step 5 drives an AOI and step 6 an action, and each resumes step 1 or ends the
 * run. Once Busy is cleared, shutdown stops the axes, switches outputs off and raises RunComplete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PLC.Data.PLC;
using System.IO;
using PLC.YKM;
using System.Windows.Forms;
using PLC.DispensingEx;
using System.Threading;

using FiveAxisLib;
using PLC.Dispensing.Camera;
using PLC.Control.Main;

namespace PLC.Dispensing
{
    public partial class Dispensing : PLC.DispensingEx.DispensingEx
    {
        /// <summary>
        /// NoInlining tells the JIT to keep RunProgram as its own call frame rather than copying
        /// its body into a caller. It does not change what the method does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private unsafe void RunProgram()
        {
            // Holds the AOI command that step 2 finds at context.Index. It is declared outside the
            // loop, so its value stays the same from one pass to the next.
            DJ_AOI dJ_AOI = default;

            // One RunContext carries Index, StartIndex and the current vision command through the
            // whole run. The ref-taking commands receive its Index field directly, and step 3
            // hands its ManualSelect method to the UI thread.
            RunContext context = new RunContext();
            context.Owner = this; //this 用于BackGround
            // iLine holds the number of the subroutine being generated, or -1 outside one.
            // DJ_CallSub compares its target with this value to reject a call to the subroutine it
            // sits in.
            int iLine = -1;
            // Index is the command being generated or examined, and StartIndex is where step 1
            // resumes. Both begin at 0 and are set to 0 again by step 0.
            context.Index = 0;
            context.StartIndex = 0;
            // IsEn starts false and keeps its last value between passes. Vision, height and AOI
            // steps in step 2 therefore wait until the in-position check for the current mode has
            // passed.
            bool IsEn = false;
            // IsEnd is a local flag read only by the shutdown block. Step 0 also sets it false.
            bool IsEnd = false;
            // context.Vision holds the vision command whose results steps 3 and 4 read. Step 2
            // replaces it when a vision step is reached.
            context.Vision = default(DJ_Vision);
            #region Warnning
            // A pending warning flag is cleared, and the thread pauses for 100 ms before the
            // program starts.
            if (Warnning)
            {
                Warnning = false;
                Thread.Sleep(100);
            }
            #endregion
            // The start event is raised once, before the loop. The matching RunCompleteRaise sits
            // in the finally block of the shutdown code, so each call raises one start and one
            // completion.
            DisStartRaise();
            // The whole program runs while the group's Busy flag is set. Clearing it from anywhere
            // ends the run, and the shutdown block then runs.
            while (YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
            {
                // Each pass of the outer loop is one try block. An exception from any step,
                // including the ArgumentException thrown by the command checks, goes to the catch
                // below, which logs it, sets ALM06 and clears Busy.
                try
                {
                    #region 判断位置 Pr_Ready
                    // Each table mode uses a different set of axes for the in-position check.
                    // Modes not listed leave IsEn as it was.
                    switch (this.Mode)
                    {
                        case TableMode.XY:
                            // In XY mode the C axis is optional. When it exists, its in-position
                            // flag is also required.
                            if(this.AxisC!=null)
                            {
                                // All three flags must be true. One axis still moving keeps IsEn
                                // false for this pass, and step 2 then holds back its vision,
                                // height and AOI branches.
                                IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisC.INP;
                            }
                            else
                            {
                                IsEn = this.AxisX.INP && this.AxisY.INP;
                            }
                            break;
                        // XYZ mode adds Z and, as in XY mode, includes C only when it is
                        // configured.
                        case TableMode.XYZ:
                            if(this.AxisC!=null)
                            {
                                IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisZ.INP && this.AxisC.INP;
                            }
                            else
                            {
                                IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisZ.INP;
                            }
                            break;
                        // XYZB and XYZC share one check. It reads AxisC and not AxisB, with no
                        // null test, so both modes need AxisC to be set.
                        case TableMode.XYZB:
                        case TableMode.XYZC:
                            IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisZ.INP && this.AxisC.INP;
                            break;
                        // XYZBC requires the B axis as well as X, Y, Z and C.
                        case TableMode.XYZBC:
                            IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisZ.INP && this.AxisC.INP && this.AxisB.INP;
                            break;
                        case TableMode.XYZABC:
                            // XYZABC is the widest check and requires all six axes: X, Y, Z, C, B
                            // and A.
                            IsEn = this.AxisX.INP && this.AxisY.INP && this.AxisZ.INP && this.AxisC.INP && this.AxisB.INP && this.AxisA.INP;
                            break;
                        default:
                            break;
                    }
                    #endregion
                    #region 开始执行 StepFlag[0]
                    // Step 0 runs once per start. It builds or checks the command list and resets
                    // the state, then passes control to step 1.
                    if (StepFlag[0])
                    {
                        //循环每一行指令区,直到所有指令完成，或者停止
                        if(this.Obj_UpdateEN)
                        {
                            //更新指令
                            if (DataRow.Nodes.Count == 0)
                            {
                                // An empty program tree throws here. The catch turns this into
                                // ALM06 and ends the run before any command is queued.
                                throw new ArgumentException("数据为空");
                            }
                            // With Obj_UpdateEN set, the command list is rebuilt from the tree
                            // nodes in order, so entry i matches node i. The error messages below
                            // depend on that when they read DataRow.Nodes[context.Index].Text.
                            Continue_Obj.Clear();

                            for (int i = 0; i < DataRow.Nodes.Count; i++)
                            {
                                // GetObject turns one tree node into its command object. The type
                                // of the object returned decides which branch of step 1 handles
                                // it.
                                Continue_Obj.Add(GetObject(DataRow.Nodes[i], this));
                            }
                        }
                        else
                        {
                            //更新指令
                            if (Continue_Obj.Count == 0)
                            {
                                // Without Obj_UpdateEN, the list from an earlier build is reused
                                // as it is. Only an empty list is rejected.
                                throw new ArgumentException("指令集为空");
                            }
                        }
                        // The Busy flag of each axis is cleared so that wait checks from a stopped
                        // run do not carry over.
                        AxisX.Busy = false;
                        // X and Y are used without a null check, while Z, C, B and the extension
                        // axes are cleared only when they exist.
                        AxisY.Busy = false;
                        if(AxisZ != null)
                        {
                            AxisZ.Busy = false;
                        }
                        if (AxisC != null)
                        {
                            AxisC.Busy = false;
                        }
                        if(AxisB!=null)
                        {
                            AxisB.Busy = false;
                        }
                        // AxisExt may be empty. The Count test only guards the loop, which would
                        // do nothing anyway.
                        if(AxisExt.Count >0)
                        {
                            for(int i =0;i<AxisExt.Count;i++)
                            {
                                AxisExt[i].Busy = false;
                            }
                        }
                        // ALM00 is the no-alarm value. Step 2 ends the run whenever ALM_Code holds
                        // anything else, so an alarm left from the previous run would stop this
                        // one at its first wait.
                        ALM_Code = DJ_ALM.ALM00;
                        // IsAsyncRun starts false, so the first DJ_Start is accepted and any path
                        // command before it throws.
                        IsAsyncRun = false;
                        IsEnd = false;
                        IsAsyncRun = false;
                        // IsMainEnd starts false, so any DJ_Sub throws until DJ_ProEnd has been
                        // generated in this run.
                        IsMainEnd = false;
                        // AsyncStartIndex stays at -1 until a DJ_Start sets it.
                        AsyncStartIndex = -1;
                        // Generation starts at line 0 on every fresh start.
                        context.Index = 0;
                        context.StartIndex = 0;
                        // Step 1 is tested right after this block in the same pass, so generation
                        // starts without waiting for another pass of the outer loop.
                        StepFlag[0] = false;
                        StepFlag[1] = true;
                    }
                    #endregion
                    #region 循环生成指令 StepFlag[1]
                    // Step 1 runs its own inner loop. It returns to the outer loop only when a
                    // command breaks out, the list runs out, or Busy is cleared.
                    if (StepFlag[1])
                    {
                        // Generation restarts from StartIndex and not from 0. After a vision,
                        // height, AOI or action step, StartIndex is set past that step, so the
                        // commands already queued are not sent twice.
                        context.Index = context.StartIndex; //移除正在执行中的缓冲指令
                        // Each branch checks where its command may appear and then calls Run with
                        // this object. A command whose type matches no branch is passed over with
                        // no action, and the loop moves on.
                        while (context.Index < Continue_Obj.Count)
                        {
                            // Line 0 must be DJ_Init. Because of this rule, every later check of
                            // Continue_Obj[context.Index - 1] has an index of at least 1.
                            if (context.Index == 0 && !(Continue_Obj[context.Index] is DJ_Init))
                            {
                                // The message includes the index and the node text, so the failing
                                // command can be found in the tree.
                                throw new ArgumentException("指令集第一行不是初始化指令,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                            }
                            if (Continue_Obj[context.Index] is DJ_Init x_DJINIT)
                            {
                                #region 运动参数 DJ_Init
                                // DJ_Init is allowed only at line 0. A second Init further down
                                // throws an error, because motion parameters cannot be reset in
                                // the middle of a program.
                                if (context.Index > 0)
                                {
                                    throw new ArgumentException("指令Init,只能运行在第一条：" + "当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                DJINIT = x_DJINIT;
                                DJINIT.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_SetMoveSelect x_DJ_SetMoveSelect)
                            {
                                #region 运动模式切换 DJ_SetMoveSelect
                                // Mode selection, plain moves, glue amount and dot commands must
                                // all sit outside a DJ_Start/DJ_End block. Each of them throws
                                // while IsAsyncRun is set.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("指令设置选择只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_SetMoveSelect.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Move x_DJ_Move)
                            {
                                #region 运动 DJ_Move
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("运动指令只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Move.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Start x_DJ_Start)
                            {
                                #region 队列开始 DJ_Start
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("指令开始不能重复,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // The flag is set before Run, so the line, arc and curve commands
                                // that follow pass their "inside async" check. A second DJ_Start
                                // while the flag is set throws an error.
                                IsAsyncRun = true;
                                // Run is called with IsAsyncRun already true. If Run throws, the
                                // flag stays set, but the catch ends the run and shutdown then
                                // clears IsAsyncRun.
                                x_DJ_Start.Run(context.Index, this);
                                // This records where the current async block began.
                                AsyncStartIndex = context.Index;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_End x_DJ_End)
                            {
                                #region 队列结束 DJ_End
                                // The flag is cleared before Run. The loop then breaks, so step 2
                                // can wait for the queued path to finish before EndAsyncQueue is
                                // called.
                                IsAsyncRun = false;
                                x_DJ_End.Run(context.Index, this);
                                // Generation stops at DJ_End. Step 2 takes over, and once
                                // CheckBufferOK passes it resumes from the next line.
                                break;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Line x_DJ_Line)
                            {
                                #region 直线运动 DJ_Line
                                // Path segments are the only commands that need IsAsyncRun to be
                                // set: lines, line sets, group lines, both arc kinds and curves.
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("直线指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Index + 2 > Count means at least one more command must follow a
                                // path segment. With Count = 10, index 8 passes and index 9
                                // throws.
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("直线指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Line.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Lines x_DJ_Lines)
                            {
                                #region 直线运动 DJ_Lines
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("直线集指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // A line set follows the same trailing-command rule as DJ_Line.
                                // With Count = 5, a line set at index 3 is accepted and one at
                                // index 4 throws.
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("直线集指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Lines.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_GroupLine x_DJ_GroupLine)
                            {
                                #region 直线运动 DJ_GroupLine
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("直线集指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // A group line follows the same rule. The check looks only at
                                // whether a next command exists, not at its type.
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("直线集指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_GroupLine.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_DotParameter x_DJ_DotParameter)
                            {
                                #region 点胶量控制 DJ_DotParameter
                                // Glue amount control is rejected inside an async block, like the
                                // dot command below.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("点胶量控制只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_DotParameter.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Dot x_DJ_Dot)
                            {
                                #region 点胶动作 DJ_Dot
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("点胶动作只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Dot.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Delay x_DJ_Delay)
                            {
                                #region 延时 DJ_Delay
                                // Delay has no placement check and may appear inside or outside an
                                // async block.
                                x_DJ_Delay.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Actuate x_DJ_Actuate)
                            {
                                #region 阀开关 DJ_Actuate
                                // Valve, output, input and extension-axis commands need at least
                                // one configured item of that kind. If the list is empty, the
                                // command throws an error before it runs.
                                if (Valve.Count == 0)
                                {
                                    throw new ArgumentException("阀指令超出输出范围,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Actuate.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Out x_DJ_Out)
                            {
                                #region 输出开关 DJ_Out
                                // Only an empty YOut is rejected here. The output number held by
                                // the command is not compared with YOut.Count in this method.
                                if (YOut.Count == 0)
                                {
                                    throw new ArgumentException("输出指令超出输出范围,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Out.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_In x_DJ_In)
                            {
                                #region 输入检测 DJ_In
                                // In the same way, only an empty XIn list is rejected before the
                                // input command runs.
                                if (XIn.Count == 0)
                                {
                                    throw new ArgumentException("输入指令超出输出范围,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_In.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_AxisWait x_DJ_AxisWait)
                            {
                                #region 扩展轴等待 DJ_AxisWait
                                // An axis wait, like DJ_AxisRun below, needs at least one
                                // extension axis to be configured.
                                if (AxisExt.Count == 0)
                                {
                                    throw new ArgumentException("扩展轴轴只能配置F,G,H,I,J,K轴,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_AxisWait.Run(context.Index, this);
                                #endregion
                            }

                            else if (Continue_Obj[context.Index] is DJ_Arc_Pass x_DJ_Arc_Pass)
                            {
                                #region 过点圆弧 DJ_Arc_Pass
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("过点圆弧指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Arcs also need a command after them, so an arc on the last line
                                // throws.
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("过点圆弧指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Arc_Pass.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Arc_Cen x_DJ_Arc_Cen)
                            {
                                #region 中心圆弧 DJ_Arc_Cen
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("中心圆弧指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("中心圆弧指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Arc_Cen.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Curve x_DJ_Curve)
                            {
                                #region 样条曲线 DJ_Curve
                                // Curves go through the same two checks as lines and arcs: inside
                                // an async block, and not on the last line.
                                if (!IsAsyncRun)
                                {
                                    throw new ArgumentException("样条曲线指令只能在异步指令内部执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (context.Index + 2 > Continue_Obj.Count)
                                {
                                    throw new ArgumentException("样条曲线指令结尾异常,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Curve.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_AxisRun x_DJ_AxisRun)
                            {
                                #region 扩展轴挡 DJ_AxisRun
                                if (AxisExt.Count == 0)
                                {
                                    throw new ArgumentException("扩展轴轴只能配置F,G,H,I,J,K轴,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_AxisRun.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Vision x_DJ_Vision)
                            {
                                #region 视觉识别 DJ_Vision
                                // Vision, calculation, AOI, height and action commands all need
                                // IsAsyncRun to be false. None of them can sit between DJ_Start
                                // and DJ_End.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("视觉识别只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // A negative CameraNum throws, and the run ends through the catch
                                // below.
                                if (CameraNum < 0)
                                {
                                    throw new ArgumentException("视觉识别无相机配置,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text + "将忽略");
                                }
                                // The camera is not triggered here. The trigger is sent later in
                                // step 2, once the buffer is done and IsEn is true.
                                x_DJ_Vision.Run(context.Index, this);
                                // The vision object is written back into the list, so step 2 reads
                                // the state that Run left in it when it checks
                                // Continue_Obj[context.Index].
                                Continue_Obj[context.Index] = x_DJ_Vision;
                                // The loop breaks after a vision command so the machine reaches
                                // the shot position first. Step 2 fires the camera only after the
                                // buffer is empty and the axes report in position.
                                break;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Calculate x_DJ_Calculate)
                            {
                                #region 视觉计算 DJ_Calculate
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("视觉识别只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Execute is called before the calculation so any motion already
                                // queued is started first.
                                Execute();
                                // Run returns a result type, and the switch below maps it to an
                                // alarm code. Only OK leaves ALM00.
                                PLC.Data.PLC.ResultType pLC_ResultType = x_DJ_Calculate.Run(context.Index, this);
                                // Error maps to ALM03, Inexistent to ALM01, AnalysisFail to ALM02
                                // and Timeout to ALM08. Inconsistent, None and any value not
                                // listed map to ALM04.
                                switch(pLC_ResultType)
                                {
                                    case PLC.Data.PLC.ResultType.Error:
                                        ALM_Code = DJ_ALM.ALM03;
                                        break;
                                    case PLC.Data.PLC.ResultType.Inconsistent:
                                    case PLC.Data.PLC.ResultType.None:
                                        ALM_Code = DJ_ALM.ALM04;
                                        break;
                                    case PLC.Data.PLC.ResultType.Inexistent:
                                        ALM_Code = DJ_ALM.ALM01;
                                        break;
                                    case PLC.Data.PLC.ResultType.AnalysisFail:
                                        ALM_Code = DJ_ALM.ALM02;
                                        break;
                                    case PLC.Data.PLC.ResultType.Timeout:
                                        ALM_Code = DJ_ALM.ALM08;
                                        break;
                                    case PLC.Data.PLC.ResultType.OK:
                                        ALM_Code = DJ_ALM.ALM00;
                                        break;
                                    default:
                                        ALM_Code = DJ_ALM.ALM04;
                                        break;
                                }
                                // On a failed calculation the loop waits until the buffer has
                                // drained before it ends the run or jumps, so no queued motion is
                                // left running.
                                if (pLC_ResultType!= PLC.Data.PLC.ResultType.OK)
                                {
                                    //等视觉完成
                                    while(!CheckBufferOK())
                                    {
                                        // This polls every 1 ms until CheckBufferOK reports that
                                        // the controller buffer has finished.
                                        Thread.Sleep(1);
                                    }
                                    // If the failing calculation is the last line, the run stops
                                    // even when an NG jump is set.
                                    if (context.Index == Continue_Obj.Count - 1)
                                    {
                                        // Clearing Busy and breaking leaves step 1. The Busy test
                                        // after the inner loop then leaves the outer loop, and
                                        // shutdown runs.
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                        break;
                                    }
                                    else if (x_DJ_Calculate.NG_Goto>0)
                                    {
                                        //视觉补偿失败跳转
                                        ALM_Code = DJ_ALM.ALM00;
                                        // The loop ends with context.Index++, so the jump target
                                        // is stored one less here. With NG_Goto = 12, Index
                                        // becomes 11 and the next command read is line 12.
                                        context.Index = x_DJ_Calculate.NG_Goto-1; //循环中自动加1
                                    }
                                    else
                                    {
                                        //计算步骤失败
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                        // With no NG jump set, a failed calculation ends the run,
                                        // and its alarm code stays set.
                                        break;
                                    }
                                }
                                // In vision-only mode a successful calculation ends the run, and
                                // no dispensing follows it.
                                if (YK_Controler.DisBase.Bit_Base[this.GroupIndex].OnlyVision && pLC_ResultType == PLC.Data.PLC.ResultType.OK)
                                {
                                    // After a successful calculation in OnlyVision mode, Busy is
                                    // cleared. The Busy test further down in this loop then stops
                                    // generation before the next command is queued.
                                    if(YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                                    {
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                    }
                                }
                                
                                
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_AOI x_DJ_AOI)
                            {
                                #region 视觉AOI DJ_AOI
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("视觉AOI只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (CameraNum < 0)
                                {
                                    throw new ArgumentException("视觉识别无相机配置,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text + "将忽略");
                                }
                                // When Run returns true, generation stops and step 2 runs the AOI
                                // after the motion has finished.
                                if (x_DJ_AOI.Run(context.Index, this))
                                {
                                    // When Run returns false, the AOI needs no stop, and
                                    // generation goes on with the next command.
                                    break;
                                }
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Altimetry x_DJ_Altimetry)
                            {
                                #region 高度检测 DJ_Altimetry
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("视觉识别只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Run is called while commands are being queued. The height
                                // reading and the tolerance test happen in step 2, once the buffer
                                // is done and IsEn is true.
                                x_DJ_Altimetry.Run(context.Index, this);
                                // Height checks always stop generation so that the measurement is
                                // taken in position, in step 2.
                                break;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Action x_DJ_Action)
                            {
                                #region 动作 DJ_Action
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("视觉识别只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // When Run returns true, generation stops and step 2 starts the
                                // action state machine.
                                if (x_DJ_Action.Run(context.Index, this))
                                {
                                    // When the action's Run returns false, generation goes on as
                                    // it does for any other command.
                                    break;
                                }
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Array x_DJ_Array)
                            {
                                #region 阵列  DJ_Array
                                // Array start, array follow, array end, subroutine start,
                                // subroutine end and subroutine call all share the same neighbour
                                // rule: none of them may come directly after DJ_Start, DJ_Line,
                                // DJ_GroupLine or either arc kind.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("阵列只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Array commands must not follow or precede path segments or an
                                // async start. This keeps them outside the queued path.
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("阵列指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("阵列指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("阵列指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("阵列指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("阵列指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // An array start cannot be the last line, because at least one
                                // command must follow it.
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    // With Count = 10, an array start at index 9 throws here. At
                                    // index 8 it passes, and the checks below read the command at
                                    // index 9.
                                    throw new ArgumentException("阵列指令位置不正确,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("阵列指令不允许后一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("阵列指令不允许后一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("阵列指令不允许后一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("阵列指令不允许后一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // An array end straight after the array start would leave the
                                // array with no body between them.
                                if (Continue_Obj[context.Index + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("阵列指令后面只能紧跟一个阵列跟随指令,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Run receives the index by reference and can move it, so the loop
                                // continues from wherever the array command leaves it.
                                x_DJ_Array.Run(ref context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_ArrayFollow x_DJ_ArrayFollow)
                            {
                                #region 阵列跟随 DJ_ArrayFollow
                                // DJ_ArrayFollow goes through the same neighbour checks as
                                // DJ_Array, including the rule that it must not be the last line.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("阵列跟随只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    throw new ArgumentException("阵列跟随指令位置不正确,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许后一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许后一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许后一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("阵列跟随指令不允许后一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("阵列跟随指令后面只能紧跟一个阵列跟随指令,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // The follow command also receives the index by reference, so
                                // generation may continue from a different line after it returns.
                                x_DJ_ArrayFollow.Run(ref context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_ArrayEnd x_DJ_ArrayEnd)
                            {
                                #region 阵列结束  DJ_ArrayEnd
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("阵列跟随只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Array end has one rule of its own: it may not come directly
                                // after an array start.
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Array)
                                {
                                    throw new ArgumentException("阵列结束指令不允许前一条是阵列开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // An array end may be the last line, so the next-line checks run
                                // only when a next line exists.
                                if (context.Index < Continue_Obj.Count - 1)
                                {
                                    if (Continue_Obj[context.Index + 1] is DJ_Line)
                                    {
                                        throw new ArgumentException("阵列结束指令不允许后一条是直线开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                    {
                                        throw new ArgumentException("阵列结束指令不允许后一条是直线集开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                    {
                                        throw new ArgumentException("阵列结束指令不允许后一条是中心圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                    {
                                        throw new ArgumentException("阵列结束指令不允许后一条是过点圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                }
                                // The index may be changed by Run, and the loop's Index++ then
                                // applies to whatever value Run leaves. If Run sets Index to 4,
                                // the next command read is at index 5.
                                x_DJ_ArrayEnd.Run(ref context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Sub x_DJ_Sub)
                            {
                                #region 子程序 DJ_Sub
                                // A subroutine may start only after DJ_ProEnd has set IsMainEnd.
                                // Code placed before the program end cannot be entered as a
                                // subroutine.
                                if (!IsMainEnd)
                                {
                                    throw new ArgumentException("子程序开始必须要在 主程序结束后,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("子程序开始只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("子程序开始指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("子程序开始指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("子程序开始指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("子程序开始指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("子程序开始指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // A subroutine start may not be the last line, so a body must
                                // follow it.
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    throw new ArgumentException("子程序开始指令位置不正确,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许后一条是直线开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许后一条是直线集开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许后一条是中心圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许后一条是过点圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // A subroutine start directly followed by an array end throws.
                                if (Continue_Obj[context.Index + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("子程序开始指令不允许后一条是阵列结束开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Sub.Run(ref context.Index, this);
                                // The current subroutine number is kept so that a call inside it
                                // to the same number can be rejected.
                                iLine = x_DJ_Sub.Num;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_SubEnd x_DJ_SubEnd)
                            {
                                #region 子程序结尾 DJ_SubEnd
                                // A subroutine end may be the last line. Its next-line checks run
                                // only when a next line exists, as for array end.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("子程序结尾只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("子程序结尾指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (context.Index < Continue_Obj.Count - 1)
                                {
                                    if (Continue_Obj[context.Index + 1] is DJ_Line)
                                    {
                                        throw new ArgumentException("子程序结尾指令不允许后一条是直线开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                    {
                                        throw new ArgumentException("子程序结尾指令不允许后一条是直线集开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                    {
                                        throw new ArgumentException("子程序结尾指令不允许后一条是中心圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                    {
                                        throw new ArgumentException("子程序结尾指令不允许后一条是过点圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_ArrayEnd)
                                    {
                                        throw new ArgumentException("子程序结尾指令不允许后一条是阵列结束开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                }
                                // Run may move the index through the reference. Index++ then
                                // applies to the value it returns.
                                x_DJ_SubEnd.Run(ref context.Index, this);
                                // Leaving the subroutine clears the number, so a later call to it
                                // is allowed again.
                                iLine = -1;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_CallSub x_DJ_CallSub)
                            {
                                #region 跳转调用子程序 DJ_CallSub
                                // A subroutine call has the same async rule and neighbour rules as
                                // a subroutine end, plus the self-call check.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("跳转调用子程序只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                //调用子程序不能是子程序本身
                                if (iLine == x_DJ_CallSub.Num)
                                {
                                    // With iLine = 3, a call to subroutine 3 inside it throws,
                                    // while a call to subroutine 4 is accepted.
                                    throw new ArgumentException("跳转子程序不能跳转到本身,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Start)
                                {
                                    throw new ArgumentException("调用跳转子程序指令不允许前一条是异步开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Line)
                                {
                                    throw new ArgumentException("调用跳转子程序指令不允许前一条是直线,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("调用跳转子程序指令不允许前一条是直线集,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("调用跳转子程序指令不允许前一条是中心圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (Continue_Obj[context.Index - 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("调用跳转子程序指令不允许前一条是过点圆弧,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                if (context.Index < Continue_Obj.Count - 1)
                                {
                                    if (Continue_Obj[context.Index + 1] is DJ_Line)
                                    {
                                        throw new ArgumentException("调用跳转子程序指令不允许后一条是直线开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_GroupLine)
                                    {
                                        throw new ArgumentException("调用跳转子程序指令不允许后一条是直线集开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Cen)
                                    {
                                        throw new ArgumentException("调用跳转子程序指令不允许后一条是中心圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_Arc_Pass)
                                    {
                                        throw new ArgumentException("调用跳转子程序指令不允许后一条是过点圆弧开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                    if (Continue_Obj[context.Index + 1] is DJ_ArrayEnd)
                                    {
                                        throw new ArgumentException("调用跳转子程序指令不允许后一条是阵列结束开始,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                    }
                                }
                                // The call may change where generation goes on by writing the
                                // index through the reference, and the loop then adds one to that
                                // value.
                                x_DJ_CallSub.Run(ref context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Goto x_DJ_Goto)
                            {
                                #region 跳转程序 DJ_Goto
                                // Goto is rejected inside an async block, like the other flow
                                // commands.
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("跳转调用子程序只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Jumps may only go forward. This keeps the generation loop from
                                // cycling forever.
                                if (x_DJ_Goto.Goto <= context.Index)
                                {
                                    // At index 20, Goto = 20 or Goto = 15 throws, and Goto = 21 is
                                    // accepted.
                                    throw new ArgumentException("跳转子程序只能跳转到指令的后方,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // Run may set the index through the reference, and the loop's
                                // Index++ follows as for the other ref commands.
                                x_DJ_Goto.Run(ref context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Pause x_DJ_Pause)
                            {
                                #region 暂停 DJ_Pause
                                // When Pause returns false, the run ends. When it returns true,
                                // execution continues with the next line.
                                if (!x_DJ_Pause.Run(context.Index, this))
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                    break;
                                }
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_ProEnd x_DJ_ProEnd)
                            {
                                #region 程序结尾 DJ_ProEnd
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("跳转调用子程序只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                // After DJ_ProEnd the loop breaks with Index still on this
                                // command. Step 2 then finds DJ_ProEnd there and ends the run once
                                // the buffer is finished.
                                x_DJ_ProEnd.Run(context.Index, this);
                                // Setting IsMainEnd is what allows DJ_Sub blocks to be read after
                                // this line.
                                IsMainEnd = true;
                                break;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_Clear x_DJ_Clear)
                            {
                                #region 清除异步计数器 DJ_Clear
                                if (IsAsyncRun)
                                {
                                    throw new ArgumentException("设置异步计数器只能在异步指令外执行,当前序号：" + context.Index.ToString() + "  " + this.DataRow.Nodes[context.Index].Text);
                                }
                                x_DJ_Clear.Run(context.Index, this);
                                // Clear stops generation, so step 2 can act on it once the buffer
                                // is empty.
                                break;
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_LineSpeed x_DJ_LineSpeed)
                            {
                                #region 更改直线胶量速度 DJ_LineSpeed
                                // Line speed and line parameter commands have no placement check
                                // and may sit inside or outside an async block.
                                x_DJ_LineSpeed.Run(context.Index, this);
                                #endregion
                            }
                            else if (Continue_Obj[context.Index] is DJ_LineParameter x_DJ_LineParameter)
                            {
                                x_DJ_LineParameter.Run(context.Index, this);
                            }

                            #region ForTest
                            // If another thread clears Busy, generation stops at once, before any
                            // more commands are queued.
                            if (!YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                            {
                                break;
                            }
                            // GetState is called before the buffer checks below read
                            // GroupStatus.Active and BufferIdel.
                            GetState();
                            switch (this.Mode)
                            {
                                case TableMode.XYZB:
                                case TableMode.XYZC:
                                case TableMode.XYZBC:
                                case TableMode.XYZABC:
                                    // In the XYZB, XYZC, XYZBC and XYZABC modes, the commands waiting in the
                                    // list are counted. Generation pauses while more than 100 are
                                    // waiting.
                                    if (YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy && FiveAxisLib.ProConEx.GetCommandListCount(this.GroupIndex) > 100)
                                    {
                                        if (YK_Controler.DisBase.Bit_Base[this.GroupIndex].GroupStatus.Active == 0)
                                        {
                                            // If the group is not active, queued commands would
                                            // never drain, so Execute starts them before the wait
                                            // loop.
                                            Execute(); //防止意外报错时未执行
                                        }
                                        // Each wait reads Busy again, so a stop from another
                                        // thread also ends the wait. With 150 commands listed, it
                                        // sleeps in 100 ms steps until 100 or fewer remain.
                                        while (YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy && FiveAxisLib.ProConEx.GetCommandListCount(this.GroupIndex) > 100)  /*等待缓存区小于100条*/
                                        {
                                            Thread.Sleep(100);
                                        }
                                    }
                                    break;
                                default:
                                    // In other modes, BufferIdel gives the free space. Generation
                                    // pauses while fewer than 100 slots are free.
                                    if (YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[this.GroupIndex].GroupStatus.BufferIdel < 100)
                                    {
                                        if (YK_Controler.DisBase.Bit_Base[this.GroupIndex].GroupStatus.Active == 0)
                                        {
                                            Execute(); //防止意外报错时未执行
                                        }
                                        // With BufferIdel at 60, generation sleeps in 100 ms steps
                                        // until 100 slots are free or Busy is cleared.
                                        while (YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[this.GroupIndex].GroupStatus.BufferIdel < 100)/*等待缓存区小于100条*/
                                        {
                                            Thread.Sleep(100);
                                        }
                                    }
                                    break;
                            }
                            // Every break above skips this Index++, so after a break Index still
                            // points at the command that stopped generation. Step 2 reads
                            // Continue_Obj[context.Index] to decide what to do next.
                            context.Index++;
                            #endregion
                        }
                        #region 判断剩余的指令是否执行 StepFlag[1]
                        // After the loop ends, the group is started again if it is idle, so
                        // commands already queued still run.
                        GetState();
                        if(YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[this.GroupIndex].GroupStatus.Active == 0)
                        {
                            Execute(); //防止意外报错时未执行
                        }
                        // A cleared Busy flag means the run was stopped from outside, so the outer
                        // loop is left without entering step 2.
                        if(!YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                        {
                            //强行停止
                            break;
                        }
                        // Step 2 is tested later in this same pass, but it acts only once
                        // CheckBufferOK passes.
                        StepFlag[1] = false;
                        StepFlag[2] = true;
                        #endregion
                    }
                    #endregion
                    #region 检查位置抵达等待停止 StepFlag[2]
                    // Step 2 acts only once the controller buffer reports finished, which means
                    // every queued move has ended.
                    if (StepFlag[2] && CheckBufferOK())
                    {
                        // Index reaches Count when the inner loop ran past the last command
                        // without a break. The run then ends as soon as the buffer is done.
                        if (context.Index >= Continue_Obj.Count) //已经完成
                        {
                            StepFlag[2] = false;
                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                        }
                        else if (ALM_Code != DJ_ALM.ALM00) //运动时候出错
                        {
                            // Any alarm left by generation ends the run here, after the queued
                            // motion has finished.
                            StepFlag[2] = false;
                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                        }
                        else if (Continue_Obj[context.Index] is DJ_ProEnd) //完成
                        {
                            // DJ_ProEnd ends the run, whatever lines follow it.
                            StepFlag[2] = false;
                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                        }
                        else if (Continue_Obj[context.Index] is DJ_End) //完成,同步队列结束对接异步队列
                        {
                            // The async queue is closed only after its motion has finished.
                            // Generation then goes on after DJ_End, unless DJ_End is the last
                            // line.
                            EndAsyncQueue();
                            // StepFlag[2] is cleared before the branch below, so this block does
                            // not fire again on the next pass.
                            StepFlag[2] = false;
                            // With Count = 10, a DJ_End at index 9 ends the run, and a DJ_End at
                            // index 6 resumes generation at index 7.
                            if (context.Index >= Continue_Obj.Count - 1)
                            {
                                YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                            }
                            else
                            {
                                context.StartIndex = context.Index + 1;
                                StepFlag[1] = true;
                            }
                        }
                        else if (Continue_Obj[context.Index] is DJ_Clear) //清针完成
                        {
                            // DJ_Clear resumes in the same way as DJ_End, but EndAsyncQueue is not
                            // called.
                            StepFlag[2] = false;
                            if (context.Index >= Continue_Obj.Count - 1)
                            {
                                YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                            }
                            else
                            {
                                context.StartIndex = context.Index + 1;
                                StepFlag[1] = true;
                            }
                        }
                        #region 运动完成
                        else
                        {
                            // The vision command is picked out of the list by type. When the
                            // command is of another kind, vision stays at its default value and
                            // isVision stays false.
                            DJ_Vision vision = default(DJ_Vision);
                            bool isVision = false;
                            if (Continue_Obj[context.Index] is DJ_Vision x_Vision)
                            {
                                vision = x_Vision;
                                isVision = true;
                            }
                            // IsEn is worked out again on every pass from the in-position flags of
                            // the axes this mode uses. If a vision step arrives before all axes
                            // are in position, no branch matches, StepFlag[2] stays set, and the
                            // check repeats on the next pass.
                            if (isVision && IsEn)
                            {
                                #region 执行视觉 VisionDot
                                // context.Vision is kept so that steps 3 and 4, which run on later
                                // passes, use this command's count, offsets, sort settings and NG
                                // jump.
                                context.Vision = vision;
                                int x_FollowIndex = 0;
                                // A FollowArray of 0 or more links the vision step to an array, so
                                // each array position writes its own slots. A negative value
                                // leaves the follow index at 0.
                                if (vision.FollowArray >= 0)
                                {
                                    //找到跟随的阵列
                                    DJ_Array P_DJ_Array = DJArray.Find(P => P.Num == vision.FollowArray);
                                    // Only XY_Sort numbers row by row. Every other array mode
                                    // numbers column by column.
                                    if (P_DJ_Array.Mode == ArrayMode.XY_Sort)
                                    {
                                        // In XY mode the point number runs row by row, and each
                                        // row holds X_Count + 1 points. For example, X_Count = 3,
                                        // YIndex = 2 and XIndex = 1 give 2 * 4 + 1 = 9.
                                        x_FollowIndex = P_DJ_Array.YIndex * (P_DJ_Array.X_Count + 1) + P_DJ_Array.XIndex;
                                    }
                                    else
                                    {
                                        // In the other mode the point number runs column by column
                                        // with Y_Count + 1 points per column. For example, Y_Count
                                        // = 4, XIndex = 1 and YIndex = 2 give 1 * 5 + 2 = 7.
                                        x_FollowIndex = P_DJ_Array.XIndex * (P_DJ_Array.Y_Count + 1) + P_DJ_Array.YIndex;
                                    }
                                }
                                // This sets how many taught slots one array position takes for the
                                // vision calculation mode. The P-point modes and the plain L-point
                                // mode take 1, the two L-point modes listed take 3, and every
                                // other mode takes 2.
                                int _TeachCountMulti = 1;
                                switch (context.Vision.CalculateMode)
                                {
                                    case CalculateMode.P点寻址_绕R轴:
                                    case CalculateMode.P点寻址_绕C轴:
                                    case CalculateMode.P点寻址_不绕轴:
                                    case CalculateMode.L点寻址:
                                        _TeachCountMulti = 1;
                                        break;
                                    case CalculateMode.L点寻址_二维旋转:
                                    case CalculateMode.L点寻址_补偿_2点:
                                        // For example, L点寻址_二维旋转 reserves 3 slots per array
                                        // position, so array point 2 starts at SavePos + 6.
                                        _TeachCountMulti = 3;
                                        break;
                                    default:
                                        // Every mode not listed reserves 2 slots, so array point 2
                                        // starts at SavePos + 4.
                                        _TeachCountMulti = 2;
                                        break;
                                }
                                // Each array position takes _TeachCountMulti slots in
                                // CCD_Pos_List, and SavePos is the first slot. For example,
                                // SavePos = 10, follow index 9 and multiplier 3 give PosIndex 37.
                                PosIndex = vision.SavePos /* 点号值 */ + x_FollowIndex * _TeachCountMulti;
                                // TriggerNum is stored in a field and then passed to SetTrigger in
                                // the non-simulated branch below.
                                TriggerNum = vision.T_Num;
                                //虚拟相机
                                if (VisionSimulation)
                                {
                                    //控制相机更新采集的图像
                                    Camera.Camera.Cam.UpdateImage(CameraNum);
                                    // The simulated result stores the taught X, Y and Z with Xp,
                                    // Yp and Cp at 0. Only slot PosIndex is written, with no array
                                    // or sub offsets added.
                                    CCD_Pos_List[PosIndex].X = context.Vision.X;
                                    CCD_Pos_List[PosIndex].Y = context.Vision.Y;
                                    CCD_Pos_List[PosIndex].Z = context.Vision.Z;
                                    CCD_Pos_List[PosIndex].Xp = 0;
                                    CCD_Pos_List[PosIndex].Yp = 0;
                                    CCD_Pos_List[PosIndex].Cp = 0;
                                    CCD_Pos_List[PosIndex].OK = true;
                                    // The simulated step then resumes generation at once, or it
                                    // ends the run if the vision command is the last line.
                                    StepFlag[2] = false;
                                    if (context.Index >= Continue_Obj.Count - 1)
                                    {
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                    }
                                    else
                                    {
                                        context.StartIndex = context.Index + 1;
                                        StepFlag[1] = true;
                                    }
                                }
                                else
                                {
                                    // The trigger is sent once here. Step 3 then polls the camera
                                    // until it is no longer busy.
                                    Camera.Camera.Cam.SetTrigger(CameraNum, TriggerNum);
                                    // Step 3 is tested later in this same pass. It reads no result
                                    // until Cam.Busy reports the camera free.
                                    StepFlag[2] = false;
                                    StepFlag[3] = true;

                                }
                                #endregion
                            }
                            else
                            {
                                DJ_Altimetry altimetry = default(DJ_Altimetry);
                                bool isAltimetry = false;
                                if (Continue_Obj[context.Index] is DJ_Altimetry x_Altimetry)
                                {
                                    altimetry = x_Altimetry;
                                    isAltimetry = true;
                                }
                                if (isAltimetry && IsEn)
                                {
                                    #region 测高
                                    // The height event is raised first, and Altimetry.IsEn and
                                    // Altimetry.Value are read right after it in this same pass.
                                    GetAltimetryRaise();
                                    int x_FollowIndex = 0;
                                    // Height steps use FollowArray in the same way as vision
                                    // steps. A negative value writes slot SavePos itself.
                                    if (altimetry.FollowArray >= 0)
                                    {
                                        //找到跟随的阵列
                                        DJ_Array P_DJ_Array = DJArray.Find(P => P.Num == altimetry.FollowArray);
                                        if (P_DJ_Array.Mode == ArrayMode.XY_Sort)
                                        {
                                            // Same row-by-row point numbering as for a vision
                                            // step.
                                            x_FollowIndex = P_DJ_Array.YIndex * (P_DJ_Array.X_Count + 1) + P_DJ_Array.XIndex;
                                        }
                                        else
                                        {
                                            x_FollowIndex = P_DJ_Array.XIndex * (P_DJ_Array.Y_Count + 1) + P_DJ_Array.YIndex;
                                        }
                                    }
                                    // A height check takes one slot per array position, so
                                    // there is no multiplier here. SavePos = 5 with follow
                                    // index 9 gives slot 14.
                                    PosIndex = altimetry.SavePos /* 点号值 */ + x_FollowIndex;
                                    // The reading passes only if it is valid and within
                                    // ±Tolerance. For example, with Tolerance 0.2, a value of
                                    // -0.15 passes and 0.25 fails.
                                    if (Altimetry.IsEn && Altimetry.Value >= -altimetry.Tolerance && Altimetry.Value <= altimetry.Tolerance)
                                    {
                                        #region  高度检查成功
                                        // Only Zp and OK are written. X, Y, Xp, Yp and Cp in the
                                        // slot keep whatever values they already held.
                                        CCD_Pos_List[PosIndex].Zp = Altimetry.Value;
                                        CCD_Pos_List[PosIndex].OK = true;
                                        StepFlag[2] = false;
                                        if (context.Index >= Continue_Obj.Count - 1)
                                        {
                                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                        }
                                        else
                                        {
                                            context.StartIndex = context.Index + 1;
                                            StepFlag[1] = true;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region 高度检查失败
                                        // On failure the slot of this step is marked
                                        // not valid.
                                        CCD_Pos_List[PosIndex].OK = false;
                                        // ALM05 stays set in the last-line and no-jump cases. It
                                        // is cleared only when the NG jump is taken.
                                        ALM_Code = DJ_ALM.ALM05;
                                        StepFlag[2] = false;
                                        if (context.Index >= Continue_Obj.Count - 1)
                                        {
                                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                        }
                                        else if (altimetry.NG_Goto > 0)
                                        {
                                            // The alarm is cleared because the jump continues the
                                            // run. Left as ALM05, it would make step 2 stop the
                                            // run at its next alarm check.
                                            ALM_Code = DJ_ALM.ALM00;
                                            // StepFlag[1] starts reading at StartIndex without
                                            // adding one, so NG_Goto is used as it is. This
                                            // differs from the DJ_Calculate jump, which subtracts
                                            // one.
                                            context.StartIndex = altimetry.NG_Goto;
                                            StepFlag[1] = true; //跳转
                                        }
                                        else
                                        {
                                            YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                        }
                                        #endregion
                                    }
                                    #endregion
                                }
                                else
                                {
                                    bool isAoi = false;
                                    if (Continue_Obj[context.Index] is DJ_AOI)
                                    {
                                        // The AOI command is stored in the dJ_AOI variable
                                        // declared before the loop.
                                        dJ_AOI = (DJ_AOI)Continue_Obj[context.Index];
                                        isAoi = true;
                                    }
                                    if (isAoi && IsEn)
                                    {
                                        #region 执行AOI
                                        // The trigger number comes from the AOI command. In the
                                        // non-simulated branch it reaches Work in step 5.
                                        TriggerNum = dJ_AOI.T_Num;
                                        // In AOI simulation the result is set to success straight
                                        // away, and the AOI state machine is skipped.
                                        if (AoiSimulation)
                                        {
                                            //控制相机更新采集的图像
                                            Camera.Camera.Cam.UpdateImage(CameraNum);
                                            // The flag is set directly on AOI[VisionIndex], which
                                            // is picked by VisionIndex and not by the AOI
                                            // command's number.
                                            AOI[VisionIndex].Flag = State.成功;
                                            StepFlag[2] = false;
                                            if (context.Index >= Continue_Obj.Count - 1)
                                            {
                                                YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                            }
                                            else
                                            {
                                                context.StartIndex = context.Index + 1;
                                                StepFlag[1] = true;
                                            }
                                        }
                                        else
                                        {
                                            // The AOI is set to running, and its parameters are
                                            // copied into ContinueData for step 5 to pass to Work.
                                            AOI[VisionIndex].Flag = State.执行;
                                            // ActionNum and ContinueData hold the AOI number and
                                            // data. Step 5 passes them to Work on each pass until
                                            // the flag changes.
                                            ActionNum = dJ_AOI.Num;
                                            ContinueData.Clear();
                                            for (int i = 0; i < dJ_AOI.Data.Length; i++)
                                            {
                                                // The AOI data is copied element by element into
                                                // ContinueData. Step 5 turns it back into an array
                                                // each time it calls Work.
                                                ContinueData.Add(dJ_AOI.Data[i]);
                                            }
                                            StepFlag[2] = false;
                                            // Step 5 runs in this same pass, because its test
                                            // comes after step 2.
                                            StepFlag[5] = true;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // A step that matches none of the kinds handled in step 2
                                        // leaves StepFlag[2] set.
                                        if (Continue_Obj[context.Index] is DJ_Action x_DJ_Action)
                                        {
                                            #region 执行动作
                                            // The action follows the same pattern as the AOI: its
                                            // number and data are copied for Work in step 6.
                                            ActionNum = x_DJ_Action.Num;
                                            ContinueData.Clear();
                                            for (int i = 0; i < x_DJ_Action.Data.Length; i++)
                                            {
                                                ContinueData.Add(x_DJ_Action.Data[i]);
                                            }
                                            // An action takes no camera trigger, so -1 is passed
                                            // to Work.
                                            TriggerNum = -1;
                                            StepFlag[2] = false;
                                            // Step 6 is tested later in this same pass.
                                            StepFlag[6] = true;
                                            #endregion
                                        }
                                    }
                                }
                            }

                        }
                        #endregion

                    }
                    #endregion
                    #region 视觉检查图像获取 StepFlag[3]
                    // Steps 3 to 6 run only while Busy is set. Clearing Busy leaves them on the
                    // next pass, whatever step they are in.
                    if (StepFlag[3] && PLC.YKM.YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                    {
                        // Results are read only after the camera reports that processing has
                        // ended.
                        if (!PLC.Dispensing.Camera.Camera.Cam.Busy(CameraNum)) 
                        {
                            #region 电脑端处理完成
                            // Success needs at least FindCount results.
                            if (Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count >= context.Vision.FindCount)
                            {
                                // Points are built from every result, not only the first
                                // FindCount.
                                List<Arrangement.Point2f> points = new List<Arrangement.Point2f>();
                                for (int i = 0; i < Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count; i++)
                                {
                                    // The vision results are divided by 1000 before use. Xp, Yp
                                    // and VisionPosition are then added in that divided unit.
                                    points.Add(new Arrangement.Point2f(Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[i].Q_COL / 1000, Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[i].Q_ROW / 1000, Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[i].Q_Angle));
                                }
                                //相机处理完成
                                Arrangement.Pathpara x_Mode;
                                // IsBowShape chooses a bow-shaped order for PointsArrange.
                                // Otherwise a line order is used.
                                if (context.Vision.IsBowShape)
                                {
                                    x_Mode = Arrangement.Pathpara.BowShape;
                                }
                                else
                                {
                                    x_Mode = Arrangement.Pathpara.Line;
                                }
                                Arrangement.Direction x_Direction;
                                // XY_Sort orders the points along X, and any other array mode
                                // orders them along Y.
                                if (context.Vision.Mode == ArrayMode.XY_Sort)
                                {
                                    x_Direction = Arrangement.Direction.X;
                                }
                                else
                                {
                                    x_Direction = Arrangement.Direction.Y;
                                }
                                // The found points are put in order by row spacing, direction and
                                // path shape before they are stored. Slot PosIndex + i therefore
                                // follows the sorted order, not the order the camera reported
                                // them.
                                points = Arrangement.PointsArrange(points, context.Vision.LineSpacing, x_Direction, x_Mode);

                                // The loop writes points.Count slots, starting at PosIndex. If
                                // more results than FindCount come back, the extra results also
                                // take the slots that follow.
                                for (int i = 0; i < points.Count; i++)
                                {
                                    // The taught position, the compensation and the camera offset
                                    // are stored with each point. The found offset (Xp, Yp, Cp) is
                                    // kept separately so it can be applied later.
                                    CCD_Pos_List[PosIndex + i].X = context.Vision.X + SumArrayOffsetX() + SubOffset.X;
                                    CCD_Pos_List[PosIndex + i].Y = context.Vision.Y + SumArrayOffsetY() + SubOffset.Y;
                                    // Z is stored as taught, with no offset added.
                                    CCD_Pos_List[PosIndex + i].Z = context.Vision.Z;
                                    // Xp and Yp add VisionPosition to the sorted point, and Cp
                                    // takes the angle found for that point.
                                    CCD_Pos_List[PosIndex + i].Xp = points[i].X + context.Vision.VisionPosition.X;
                                    CCD_Pos_List[PosIndex + i].Yp = points[i].Y + context.Vision.VisionPosition.Y;
                                    CCD_Pos_List[PosIndex + i].Cp = points[i].Angle;
                                    CCD_Pos_List[PosIndex + i].OK = true;
                                }
                                // Once the slots are written, generation resumes at the next line,
                                // or the run ends if the vision step is the last line.
                                StepFlag[3] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else
                                {
                                    context.StartIndex = context.Index + 1;
                                    StepFlag[1] = true;
                                }
                                #endregion
                            }
                            else if (context.Vision.FindCount == 1) //只有一个点的时候允许人工介入
                            {
                                // The two-argument Man indexer is set to VisionMan, together with
                                // a ManStruct that gives the X and Y axis numbers and their negate
                                // flags. Step 4 then waits on the one-argument Man indexer.
                                PLC.Dispensing.Camera.Camera.Cam.Man[CameraNum, new PLC.Data.Main.Camera.ManStruct
                                {
                                    GetImage = false,
                                    AxisX = (short)AxisX.Num,
                                    AxisY = (short)AxisY.Num,
                                    AxisX_Negate = Man_AxisX_Negate,
                                    AxisY_Negate = Man_AxisY_Negate,
                                    DisplayStr = null,
                                }] = VisionMan;
                                // Manual input is offered only when exactly one point is expected
                                // and fewer than that were found.
                                StepFlag[3] = false;
                                StepFlag[4] = true;
                            }
                            else if (context.Vision.FindCount > 1)
                            {
                                // With several expected points, the manual selection runs on the
                                // UI thread through Invoke, and this thread waits until it
                                // returns. StepFlag[3] stays set, so the results are checked again
                                // on the next pass.
                                PLC.Control.Main.Base.MainForm.Invoke(new Action(context.ManualSelect));
                            }
                            else
                            {
                                CCD_Pos_List[PosIndex].OK = false;
                                // ALM04 is set first and cleared only when the NG jump is taken.
                                ALM_Code = DJ_ALM.ALM04;
                                StepFlag[3] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else if (context.Vision.NG_Goto > 0) //AOI分拣
                                {
                                    ALM_Code = DJ_ALM.ALM00;
                                    // As with the height-check jump, StartIndex is the first line
                                    // to run, so NG_Goto is not reduced by one.
                                    context.StartIndex = context.Vision.NG_Goto;
                                    StepFlag[1] = true; //跳转
                                }
                                else
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                            }
                        }
                        #endregion
                    }
                    // Step 4 waits until manual mode on this camera has ended. Then the first
                    // result, if there is one, is taken as the point.
                    if (StepFlag[4] && PLC.YKM.YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)  //人工视觉确认
                    {
                        // While Man[CameraNum] reads true, step 4 does nothing, and the outer loop
                        // keeps polling every 1 ms.
                        if (!PLC.Dispensing.Camera.Camera.Cam.Man[CameraNum])
                        {
                            if (PLC.Dispensing.Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                            {
                                // The stored position is built as in step 3: the taught X and Y
                                // plus the array offset sums and SubOffset, with Z as taught.
                                CCD_Pos_List[PosIndex].X = context.Vision.X + SumArrayOffsetX() + SubOffset.X;
                                CCD_Pos_List[PosIndex].Y = context.Vision.Y + SumArrayOffsetY() + SubOffset.Y;
                                CCD_Pos_List[PosIndex].Z = context.Vision.Z;
                                // As in step 3, the result column and row are divided by 1000
                                // before VisionPosition is added. Only result 0 is used, even if
                                // there are more.
                                CCD_Pos_List[PosIndex].Xp = Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[0].Q_COL / 1000 + context.Vision.VisionPosition.X;
                                CCD_Pos_List[PosIndex].Yp = Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[0].Q_ROW / 1000 + context.Vision.VisionPosition.Y;
                                // A point entered by hand carries no angle, so Cp is set to 0.
                                CCD_Pos_List[PosIndex].Cp = 0;
                                CCD_Pos_List[PosIndex].OK = true;
                                StepFlag[4] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else
                                {
                                    context.StartIndex = context.Index + 1;
                                    StepFlag[1] = true;
                                }
                            }
                            else
                            {
                                //人工未设置正确
                                CCD_Pos_List[PosIndex].OK = false;
                                // With no result after manual mode, the failure path is the same
                                // as in step 3: ALM04, then either a stop or the NG jump.
                                ALM_Code = DJ_ALM.ALM04;
                                StepFlag[4] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else if (context.Vision.NG_Goto > 0) //AOI分拣
                                {
                                    ALM_Code = DJ_ALM.ALM00;
                                    context.StartIndex = context.Vision.NG_Goto;
                                    StepFlag[1] = true; //跳转
                                }
                                else
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                            }
                        }
                    }


                    #region 视觉AOI StepFlag[5]
                    // Every exit from step 5 sets the flag back to 无效, so the next AOI in this run
                    // starts from 无效.
                    if (StepFlag[5] && PLC.YKM.YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                    {
                        // This is the AOI state machine. Each pass, any state without its own case
                        // calls Work again, and this continues until Work sets success, failure or
                        // manual confirmation.
                        switch (AOI[VisionIndex].Flag)
                        {
                            case State.成功:
                                AOI[VisionIndex].Flag = State.无效;
                                StepFlag[5] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else
                                {
                                    context.StartIndex = context.Index + 1;
                                    StepFlag[1] = true; //跳转
                                }
                                break;
                            case State.失败:
                                AOI[VisionIndex].Flag = State.无效;
                                // ALM07 marks the AOI failure. It is cleared again when the
                                // failing line lies inside the current array and the run jumps to
                                // the array's end.
                                ALM_Code = DJ_ALM.ALM07;
                                StepFlag[5] = false;
                                // With no entries in DJArray, an AOI failure ends the run.
                                if (DJArray.Count > 0)
                                {
                                    //判断是否属于阵列指令跟随中,如果是则跳转到阵列结束处
                                    if (context.Index > DJArray[ArrayIndex].StartLine && context.Index <= DJArray[ArrayIndex].EndLine)
                                    {
                                        ALM_Code = DJ_ALM.ALM00;
                                        // For example, with StartLine 4 and EndLine 12, a failure
                                        // at index 8 sets StartIndex to 12, so generation resumes
                                        // at the array's end line. A failure at index 4 or 13 ends
                                        // the run.
                                        context.StartIndex = DJArray[ArrayIndex].EndLine;
                                        StepFlag[1] = true; //跳转
                                    }
                                    else
                                    {
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                    }
                                }
                                else
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }

                                break;
                            case State.手动确认:
                                // Manual confirmation waits until Man[CameraNum] reads false, then
                                // checks whether any vision result exists.
                                if (!PLC.Dispensing.Camera.Camera.Cam.Man[CameraNum])
                                {
                                    if (PLC.Dispensing.Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                                    {
                                        // After manual confirmation, IsRetry sets the AOI back to
                                        // running so it is checked again. Otherwise the
                                        // confirmation is accepted as success.
                                        if (IsRetry)
                                        {
                                            AOI[VisionIndex].Flag = State.执行;
                                        }
                                        else
                                        {
                                            AOI[VisionIndex].Flag = State.成功;
                                        }

                                    }
                                    else
                                    {
                                        // No result after manual confirmation makes the AOI fail,
                                        // and the failure case runs on the next pass.
                                        AOI[VisionIndex].Flag = State.失败;
                                    }
                                }
                                break;
                            default:
                                // Work is called again on every pass while the flag is 执行 or any
                                // other state not listed, each time with the same group, number,
                                // data and trigger.
                                AOI[VisionIndex].Work(this.GroupIndex, ActionNum, ContinueData.ToArray(), TriggerNum);
                                break;
                        }
                    }
                    #endregion
                    #region 视觉动作 StepFlag[6]

                    if (StepFlag[6] && PLC.YKM.YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy)
                    {
                        // Step 6 works like step 5 but reads Action[VisionIndex] instead of
                        // AOI[VisionIndex], and its manual confirmation has no retry.
                        switch (Action[VisionIndex].Flag)
                        {
                            case State.成功:
                                Action[VisionIndex].Flag = State.无效;
                                StepFlag[6] = false;
                                if (context.Index >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                else
                                {
                                    context.StartIndex = context.Index + 1;
                                    StepFlag[1] = true; //跳转
                                }
                                break;
                            case State.失败:
                                Action[VisionIndex].Flag = State.无效;
                                // The same array rule as in step 5 decides between a jump to the
                                // array end and a stop.
                                ALM_Code = DJ_ALM.ALM07;
                                StepFlag[6] = false;
                                if (DJArray.Count > 0)
                                {
                                    //判断是否属于阵列指令跟随中,如果是则跳转到阵列结束处
                                    if (context.Index > DJArray[ArrayIndex].StartLine && context.Index <= DJArray[ArrayIndex].EndLine)
                                    {
                                        ALM_Code = DJ_ALM.ALM00;
                                        context.StartIndex = DJArray[ArrayIndex].EndLine;
                                        StepFlag[1] = true; //跳转
                                    }
                                    else
                                    {
                                        YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                    }
                                }
                                else
                                {
                                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                                }
                                break;
                            case State.手动确认:
                                // The action's manual confirmation waits on the same camera's Man
                                // flag as the AOI does.
                                if (!PLC.Dispensing.Camera.Camera.Cam.Man[CameraNum])
                                {
                                    if (PLC.Dispensing.Camera.Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                                    {
                                        // For an action, a manual confirmation with at least one
                                        // result counts as success. No result counts as failure.
                                        Action[VisionIndex].Flag = State.成功;
                                    }
                                    else
                                    {
                                        Action[VisionIndex].Flag = State.失败;
                                    }
                                }
                                break;
                            default:
                                // For an action, Work receives TriggerNum -1, as set in step 2.
                                Action[VisionIndex].Work(this.GroupIndex, ActionNum, ContinueData.ToArray(), TriggerNum);
                                break;
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception is appended to the log file for this group. The run then stops
                    // by clearing Busy, which ends the outer loop.
                    File.AppendAllText(PLC.Control.Main.Base.AppDataPath + "log_" + GroupIndex.ToString() + ".txt", DateTime.Now.ToString() + "出错：" + ex.ToString() + Environment.NewLine);
                    // ALM06 marks a run that ended because of an exception.
                    ALM_Code = DJ_ALM.ALM06;
                    // Clearing Busy makes the while test fail, so shutdown runs next.
                    YK_Controler.DisBase.Bit_Base[this.GroupIndex].Busy = false;
                }
                // A 1 ms sleep per pass keeps the polling of steps 2 to 6 from taking a whole CPU
                // core.
                Thread.Sleep(1);
                

            }
            {
                #region 停机
                // Shutdown runs after the outer loop, whatever cleared Busy: the program end, a
                // command, a failure, an exception or another thread.
                try
                {
                    // The axes are stopped first, before any valves or outputs are switched off.
                    Stop();
                    if (!IsEnd)
                    {
                        // IsEnd makes sure the shutdown below runs only once.
                        IsEnd = true; //结束后不再复位
                        // Each valve is switched off by clearing both Y_EX and Out on every YK_Y
                        // entry.
                        if (Valve.Count > 0)
                        {
                            for (int i = 0; i < Valve.Count; i++)
                            {
                                // Only valves of type YK_Y are switched off here. Other entries in
                                // Valve are left unchanged.
                                if (Valve[i] is YK_Y x_Valve)
                                {
                                    x_Valve.Y_EX = false;
                                    x_Valve.Out = false;
                                }
                            }
                        }
                        if (YOut.Count > 0)
                        {
                            for (int i = 0; i < YOut.Count; i++)
                            {
                                // Every entry in YOut is switched off in the same way, with no
                                // type test.
                                YOut[i].Y_EX = false;
                                YOut[i].Out = false;
                            }
                        }
                        //所有缓存清除
                        Array.Clear(StepFlag, 0, StepFlag.Length);
                        // IsAsyncRun is cleared so the next run's checks start outside an async
                        // block, even if this run stopped between DJ_Start and DJ_End.
                        IsAsyncRun = false;
                        // context is local to this call, so resetting its Index here affects only
                        // this call.
                        context.Index = 0;

                    }

                }
                catch (Exception ex)
                {
                    // An exception during shutdown is logged to the same per-group file and sets
                    // ALM06, and the finally block still raises RunComplete.
                    File.AppendAllText(PLC.Control.Main.Base.AppDataPath + "log_" + GroupIndex.ToString() + ".txt", DateTime.Now.ToString() + "出错：" + ex.ToString() + Environment.NewLine);
                    ALM_Code = DJ_ALM.ALM06;
                }
                finally
                {
                    // RunComplete is always raised, even when shutting down throws an exception.
                    RunCompleteRaise();
                }
                #endregion
            }//停机程序结尾
        }//End
    }
}
