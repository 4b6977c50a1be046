/*
 * Storage and run control for one dispensing group. GetObject, GetNode(object) and GetType convert
 * between tree nodes and the step objects, one DJ_ type per step kind, so a new kind must be added
 * to all three. CopyTo, Read_db and GetNode(ushort) read or write the group's rows in Dis_db,
 * keyed by product, group and program, under groupMutex. The rows hold a SaveNode serialized with
 * BinarySerializer. Run reloads the tree through Read_db, then starts ProcessLoop on workTask, and
 * Resume restarts a paused group.
 */
using PLC.Control;
using PLC.Data;
using PLC.DispensingEx;
using PLC.YKM;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PLC.Data.Main;
using PLC.Data.SerializerTool;
using Point = System.Drawing.Point;

namespace PLC.Dispensing
{
    public partial class DispensingArc : DispensingArcEx
    {
        /// <summary>
        /// Does nothing unless Busy is set. It restores the valve output from valveOutBeforePause
        /// before restarting the group, and passes the controller's return code to ErrProcess under
        /// the label "Ex_GroupRsume".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Resume()
        {
            if (!Busy) return;
            Valve.Out = valveOutBeforePause;
            YKCat2.RetCode rRXIERzWL = YKCat2.ProCon.YKM_StartGroup(GroupIndex);
            PLC.Data.PLC.ErrProcess("Ex_GroupRsume", rRXIERzWL);
        }

