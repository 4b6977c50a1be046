/*
 * Runs one group's dispensing program as a polled stage machine on the calling thread, and
 * supplies two absolute linear-move helpers. ProcessLoop builds or reuses the Continue_Obj step
 * list and walks it, passing this instance to each step's Run. The walk stops at steps that need
 * sensing. Once the motion buffer drains and the axes are in position, the loop triggers the
 * camera, reads the altimeter or polls the AOI and Action objects, then resumes from the next
 * index. Any failure sets ALM_Code and clears the group's Busy bit, which ends the loop, stops
 * motion, turns the valve outputs off and raises RunComplete. Conti_Line and Conti_C check power
 * and homing, build a YKM linear move, submit it and record its end point in StartDot.
 */
using YKCat2;
using System;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main.BaseStructure;
using PLC.DispensingEx;
using PLC.Dispensing.Camera;
using PLC.YKM;
using PLC.Dispensing;
using YK_Camera = PLC.Dispensing.Camera.Camera;
using ResultType = PLC.Data.PLC.ResultType;
namespace PLC.Dispensing
{
    public partial class DispensingArc : DispensingArcEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessLoop()
        {
            // NowStep is the index where the stage 1 walk stopped. Stages 2, 3, 5 and 6 read it to
            // pick which step to dispatch and to decide whether that step was the last one.
            int NowStep = 0;
            // flagj is the index the stage 1 walk restarts from. It is 0 on a fresh run, and each
            // finished sensing step sets it to NowStep + 1.
            int flagj = 0;
            bool onsoft = false;
            // modelt guards the shutdown block after the loop. Stage 0 resets it, and that block
            // sets it once the outputs have been turned off.
            bool modelt = false;
            // The vision step is kept across passes so that stage 3, which runs on a later pass,
            // can still copy the step's X, Y and Z into the result slot.
            DJ_Vision init_vision = default(DJ_Vision);
            // A pending Warnning is cleared, followed by a 100 ms pause, before the start event is
            // raised.
            if (Warnning)
            {
                Warnning = false;
                Thread.Sleep(100);
            }

