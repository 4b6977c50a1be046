/*
 * Relabels and shows or hides the dispensing screen's controls so they match the lane mode in
 * IsDoubleY and the panel mode in IsDoublePanle. In double-lane mode it inserts the string
 * oEjdprn7wu returns for 10342 (10348 for pUVA, 10356 for the B reference toggles) at index 2 of
 * each toggle's OffShowText and OnShowText, and attaches 平台B to myTabControl1. In single-lane mode
 * it strips those strings and detaches 平台B. Every text edit is guarded by Contains, so calling the
 * method again with unchanged flags changes no text, and a mode switch only needs another call.
 * Visibility of the B-side controls is set last from the flags.
 */
using System;
using System.Windows.Forms;

namespace PLC.Dispensing
{
    /// <summary>
    /// 点胶主界面
    /// </summary>
    public partial class DisControl : UserControl
    {
        /// <summary>
        /// 点胶主界面切换为单流道/双流道
        /// </summary>
        private void UpdateMachineDoubleOrSignle()
        {
            // Only IsDoubleY picks the branch. IsDoublePanle is handled separately inside each
            // branch, so all four flag combinations pass through one of two paths that differ only
            // in which controls get the panel suffix.
            if (IsDoubleY)
            {
                // The Contains guard means the insert happens once, however often the method runs.
                // If the label already held this text anywhere, even outside index 2, nothing is
                // inserted.
                if (!p单元A启用.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    // Insert(2, s) puts s after the first two characters, so "ABCD" becomes "AB" +
                    // s + "CD". String.Insert throws ArgumentOutOfRangeException if OffShowText is
                    // shorter than two characters, so each edited label needs at least two
                    // characters of base text.
                    p单元A启用.OffShowText = p单元A启用.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p固化A升降.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A升降.OffShowText = p固化A升降.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p固化A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A位置.OffShowText = p固化A位置.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                // pUVA takes the string for 10348 rather than 10342. The single-lane branch
                // removes the same 10348 string, so the two keys must stay paired.
                if (!pUVA.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348)))
                {
                    pUVA.OffShowText = pUVA.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348));
                }
                if (!p取料A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p取料A位置.OffShowText = p取料A位置.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p放料A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p放料A位置.OffShowText = p放料A位置.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A升降.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A升降.OffShowText = p平台A升降.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空1.OffShowText = p平台A真空1.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A真空2.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空2.OffShowText = p平台A真空2.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p校准A.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p校准A.OffShowText = p校准A.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A1.OffShowText = p基准A1.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                // The B reference toggles take the string for 10356 at index 2, while their A
                // counterparts take the one for 10342.
                if (!p基准B1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B1.OffShowText = p基准B1.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356));
                }
                if (!p基准A2.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A2.OffShowText = p基准A2.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p基准B2.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B2.OffShowText = p基准B2.OffShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356));
                }
                // The panel suffix for 10362 is appended at the end instead of inserted at index
                // 2. Because the lane string goes in first, the lane marker ends up inside the
                // label and the panel marker trails it.
                if (IsDoublePanle)
                {
                    // This applies only to the first reference and first vacuum toggles of each
                    // side. The second ones (p基准A2, p平台B真空2 and so on) are instead shown or hidden
                    // by IsDoublePanle at the end of the method.
                    if (!p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p基准B1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准B1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台B真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台B真空1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                }
                else
                {
                    // Replace removes every occurrence of the suffix anywhere in the text, not
                    // only the copy appended above, so a base label containing the same characters
                    // would lose them too.
                    if (p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OffShowText = p基准A1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p基准B1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准B1.OffShowText = p基准B1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OffShowText = p平台A真空1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台B真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台B真空1.OffShowText = p平台B真空1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                }
                // This repeats the OffShowText edits for OnShowText with the same keys and index.
                // A toggle shows one of the two texts depending on its state, so both must be
                // edited for the label to stay consistent when it flips.
                if (!p单元A启用.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p单元A启用.OnShowText = p单元A启用.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p固化A升降.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A升降.OnShowText = p固化A升降.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p固化A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A位置.OnShowText = p固化A位置.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!pUVA.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348)))
                {
                    pUVA.OnShowText = pUVA.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348));
                }
                if (!p取料A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p取料A位置.OnShowText = p取料A位置.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p放料A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p放料A位置.OnShowText = p放料A位置.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A升降.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A升降.OnShowText = p平台A升降.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空1.OnShowText = p平台A真空1.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p平台A真空2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空2.OnShowText = p平台A真空2.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p校准A.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p校准A.OnShowText = p校准A.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A1.OnShowText = p基准A1.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                if (!p基准A2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A2.OnShowText = p基准A2.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342));
                }
                // As on the off side, the B reference toggles take the string for 10356 at index
                // 2.
                if (!p基准B1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B1.OnShowText = p基准B1.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356));
                }
                if (!p基准B2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B2.OnShowText = p基准B2.OnShowText.Insert(2, LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356));
                }
                // The same panel suffix logic as for OffShowText is applied here, to the same four
                // controls.
                if (IsDoublePanle)
                {
                    if (!p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p基准B1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准B1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台B真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台B真空1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                }
                else
                {
                    if (p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OnShowText = p基准A1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p基准B1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准B1.OnShowText = p基准B1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OnShowText = p平台A真空1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台B真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台B真空1.OnShowText = p平台B真空1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                }
                // The group titles get the lane string appended at the end rather than inserted at
                // index 2, so they carry no two-character minimum.
                if (!平台A.Text.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    平台A.Text += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342);
                }
                if (!myGroupBoxA2.Text.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    myGroupBoxA2.Text += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342);
                }
                // The jog captions are overwritten outright, not edited, so any earlier text on
                // JogAYU and JogAYD is replaced on every call. Off and on texts get the same
                // value, so the caption does not change when the button toggles.
                JogAYU.OffShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1588);
                JogAYU.OnShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1588);
                JogAYD.OffShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1544);
                JogAYD.OnShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1544);
                // lAY and lBY are reassigned outright in each branch. Their single-lane values
                // come from keys 1230 and 1048.
                lAY.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10368);
                lBY.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10378);
                // The null check keeps 平台B from being re-parented when it is already attached.
                // Setting Parent adds the control to myTabControl1's Controls collection, where it
                // shows up as a tab.
                if (平台B.Parent == null)
                {
                    平台B.Parent = myTabControl1;
                }
            }
            else
            {
                // This is the single-lane path. It undoes the double-lane inserts with Replace, so
                // a label that went through double mode and back returns to its earlier text,
                // provided the base text never contained the lane string itself.
                if (p单元A启用.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    // Replace removes every occurrence, so any copies of the string, not only the
                    // one inserted at index 2, are stripped.
                    p单元A启用.OffShowText = p单元A启用.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p固化A升降.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A升降.OffShowText = p固化A升降.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p固化A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A位置.OffShowText = p固化A位置.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                // pUVA is cleaned with the 10348 string, matching what the double-lane path
                // inserted.
                if (pUVA.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348)))
                {
                    pUVA.OffShowText = pUVA.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348), "");
                }
                if (p取料A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p取料A位置.OffShowText = p取料A位置.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p放料A位置.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p放料A位置.OffShowText = p放料A位置.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A升降.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A升降.OffShowText = p平台A升降.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空1.OffShowText = p平台A真空1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A真空2.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空2.OffShowText = p平台A真空2.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p校准A.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p校准A.OffShowText = p校准A.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A1.OffShowText = p基准A1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p基准A2.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A2.OffShowText = p基准A2.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                // In single-lane mode the panel suffix is managed only on the A-side toggles,
                // p基准A1 and p平台A真空1. The B-side toggles are left as they are, since they are
                // hidden by the visibility block at the end.
                if (IsDoublePanle)
                {
                    if (!p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OffShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                }
                else
                {
                    // The panel suffix is cleared when IsDoublePanle is false, using the same key
                    // 10362 as the append.
                    if (p基准A1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OffShowText = p基准A1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台A真空1.OffShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OffShowText = p平台A真空1.OffShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                }
                // OnShowText gets the same cleanup as OffShowText above, so both texts of each
                // toggle stay in step after a switch back to single lane.
                if (p单元A启用.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p单元A启用.OnShowText = p单元A启用.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p固化A升降.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A升降.OnShowText = p固化A升降.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p固化A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p固化A位置.OnShowText = p固化A位置.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (pUVA.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348)))
                {
                    pUVA.OnShowText = pUVA.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10348), "");
                }
                if (p取料A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p取料A位置.OnShowText = p取料A位置.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p放料A位置.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p放料A位置.OnShowText = p放料A位置.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A升降.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A升降.OnShowText = p平台A升降.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空1.OnShowText = p平台A真空1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p平台A真空2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p平台A真空2.OnShowText = p平台A真空2.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p校准A.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p校准A.OnShowText = p校准A.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A1.OnShowText = p基准A1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (p基准A2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    p基准A2.OnShowText = p基准A2.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                // The B reference toggles have their 10356 string removed here from OnShowText.
                if (p基准B1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B1.OnShowText = p基准B1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), "");
                }
                if (p基准B2.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356)))
                {
                    p基准B2.OnShowText = p基准B2.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10356), "");
                }
                // The panel suffix on the on texts follows IsDoublePanle exactly as on the off
                // texts.
                if (IsDoublePanle)
                {
                    if (!p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                    if (!p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OnShowText += LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362);
                    }
                }
                else
                {
                    if (p基准A1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p基准A1.OnShowText = p基准A1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                    if (p平台A真空1.OnShowText.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362)))
                    {
                        p平台A真空1.OnShowText = p平台A真空1.OnShowText.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10362), "");
                    }
                }
                // The lane string is removed from the two A group titles, reversing the append
                // done in double-lane mode.
                if (平台A.Text.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    平台A.Text = 平台A.Text.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                if (myGroupBoxA2.Text.Contains(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342)))
                {
                    myGroupBoxA2.Text = myGroupBoxA2.Text.Replace(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10342), "");
                }
                // The jog buttons and lAY and lBY get single-lane captions from keys 10388, 10398,
                // 1230 and 1048. These are distinct from the double-lane keys 1588, 1544, 10368
                // and 10378, so each mode fully overwrites the other's captions.
                JogAYU.OffShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10388);
                JogAYU.OnShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10388);
                JogAYD.OffShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10398);
                JogAYD.OnShowText = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(10398);
                lAY.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1230);
                lBY.Text = LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(1048);
                // Setting Parent to null removes 平台B from myTabControl1 without disposing it. That
                // is why the double-lane branch can attach the same instance again later.
                if (平台B.Parent != null)
                {
                    平台B.Parent = null;
                }
            }

            // The visibility block runs after both branches, so it applies to every flag
            // combination. Each B-side control is shown only when IsDoubleY is true.
            p单元B启用.Visible = IsDoubleY;
            JogBYU.Visible = IsDoubleY;
            JogBYD.Visible = IsDoubleY;
            p取料B位置.Visible = IsDoubleY;
            p放料B位置.Visible = IsDoubleY;
            p平台B升降.Visible = IsDoubleY;
            lZ.Visible = IsDoubleY;
            lZ1.Visible = IsDoubleY;
            AxisZ_Position.Visible = IsDoubleY;
            // The first B reference toggle depends only on the lane mode.
            p基准B1.Visible = IsDoubleY;
            // The second B reference toggle needs both flags. For example, with IsDoubleY true and
            // IsDoublePanle false it is hidden, while p基准B1 is shown.
            p基准B2.Visible = IsDoubleY && IsDoublePanle;
            // The second A reference toggle depends only on IsDoublePanle, so it can be visible in
            // single-lane mode.
            p基准A2.Visible = IsDoublePanle;
            p平台B真空1.Visible = IsDoubleY;
            p平台B真空2.Visible = IsDoubleY && IsDoublePanle;
            // This is visible only when IsPlatformCylinder and IsDoubleY are both true. Because it
            // comes after the IsDoubleY-only assignment to p平台B升降 above, this value is the one the
            // control keeps.
            p平台B升降.Visible = IsPlatformCylinder && IsDoubleY;
            // The B curing lift toggle needs IsUV, IsDoubleY and IsUVCylinder all true. The B
            // curing position toggle and pUVB below drop the cylinder condition.
            p固化B升降.Visible = IsUV && IsDoubleY && IsUVCylinder;
            p固化B位置.Visible = IsUV && IsDoubleY;
            pUVB.Visible = IsUV && IsDoubleY;
        }
    }
}
