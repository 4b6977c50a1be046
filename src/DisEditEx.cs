/*
 * Checks a dispensing program, an array of instruction objects, and reports the first rule it
 * breaks. The method walks the array once. When it meets the initial instruction at index 0, it
 * first runs a whole-program pre-scan. That pre-scan pairs array starts with array ends and
 * subroutine starts with subroutine ends, and writes the indices it finds into those instructions.
 * The main walk then tracks whether a Start…End path is open and where the current position is. It
 * checks each instruction against what may stand inside or outside a path and next to it, and
 * follows forward jumps. Every failure becomes an exception that the closing catch turns into
 * errormsg, an optional dialog and a false result.
 */
using System;
using System.Collections.Generic;
using PLC.Data.Main;
using BaseStructure = PLC.Data.Main.BaseStructure;
using PLC.Control.Main;
using System.Linq;
using System.Windows.Forms;
using static PLC.Dispensing.Dispensing;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// 檢查點膠程序
        /// </summary>
        private bool Demonstration(bool en, ref Object[] js, ref string errormsg)
        {
            // True between a DJ_Start and the next DJ_End, that is, while a path is open. Path
            // steps (lines, multi-point lines, group lines, arcs and curves) are rejected while it
            // is false. Most other instructions are rejected while it is true. If it is still true
            // after the last instruction, the program is reported as unfinished.
            bool isPoint = false;
            // Pa is the current position, the end of the last path step. DJ_Start sets it and each
            // path step moves it to its own end. A three-point arc can therefore be checked from
            // the point where the previous step stopped.
            BaseStructure.XYPosition Pa = new BaseStructure.XYPosition();
            // Pb receives the pass point of a three-point arc. It is filled only just before the
            // centre calculation.
            BaseStructure.XYPosition Pb = new BaseStructure.XYPosition();
            // Pc receives the end point of a three-point arc. It is filled only just before the
            // centre calculation.
            BaseStructure.XYPosition Pc = new BaseStructure.XYPosition();
            // Filled by the centre calculation for a three-point arc. The check here depends only
            // on that calculation's boolean result.
            BaseStructure.ArcPass Arc = new BaseStructure.ArcPass();
            // These tables are built by the pre-scan under DJ_Init. Arrays and ArrayEnds pair
            // array blocks by Num. Subs and SubEnds hold the subroutine blocks, which are paired
            // by order. After the pre-scan, the main walk relies on isSub and LastSub instead of
            // these lists.
            List<DJ_Array> Arrays = new List<DJ_Array>();
            List<DJ_ArrayEnd> ArrayEnds = new List<DJ_ArrayEnd>();
            List<DJ_Sub> Subs = new List<DJ_Sub>();
            List<DJ_SubEnd> SubEnds = new List<DJ_SubEnd>();
            // Each broken rule is raised as an ArgumentException whose message gives the offending
            // instruction index. The language setting picks one of two message variants. The catch
            // at the bottom handles these and any other exception thrown while checking, so
            // callers see only the boolean and errormsg.
            try
            {
                // The editor tree must have a first node that itself has children before any
                // instruction is looked at. An empty tree or a childless first node fails at once,
                // whatever js holds.
                if (treeView1.Nodes.Count == 0 || treeView1.Nodes[0].Nodes.Count == 0)
                {
                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                        throw new ArgumentException("無原點資料\r\n");
                    else
                        throw new ArgumentException("无原点资料\r\n");
                }
                int I, I2, Project_EndPt;
                // isSub has two jobs. In the pre-scan it is true between a DJ_Sub and its
                // DJ_SubEnd, to catch nesting and unclosed blocks, and the pre-scan can only
                // finish with it false. In the main walk it turns true at DJ_ProEnd and then stays
                // true; that is what lets a later DJ_Sub pass.
                bool isSub = false;
                // Holds the Num of the DJ_Sub whose body the main walk is in, or -1 outside any
                // subroutine body. It is used to reject a call from inside a subroutine to that
                // same subroutine.
                int LastSub = -1;
                for (I = 0; I < js.Length; I++)
                {
                    // Index 0 must be DJ_Init. This makes the pre-scan run before any other
                    // instruction is checked. It also lets the later branches read js[I - 1]
                    // without going below zero.
                    if (I == 0 && !(js[I] is DJ_Init))
                    {
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                            throw new ArgumentException("檢查點膠程序失敗 起始點已非為起始指令 行數:" + I.ToString() + "");
                        else
                            throw new ArgumentException("检查点胶程序失败 起始点已非为起始指令 行数:" + I.ToString() + "");
                    }
                    // The DJ_Init branch does all the whole-program checks in one go. It covers
                    // array start/end pairing and nesting, then subroutine pairing and placement,
                    // then call targets. It ends with continue, so the per-instruction rules
                    // further down never apply to the DJ_Init itself.
                    if (js[I] is DJ_Init)
                    {
                        // Index 0 legitimately enters this branch. Any DJ_Init at a later index is
                        // a second one and is rejected here.
                        if (I > 0)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 流程指令起使重複定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 流程指令起使重複定義 行数:" + I.ToString() + "");
                        }

                        //初始化
                        Arrays.Clear();
                        // The tables are rebuilt from empty each time the pre-scan runs, so they
                        // only ever describe the js being checked now.
                        ArrayEnds.Clear();
                        //取出陣列
                        for (I2 = 1; I2 < js.Length; I2++)
                        {
                            var j2 = js[I2];
                            // The first pass looks only at array ends. Each DJ_ArrayEnd records
                            // its own index in Index_End and joins ArrayEnds. Starts found in the
                            // next pass can then look up their end whether it appears before or
                            // after them in the program.
                            if (j2 is DJ_ArrayEnd)
                            {
                                var je1 = (DJ_ArrayEnd)j2;
                                // Array end Num values must be unique; otherwise a start could not
                                // tell which end belongs to it. For example, two ends both with
                                // Num 4 fail at the second one's index.
                                for (int i = 0; i <= ArrayEnds.Count - 1; i++)
                                {
                                    if (ArrayEnds[i].Num == je1.Num)
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 陣列結束指令Num重複定義 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 陣阵列结束指令Num重複定義 行数:" + I2.ToString() + "");
                                    }
                                }
                                je1.Index_End = I2;
                                ArrayEnds.Add(je1);
                            }
                        }
                        //取出陣陣開始
                        for (I2 = 1; I2 < js.Length; I2++)
                        {
                            //DJ_Array DJ_ArrayFollow
                            var j2 = js[I2];
                            // The second pass handles the starts. A DJ_Array is accepted only if
                            // all of these hold: no earlier start uses its Num, fewer starts than
                            // ends have been accepted so far, an end with the same Num exists, and
                            // that end lies after it. It then stores StartLine and EndLine and
                            // joins Arrays.
                            if (j2 is DJ_Array)
                            {
                                var je1 = (DJ_Array)j2;
                                // Arrays also holds the records made for DJ_ArrayFollow further
                                // down. A plain start and a follow start therefore cannot share a
                                // Num either.
                                for (int i = 0; i < Arrays.Count; i++)
                                {
                                    if (Arrays[i].Num == je1.Num)
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 陣列開始指令Num重複定義 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 阵列开始指令Num重複定義 行数:" + I2.ToString() + "");
                                    }
                                }

                                // Checks accepted starts against all ends in the program. With two
                                // ends present, a third start fails here before its Num is even
                                // looked up, because each end can be claimed by only one start.
                                if (Arrays.Count >= ArrayEnds.Count)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 陣列結束指令Num未定義或不足 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 阵列结束指令Num未定义或不足 行数:" + I2.ToString() + "");
                                }
                                if (ArrayEnds.Count > 0)
                                {
                                    // A linear search for the end with the same Num. On a match,
                                    // EndLine takes that end's index and the loop stops. Example:
                                    // with ends Num 1 at index 8 and Num 2 at index 12, a start
                                    // with Num 2 at index 3 gets EndLine 12.
                                    for (int i = 0; i < ArrayEnds.Count; i++)
                                    {
                                        if (ArrayEnds[i].Num == je1.Num)
                                        {
                                            je1.EndLine = ArrayEnds[i].Index_End;
                                            break;
                                        }
                                        // This throw sits after the match test inside the loop. It
                                        // fires only once the final entry has also failed to
                                        // match; an earlier entry that does not match just moves
                                        // the search on.
                                        if (i == ArrayEnds.Count - 1)
                                        {
                                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                throw new ArgumentException("檢查點膠程序失敗 無結束陣列指令Num配合 行數:" + I2.ToString() + "");
                                            else
                                                throw new ArgumentException("检查点胶程序失败 无结束阵列指令Num配合 行数:" + I2.ToString() + "");
                                        }
                                    }
                                }
                                else
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 無結束陣列指令Num配合 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 无结束阵列指令Num配合 行数:" + I2.ToString() + "");
                                }


                                je1.StartLine = I2;
                                je1.X_Count--;
                                je1.Y_Count--;
                                je1.Z_Count--;
                                // An end placed before its start is rejected. Example: a start at
                                // index 10 paired by Num with an end at index 6 gives EndLine 6 <
                                // StartLine 10 and fails.
                                if (je1.EndLine < je1.StartLine)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 陣列結束指令Num指向錯誤,請確認陣列開始與結束指令位置Num是否正確 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 阵列结束指令Num指向错误,请确认阵列开始与结束指令位置Num是否正确 行数:" + I2.ToString() + "");
                                }
                                // Only starts that passed every check are added. Arrays.Count
                                // therefore counts starts that already own an end, which is what
                                // the budget check above relies on.
                                Arrays.Add(je1);
                            }
                            else
                            {
                                //DJ_Array DJ_ArrayFollow
                                j2 = js[I2];
                                // DJ_ArrayFollow goes through the same Num, budget, pairing and
                                // order checks as DJ_Array. Follow starts and plain starts draw on
                                // one shared set of ends.
                                if (j2 is DJ_ArrayFollow)
                                {
                                    var je1 = (DJ_ArrayFollow)j2;
                                    for (int i = 0; i < Arrays.Count; i++)
                                    {
                                        if (Arrays[i].Num == je1.Num)
                                        {
                                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                throw new ArgumentException("檢查點膠程序失敗 陣列開始指令Num重複定義 行數:" + I2.ToString() + "");
                                            else
                                                throw new ArgumentException("检查点胶程序失败 阵列开始指令Num重複定義 行数:" + I2.ToString() + "");
                                        }
                                    }

                                    if (Arrays.Count >= ArrayEnds.Count)
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 陣列結束指令Num未定義或不足 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 阵列结束指令Num未定义或不足 行数:" + I2.ToString() + "");
                                    }
                                    if (ArrayEnds.Count > 0)
                                    {
                                        for (int i = 0; i < ArrayEnds.Count; i++)
                                        {
                                            if (ArrayEnds[i].Num == je1.Num)
                                            {
                                                // As with DJ_Array, the matching end's index becomes
                                                // this start's EndLine and the search stops.
                                                je1.EndLine = ArrayEnds[i].Index_End;
                                                break;
                                            }
                                            if (i == ArrayEnds.Count - 1)
                                            {
                                                if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                    throw new ArgumentException("檢查點膠程序失敗 無結束陣列指令Num配合 行數:" + I2.ToString() + "");
                                                else
                                                    throw new ArgumentException("检查点胶程序失败 无结束阵列指令Num配合 行数:" + I2.ToString() + "");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 無結束陣列指令Num配合 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 无结束阵列指令Num配合 行数:" + I2.ToString() + "");
                                    }


                                    je1.StartLine = I2;
                                    // The same order rule as for DJ_Array: the paired end must not
                                    // lie before the follow start's own index.
                                    if (je1.EndLine < je1.StartLine)
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 陣列結束指令Num指向錯誤,請確認陣列開始與結束指令位置Num是否正確 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 阵列结束指令Num指向错误,请确认阵列开始与结束指令位置Num是否正确 行数:" + I2.ToString() + "");
                                    }



                                    // A fresh DJ_Array holding only Num, StartLine and EndLine
                                    // stands in Arrays for the follow block. This makes the count
                                    // and nesting checks below treat both kinds of start alike.
                                    Arrays.Add(new DJ_Array() { Num = je1.Num, StartLine = je1.StartLine, EndLine = je1.EndLine });
                                }
                            }
                        }
                        // Start Nums are unique and end Nums are unique, so each accepted start
                        // claimed a different end. Equal counts then mean every end has an owner.
                        // Three ends for two starts fails here with no index in the message.
                        if (Arrays.Count != ArrayEnds.Count)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗陣列開始與陣列結束指令數不對稱");
                            else
                                throw new ArgumentException("检查点胶程序失败陣阵列开始与陣列结束指令数不对称");
                        }
                        // Array blocks may sit side by side or one inside another, but may not
                        // cross. Every block is compared with every other block, from both sides.
                        // A program with zero or one block skips the comparison.
                        if (Arrays.Count > 1)
                        {
                            for (int i = 0; i < Arrays.Count; i++)
                            {
                                if (i > 0)
                                {
                                    for (int i2 = 0; i2 < i; i2++)
                                    {
                                        // Case where block i begins before block i2. It passes if
                                        // it ends before i2 begins (the blocks are apart) or ends
                                        // after i2 ends (it encloses i2). Example: [3,12] against
                                        // [5,8] passes as enclosing, while [3,7] against [5,9]
                                        // ends inside i2 and throws.
                                        if (Arrays[i].StartLine < Arrays[i2].StartLine)
                                        {
                                            if ((Arrays[i].EndLine < Arrays[i2].StartLine && Arrays[i].EndLine < Arrays[i2].EndLine) || (Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine > Arrays[i2].EndLine))
                                            { }
                                            else
                                            {
                                                if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                    throw new ArgumentException("陣列交錯無效 陣列開始行數:" + Arrays[i].StartLine.ToString() + " 陣列結束行數:" + Arrays[i].EndLine.ToString() + "");
                                                else
                                                    throw new ArgumentException("阵列交错无效 阵列开始行数:" + Arrays[i].StartLine.ToString() + " 阵列结束行数:" + Arrays[i].EndLine.ToString() + "");
                                            }

                                        }
                                        // Case where block i begins after block i2. It passes if
                                        // it ends after i2 ends, or if it ends between i2's start
                                        // and end, lying inside i2. Example: [5,8] against [3,12]
                                        // passes as nested. Equal starts cannot occur, since each
                                        // index holds one instruction.
                                        if (Arrays[i].StartLine > Arrays[i2].StartLine)
                                        {
                                            if ((Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine > Arrays[i2].EndLine) || (Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine < Arrays[i2].EndLine))
                                            { }
                                            else
                                            {
                                                if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                    throw new ArgumentException("陣列交錯無效 陣列開始行數:" + Arrays[i].StartLine.ToString() + " 陣列結束行數:" + Arrays[i].EndLine.ToString() + "");
                                                else
                                                    throw new ArgumentException("阵列交错无效 阵列开始行数:" + Arrays[i].StartLine.ToString() + " 阵列结束行数:" + Arrays[i].EndLine.ToString() + "");
                                            }
                                        }
                                    }
                                }
                                // The same two cases are applied against the blocks after i in
                                // Arrays. Every pair is therefore examined regardless of the order
                                // in which the starts were collected.
                                if (i < Arrays.Count - 1)
                                {
                                    for (int i2 = (i + 1); i2 < Arrays.Count; i2++)
                                    {
                                        if (Arrays[i].StartLine < Arrays[i2].StartLine)
                                        {
                                            if ((Arrays[i].EndLine < Arrays[i2].StartLine && Arrays[i].EndLine < Arrays[i2].EndLine) || (Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine > Arrays[i2].EndLine))
                                            { }
                                            else
                                            {
                                                if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                    throw new ArgumentException("陣列交錯無效 陣列開始行數:" + Arrays[i].StartLine.ToString() + " 陣列結束行數:" + Arrays[i].EndLine.ToString() + "");
                                                else
                                                    throw new ArgumentException("阵列交错无效 阵列开始行数:" + Arrays[i].StartLine.ToString() + " 阵列结束行数:" + Arrays[i].EndLine.ToString() + "");
                                            }
                                        }
                                        if (Arrays[i].StartLine > Arrays[i2].StartLine)
                                        {
                                            if ((Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine > Arrays[i2].EndLine) || (Arrays[i].EndLine > Arrays[i2].StartLine && Arrays[i].EndLine < Arrays[i2].EndLine))
                                            { }
                                            else
                                            {
                                                if (Language.SysLanguage == Language.LanguageEnum.TW)
                                                    throw new ArgumentException("陣列交錯無效 陣列開始行數:" + Arrays[i].StartLine.ToString() + " 陣列結束行數:" + Arrays[i].EndLine.ToString() + "");
                                                else
                                                    throw new ArgumentException("阵列交错无效 阵列开始行数:" + Arrays[i].StartLine.ToString() + " 阵列结束行数:" + Arrays[i].EndLine.ToString() + "");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //收集子宣告
                        SubEnds.Clear();
                        // The subroutine part of the pre-scan starts from empty tables, a zero
                        // program-end index and a cleared open-block flag.
                        Subs.Clear();
                        // 0 stands for "no DJ_ProEnd found". The scans start at index 1, so in
                        // that case every DJ_Sub clears the placement test below.
                        Project_EndPt = 0;
                        isSub = false;

                        // This pass records the index of each DJ_SubEnd in its GO field and the
                        // index of DJ_ProEnd. If several DJ_ProEnd exist, the last one wins,
                        // because each one overwrites Project_EndPt.
                        for (I2 = 1; I2 < js.Length; I2++)
                        {
                            var j2 = js[I2];
                            if (j2 is DJ_SubEnd)
                            {
                                var je1 = (DJ_SubEnd)j2;
                                je1.GO = I2;

                                // SubEnds is read only for its count in the next pass. A Sub is
                                // paired with its SubEnd by order of appearance, not by Num.
                                SubEnds.Add(je1);
                            }
                            else
                            {
                                if (js[I2] is DJ_ProEnd)
                                {
                                    Project_EndPt = I2;
                                }
                            }
                        }

                        // The second pass walks Sub and SubEnd in program order, using isSub as an
                        // open-block flag. The blocks must therefore alternate Sub, SubEnd, Sub,
                        // SubEnd, with no nesting.
                        for (I2 = 1; I2 < js.Length; I2++)
                        {
                            //DJ_Sub
                            var j2 = js[I2];
                            if (j2 is DJ_Sub)
                            {
                                var je1 = (DJ_Sub)j2;
                                // A subroutine must sit after the program end. With DJ_ProEnd at
                                // index 20, a DJ_Sub at index 15 fails and one at index 21 passes.
                                if (I2 <= Project_EndPt)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 Sub指令必須定義在ProEnd指令之後 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 Sub指令必须定义在ProEnd指令之後 行数:" + I2.ToString() + "");
                                }
                                // A DJ_Sub found while another is still open means nesting or a
                                // missing SubEnd, and it is rejected.
                                if (isSub)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 Sub指令定義有誤 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 Sub指令定义有誤 行数:" + I2.ToString() + "");
                                }
                                isSub = true;
                                for (int i = 0; i < Subs.Count; i++)
                                {
                                    // Sub Num values must be unique, because DJ_CallSub names its
                                    // target by Num.
                                    if (Subs[i].Num == je1.Num)
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 Sub指令Num重複定義 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 Sub指令Num重複定義 行数:" + I2.ToString() + "");
                                    }
                                }
                                // The n-th Sub needs at least n SubEnds to exist somewhere in js.
                                // The second Sub of a program with only one SubEnd fails here.
                                if (Subs.Count >= SubEnds.Count)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 Sub指令沒有結束結尾對稱 行數:" + I2.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 Sub指令没有结束结尾对称 行数:" + I2.ToString() + "");
                                }

                                // Index_Sub records the Sub's own index on the instruction.
                                je1.Index_Sub = I2;
                                Subs.Add(je1);
                                continue;
                            }
                            else
                            {
                                j2 = js[I2];
                                // A SubEnd closes the open Sub. A SubEnd with nothing open is
                                // rejected: two in a row, or one before any Sub.
                                if (j2 is DJ_SubEnd)
                                {
                                    var je1 = (DJ_SubEnd)j2;
                                    if (isSub)
                                        isSub = false;
                                    else
                                    {
                                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                                            throw new ArgumentException("檢查點膠程序失敗 SubEnd指令定義有誤 行數:" + I2.ToString() + "");
                                        else
                                            throw new ArgumentException("检查点胶程序失败 SubEnd指令定义有誤 行数:" + I2.ToString() + "");
                                    }
                                    continue;
                                }
                            }
                        }
                        //結束定義CHECK
                        for (int I3 = 1; I3 < js.Length; I3++)
                        {
                            // Every DJ_CallSub, wherever it sits, must name the Num of a collected
                            // DJ_Sub; a call with Num 5 needs some Sub with Num 5. This runs after
                            // Subs is complete, so a call may come before the subroutine it names.
                            if (js[I3] is DJ_CallSub)
                            {
                                var je1 = (DJ_CallSub)js[I3];
                                if (Subs.FindAll(p => p.Num == je1.Num).Count == 0)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 無此指定Sub副程式Num宣告 行數:" + I3.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 无此指定Sub副程式Num宣告 行数:" + I3.ToString() + "");
                                }
                                // A call is also rejected when its Num equals the SubEndNum of any
                                // collected Sub, even if it matches some Sub's Num as well.
                                if (Subs.FindAll(p => p.SubEndNum == je1.Num).Count > 0)
                                {
                                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                                        throw new ArgumentException("檢查點膠程序失敗 不可呼叫結束Num指令 行數:" + I3.ToString() + "");
                                    else
                                        throw new ArgumentException("检查点胶程序失败 不可呼叫结束Num指令 行数:" + I3.ToString() + "");
                                }

                            }
                        }
                        // A Sub still open after the whole pass has no SubEnd after it, and the
                        // program is rejected without an index.
                        if (isSub)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 Sub指令有未完成結尾");
                            else
                                throw new ArgumentException("检查点胶程序失败 Sub指令有未完成结尾");
                        }

                        // On reaching here isSub is false. The main walk reuses it from this point
                        // for the program-end rule.
                        continue;
                    }
                    else if (js[I] is DJ_SetMoveSelect)
                    {
                        // Several instructions carry only the outside-a-path rule, including
                        // DJ_SetMoveSelect, DJ_Move, DJ_Dot, DJ_DotParameter and DJ_Clear. Each is
                        // rejected while a Start…End path is open, and none of them changes the
                        // position or the flags.
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Move)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Start)
                    {
                        // DJ_Start opens a path. A second Start before an End is rejected, so
                        // paths never nest.
                        var je1 = (DJ_Start)js[I];
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 開始指令不可以在程序重複 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 开始指令不可以在程序重複 行数:" + I.ToString() + "");
                        }
                        isPoint = true;

                        // The path begins at the Start's X and Y. This is the first point a
                        // following three-point arc can use.
                        Pa.X = je1.X;
                        Pa.Y = je1.Y;

                    }
                    else if (js[I] is DJ_End)
                    {
                        // DJ_End closes the path. It is accepted whether or not a path was open.
                        isPoint = false;
                    }
                    else if (js[I] is DJ_Line)
                    {
                        // A path step must come inside an open path. It also may not be the last
                        // instruction, because an End still has to follow it.
                        var je1 = (DJ_Line)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗  開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败  开始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 结束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }

                        // The line's end point becomes the current position for the next step.
                        Pa.X = je1.X;
                        Pa.Y = je1.Y;
                    }
                    else if (js[I] is DJ_Lines)
                    {
                        var je1 = (DJ_Lines)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗  開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败  开始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 结束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }
                        // A multi-point line moves the current position to its last listed point.
                        // With an empty Position list the position stays where it was.
                        if (je1.Position.Count > 0)
                        {
                            Pa.X = je1.Position[je1.Position.Count - 1].X;
                            Pa.Y = je1.Position[je1.Position.Count - 1].Y;

                        }
                    }
                    else if (js[I] is DJ_GroupLine)
                    {
                        var je1 = (DJ_GroupLine)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗  開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败  开始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 结束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }

                        // A group line leaves the position at its End point shifted by Extend_F on
                        // X and Extend_R on Y. For End (10, 5) with Extend_F 2 and Extend_R 0, the
                        // next step starts from (12, 5).
                        Pa.X = je1.End.X + je1.Extend_F;
                        Pa.Y = je1.End.Y + je1.Extend_R;
                    }
                    else if (js[I] is DJ_Dot)
                    {
                        // A dot is refused inside an open path, under the same rule as the other
                        // single-point instructions.
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗  不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败  不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_DotParameter)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗  不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败  不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Arc_Pass)
                    {
                        // Three-point arc. It gets the same inside-path and not-last checks as a
                        // line, then a check that a centre can be computed.
                        var je1 = (DJ_Arc_Pass)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 開始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 结束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }
                        // The three points are the current position in Pa, the arc's Pass point in
                        // Pb and its end in Pc.
                        Pb.X = je1.Pass.X;
                        Pb.Y = je1.Pass.Y;
                        Pc.X = je1.X;
                        Pc.Y = je1.Y;
                        // If GetCenter returns false for Pa, Pb and Pc, the program fails at this
                        // instruction.
                        if (!Data.Main.Calculate.GetCenter(Pa, Pb, Pc, ref Arc))
                            throw new ArgumentException("檢查點膠程序失敗 圓弧計算錯誤 行數:" + I.ToString() + "");

                        // The position moves to the arc's end only after the arc passes, so the
                        // next arc is computed from here.
                        Pa.X = je1.X;
                        Pa.Y = je1.Y;

                    }
                    else if (js[I] is DJ_Arc_Cen)
                    {
                        var je1 = (DJ_Arc_Cen)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 開始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失将 結束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }
                        // Centre-form arc. Only its end point is taken as the new position; no
                        // geometry is checked here.
                        Pa.X = je1.X;
                        Pa.Y = je1.Y;
                    }
                    else if (js[I] is DJ_Curve)
                    {
                        var je1 = (DJ_Curve)js[I];
                        if (!isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 開始指令之前不可以定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 開始指令之前不可以定義 行数:" + I.ToString() + "");
                        }
                        if (I + 2 > js.Length)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 結束指令之後還有未知定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 結束指令之後还有未知定義 行数:" + I.ToString() + "");
                        }
                        // A curve, like the multi-point line, leaves the position at its last
                        // point. With no points it leaves the position unchanged.
                        if (je1.Position.Count > 0)
                        {
                            Pa.X = je1.Position[je1.Position.Count - 1].X;
                            Pa.Y = je1.Position[je1.Position.Count - 1].Y;

                        }
                    }
                    else if (js[I] is DJ_AxisRun)
                    {
                        // DJ_AxisRun ignores the path flag but needs at least one entry in
                        // Dis.AxisExt. With none, it fails wherever it stands.
                        if (Dis.AxisExt.Count == 0)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 程序無Z軸定義,用不到輔助軸指令 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 程序无Z轴定义,用不到辅助轴指令 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Vision)
                    {
                        // From DJ_Vision through DJ_Action, each branch applies only the
                        // outside-a-path rule and leaves the position and flags untouched.
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Calculate)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_AOI)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Altimetry)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Action)
                    {
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                    else if (js[I] is DJ_Array)
                    {
                        // In the main walk, an array start passes only with suitable neighbours.
                        // Its previous instruction may not be Start, Line, GroupLine, Arc_Cen or
                        // Arc_Pass, and it may not be the last instruction. Its next instruction
                        // may not be Line, GroupLine, Arc_Cen, Arc_Pass or an immediate ArrayEnd.
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            // js[I - 1] is in range here, because index 0 is always the DJ_Init.
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }


                            // This is checked before js[I + 1] is read, so the last index never
                            // reads past the array.
                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在結束指令後定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠直線指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }
                        else
                        {
                            // Under other language settings the same checks run as in the branch
                            // above, with messages that lack the leading failure text.
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠直線線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠群組線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(圓心)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(三點)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }


                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("不允許在結束指令後定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠直線指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }
                    }
                    else if (js[I] is DJ_ArrayFollow)
                    {
                        // DJ_ArrayFollow is held to exactly the same path and neighbour rules as
                        // DJ_Array.
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }


                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在結束指令後定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠直線指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在陣列開始指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }
                        else
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠直線線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠群組線指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(圓心)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(三點)指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }


                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("不允許在結束指令後定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠直線指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }
                    }
                    else if (js[I] is DJ_ArrayEnd)
                    {
                        // An array end has the same path and previous-instruction rules as a
                        // start. It also may not directly follow a DJ_Array. Unlike a start, it
                        // may be the last instruction.
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線線指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Array)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }

                            // The next-instruction checks apply only when something follows. An
                            // ArrayEnd at the last index skips them.
                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠陣列結束指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠陣列結束指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠陣列結束指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠陣列結束指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                            }
                        }
                        else
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠直線線指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠群組線指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(圓心)指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(三點)指令前定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Array)
                            {
                                throw new ArgumentException("陣列開始指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }

                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("不允許在點膠陣列結束指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("不允許在點膠陣列結束指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("不允許在點膠陣列結束指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("不允許在點膠陣列結束指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                            }
                        }



                    }
                    else if (js[I] is DJ_Goto)
                    {
                        // DJ_Goto moves the walk forward. It must sit outside a path and point
                        // past itself.
                        var je1 = (DJ_Goto)js[I];
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                        if (je1.Goto <= I)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許往往回定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许往往回定義 行数:" + I.ToString() + "");
                        }
                        I = je1.Goto - 1;
                    }
                    else if (js[I] is DJ_Sub)
                    {
                        // In the main walk, a DJ_Sub passes only when DJ_ProEnd has already set
                        // isSub and no path is open. It also has neighbour rules like an array
                        // start. Its Num then becomes LastSub.
                        var je1 = (DJ_Sub)js[I];
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            // isSub is set in this walk only by DJ_ProEnd and is never cleared.
                            // This rejects a Sub reached before the program end, including a Sub
                            // in a program with no DJ_ProEnd at all, which the pre-scan lets
                            // through.
                            if (!isSub)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 Sub段定義不可位置錯誤 行數:" + I.ToString() + "");
                            }
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗  不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線指令前定義Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義Sub指令 行數:" + I.ToString() + "");
                            }


                            // A Sub may not be the last instruction. This matches the pre-scan,
                            // which already requires a SubEnd after it.
                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在結束指令後定義Sub指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在Sub指令後定義點膠直線指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在Sub指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在Sub指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在Sub指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 Sub指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }
                        else
                        {
                            // Other language settings run the same checks as the branch above,
                            // with different message texts.
                            if (!isSub)
                            {
                                throw new ArgumentException("不允許Sub段定義不可位置錯誤 行數:" + I.ToString() + "");
                            }
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠陣列開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠陣陣開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠陣陣開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠陣陣開始指令前定義陣列開始指令 行數:" + I.ToString() + "");
                            }


                            if (I == js.Length - 1)
                            {
                                throw new ArgumentException("不允許在陣列結束指令後定義陣列開始指令 行數:" + I.ToString() + "");
                            }
                            if (js[I + 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠陣列指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I + 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠陣陣指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠陣陣指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義點膠陣陣指令 行數:" + I.ToString() + "");
                            }
                            else
                  if (js[I + 1] is DJ_ArrayEnd)
                            {
                                throw new ArgumentException("不允許在陣列開始指令後定義陣列結束指令 行數:" + I.ToString() + "");
                            }
                        }

                        // From here until the next DJ_SubEnd, a call carrying this Num is treated
                        // as the subroutine calling itself.
                        LastSub = je1.Num;
                    }
                    else if (js[I] is DJ_SubEnd)
                    {
                        // A SubEnd must be outside a path and may not come right after Start or a
                        // path step. When it is not last, it may not be followed by a path step or
                        // an ArrayEnd.
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗  不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }

                            // As with ArrayEnd, a SubEnd may be the final instruction; the
                            // next-instruction checks only run when something follows.
                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠Sub結束指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠Sub結束指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠Sub結束指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在點膠Sub結束指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 Sub結束指令後不可直接定義陣列結束指令 行數:" + I.ToString() + "");
                                }
                            }

                        }
                        else
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠直線指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠群組線指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(圓心)指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(三點)指令前定義Sub結束指令 行數:" + I.ToString() + "");
                            }

                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("不允許在點膠Sub結束指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("不允許在點膠Sub結束指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("不允許在點膠Sub結束指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("不允許在點膠Sub結束指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("不允許在點膠Sub結束指令後定義陣列結束指令 行數:" + I.ToString() + "");
                                }
                            }
                        }

                        // Leaving the subroutine body clears the self-call guard.
                        LastSub = -1;
                    }
                    else if (js[I] is DJ_CallSub)
                    {
                        // DJ_CallSub must be outside a path and must not call the subroutine whose
                        // body it is in. It has the same neighbour rules as a SubEnd. Example: Sub
                        // Num 3 … CallSub 3 … SubEnd fails, while CallSub 3 in the main program
                        // passes.
                        var je1 = (DJ_CallSub)js[I];
                        if (Language.SysLanguage == Language.LanguageEnum.TW)
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            if (LastSub == je1.Num)
                                throw new ArgumentException("檢查點膠程序失敗 連續兩次呼叫相同SUB是無效的 行數:" + I.ToString() + "");

                            // The previous-instruction checks read js[I - 1], which is in range
                            // because index 0 is the DJ_Init.
                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠直線指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠群組線指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(圓心)指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("檢查點膠程序失敗 不允許在點膠圓弧(三點)指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }


                            // The next-instruction checks run only when something follows, so a
                            // call may be the final instruction.
                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在呼叫Sub指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在呼叫Sub指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在呼叫Sub指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 不允許在呼叫Sub指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("檢查點膠程序失敗 陣列開始指令後不可直接定義呼叫Sub指令 行數:" + I.ToString() + "");
                                }
                            }
                        }
                        else
                        {
                            if (isPoint)
                            {
                                throw new ArgumentException("不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            }
                            // Same self-call rule as above: LastSub equals the Num only while the
                            // walk is inside that subroutine's body.
                            if (LastSub == je1.Num)
                                throw new ArgumentException("連續兩次呼叫相同SUB是無效的 行數:" + I.ToString() + "");

                            if (js[I - 1] is DJ_Start)
                            {
                                throw new ArgumentException("不允許在開始指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                            if (js[I - 1] is DJ_Line)
                            {
                                throw new ArgumentException("不允許在點膠直線指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_GroupLine)
                            {
                                throw new ArgumentException("不允許在點膠群組線指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Cen)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(圓心)指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }
                            else
                 if (js[I - 1] is DJ_Arc_Pass)
                            {
                                throw new ArgumentException("不允許在點膠圓弧(三點)指令前定義呼叫Sub指令 行數:" + I.ToString() + "");
                            }


                            if (I < js.Length - 1)
                            {
                                if (js[I + 1] is DJ_Line)
                                {
                                    throw new ArgumentException("不允許在呼叫Sub指令後定義點膠直線指令 行數:" + I.ToString() + "");
                                }
                                else
                 if (js[I + 1] is DJ_GroupLine)
                                {
                                    throw new ArgumentException("不允許在呼叫Sub指令後定義點膠群組線指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Cen)
                                {
                                    throw new ArgumentException("不允許在呼叫Sub指令後定義點膠圓弧(圓心)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_Arc_Pass)
                                {
                                    throw new ArgumentException("不允許在呼叫Sub指令後定義點膠圓弧(三點)指令 行數:" + I.ToString() + "");
                                }
                                else
                  if (js[I + 1] is DJ_ArrayEnd)
                                {
                                    throw new ArgumentException("不允許在陣列開始指令後定義呼叫Sub指令 行數:" + I.ToString() + "");
                                }
                            }
                        }
                    }
                    else if (js[I] is DJ_ProEnd)
                    {
                        // DJ_ProEnd must be outside a path. For the rest of the walk it marks
                        // where the subroutine area begins.
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允许在开始及结束中間段定義 行数:" + I.ToString() + "");
                        }
                        // Once set, isSub stays true for the rest of this walk, so every later
                        // DJ_Sub clears its placement check.
                        isSub = true;
                    }
                    else if (js[I] is DJ_Clear)
                    {
                        // DJ_Clear only needs to be outside a path.
                        if (isPoint)
                        {
                            if (Language.SysLanguage == Language.LanguageEnum.TW)
                                throw new ArgumentException("檢查點膠程序失敗 不允許在開始及結束中間段定義 行數:" + I.ToString() + "");
                            else
                                throw new ArgumentException("检查点胶程序失败 不允許在開始及結束中間段定義 行数:" + I.ToString() + "");
                        }
                    }
                }
                // A path still open after the last instruction is reported against the last index.
                if (isPoint)
                {
                    if (Language.SysLanguage == Language.LanguageEnum.TW)
                        throw new ArgumentException("檢查點膠程序失敗 程序最後未結束或缺少程序結束指令 行數:" + (js.Length - 1).ToString() + "");
                    else
                        throw new ArgumentException("检查点胶程序失败 程序最後未結束或缺少程序結束指令 行数:" + (js.Length - 1).ToString() + "");
                }

                // Reached only when every instruction the walk visited has passed.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is reported the same way, not only the rule failures above: its
                // message goes into errormsg.
                errormsg = ex.Message;
                // en chooses whether the message is also shown in a modal error box.
                if (en) MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A false result always comes with errormsg filled from the caught exception.
                return false;
            }
        }
    }
}