            DisStartEvent();
            // Each pass of this loop checks every stage in order, so more than one stage can act
            // in the same pass when a stage hands off to the next. Any stage that finishes or
            // fails clears this Busy bit, which ends the loop after the current pass.
            while (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy)
            {
                try
                {
                    // onsoft is true only when all seven axes report in position. Stage 2
                    // dispatches vision, altimetry and AOI steps only when it is true, so sensing
                    // waits for the axes to settle.
                    onsoft = AxisX.INP && AxisY.INP && AxisZ.INP && AxisC.INP && AxisA.INP  && AxisX1.INP && AxisY1.INP;
                    // The stepFlags flags form the stage machine: 0 loads steps and resets state,
                    // 1 queues steps, 2 waits for the buffer and dispatches the stopping step, 3
                    // waits for a camera result, 5 runs AOI, 6 runs an action. Normally only one
                    // stage is set at a time.
                    if (stepFlags[0] == true)
                    {
                        // With Obj_UpdateEN set, the list is rebuilt from the DataRow nodes
                        // through GetObject. Otherwise the previous list is reused as it stands.
                        // An empty source throws in both cases, and the catch below turns that
                        // into Code_11 and ends the run.
                        if (Obj_UpdateEN == true)
                        {
                            if (DataRow.Nodes.Count == 0) throw new System.ArgumentException("Datarang Error");
                            Continue_Obj.Clear();
                            for (int i = 0; i < DataRow.Nodes.Count; i++)
                            {
                                Continue_Obj.Add(GetObject(DataRow.Nodes[i], this));
                            }
                        }
                        else
                        {
                            if (Continue_Obj.Count == 0) throw new System.ArgumentException("Datarang Error");
                        }
                        // Every axis Busy flag is cleared before any step of the new run queues
                        // motion.
                        AxisX.Busy = false;
                        AxisY.Busy = false;
                        AxisZ.Busy = false;
                        AxisA.Busy = false;
                        AxisC.Busy = false;



                        AxisX1.Busy = false;
                        AxisY1.Busy = false;
                        ALM_Code = DJ_ALM.Ok;
                        modelt = false;
                        // dotIndex, NowStep and flagj are reset together, so a fresh run always
                        // walks from index 0 with no leftover position.
                        dotIndex = -1;
                        NowStep = 0;
                        flagj = 0;
                        stepFlags[0] = false;
                        stepFlags[1] = true;
                    }

                    if (stepFlags[1] == true)
                    {
                        // The walk runs steps in order from flagj. A step that needs sensing
                        // breaks out with NowStep still pointing at it. If no step breaks, NowStep
                        // ends equal to Count. For example, with Init, Circular, Vision, Circular,
                        // the first walk runs 0 and 1 and stops at 2. After the vision result
                        // flagj becomes 3, and the second walk ends with NowStep 4.
                        for (NowStep = flagj; NowStep < Continue_Obj.Count; NowStep++)
                        {
                            // Step 0 must be DJ_Init, and the check below rejects a DJ_Init at any later
                            // index, so DJINIT is set before any move reads CornerDistance.
                            if (NowStep == 0 && (!(Continue_Obj[NowStep] is DJ_Init))) throw new System.ArgumentException("Out Of Step 0:IndexOf" + NowStep+":DJ_Init");
                            if (Continue_Obj[NowStep] is DJ_Init)
                            {
                                {
                                    var step = (DJ_Init)Continue_Obj[NowStep];
                                    if (NowStep > 0) throw new System.ArgumentException("Out Of Step 0:IndexOf" + NowStep + ":DJ_Init");
                                    DJINIT = step;
                                    DJINIT.Run(NowStep, this);

                                }
                            }
                            else if (Continue_Obj[NowStep] is DJ_SetMoveSelect)
                            {
                                var step = (DJ_SetMoveSelect)Continue_Obj[NowStep];
                                step.Run(NowStep, this);

                            }
                            else if (Continue_Obj[NowStep] is DJ_Circular)
                            {
                                var step = (DJ_Circular)Continue_Obj[NowStep];
                                step.Run(NowStep, this);

                            }
                            else if (Continue_Obj[NowStep] is DJ_Vision)
                            {
                                DJ_Vision step = (DJ_Vision)Continue_Obj[NowStep];
                                // A vision step needs a configured camera. After Run, the step is
                                // stored back in the list, and the break hands the actual capture
                                // to stage 2 once motion has finished.
                                if (CameraNum < 0) throw new System.ArgumentException("Out Of Step 0:IndexOf" + NowStep + "相机未设置"); 
                                step.Run(NowStep, this);
                                Continue_Obj[NowStep] = step;
                                break;
                            }
                            else if (Continue_Obj[NowStep] is DJ_Calculate)
                            {
                                DJ_Calculate step = (DJ_Calculate)Continue_Obj[NowStep];
                                // Run returns a ResultType, which decides whether the walk
                                // continues or the run ends here.
                                var cs = step.Run(NowStep, this);

                                // OK applies the calculation and the walk goes on; NotUse leaves the
                                // alarm clear too and any other result gives Code_14. Both ending
                                // cases start the queued moves, wait for the buffer to drain
                                // and then end the run.
                                if (cs == ResultType.OK)
                                { ALM_Code = DJ_ALM.Ok; }
                                else if (cs == ResultType.NotUse)
                                { ALM_Code = DJ_ALM.Ok; }
                                else
                                { ALM_Code = DJ_ALM.Code_14; }

                                if (cs != ResultType.OK)
                                {
                                    Execute();
                                    while (!CheckBufferOK())
                                    {
                                        Thread.Sleep(1);
                                    }
                                    // Clearing Busy here makes the check after this step end the
                                    // walk. The outer check after the walk then leaves the while
                                    // loop without entering stage 2.
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }



                                // In vision-only mode a successful calculation ends the run here, so
                                // no motion follows.
                                if (YK_Controler.DisBase.Bit_Base[GroupIndex].OnlyVision && cs == ResultType.OK && YK_Controler.DisBase.Bit_Base[GroupIndex].Busy)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }

                            }
                            else if (Continue_Obj[NowStep] is DJ_AOI)
                            {
                                DJ_AOI step = (DJ_AOI)Continue_Obj[NowStep];
                                if (CameraNum < 0)
                                    throw new System.ArgumentException("Out Of Step 0:IndexOf" + NowStep + "相机未设置");
                                var cs = step.Run(NowStep, this);
                                // A true result from the AOI step stops the walk and hands it to
                                // stage 2. A false result lets the walk continue to the next step
                                // with no AOI wait at all.
                                if (cs)
                                    break;
                            }
                            else if (Continue_Obj[NowStep] is DJ_Altimetry)
                            {
                                DJ_Altimetry step = (DJ_Altimetry)Continue_Obj[NowStep];
                                step.Run(NowStep, this);
                                // An altimetry step always stops the walk, so the height is read
                                // in stage 2 after motion settles.
                                break;
                            }
                            else if (Continue_Obj[NowStep] is DJ_Action)
                            {
                                var step = (DJ_Action)Continue_Obj[NowStep];
                                var ck=  step.Run(NowStep, this);
                                // An action step stops the walk only when Run returns true.
                                // Otherwise the walk simply goes on to the next step.
                                if (ck) break;
                            }


                            // If a step ended the run, the walk stops at once, and no further
                            // steps are run or queued.
                            if (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy == false)
                            {
                                break;
                            }

                            // GetState refreshes the group status after every step. While
                            // BufferIdel is below 100, queued motion is started if the group is
                            // not active, and the walk waits in 100 ms sleeps until BufferIdel
                            // rises to 100 or Busy is cleared.
                            GetState();
                            if (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus.BufferIdel < 100)
                            {
                                if (YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus.Active == 0)
                                    Execute();
                                while (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus.BufferIdel < 100)
                                {
                                    Thread.Sleep(100);
                                }
                            }

                        }
                        GetState();
                        if (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy && YK_Controler.DisBase.Bit_Base[GroupIndex].GroupStatus.Active == 0)//执行最后一条运动
                        {
                            Execute();
                        }

                        // A run ended during the walk leaves the while loop directly. This skips
                        // stages 2 to 6 and goes straight to shutdown.
                        if (YK_Controler.DisBase.Bit_Base[GroupIndex].Busy == false)
                        {
                            break;
                        }
                        // Stage 2 takes over once the walk has queued and started everything up to
                        // the stopping step.
                        stepFlags[1] = false;
                        stepFlags[2] = true;
                    }

                    // Stage 2 is retried on every pass until CheckBufferOK returns true. If the
                    // stopping step is a vision, altimetry or AOI step while onsoft is false,
                    // nothing is dispatched and stage 2 stays set for the next pass.
                    if (stepFlags[2] == true && CheckBufferOK())
                    {
                        // The walk reached the end of the list with no stopping step, so the run
                        // finishes once the buffer is empty.
                        if (NowStep >= Continue_Obj.Count)
                        {
                            stepFlags[2] = false;
                            YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                        }
                        else if ((Continue_Obj[NowStep] is DJ_Vision) && onsoft)
                        {
                            init_vision = (DJ_Vision)Continue_Obj[NowStep];

                            posIndex = init_vision.SavePos;
                            triggerNum = init_vision.T_Num;
                            // In vision simulation the image is refreshed and the step's own
                            // coordinates are stored with zero pixel and angle offsets. The slot
                            // is marked OK without waiting for any camera result.
                            if (VisionSimulation)
                            {
                                YK_Camera.Cam.UpdateImage(CameraNum);
                                CCD_Pos_List[posIndex].X = init_vision.X;
                                CCD_Pos_List[posIndex].Y = init_vision.Y;
                                CCD_Pos_List[posIndex].Z = init_vision.Z;
                                CCD_Pos_List[posIndex].Xp =  0;
                                CCD_Pos_List[posIndex].Yp = 0;
                                CCD_Pos_List[posIndex].Cp = 0;
                                CCD_Pos_List[posIndex].OK = true;
                                stepFlags[2] = false;
                                // This completion rule repeats in every stage. If the handled step
                                // is the last one (NowStep >= Count - 1), the run ends. Otherwise
                                // the walk restarts at the following index.
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;

                                    stepFlags[1] = true;
                                }
                            }
                            else
                            {
                                // With a real camera, the trigger uses the step's T_Num, and stage
                                // 3 then polls for the result.
                                YK_Camera.Cam.SetTrigger(CameraNum, triggerNum);
                                stepFlags[2] = false;
                                stepFlags[3] = true;
                            }
                        }
                        else if ((Continue_Obj[NowStep] is DJ_Altimetry )&& onsoft)
                        {
                            DJ_Altimetry initp = (DJ_Altimetry)Continue_Obj[NowStep];
                            // GetAltimetryEvent is raised first, and the Altimetry values read in
                            // the check below are taken after it returns.
                            GetAltimetryEvent();
                            // A reading is accepted only when it is enabled and lies within plus
                            // or minus Tolerance, with both ends included. For example, with
                            // Tolerance 0.5, a value of -0.3 is stored as Zp, while 0.7 is
                            // rejected.
                            if (Altimetry.IsEn && Altimetry.Value >= -initp.Tolerance && Altimetry.Value <= initp.Tolerance)
                            {
                                posIndex = initp.SavePos;
                                CCD_Pos_List[posIndex].Zp = Altimetry.Value;
                                CCD_Pos_List[posIndex].OK = true;
                                stepFlags[2] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;
                                    stepFlags[1] = true;
                                }
                            }
                            else
                            {
                                // On a rejected reading the slot is marked not OK and Code_04 is
                                // set. The run ends whether or not more steps follow, since both
                                // branches clear Busy.
                                posIndex = initp.SavePos;
                                CCD_Pos_List[posIndex].OK = false;
                                ALM_Code = DJ_ALM.Code_04;
                                stepFlags[2] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                            }
                        }
                        else if ((Continue_Obj[NowStep] is DJ_AOI) && onsoft)
                        {
                            DJ_AOI init_aoi = (DJ_AOI)Continue_Obj[NowStep];
                            triggerNum = init_aoi.T_Num;
                            // In AOI simulation the image is refreshed, the AOI entry at runIndex
                            // is marked 成功 directly, and the walk resumes as if the inspection had
                            // passed.
                            if (AoiSimulation)
                            {
                                YK_Camera.Cam.UpdateImage(CameraNum);
                                AOI[runIndex].Flag = Dispensing.State.成功;
                                stepFlags[2] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;
                                    stepFlags[1] = true;
                                }
                            }
                            else
                            {
                                // The flag is set to 执行, which stage 5 treats as its default case,
                                // so Work runs on the next pass with the step's Num and trigger
                                // number.
                                AOI[runIndex].Flag = Dispensing.State.执行;
                                actionNum = init_aoi.Num;
                                // The step's data is copied into ContinueData so that the AOI's Work
                                // receives it on each pass until the flag changes.
                                ContinueData.Clear();

                                for (int i = 0; i < init_aoi.Data.Length; i++)
                                {
                                    ContinueData.Add(init_aoi.Data[i]);
                                }
                                stepFlags[2] = false;
                                stepFlags[5] = true;
                            }
                        }
                        else if (Continue_Obj[NowStep] is DJ_Action)
                        {
                            // Action steps are dispatched as soon as the buffer is empty, without
                            // the onsoft check used for the sensing steps. Their Work receives -1
                            // as the trigger number.
                            DJ_Action step = (DJ_Action)Continue_Obj[NowStep];
                            actionNum = step.Num;
                            ContinueData.Clear();

                            for (int i = 0; i < step.Data.Length; i++)
                            {
                                ContinueData.Add(step.Data[i]);
                            }
                            triggerNum = -1;

                            stepFlags[2] = false;
                            stepFlags[6] = true;
                        }
                    }

                    if ((stepFlags[3] == true))
                    {
                        // Stage 3 waits while the camera reports busy. If Busy is cleared before
                        // then, the stage flag stays set, but the loop ends on the next check.
                        if ((YK_Controler.DisBase.Bit_Base[GroupIndex].Busy) && YK_Camera.Cam.Busy(CameraNum) == false)
                        {
                            if (YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                            {
                                CCD_Pos_List[posIndex].X = init_vision.X;
                                CCD_Pos_List[posIndex].Y = init_vision.Y;
                                CCD_Pos_List[posIndex].Z = init_vision.Z;
                                // Only the first vision result is used. Its column and row are
                                // divided by 1000 into Xp and Yp, and its angle is stored
                                // unchanged as Cp, next to the step's X, Y and Z.
                                CCD_Pos_List[posIndex].Xp = YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[0].Q_COL / 1000;
                                CCD_Pos_List[posIndex].Yp = YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[0].Q_ROW / 1000;
                                CCD_Pos_List[posIndex].Cp = YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults[0].Q_Angle;
                                CCD_Pos_List[posIndex].OK = true;
                                stepFlags[3] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;
                                    stepFlags[1] = true;
                                }
                            }
                            else
                            {
                                // A finished capture with no results raises Code_14 and ends the
                                // run, even if steps remain after this one.
                                ALM_Code = DJ_ALM.Code_14;
                                stepFlags[3] = false;
                                YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                            }
                        }
                    }

                    // Stage 5 polls the AOI flag on every pass. 成功 resets the flag to 无效 and
                    // advances, and 失败 sets Code_12 and ends the run. 手动确认 waits while Man is set
                    // for the camera and then decides by the result count. Any other flag calls
                    // Work again.
                    if (stepFlags[5] == true && YK_Controler.DisBase.Bit_Base[GroupIndex].Busy)
                    {
                        switch (AOI[runIndex].Flag)
                        {
                            case Dispensing.State.成功:
                                AOI[runIndex].Flag = Dispensing.State.无效;
                                stepFlags[5] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;
                                    stepFlags[1] = true;
                                }
                                break;
                            case Dispensing.State.失败:
                                AOI[runIndex].Flag = Dispensing.State.无效;
                                ALM_Code = DJ_ALM.Code_12;
                                stepFlags[5] = false;
                                YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                break;
                            case Dispensing.State.手动确认:
                                if (YK_Camera.Cam.Man[CameraNum] == true)
                                {
                                    break;
                                }
                                if (YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                                {
                                    // With IsRetry set, a confirmed result puts the flag back to
                                    // 执行. The next pass then calls Work again in the default case
                                    // instead of advancing.
                                    if (IsRetry)
                                        AOI[runIndex].Flag = Dispensing.State.执行;
                                    else
                                        AOI[runIndex].Flag = Dispensing.State.成功;
                                }
                                else
                                {
                                    AOI[runIndex].Flag = Dispensing.State.失败;
                                }
                                break;
                            default:
                                // Work is called once per 1 ms pass for as long as the flag stays
                                // outside the three handled states. The stage leaves only when the
                                // flag changes to one of them or Busy is cleared.
                                AOI[runIndex].Work(GroupIndex, actionNum, ContinueData.ToArray(), triggerNum);
                                break;
                        }
                    }

                    if (stepFlags[6] && YK_Controler.DisBase.Bit_Base[GroupIndex].Busy)
                    {
                        // Stage 6 mirrors stage 5 for the Action entry at runIndex. There is no
                        // retry option here, so a manual confirmation with at least one vision
                        // result always counts as success.
                        switch (Action[runIndex].Flag)
                        {
                            case Dispensing.State.成功:
                                Action[runIndex].Flag = Dispensing.State.无效;
                                stepFlags[6] = false;
                                if (NowStep >= Continue_Obj.Count - 1)
                                {
                                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                }
                                else
                                {
                                    flagj = NowStep + 1;
                                    stepFlags[1] = true;
                                }
                                break;
                            case Dispensing.State.失败:
                                Action[runIndex].Flag = Dispensing.State.无效;
                                ALM_Code = DJ_ALM.Code_12;
                                stepFlags[6] = false;
                                YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                                break;
                            case Dispensing.State.手动确认:
                                if (YK_Camera.Cam.Man[CameraNum] == true)
                                {
                                    break;
                                }
                                if (YK_Camera.Cam.cloneobject.visionOperates[CameraNum].VisionResults.Count > 0)
                                {
                                    Action[runIndex].Flag = Dispensing.State.成功; ;
                                }
                                else
                                {
                                    Action[runIndex].Flag = Dispensing.State.失败;
                                }
                                break;
                            default:
                                Action[runIndex].Work(GroupIndex, actionNum, ContinueData.ToArray(), triggerNum);
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception in a pass is appended, with a timestamp, to the Error file for
                    // this group under logTxt, creating the folder if needed. It then sets Code_11
                    // and clears Busy, so the loop ends after this pass.
                    Directory.CreateDirectory(Base.AppDataPath + "logTxt");
                    File.AppendAllText(Base.AppDataPath + @"logTxt\Error" + GroupIndex + ".txt", DateTime.Now.ToString() + "||" + e.ToString() + "\n");
                    ALM_Code = DJ_ALM.Code_11;
                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = false;
                }
                // The 1 ms sleep paces the polling of all stages.
                Thread.Sleep(1);
            }
            try
            {
                // Shutdown runs Stop and then, once, turns off both valve outputs. It also clears
                // every stage flag, stage 0 included, and resets NowStep.
                Stop();
                if (modelt == false)
                {
                    modelt = true;
                    Valve.Y_EX = false;
                    Valve.Out = false;
                    Array.Clear(stepFlags, 0, stepFlags.Length);
                    NowStep = 0;
                }
            }
            
            catch (Exception e)
            {
                // A failure during shutdown is logged to the same file with Code_11. Busy is not
                // touched because the loop has already ended.
                Directory.CreateDirectory(Base.AppDataPath + "logTxt");
                File.AppendAllText(Base.AppDataPath + @"logTxt\Error" + GroupIndex + ".txt", DateTime.Now.ToString() + "||" + e.ToString() + "\n");
                ALM_Code = DJ_ALM.Code_11;
            }
            finally
            {
                // RunComplete is raised even if the stop or valve shutdown throws.
                RunCompleteEvent();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_Line(DJ_Position EndDot, bool Smooth, uint mark)
        {
            // Before any move is queued, the PLC must be running and all seven axes must be
            // powered on. Otherwise the move throws and nothing is sent to the controller.
            if (PLC.Data.PLC.PLCRun == false
              || AxisX.PowerOn == false
              || AxisY.PowerOn == false
              || AxisZ.PowerOn == false
              || AxisA.PowerOn == false
              || AxisC.PowerOn == false
              || AxisX1.PowerOn == false
              || AxisY1.PowerOn == false
                )
            {
                throw new System.ArgumentException("请重新上电");
            }
            // All seven axes must also be homed, since the move uses absolute positions.
            if (AxisX.IsHomed == false
             || AxisY.IsHomed == false
             || AxisZ.IsHomed == false
             || AxisA.IsHomed == false
             || AxisC.IsHomed == false
             || AxisX1.IsHomed == false
             || AxisY1.IsHomed == false
                )
            {
                throw new System.ArgumentException("请重新回零");
            }


            // A zero or negative velocity is rejected before the move configuration is built.
            if (EndDot.Vel <= 0)
                throw new System.ArgumentException("速度不能小于等于0");


            RetCode RetCode;
            YKM_MoveLinearAbsoluteConfigEx YKM_MoveLinearAbsoluteConfigEx = new YKM_MoveLinearAbsoluteConfigEx();


            YKM_MoveLinearAbsoluteConfigEx.mark = mark;
            // Both arrays hold 32 entries, but axis_num is 7, so only the first seven are used.
            // Each axis entry is that axis's index within this group's axis list, found by looking
            // up its Num.
            YKM_MoveLinearAbsoluteConfigEx.axis_list = new uint[32];
            YKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisX.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[1] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisY.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[2] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisZ.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[3] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisA.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[4] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisC.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[5] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisX1.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_list[6] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisY1.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_num = 7;
            // Acceleration and deceleration both take the X axis's Acc, and jerk is 30 times that
            // value. For example, Acc 1000 gives jerk 30000.
            YKM_MoveLinearAbsoluteConfigEx.acceleration = AxisX.Acc;
            YKM_MoveLinearAbsoluteConfigEx.deceleration = AxisX.Acc;

            YKM_MoveLinearAbsoluteConfigEx.jerk = AxisX.Acc * 30;


            // Smooth moves are buffered with corner blending over DJINIT.CornerDistance; a move
            // without Smooth is not blended, so the axes stop at its end point.
            if (Smooth)
            {
                // Blending reads DJINIT, which the walk sets from step 0, so smooth moves depend
                // on a run having started with a DJ_Init step.
                YKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.BL_PREFER;
                YKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                YKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                YKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                YKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                YKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.BL_PREVENT;
                YKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.NONE;
            }



            YKM_MoveLinearAbsoluteConfigEx.velocity = EndDot.Vel;

            // As a worked example, Position.X 10, tempPosition.X 2 and MoveOffset.X[1] 0.5, with
            // MoveSelect 1, give a commanded X of 12.5.
            YKM_MoveLinearAbsoluteConfigEx.position = new double[32];
            // X, Y and Z add the tempPosition offset and the MoveOffset entry chosen by
            // EndDot.MoveSelect; A, C and the PtPos axes are sent as given.
            YKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.Position.X + tempPosition.X + MoveOffset.X[EndDot.MoveSelect];
            YKM_MoveLinearAbsoluteConfigEx.position[1] = EndDot.Position.Y + tempPosition.Y + MoveOffset.Y[EndDot.MoveSelect];
            YKM_MoveLinearAbsoluteConfigEx.position[2] = EndDot.Position.Z + tempPosition.Z + MoveOffset.Z[EndDot.MoveSelect];
            YKM_MoveLinearAbsoluteConfigEx.position[3] = EndDot.A;
            YKM_MoveLinearAbsoluteConfigEx.position[4] = EndDot.C;
            YKM_MoveLinearAbsoluteConfigEx.position[5] = EndDot.PtPos.X;
            YKM_MoveLinearAbsoluteConfigEx.position[6] = EndDot.PtPos.Y;

            // The move is queued for this group, and ErrProcess handles the returned code under
            // the "ConiLine错误" label.
            RetCode = ProCon.YKM_MoveLinearAbsoluteEx(GroupIndex, YKM_MoveLinearAbsoluteConfigEx);
            PLC.Data.PLC.ErrProcess("ConiLine错误", RetCode, true);

            // StartDot records the end point as given, without tempPosition or MoveOffset added.
            // Its MoveSelect is set to MoveOffset.Num, not to EndDot.MoveSelect.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;

            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }


        /// <summary>
        /// Conti_C checks the same conditions as Conti_Line but queues a linear move of the C axis
        /// alone, to EndDot.C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Conti_C( DJ_Position EndDot, bool Smooth, uint mark)
        {
            if (PLC.Data.PLC.PLCRun == false
                || AxisX.PowerOn == false
                || AxisY.PowerOn == false
                || AxisZ.PowerOn == false
                || AxisA.PowerOn == false
                || AxisC.PowerOn == false
                || AxisX1.PowerOn == false
                || AxisY1.PowerOn == false
                )
            {
                throw new System.ArgumentException("请重新上电");
            }
            if (AxisX.IsHomed == false
             || AxisY.IsHomed == false
             || AxisZ.IsHomed == false
             || AxisA.IsHomed == false
             || AxisC.IsHomed == false
             || AxisX1.IsHomed == false
             || AxisY1.IsHomed == false
               )
            {
                throw new System.ArgumentException("请重新回零");
            }


            if (EndDot.Vel <= 0)
                throw new System.ArgumentException("速度不能小于等于0");


            RetCode RetCode;

            YKM_MoveLinearAbsoluteConfigEx YKM_MoveLinearAbsoluteConfigEx = new YKM_MoveLinearAbsoluteConfigEx();


            YKM_MoveLinearAbsoluteConfigEx.mark = mark;
            YKM_MoveLinearAbsoluteConfigEx.axis_list = new uint[32];
            // Only the C axis's index within the group is listed, with axis_num 1, and
            // acceleration and deceleration come from the C axis.
            YKM_MoveLinearAbsoluteConfigEx.axis_list[0] = (uint)YK_Controler.Groups[GroupIndex].Axiss.IndexOf(AxisC.Num);
            YKM_MoveLinearAbsoluteConfigEx.axis_num = 1;
            YKM_MoveLinearAbsoluteConfigEx.acceleration = AxisC.Acc;
            YKM_MoveLinearAbsoluteConfigEx.deceleration = AxisC.Acc;


            // Jerk is still derived from the X axis's Acc times 30, not from the C axis.
            YKM_MoveLinearAbsoluteConfigEx.jerk = AxisX.Acc * 30;


            // Smooth selects the same buffering and corner-distance blending from DJINIT as in
            // Conti_Line.
            if (Smooth)
            {
                YKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.BL_PREFER;
                YKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.CornerDistAbsolute;
                YKM_MoveLinearAbsoluteConfigEx.transPara.x = DJINIT.CornerDistance;
                YKM_MoveLinearAbsoluteConfigEx.transPara.y = DJINIT.CornerDistance;
                YKM_MoveLinearAbsoluteConfigEx.transPara.z = DJINIT.CornerDistance;
            }
            else
            {
                YKM_MoveLinearAbsoluteConfigEx.bufferMode = YKM_BufferMode.BL_PREVENT;
                YKM_MoveLinearAbsoluteConfigEx.transMode = YKM_TransitionMode.NONE;
            }



            // Only position[0] is filled, with EndDot.C, and no offsets are added.
            YKM_MoveLinearAbsoluteConfigEx.velocity = EndDot.Vel;
            YKM_MoveLinearAbsoluteConfigEx.position = new double[32];
            YKM_MoveLinearAbsoluteConfigEx.position[0] = EndDot.C;
            RetCode = ProCon.YKM_MoveLinearAbsoluteEx(GroupIndex, YKM_MoveLinearAbsoluteConfigEx);
            PLC.Data.PLC.ErrProcess("ConiLine错误", RetCode, true);


            // StartDot takes every field of EndDot, including the X, Y, Z and PtPos values that
            // this move does not command, and MoveSelect again becomes MoveOffset.Num.
            StartDot.Position.X = EndDot.Position.X;
            StartDot.Position.Y = EndDot.Position.Y;
            StartDot.Position.Z = EndDot.Position.Z;
            StartDot.PtPos.X = EndDot.PtPos.X;
            StartDot.PtPos.Y = EndDot.PtPos.Y;
            StartDot.A = EndDot.A;
            StartDot.C = EndDot.C;

            StartDot.Vel = EndDot.Vel;
            StartDot.Type = EndDot.Type;
            StartDot.MoveSelect = MoveOffset.Num;
        }
    }
}