        /// <summary>
        /// Each branch builds the matching step object and returns it only when its ToObj accepts
        /// the node; otherwise it returns null. A name that matches no branch also gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetObject(TreeListNodeArc Node,DispensingArc Dis)
        {
            string name = Node.Name;
            if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4716))
            {
                DJ_Vision ResultVis = new DJ_Vision();
                if(ResultVis.ToObj(Node,Dis)) return ResultVis;else return null;
            }
            if (name == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(7856))
            {
                DJ_Calculate ResultCal = new DJ_Calculate();
                if (ResultCal.ToObj(Node,Dis)) return ResultCal;else return null;
            }
            // The guarded cases are tested in order, and the first string that equals name wins.
            switch (name)
            {
                case "DJ_Init":
                    DJ_Init ResultInit = new DJ_Init();
                    if (ResultInit.ToObj(Node,Dis)) return ResultInit; else return null;
                case "No_0":
                    DJ_SetMoveSelect ResultSet = new DJ_SetMoveSelect();
                    if(ResultSet.ToObj(Node,Dis)) return ResultSet;else return null;
                case string n when n == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4696):
                    DJ_Circular Result = new DJ_Circular();
                    if (Result.ToObj(Node,Dis)) return Result; else return null;
                case string n when n == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4732):
                    DJ_AOI ResultAOI = new DJ_AOI();
                    if (ResultAOI.ToObj(Node,Dis)) return ResultAOI;else return null;
                case string n when n == LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4742):
                    DJ_Altimetry ResultAlt = new DJ_Altimetry();
                    if(ResultAlt.ToObj(Node,Dis)) return ResultAlt;else return null;
                case "流程模块":
                    DJ_Action ResultAction=new DJ_Action();
                    if(ResultAction.ToObj(Node,Dis)) return ResultAction;else return null;
            }
            return null;
        }

        /// <summary>
        /// Inverse of GetObject. The first type test that matches decides the result, and a null or
        /// unknown object gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TreeListNodeArc GetNode(object obj,DispensingArc Dis)
        {
            if (obj is DJ_Init) return ((DJ_Init)obj).ToNode(Dis);
            if (obj is DJ_SetMoveSelect) return ((DJ_SetMoveSelect)obj).ToNode(Dis);
            if (obj is DJ_Circular) return ((DJ_Circular)obj).ToNode(Dis);
            if (obj is DJ_Vision) return ((DJ_Vision)obj).ToNode(Dis);
            if (obj is DJ_Calculate) return ((DJ_Calculate)obj).ToNode(Dis);
            if (obj is DJ_AOI) return ((DJ_AOI)obj).ToNode(Dis);
            if (obj is DJ_Altimetry) return ((DJ_Altimetry)obj).ToNode(Dis);
            if (obj is DJ_Action) return ((DJ_Action)obj).ToNode(Dis);
            return null;
        }

        /// <summary>
        /// Uses the same type order as GetNode, and returns DJ_Type.None for anything else, null
        /// included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DJ_Type GetType(object obj)
        {
            if (obj is DJ_Init) return DJ_Type.Init;
            if (obj is DJ_SetMoveSelect) return DJ_Type.SetMoveSelect;
            if (obj is DJ_Circular) return DJ_Type.Circular;
            if (obj is DJ_Vision) return DJ_Type.Vision;
            if (obj is DJ_Calculate) return DJ_Type.Calculate;
            if (obj is DJ_AOI) return DJ_Type.AOI;
            if (obj is DJ_Altimetry) return DJ_Type.Altimetry;
            if (obj is DJ_Action) return DJ_Type.Action;
            return DJ_Type.None;
        }

        /// <summary>
        /// Replaces all rows of the target product with the current product's rows, retagged with
        /// the target ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopyTo(long ProductID)
        {
            try
            {
                // The same mutex guards every database access in this class, and the finally block
                // releases it on every path, including when an exception is thrown.
                groupMutex.WaitOne();
                // Without this check, Del would remove the current product's rows before Find
                // reads them, and nothing would be copied back.
                if (ProductID == PLC.Data.PLC.CurrentID) return;
                Dis_db.Del(ProductID);
                List<Dis_row> lstData = Dis_db.Find(PLC.Data.PLC.CurrentID);
                if (lstData.Count > 0)
                {
                    for (int i = 0; i < lstData.Count; i++)
                    {
                        // The rows are retagged in the list Find returned, then added as the
                        // target's rows.
                        lstData[i].ProductID = ProductID;
                    }
                    Dis_db.AddRange(lstData);
                }
            }
            finally
            {
               groupMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reloads the program tree only when the instance flag or the argument asks for it. If no
        /// row exists, the flag is still cleared and DataRow keeps its old content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Read_db(bool UpDate = false)
        {
            try
            {
                groupMutex.WaitOne();
                if (this.UpDate || UpDate)
                {
                    // Program 0 of this group for the current product; only the first row is used.
                    List<Dis_row> lstData = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, 0);
                    if (lstData.Count > 0)
                    {
                        DataRow.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(lstData[0].Command));
                    }
                    // If deserializing throws, this line is skipped and UpDate stays true, so Run
                    // refuses to start.
                    this.UpDate = false;
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                groupMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Builds a fresh tree from the stored row on each call and leaves DataRow untouched. It
        /// returns null when there is no row, when Index is past the last child, or when anything
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TreeListNodeArc GetNode(ushort Index)
        {
            try
            {
                groupMutex.WaitOne();

                // The row is the group's program 0, the one Read_db loads, and the child at Index
                // is taken from the restored tree.
                List<Dis_row> lstData = Dis_db.Find(PLC.Data.PLC.CurrentID, GroupIndex, 0);
                if (lstData.Count > 0)
                {
                    TreeListNodeArc Node = new TreeListNodeArc();
                    Node.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(lstData[0].Command));
                    if ((Index >= 0) && (Index < Node.Nodes.Count))
                    {
                        return Node.Nodes[Index];
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
              groupMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// The mark is reset only while the group is idle, so a running program keeps its position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ResetMarkWhenIdle()
        {
            if (!Busy) CurMark = -1;
        }

        /// <summary>
        /// Starts the group only when the PLC is running and the group is not Busy. It returns true
        /// only when the start goes through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public unsafe bool Run()
        {
            if (!PLC.Data.PLC.PLCRun) return false;

            if (!Busy)
            {
                // A failed load leaves UpDate set, and the start is then refused.
                Read_db();
                if (UpDate) return false;
                // The origin is read through a raw pointer, so OriginPos must point to valid
                // memory when Run is called.
                tempPosition.X = (*OriginPos).X;
                tempPosition.Y = (*OriginPos).Y;
                tempPosition.Z = (*OriginPos).Z;
                tempPosition.C = (*OriginPos).C;
                // A new worker is created only if the previous one is not running, and the group's
                // Busy bit is set before it starts.
                if (workTask.Status != TaskStatus.Running)
                {
                    YK_Controler.DisBase.Bit_Base[GroupIndex].Busy = true;
                    workTask = new Task(ProcessLoop);
                    workTask.Start();
                }
                // Set on both paths, so a worker that is still running also sees the start
                // request.
                stepFlags[0] = true;
                return true;
            }
            return false;
        }
    }
}
