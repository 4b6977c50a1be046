/*
 * Declares nested types of DisEdit: a delegate taking the control and two integers, a direction
 * enum, a numbered item-type enum, a parameterless bool delegate, and a private struct holding two
 * XYPosition values. No fields, state or methods live here. TRACE is defined before the usings so
 * System.Diagnostics.Trace calls are compiled in this file only.
 */
#define TRACE


#region Imports

using System;
using System.Windows.Forms;
using HelixToolkit.Wpf;
using Microsoft.Win32;
using PLC.Data.Main.BaseStructure;
using PLC.YKM;
using System.Windows.Media.Media3D;
using PLC.Data.Main;

#endregion

namespace PLC.Dispensing
{
    public partial class DisEdit
    {
        #region Public Variables

        // ------------------------------------------
        // Public Variables
        // ------------------------------------------

        public delegate void CopyToDisEventHandler(DisEdit Control, int CopyNum, int EditNum);

        /// <summary>
        /// Backed by ushort, the four members take 0 to 3 in declared order, so reordering them
        /// changes their numeric values.
        /// </summary>
        public enum DirType : ushort
        {
            上,
            下,
            左,
            右
        }

        /// <summary>
        /// No values are assigned, so each member takes its position, from Null at 0 to Eexternal
        /// at 18, matching the trailing comments; inserting a member shifts every later number.
        /// </summary>
        public enum Type
        {
            Null,                            //0
            Vision,                      //1
            IC_PicoDot,                 //2
            IC_Pin,                         //3
            FPC_PicoDot,                 //4
            FPC_Pin,                        //5
            Ag_Dot,                      //6
             Ag_LineUP,                      //7
             Ag_LineDown,                    //8
             Ag_L_LineUP,                    //9
             Ag_L_LineDown,                  //10
             Ag_U_Line,                      //11
             Ag_PicoLineUP,                  //12
             Ag_PicoLineDown,                //13
             Ag_L_PicoLineUP,                //14
             Ag_L_PicoLineDown,              //15
             Ag_U_PicoLine,                  //16
            TV,                          //17
            Eexternal                //18
        }

        public delegate bool Work();

        #endregion

        #region Private Variables

        // ------------------------------------------
        // Private Variables
        // ------------------------------------------

        private struct XYPositionPair
        {
            public XYPosition First;
            public XYPosition Second;
        }

        #endregion
    }
}
