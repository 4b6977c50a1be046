/*
 * Shows one recipe row in the 3D view and turns it into the machine's jog target. The row's
 * runtime type picks a branch. A null or DJ_Init row draws every row under the tree's first root.
 * DJ_CallSub draws and targets the first usable row of the matching subroutine. Single-row kinds
 * put their point into the ROI in manual mode and into the "My" overlay otherwise. Targeting
 * branches fill one DJ_Position, convert it with ToXYZABC and copy the result into Dis.Go_X…Go_C
 * before setting Dis.Go_Type. SelectNum picks the point of multi-point rows, and ToFineZoom
 * brackets the whole call.
 */
using System;
using System.Windows.Forms;
using System.Windows.Media;

using PLC.Data;
using PLC.DispensingEx;

using static Garretor.Motion.TrajectoryPlanning;

using Vision;

using static PLC.Dispensing.Dispensing;

namespace PLC.Dispensing
{
    public partial class DisEdit : System.Windows.Forms.UserControl
    {
        #region AddPoint()
        /// <summary>添加一个点</summary>
        /// <param name="Obj">DJ_Move,DJ_Start,DJ_Line,DJ_Dot,DJ_GroupLine</param>
        /// <param name="LineNum">配方程序列号</param>
        internal void AddPoint(Object Obj, Int32 LineNum)
        {
            // Set once the first drawable point of the called subroutine has been handled. It ends
            // the outer scan over the tree so that only one target point is taken.
            Boolean flagArrowHead = false;
            // Holds the most recent DJ_Sub seen. If a DJ_SubEnd comes before any DJ_Sub, its Num
            // and Index_Sub are those of this fresh object, so the range that follows runs from
            // its Index_Sub.
            DJ_Sub r = new DJ_Sub();
            // One DJ_Position serves the whole method. Each branch that calls ToXYZABC first
            // writes every field it uses: Position.X, Y and Z, then A, B, C and MoveSelect.
            // Because of that, no value from another branch or an earlier pass can reach a
            // conversion. Branches that set no jog target leave the object unread.
            DJ_Position vPosition = new DJ_Position();
            // The working overlay is emptied up front, so each branch below starts from an empty
            // "My" layer.
            View3D1.Overlays["My"].Clear();
            // ROI events stay off while shapes are cleared, added and moved here, so these
            // programmatic changes do not run the drag handlers. The finally block turns them back
            // on even when an exception is caught.
            ToFineZoom = false;
            // The handler covers both drawing and the Go_ assignments. In most single-row branches
            // drawing comes first, so a failure while drawing leaves the previous jog target in
            // Dis. The multi-line and curve branches write the target first and draw afterwards,
            // so there a drawing failure still leaves the new target in place.
            try
            {
                #region 显示
                // Receives each ToXYZABC result. It is declared once for the whole type chain and
                // is read only right after the assignment in the same branch, so it carries
                // nothing from one branch or one subroutine row to the next.
                XYZABC xyzAppend;
                // A null object is treated like DJ_Init: the whole recipe is drawn as plain
                // overlay points and no jog target is set.
                if (Obj is DJ_Init || Obj == null)                                      //加载配方
                {
                    // This is a second clear of the same layer within one call. The clear at entry
                    // has already emptied it, so the full-recipe drawing below starts from an
                    // empty layer either way. The ROI is not touched in this branch, so a handle
                    // placed there by an earlier call stays.
                    View3D1.Overlays["My"].Clear();
                    // With no root node there is nothing to draw, and only Go_Type is reset.
                    if (treeView1.Nodes.Count > 0)                                      //显示配方轨迹
                    {
                        // Holds the object for the current tree node. It is reassigned on each
                        // pass and tested against the row kinds in a fixed order. The first test
                        // that matches decides how the node is drawn, and later tests are not
                        // tried for that node.
                        Object ob;
                        // Only the direct children of the first root node are scanned, in tree
                        // order.
                        for (Int32 i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
                        {
                            // GetObject is handed the tree node together with Dis, and its result
                            // is only type-tested. A node whose object fits none of the tests
                            // below, including a null result, adds nothing to the overlay, because
                            // an is test on null is false.
                            ob = Dispensing.GetObject(treeView1.Nodes[0].Nodes[i], Dis);
                            // Vision, AOI and altimetry rows are not among the kinds tested in
                            // this chain, so the full-recipe view leaves them out. The subroutine
                            // branch further down does draw them, as crosses.
                            if (ob is DJ_Move)                                         //记录移动点坐标
                            {
                                DJ_Move tempObj = (DJ_Move)ob;
                                // dynamic defers member binding on the point to run time through
                                // the dynamic binder. The same properties are set directly
                                // elsewhere.
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                // Every oriented point in this loop takes ShowDirArrow from
                                // IsShowDirArrow. Changing that flag and calling AddPoint again
                                // with a DJ_Init or null row redraws the whole recipe with or
                                // without arrows.
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                // Every point of the full-recipe view goes into the overlay with
                                // the DeepSkyBlue brush. None goes into the ROI, so nothing drawn
                                // by this branch can be dragged, and no LineNum is set on any of
                                // these points.
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Start)                                 //记录起点坐标
                            {
                                DJ_Start tempObj = (DJ_Start)ob;
                                // The shown C is 360 minus the stored C plus C_ShowCorrection. A
                                // start point with C = 30 and a correction of 0 is drawn with 330.
                                // With C = 0 it is drawn with 360, and with C = 360 it is drawn
                                // with 0.
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Line)                                  //记录线起点坐标
                            {
                                DJ_Line tempObj = (DJ_Line)ob;
                                // A line row is drawn as the single point it stores in its own X
                                // to C, exactly like a move or start row. No second point is added
                                // for it here.
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Dot)                                  //记录点起点坐标
                            {
                                DJ_Dot tempObj = (DJ_Dot)ob;
                                // A dot uses the same C mapping as the other oriented rows. For C
                                // = 90 and a correction of 0, the point is shown with 270.
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_GroupLine)                            //记录成组线起点坐标
                            {
                                // A group line adds two overlay points, Start first and End
                                // second. It is the only plain-position kind here that contributes
                                // two entries instead of one.
                                DJ_GroupLine tempObj = (DJ_GroupLine)ob;
                                dynamic contour3D;
                                // Group-line endpoints carry no orientation of their own. They are
                                // drawn with A and B at 0, C equal to the correction alone, and
                                // the direction-arrow default left unset.
                                contour3D = new PointContour3D(
                                    tempObj.Start.X, tempObj.Start.Y, tempObj.Start.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                // contour3D is reassigned to a new object for End. The Start
                                // object already handed to the overlay keeps its own values.
                                contour3D = new PointContour3D(
                                    tempObj.End.X, tempObj.End.Y, tempObj.End.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Arc_Pass)                             //记录圆经过路径坐标
                            {
                                // The arc end point, stored in the row's own X to C, is drawn
                                // first with the orientation mapping and the arrow flag. The pass
                                // point follows it as a second overlay entry.
                                DJ_Arc_Pass tempObj = (DJ_Arc_Pass)ob;
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                // The pass point of an arc has no angles of its own. Only the arc
                                // end point gets the mirrored C and the arrow setting.
                                contour3D = new PointContour3D(
                                    tempObj.Pass.X, tempObj.Pass.Y, tempObj.Pass.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Arc_Cen)                              //记录圆圆心路径坐标
                            {
                                // As with the pass arc, the end point in X to C is drawn first and
                                // the centre marker second, so each centre arc adds two overlay
                                // points.
                                DJ_Arc_Cen tempObj = (DJ_Arc_Cen)ob;
                                dynamic contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                // The centre marker takes the arc's own Z, not a Z from Cen, so it
                                // is drawn at the end point's height.
                                contour3D = new PointContour3D(
                                    tempObj.Cen.X, tempObj.Cen.Y, tempObj.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                            }
                            else if (ob is DJ_Lines)                                //记录多线坐标
                            {
                                // Each entry of Position becomes its own point. The loop index j
                                // is separate from the outer i, so the tree scan resumes at the
                                // next node once the list is done.
                                DJ_Lines tempObj = (DJ_Lines)ob;
                                dynamic contour3D;

                                // Every point of a multi-line entry is drawn. An empty Position
                                // list adds nothing.
                                for (Int32 j = 0; j < tempObj.Position.Count; j++)
                                {
                                    // For a list of three positions, this adds three overlay
                                    // points in list order, each with its own A, B and mapped C
                                    // and each with the arrow flag applied.
                                    contour3D = new PointContour3D(
                                        tempObj.Position[j].X,
                                        tempObj.Position[j].Y,
                                        tempObj.Position[j].Z,
                                        tempObj.Position[j].A,
                                        tempObj.Position[j].B,
                                        360 - tempObj.Position[j].C + TransformPoint.C_ShowCorrection);
                                    contour3D.ShowDirArrow = IsShowDirArrow;
                                    View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                                }
                            }
                            else if (ob is DJ_Curve)                                //记录样条坐标
                            {
                                // Curve control points are drawn the same way as multi-line
                                // points: one overlay point per Position entry, with the same C
                                // mapping. An empty list adds nothing.
                                DJ_Curve tempObj = (DJ_Curve)ob;
                                dynamic contour3D;

                                for (Int32 j = 0; j < tempObj.Position.Count; j++)
                                {
                                    contour3D = new PointContour3D(
                                        tempObj.Position[j].X,
                                        tempObj.Position[j].Y,
                                        tempObj.Position[j].Z,
                                        tempObj.Position[j].A,
                                        tempObj.Position[j].B,
                                        360 - tempObj.Position[j].C + TransformPoint.C_ShowCorrection);
                                    contour3D.ShowDirArrow = IsShowDirArrow;
                                    View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);
                                }
                            }
                        }
                    }
                    //显示所有轨迹时关闭手动模式颜色
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.None;
                }
                else if (Obj is DJ_CallSub)                                         //调用子程序
                {
                    // The call row supplies the subroutine number Num and the X, Y and Z offsets.
                    // The offsets are added to the drawn point of the subroutine row. A and B are
                    // passed unchanged, and C goes through the usual mapping.
                    DJ_CallSub tempObj = (DJ_CallSub)Obj;

                    // With an empty tree the branch ends without touching the overlay, the ROI,
                    // the Go_ values or Go_Type, so the jog target of the previous call remains.
                    if (treeView1.Nodes.Count > 0)                                  //显示配方轨迹
                    {
                        // Example: the root children are 0 Move, 1 Sub Num 2, 2 Dot, 3 SubEnd, 4
                        // CallSub Num 2. At i = 1, r becomes that Sub with Index_Sub 1. At i = 3,
                        // Index_SubEnd becomes 3 and the numbers match, so k runs from 1 to 3 and
                        // the Dot at row 2 is drawn and targeted.
                        for (Int32 i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
                        {
                            // Rows are numbered by their index among the root's children.
                            // Index_Sub and Index_SubEnd below use that same index.
                            Object ob = Dispensing.GetObject(treeView1.Nodes[0].Nodes[i], Dis);
                            // Each DJ_Sub replaces r, so the range found at a SubEnd always starts
                            // at the latest Sub seen before it, whatever Subs came earlier in the
                            // scan.
                            if (ob is DJ_Sub)                                       //子程序起点
                            {
                                DJ_Sub sub = (DJ_Sub)ob;
                                // r refers to the tree's own DJ_Sub object, so writing Index_Sub
                                // and Index_SubEnd changes that object, not a copy.
                                r = sub;
                                // Index_Sub is refreshed from the current i on every scan, so it
                                // reflects the row order at the time of this call and not any
                                // earlier order.
                                r.Index_Sub = i;
                            }
                            else if (ob is DJ_SubEnd)                               //子程序终点
                            {
                                // Index_SubEnd is written before the number test. A SubEnd that
                                // closes a Sub with a different number still stamps its index onto
                                // r, and then the scan simply continues.
                                r.Index_SubEnd = i;
                                // A subroutine is matched to the call only by Num. The first
                                // matching Sub…SubEnd pair in tree order is used.
                                if (tempObj.Num == r.Num)                           //调用子程序在起点终点之间
                                {
                                    //显示子程序轨迹
                                    for (Int32 k = r.Index_Sub; k <= r.Index_SubEnd; k++)
                                    {
                                        // k starts on the Sub row itself, which matches none of
                                        // the tests below. Lines, group lines, arcs, multi-lines
                                        // and curves inside the subroutine are also stepped over.
                                        // The first move, start, dot, vision, AOI or altimetry row
                                        // is the one used.
                                        Object ob2 = Dispensing.GetObject(treeView1.Nodes[0].Nodes[k], Dis);
                                        if (ob2 is DJ_Move)                         //记录移动点坐标
                                        {
                                            DJ_Move tempObj2 = (DJ_Move)ob2;
                                            // The drawn point is shifted by the call's X/Y/Z
                                            // offsets, but the jog target below is built from the
                                            // subroutine's unshifted coordinates. The two can
                                            // therefore differ by exactly the offset.
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection);
                                            // Here contour3D is declared as PointContour3D, not
                                            // dynamic, so ShowDirArrow and AddPoint are bound at
                                            // compile time in this branch.
                                            contour3D.ShowDirArrow = IsShowDirArrow;
                                            // The subroutine point goes into the overlay only. The
                                            // ROI is left as an earlier call set it, so a call row
                                            // never adds a draggable handle of its own.
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            // Example: a move at X 10 inside a call with X_Offset
                                            // 5 is drawn at 15, while Position.X here gets 10
                                            // before conversion.
                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            vPosition.A = tempObj2.A;
                                            vPosition.B = tempObj2.B;
                                            vPosition.C = tempObj2.C;
                                            // The target goes through ToXYZABC with the editor's
                                            // current offset selection, so Go_X…Go_C are converted
                                            // values, not the raw recipe numbers.
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            // Only the converted values reach Dis. vPosition keeps
                                            // the raw subroutine values after the conversion, and
                                            // nothing writes them back to the row.
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            // Go_Type is written after the six coordinates, so by
                                            // the time it reads Move, all of Go_X…Go_C already
                                            // belong to this subroutine row.
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Move;
                                            flagArrowHead = true;
                                            // Only the first positional row of the subroutine is
                                            // shown and targeted. This break leaves the inner
                                            // loop, and flagArrowHead then leaves the outer one.
                                            break;
                                        }
                                        else if (ob2 is DJ_Start)                    //记录起点坐标
                                        {
                                            // A start row is handled exactly like the move row
                                            // above except that Go_Type becomes Start. The drawn
                                            // point is offset, and the target is not.
                                            DJ_Start tempObj2 = (DJ_Start)ob2;
                                            // As in the Move case above, B is passed unchanged and
                                            // C is shown as 360 − C shifted by the correction.
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection);
                                            contour3D.ShowDirArrow = IsShowDirArrow;
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            vPosition.A = tempObj2.A;
                                            vPosition.B = tempObj2.B;
                                            vPosition.C = tempObj2.C;
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            // Start rows inside a subroutine give Go_Type Start,
                                            // the same type the direct start branch further down
                                            // sets.
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Start;
                                            flagArrowHead = true;
                                            break;
                                        }
                                        else if (ob2 is DJ_Dot)                     //记录点起点坐标
                                        {
                                            // The drawn dot keeps the A, B and mapped C stored on
                                            // the row. Only the target below is sent zeros. The
                                            // direct dot branch further down targets the stored
                                            // values instead.
                                            DJ_Dot tempObj2 = (DJ_Dot)ob2;
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection);
                                            contour3D.ShowDirArrow = IsShowDirArrow;
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            // Dots inside a subroutine are targeted with all three
                                            // angles at zero, whatever the dot itself stores.
                                            vPosition.A = 0;
                                            vPosition.B = 0;
                                            vPosition.C = 0;
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            // Even with zeroed A, B and C, the target is typed
                                            // Dot, matching the direct dot branch.
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Dot;
                                            flagArrowHead = true;
                                            break;
                                        }
                                        else if (ob2 is DJ_Vision)                  //记录视觉坐标
                                        {
                                            // Vision rows set ShowDirArrow and Symbol in an object
                                            // initializer. The values are in place before AddPoint
                                            // receives the point, just as if they were assigned on
                                            // separate lines.
                                            DJ_Vision tempObj2 = (DJ_Vision)ob2;
                                            // Vision, AOI and altimetry rows are drawn with a
                                            // cross symbol, which sets them apart from the
                                            // dispensing points.
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                Symbol = PointContour3D.PointSymbolType.Cross,
                                            };
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            vPosition.A = tempObj2.A;
                                            vPosition.B = tempObj2.B;
                                            vPosition.C = tempObj2.C;
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            // A vision row reached through a call sets Go_Type
                                            // Vision, the same as selecting the vision row
                                            // directly.
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Vision;
                                            flagArrowHead = true;
                                            break;
                                        }
                                        else if (ob2 is DJ_AOI)                     //记录AOI坐标
                                        {
                                            // AOI rows repeat the vision handling: offset drawing,
                                            // cross symbol, and an unshifted target built from the
                                            // stored A, B and C.
                                            DJ_AOI tempObj2 = (DJ_AOI)ob2;
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                Symbol = PointContour3D.PointSymbolType.Cross,
                                            };
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            vPosition.A = tempObj2.A;
                                            vPosition.B = tempObj2.B;
                                            vPosition.C = tempObj2.C;
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.AOI;
                                            flagArrowHead = true;
                                            break;
                                        }
                                        else if (ob2 is DJ_Altimetry)               //记录高度坐标
                                        {
                                            // Altimetry rows follow the same pattern as vision and
                                            // AOI rows. Only the Go_Type written at the end
                                            // differs.
                                            DJ_Altimetry tempObj2 = (DJ_Altimetry)ob2;
                                            PointContour3D contour3D = new PointContour3D(
                                                tempObj2.X + tempObj.X_Offset,
                                                tempObj2.Y + tempObj.Y_Offset,
                                                tempObj2.Z + tempObj.Z_Offset,
                                                tempObj2.A,
                                                tempObj2.B,
                                                360 - tempObj2.C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                Symbol = PointContour3D.PointSymbolType.Cross,
                                            };
                                            View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                                            vPosition.Position.X = tempObj2.X;
                                            vPosition.Position.Y = tempObj2.Y;
                                            vPosition.Position.Z = tempObj2.Z;
                                            vPosition.A = tempObj2.A;
                                            vPosition.B = tempObj2.B;
                                            vPosition.C = tempObj2.C;
                                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                                            xyzAppend = ToXYZABC(vPosition);

                                            Dis.Go_X = xyzAppend.X;
                                            Dis.Go_Y = xyzAppend.Y;
                                            Dis.Go_Z = xyzAppend.Z;
                                            Dis.Go_A = xyzAppend.A;
                                            Dis.Go_B = xyzAppend.B;
                                            Dis.Go_C = xyzAppend.C;
                                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Altimetry;
                                            flagArrowHead = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Stops the tree scan once a subroutine point has been targeted. If no
                            // matching pair or no positional row is found, the scan runs to the
                            // end and the Go_ values are left unchanged.
                            if (flagArrowHead) break;
                        }
                    }
                }
                else if (Obj is DJ_Move)                                            //移动点坐标
                {
                    // A direct move row is drawn and targeted at its stored coordinates. No call
                    // offset applies outside the subroutine branch.
                    DJ_Move tempObj = (DJ_Move)Obj;
                    PointContour3D contour3D = null;

                    // Manual mode is looked up per program number. Dis.ProgramNum must be a valid
                    // index into PLC.Data.PLC.Manual.
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        // In manual mode the selected point lives in the ROI so that it can be
                        // dragged. An existing single point ROI is reused where possible instead
                        // of being rebuilt.
                        if (View3D1.Roi.Item.Count == 1)
                        {
                            // A single ROI item that is not a point is thrown away and replaced
                            // below.
                            if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                            {
                                // PointContour3D is a class, so contour3D now refers to the ROI's
                                // own shape. The property writes that follow change the handle
                                // already in the view.
                                contour3D = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                // CanRotate is copied from the view on every reuse, so a change to
                                // View3D1.CanRotate reaches a reused ROI point on the next call.
                                // The rebuilt points below are created without this assignment.
                                contour3D.CanRotate = View3D1.CanRotate;
                                // When the ROI already belongs to this row, it is moved to the
                                // stored position. Only a different row causes it to be
                                // rebuilt.
                                if (contour3D.LineNum != LineNum)
                                {
                                    // The ROI is cleared before Add, so the view holds one ROI
                                    // item for this row.
                                    View3D1.Roi.Clear();
                                    // Example: the ROI holds the point of row 4 and row 7 is now
                                    // selected. LineNum 4 differs from 7, so the ROI is cleared
                                    // and a new point labelled 7 is added.
                                    contour3D = new PointContour3D(
                                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                        LineNum = LineNum,
                                    };
                                    // LineNum ties the ROI point to the recipe row. The same-row
                                    // test above depends on it being set.
                                    View3D1.Roi.Add(contour3D);
                                }
                                else
                                {
                                    // Showing the same row again takes this path. The existing
                                    // handle is moved to the stored X, Y, Z, B and mapped C
                                    // instead of being replaced, so it keeps its identity in the
                                    // ROI.
                                    contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                }
                            }
                            else
                            {
                                // The single non-point item is cleared, so the point added below
                                // ends up as the only ROI item.
                                View3D1.Roi.Clear();
                                contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                    LineNum = LineNum,
                                };
                                View3D1.Roi.Add(contour3D);
                            }
                        }
                        else if (View3D1.Roi.Item.Count > 1)
                        {
                            // Example: after an arc row the ROI holds two items. Count 2 lands
                            // here, both items are cleared, and one point for this row is added.
                            View3D1.Roi.Clear();
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                        else
                        {
                            // An empty ROI needs no clear. The point is added as its first and
                            // only item.
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                    }
                    else
                    {
                        // Outside manual mode the point is only displayed, without a LineNum. It
                        // goes to the overlay, and any leftover ROI is removed so that nothing can
                        // be dragged.
                        contour3D = new PointContour3D(
                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                        {
                            ShowDirArrow = IsShowDirArrow,
                        };
                        View3D1.Roi.Clear();
                        // This overload takes no brush, unlike the DeepSkyBlue calls in the
                        // full-recipe and subroutine views.
                        View3D1.Overlays["My"].AddPoint(contour3D);
                    }

                    // The jog target always uses the stored recipe values, not the dragged
                    // position of the ROI.
                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    // MoveSelect is read from the editor on each call. Changing
                    // Go_MoveOffsetSelect and showing the row again therefore gives a fresh
                    // conversion of the same stored point.
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    // Dis receives the converted X to C. The recipe row itself is only read in
                    // this branch and keeps its stored values.
                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    // Go_Type selects which kind of move the machine performs for the jog.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Move;
                }
                else if (Obj is DJ_Start)                                           //记录起点坐标
                {
                    // Start rows share the move branch's ROI logic, with the same-row test written
                    // the other way round but the same outcome. The only outward difference is the
                    // Go_Type set at the end.
                    DJ_Start tempObj = (DJ_Start)Obj;
                    //显示第一个轨迹点
                    PointContour3D contour3D = null;

                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        // The three ROI cases are one item, several items, and none. In manual
                        // mode each case ends with exactly one point for this row in the ROI.
                        if (View3D1.Roi.Item.Count == 1)
                        {
                            if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                            {
                                contour3D = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                contour3D.CanRotate = View3D1.CanRotate;
                                // As in the Move branch, a same-row ROI is moved to the stored
                                // position here, so an unsaved drag is overwritten.
                                if (contour3D.LineNum == LineNum)
                                {
                                    // UpdataPosition takes X, Y, Z, B and the display C. A is not
                                    // passed, so the ROI point keeps its earlier A.
                                    contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                }
                                else
                                {
                                    // A point from a different row is replaced rather than moved.
                                    // The arrow and rotation values just written to it go with the
                                    // discarded object, and the new point gets only ShowDirArrow
                                    // and LineNum.
                                    View3D1.Roi.Clear();
                                    contour3D = new PointContour3D(
                                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                        LineNum = LineNum,
                                    };
                                    View3D1.Roi.Add(contour3D);
                                }
                            }
                            else
                            {
                                View3D1.Roi.Clear();
                                contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                    LineNum = LineNum,
                                };
                                View3D1.Roi.Add(contour3D);
                            }
                        }
                        else if (View3D1.Roi.Item.Count > 1)
                        {
                            // Any count above one, such as the two arc slots, is reduced to a
                            // single point for this start row.
                            View3D1.Roi.Clear();
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                        else
                        {
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                    }
                    else
                    {
                        contour3D = new PointContour3D(
                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                        {
                            ShowDirArrow = IsShowDirArrow,
                        };
                        View3D1.Roi.Clear();
                        View3D1.Overlays["My"].AddPoint(contour3D);
                    }

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    // Start is the Go_Type for a start row whether manual mode is on or off.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Start;
                }
                else if (Obj is DJ_Line)                                            //记录线起点坐标
                {
                    // A line row is shown and targeted as the single point it stores in its own X
                    // to C. Its ROI handling matches the start branch.
                    DJ_Line tempObj = (DJ_Line)Obj;

                    // Clearing here again is redundant after the clear at entry, but it keeps this
                    // branch independent of that step.
                    View3D1.Overlays["My"].Clear();

                    PointContour3D contour3D = null;
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        if (View3D1.Roi.Item.Count == 1)
                        {
                            if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                            {
                                contour3D = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                contour3D.CanRotate = View3D1.CanRotate;
                                // A same-row ROI is moved to the stored values. A different row
                                // rebuilds it.
                                if (contour3D.LineNum == LineNum)
                                {
                                    // Example: with C = 45 and a correction of 10, the handle is
                                    // moved to a shown C of 325, since 360 − 45 + 10 = 325.
                                    contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                }
                                else
                                {
                                    View3D1.Roi.Clear();
                                    contour3D = new PointContour3D(
                                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                        LineNum = LineNum,
                                    };
                                    View3D1.Roi.Add(contour3D);
                                }
                            }
                            else
                            {
                                View3D1.Roi.Clear();
                                contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                    LineNum = LineNum,
                                };
                                View3D1.Roi.Add(contour3D);
                            }
                        }
                        else if (View3D1.Roi.Item.Count > 1)
                        {
                            // Several ROI items are reduced to one line point labelled with this
                            // row.
                            View3D1.Roi.Clear();
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                        else
                        {
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                    }
                    else
                    {
                        contour3D = new PointContour3D(
                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                        {
                            ShowDirArrow = IsShowDirArrow,
                        };
                        View3D1.Roi.Clear();
                        // Outside manual mode the line point is drawn without a brush argument, as
                        // for move and start rows, and the ROI is left empty.
                        View3D1.Overlays["My"].AddPoint(contour3D);
                    }

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    // Line is the Go_Type for a line row in both modes.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Line;
                }
                else if (Obj is DJ_GroupLine)                                       //记录成组线起点坐标
                {
                    // Both group-line endpoints carry only X, Y and Z. A and B are always drawn as
                    // 0, and C is drawn as the correction alone.
                    DJ_GroupLine tempObj = (DJ_GroupLine)Obj;
                    View3D1.Overlays["My"].Clear();
                    // Unlike the move, start, line and dot branches, this branch always clears the
                    // ROI first. No earlier handle is reused for a group line, and a new ROI point
                    // is built on each call in manual mode.
                    View3D1.Roi.Clear();
                    // The manual ROI is used only when a valid endpoint is selected. A negative
                    // SelectNum falls through to display only.
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum] && SelectNum >= 0)
                    {
                        #region 两个固定点各自图层显示
                        // The selected endpoint goes into the ROI and can be moved but not
                        // rotated. The other endpoint is drawn in the overlay as a fixed
                        // reference. A SelectNum other than 0 or 1 adds nothing to the ROI.
                        switch (SelectNum)
                        {
                            // SelectNum 0 puts Start into the ROI for dragging and draws End in
                            // the overlay without an arrow.
                            case 0:
                                {
                                    PointContour3D tempOb = new PointContour3D(
                                            tempObj.Start.X, tempObj.Start.Y, tempObj.Start.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                    tempOb.ShowDirArrow = IsShowDirArrow;
                                    // Group-line endpoints have no orientation, so rotation is
                                    // locked.
                                    tempOb.CanRotate = false;
                                    // LineNum labels the ROI point with this row, and the other
                                    // branches compare against that label when they next run.
                                    tempOb.LineNum = LineNum;
                                    View3D1.Roi.Add(tempOb);
                                    // tempOb is reused as the variable for the fixed endpoint. The
                                    // ROI still holds the first object.
                                    tempOb = new PointContour3D(
                                            tempObj.End.X, tempObj.End.Y, tempObj.End.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                    // The reference endpoint never shows an arrow, whatever
                                    // IsShowDirArrow says.
                                    tempOb.ShowDirArrow = false;
                                    View3D1.Overlays["My"].AddPoint(tempOb);

                                    break;
                                }
                            // SelectNum 1 swaps the roles: End becomes draggable and Start is the
                            // fixed reference.
                            case 1:
                                {
                                    PointContour3D tempOb = new PointContour3D(
                                        tempObj.End.X, tempObj.End.Y, tempObj.End.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                    tempOb.ShowDirArrow = IsShowDirArrow;
                                    tempOb.CanRotate = false;
                                    tempOb.LineNum = LineNum;
                                    View3D1.Roi.Add(tempOb);
                                    tempOb = new PointContour3D(
                                            tempObj.Start.X, tempObj.Start.Y, tempObj.Start.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                    tempOb.ShowDirArrow = false;
                                    View3D1.Overlays["My"].AddPoint(tempOb);
                                    break;
                                }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 结束点图层显示
                        // Display mode, or a negative SelectNum in manual mode, draws both
                        // endpoints in the overlay, both without arrows, and leaves the ROI empty.
                        PointContour3D tempOb = new PointContour3D(
                                tempObj.Start.X, tempObj.Start.Y, tempObj.Start.Z, 0, 0, TransformPoint.C_ShowCorrection);
                        tempOb.ShowDirArrow = false;
                        View3D1.Overlays["My"].AddPoint(tempOb);
                        tempOb = new PointContour3D(
                                tempObj.End.X, tempObj.End.Y, tempObj.End.Z, 0, 0, TransformPoint.C_ShowCorrection);
                        tempOb.ShowDirArrow = false;
                        View3D1.Overlays["My"].AddPoint(tempOb);
                        #endregion
                    }

                    // Any SelectNum other than 0, including negative values, targets the End
                    // point.
                    if (SelectNum == 0)
                    {
                        // Example: SelectNum 0 with Start at (5, 8, 2) gives Position (5, 8, 2)
                        // before conversion.
                        vPosition.Position.X = tempObj.Start.X;
                        vPosition.Position.Y = tempObj.Start.Y;
                        vPosition.Position.Z = tempObj.Start.Z;
                        // Angles are zeroed because group-line endpoints carry only X, Y and Z.
                        vPosition.A = 0;
                        vPosition.B = 0;
                        vPosition.C = 0;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    }
                    else
                    {
                        // Example: SelectNum −1 in display mode still lands here and targets End,
                        // even though neither endpoint is in the ROI.
                        vPosition.Position.X = tempObj.End.X;
                        vPosition.Position.Y = tempObj.End.Y;
                        vPosition.Position.Z = tempObj.End.Z;
                        vPosition.A = 0;
                        vPosition.B = 0;
                        vPosition.C = 0;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    }

                    // One conversion serves both endpoint cases, because each arm above only fills
                    // vPosition.
                    xyzAppend = ToXYZABC(vPosition);
                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    // GroupLine is written whichever endpoint was chosen, so Go_Type alone does
                    // not tell Start from End.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.GroupLine;
                }
                else if (Obj is DJ_Lines)                                           //记录多线坐标
                {
                    // A multi-line row shows its selected point in the ROI and the rest in the
                    // overlay when in manual mode. Otherwise every point goes into the overlay.
                    DJ_Lines tempObj = (DJ_Lines)Obj;
                    View3D1.Overlays["My"].Clear();
                    // An empty point list only clears the ROI. No jog target is set, so the Go_
                    // values from the previous call remain.
                    if (tempObj.Position.Count > 0)
                    {
                        // SelectNum is used directly as an index and must be below Position.Count.
                        // Out of range, the list indexer throws, and the catch below reports it
                        // before any Go_ value changes.
                        if (PLC.Data.PLC.Manual[Dis.ProgramNum] && SelectNum >= 0)
                        {
                            // Example: with three positions and SelectNum 1, the target comes from
                            // Position[1] with that entry's own A, B and C.
                            vPosition.Position.X = tempObj.Position[SelectNum].X;
                            vPosition.Position.Y = tempObj.Position[SelectNum].Y;
                            vPosition.Position.Z = tempObj.Position[SelectNum].Z;
                            vPosition.A = tempObj.Position[SelectNum].A;
                            vPosition.B = tempObj.Position[SelectNum].B;
                            vPosition.C = tempObj.Position[SelectNum].C;
                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                            // The jog target is written before any point is drawn, so a failure in
                            // the drawing loop below still leaves the new target in Dis.
                            xyzAppend = ToXYZABC(vPosition);

                            Dis.Go_X = xyzAppend.X;
                            Dis.Go_Y = xyzAppend.Y;
                            Dis.Go_Z = xyzAppend.Z;
                            Dis.Go_A = xyzAppend.A;
                            Dis.Go_B = xyzAppend.B;
                            Dis.Go_C = xyzAppend.C;
                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Lines;

                            #region 图层显示
                            // The selected point goes into the ROI and the rest go into the
                            // overlay, so only the selected one can be dragged.
                            for (Int32 i = 0; i < tempObj.Position.Count; i++)
                            {
                                // contour is local to each pass. Only the pass where i equals
                                // SelectNum touches the ROI.
                                PointContour3D contour = null;
                                // Exactly one pass matches SelectNum when it is in range, so the
                                // ROI ends with one point for this row.
                                if (i == SelectNum)
                                {
                                    // These ROI cases match the single-point rows, except that the
                                    // shape is built from Position[SelectNum] and rebuilt shapes
                                    // are drawn with A at 0.
                                    if (View3D1.Roi.Item.Count == 1)
                                    {
                                        if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                                        {
                                            contour = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                            contour.ShowDirArrow = IsShowDirArrow;
                                            contour.CanRotate = View3D1.CanRotate;
                                            // Same-row ROI: it is moved to the stored position of
                                            // the selected point. A is not passed, as with
                                            // UpdataPosition elsewhere.
                                            if (contour.LineNum == LineNum)
                                            {
                                                // Example: point 2 of this row is in the ROI and
                                                // point 0 is now selected. LineNum is the row number
                                                // in both cases, so the handle is moved to
                                                // Position[0] rather than rebuilt.
                                                contour.Point.UpdataPosition(tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection);
                                            }
                                            else
                                            {
                                                View3D1.Roi.Clear();
                                                // A rebuilt selected point is drawn with A at 0. The
                                                // jog target above still uses the stored A.
                                                contour = new PointContour3D(
                                                    tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = IsShowDirArrow,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour);
                                            }
                                        }
                                        else
                                        {
                                            View3D1.Roi.Clear();
                                            contour = new PointContour3D(
                                                tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour);
                                        }
                                    }
                                    else if (View3D1.Roi.Item.Count > 1)
                                    {
                                        View3D1.Roi.Clear();
                                        contour = new PointContour3D(
                                                tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                        {
                                            ShowDirArrow = IsShowDirArrow,
                                            LineNum = LineNum,
                                        };
                                        View3D1.Roi.Add(contour);
                                    }
                                    else
                                    {
                                        contour = new PointContour3D(
                                            tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                        {
                                            ShowDirArrow = IsShowDirArrow,
                                            LineNum = LineNum,
                                        };
                                        View3D1.Roi.Add(contour);
                                    }
                                }
                                else
                                {
                                    // Unselected points keep their stored A, unlike a rebuilt
                                    // selected point, which is drawn with A at 0.
                                    contour = new PointContour3D(
                                        tempObj.Position[i].X,
                                        tempObj.Position[i].Y,
                                        tempObj.Position[i].Z,
                                        tempObj.Position[i].A,
                                        tempObj.Position[i].B,
                                        360 - tempObj.Position[i].C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                    };
                                    // Unselected points are drawn with the DeepSkyBlue brush. The
                                    // display-mode loop further down omits the brush.
                                    View3D1.Overlays["My"].AddPoint(contour, Brushes.DeepSkyBlue);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //显示所有轨迹时关闭手动模式颜色
                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.None;
                            // Every point goes into the overlay and none into the ROI. No jog
                            // target is written, so Go_X…Go_C keep their earlier values while
                            // Go_Type reads None.
                            for (Int32 i = 0; i < tempObj.Position.Count; i++)
                            {
                                PointContour3D contour3D = new PointContour3D(
                                        tempObj.Position[i].X,
                                        tempObj.Position[i].Y,
                                        tempObj.Position[i].Z,
                                        tempObj.Position[i].A,
                                        tempObj.Position[i].B,
                                        360 - tempObj.Position[i].C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                };

                                // Clearing the ROI inside the loop leaves it empty after the first
                                // pass. The net effect is that the ROI is empty whenever the list
                                // has points.
                                View3D1.Roi.Clear();
                                View3D1.Overlays["My"].AddPoint(contour3D);
                            }
                        }
                    }
                    else
                    {
                        // An empty list removes any previous ROI point, so a stale handle from
                        // another row cannot be dragged.
                        View3D1.Roi.Clear();
                    }
                }
                else if (Obj is DJ_Curve)                                           //记录样条坐标
                {
                    // Curve rows follow the multi-line branch step for step, with Curve as the
                    // Go_Type.
                    DJ_Curve tempObj = (DJ_Curve)Obj;
                    View3D1.Overlays["My"].Clear();
                    // An empty curve behaves like an empty multi-line list: the ROI is cleared and
                    // the Go_ values are left as they were.
                    if (tempObj.Position.Count > 0)
                    {
                        // The same indexing rule applies: SelectNum must be a valid index into
                        // Position.
                        if (PLC.Data.PLC.Manual[Dis.ProgramNum] && SelectNum >= 0)
                        {
                            // Example: SelectNum 0 on a curve of four control points targets
                            // Position[0]. SelectNum 4 lies past the last index.
                            vPosition.Position.X = tempObj.Position[SelectNum].X;
                            vPosition.Position.Y = tempObj.Position[SelectNum].Y;
                            vPosition.Position.Z = tempObj.Position[SelectNum].Z;
                            vPosition.A = tempObj.Position[SelectNum].A;
                            vPosition.B = tempObj.Position[SelectNum].B;
                            vPosition.C = tempObj.Position[SelectNum].C;
                            vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                            xyzAppend = ToXYZABC(vPosition);

                            Dis.Go_X = xyzAppend.X;
                            Dis.Go_Y = xyzAppend.Y;
                            Dis.Go_Z = xyzAppend.Z;
                            Dis.Go_A = xyzAppend.A;
                            Dis.Go_B = xyzAppend.B;
                            Dis.Go_C = xyzAppend.C;
                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Curve;

                            #region 图层显示
                            // The ROI and overlay split is the same as for multi-lines: the
                            // selected control point can be dragged and the others stay fixed.
                            for (Int32 i = 0; i < tempObj.Position.Count; i++)
                            {
                                PointContour3D contour = null;
                                // Only the selected control point is put into the ROI.
                                if (i == SelectNum)
                                {
                                    if (View3D1.Roi.Item.Count == 1)
                                    {
                                        if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                                        {
                                            contour = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                            contour.ShowDirArrow = IsShowDirArrow;
                                            contour.CanRotate = View3D1.CanRotate;
                                            // The row-number test lets a later selection on the
                                            // same curve move the existing handle instead of
                                            // replacing it.
                                            if (contour.LineNum == LineNum)
                                            {
                                                contour.Point.UpdataPosition(tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection);
                                            }
                                            else
                                            {
                                                View3D1.Roi.Clear();
                                                // A rebuilt control point is drawn with A at 0, as
                                                // in the multi-line branch.
                                                contour = new PointContour3D(
                                                    tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = IsShowDirArrow,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour);
                                            }
                                        }
                                        else
                                        {
                                            View3D1.Roi.Clear();
                                            contour = new PointContour3D(
                                                tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour);
                                        }
                                    }
                                    else if (View3D1.Roi.Item.Count > 1)
                                    {
                                        View3D1.Roi.Clear();
                                        contour = new PointContour3D(
                                                tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                        {
                                            ShowDirArrow = IsShowDirArrow,
                                            LineNum = LineNum,
                                        };
                                        View3D1.Roi.Add(contour);
                                    }
                                    else
                                    {
                                        contour = new PointContour3D(
                                            tempObj.Position[SelectNum].X, tempObj.Position[SelectNum].Y, tempObj.Position[SelectNum].Z, 0, tempObj.Position[SelectNum].B, 360 - tempObj.Position[SelectNum].C + TransformPoint.C_ShowCorrection)
                                        {
                                            ShowDirArrow = IsShowDirArrow,
                                            LineNum = LineNum,
                                        };
                                        View3D1.Roi.Add(contour);
                                    }
                                }
                                else
                                {
                                    contour = new PointContour3D(
                                        tempObj.Position[i].X,
                                        tempObj.Position[i].Y,
                                        tempObj.Position[i].Z,
                                        tempObj.Position[i].A,
                                        tempObj.Position[i].B,
                                        360 - tempObj.Position[i].C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                    };
                                    View3D1.Overlays["My"].AddPoint(contour, Brushes.DeepSkyBlue);
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //显示所有轨迹时关闭手动模式颜色
                            Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.None;
                            // Here the point is declared dynamic, while the multi-line version
                            // uses PointContour3D. Both set the same arrow flag, and the dynamic
                            // form binds ShowDirArrow and AddPoint at run time.
                            for (Int32 i = 0; i < tempObj.Position.Count; i++)
                            {
                                dynamic contour3D = new PointContour3D(
                                        tempObj.Position[i].X,
                                        tempObj.Position[i].Y,
                                        tempObj.Position[i].Z,
                                        tempObj.Position[i].A,
                                        tempObj.Position[i].B,
                                        360 - tempObj.Position[i].C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                };

                                // As in the multi-line case, the ROI is empty after this loop.
                                View3D1.Roi.Clear();
                                View3D1.Overlays["My"].AddPoint(contour3D);
                            }
                        }
                    }
                    else
                    {
                        // An empty curve leaves the overlay empty from the clear above and the ROI
                        // empty after this clear.
                        View3D1.Roi.Clear();
                    }
                }
                else if (Obj is DJ_Dot)                                             //记录点起点坐标
                {
                    // Dot rows are handled like move and start rows, with the dot's own A, B and C
                    // in the target. Zeroing applies only to dots reached through a subroutine
                    // call.
                    DJ_Dot tempObj = (DJ_Dot)Obj;

                    View3D1.Overlays["My"].Clear();

                    PointContour3D contour3D = null;
                    // Dots follow the same ROI reuse rules as start and line points.
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        if (View3D1.Roi.Item.Count == 1)
                        {
                            if (View3D1.Roi.Item[0].Shape as PointContour3D != null)
                            {
                                contour3D = (PointContour3D)View3D1.Roi.Item[0].Shape;
                                contour3D.ShowDirArrow = IsShowDirArrow;
                                contour3D.CanRotate = View3D1.CanRotate;
                                // A same-row ROI is moved to the stored dot position.
                                if (contour3D.LineNum == LineNum)
                                {
                                    // Example: with C = 180 and a correction of 0, the handle
                                    // shows 180, since 360 − 180 = 180.
                                    contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                }
                                else
                                {
                                    View3D1.Roi.Clear();
                                    contour3D = new PointContour3D(
                                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                    {
                                        ShowDirArrow = IsShowDirArrow,
                                        LineNum = LineNum,
                                    };
                                    View3D1.Roi.Add(contour3D);
                                }
                            }
                            else
                            {
                                View3D1.Roi.Clear();
                                contour3D = new PointContour3D(
                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                {
                                    ShowDirArrow = IsShowDirArrow,
                                    LineNum = LineNum,
                                };
                                View3D1.Roi.Add(contour3D);
                            }
                        }
                        else if (View3D1.Roi.Item.Count > 1)
                        {
                            View3D1.Roi.Clear();
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                        else
                        {
                            contour3D = new PointContour3D(
                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                            {
                                ShowDirArrow = IsShowDirArrow,
                                LineNum = LineNum,
                            };
                            View3D1.Roi.Add(contour3D);
                        }
                    }
                    else
                    {
                        contour3D = new PointContour3D(
                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                        {
                            ShowDirArrow = IsShowDirArrow,
                        };
                        View3D1.Roi.Clear();
                        // The display-mode dot goes into the overlay without a brush, like the
                        // move point.
                        View3D1.Overlays["My"].AddPoint(contour3D);
                    }

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    // Dot is the Go_Type in both modes.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Dot;
                }
                else if (Obj is DJ_Arc_Pass)                                        //记录圆经过路径坐标
                {
                    // A pass arc shows two points: the pass point and the end point stored in the
                    // row's own X to C.
                    DJ_Arc_Pass tempObj = (DJ_Arc_Pass)Obj;
                    View3D1.Overlays["My"].Clear();
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        // Arcs use two ROI slots: index 0 is the pass point, fixed in orientation
                        // and without an arrow, and index 1 is the arc end point. The loop fills
                        // them in that order so the indices stay valid.
                        for (Int32 i = 0; i <= 1; i++)
                        {
                            // Each pass of the loop handles one ROI slot, and contour3D starts at
                            // null on each pass.
                            PointContour3D contour3D = null;
                            // Example: coming from a move row, the ROI has one item. At i = 0 it
                            // sees Count 1, clears and adds the pass point. At i = 1 it sees Count
                            // 1 again and appends the end point, which leaves two items.
                            switch (i)
                            {
                                case 0:
                                    {
                                        // The existing ROI is reused only when it already holds
                                        // exactly two items. Any other count rebuilds slot 0 from
                                        // scratch.
                                        if (View3D1.Roi.Item.Count == 2)
                                        {
                                            if (View3D1.Roi.Item[i].Shape as PointContour3D != null)
                                            {
                                                contour3D = (PointContour3D)View3D1.Roi.Item[i].Shape;
                                                contour3D.ShowDirArrow = false;
                                                // Rotation and the arrow are switched off on every
                                                // reuse, so the pass point always appears without
                                                // orientation.
                                                contour3D.CanRotate = false;
                                                // The pass point is moved with B at 0 and C equal to
                                                // the correction alone, matching how it is created.
                                                contour3D.Point.UpdataPosition(tempObj.Pass.X, tempObj.Pass.Y, tempObj.Pass.Z, 0, TransformPoint.C_ShowCorrection);
                                                // Relabelling the slot to this row lets the two-slot
                                                // ROI be reused when another arc row is selected.
                                                if (contour3D.LineNum != LineNum)
                                                {
                                                    contour3D.LineNum = LineNum;
                                                }
                                            }
                                            else
                                            {
                                                // A non-point shape in slot 0 clears the whole ROI.
                                                // Slot 1 then finds fewer than two items and is
                                                // appended.
                                                View3D1.Roi.Clear();
                                                contour3D = new PointContour3D(
                                                        tempObj.Pass.X, tempObj.Pass.Y, tempObj.Pass.Z, 0, 0, TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = false,
                                                    CanRotate = false,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour3D);
                                            }
                                        }
                                        else
                                        {
                                            // After this clear the ROI holds only the pass point,
                                            // so the Add in case 1 lands at index 1.
                                            View3D1.Roi.Clear();
                                            contour3D = new PointContour3D(
                                                    tempObj.Pass.X, tempObj.Pass.Y, tempObj.Pass.Z, 0, 0, TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = false,
                                                CanRotate = false,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour3D);
                                        }
                                        break;
                                    }
                                case 1:
                                    {
                                        // Count is checked again because case 0 may have changed
                                        // it.
                                        if (View3D1.Roi.Item.Count == 2)
                                        {
                                            // i is 1 here, so this reads the end-point slot.
                                            if (View3D1.Roi.Item[i].Shape as PointContour3D != null)
                                            {
                                                contour3D = (PointContour3D)View3D1.Roi.Item[i].Shape;
                                                // Only CanRotate is refreshed on a reused end point.
                                                // Its arrow setting stays as it was when the point
                                                // was created.
                                                contour3D.CanRotate = View3D1.CanRotate;
                                                // The arc end point is moved with the same mapping
                                                // as other oriented points. A is not passed.
                                                contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                                if (contour3D.LineNum != LineNum)
                                                {
                                                    contour3D.LineNum = LineNum;
                                                }
                                            }
                                            else
                                            {
                                                // A non-point shape in slot 1 is removed and the new
                                                // point appended, which puts it back at index 1.
                                                View3D1.Roi.RemoveAt(1);
                                                contour3D = new PointContour3D(
                                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = IsShowDirArrow,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour3D);
                                            }
                                        }
                                        else
                                        {
                                            // Reaching here means case 0 has just rebuilt slot 0.
                                            // The ROI holds one item, and this Add makes it two.
                                            contour3D = new PointContour3D(
                                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour3D);
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        // In display mode no ROI is kept, and both arc points go into the overlay.
                        View3D1.Roi.Clear();
                        // Display mode draws the same two points in the same order, pass point
                        // first, into the overlay only.
                        for (Int32 i = 0; i <= 1; i++)
                        {
                            dynamic contour3D;
                            switch (i)
                            {
                                case 0:
                                    {
                                        contour3D = new PointContour3D(
                                            tempObj.Pass.X, tempObj.Pass.Y, tempObj.Pass.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                        contour3D.ShowDirArrow = false;
                                        View3D1.Overlays["My"].AddPoint(contour3D);
                                        break;
                                    }
                                case 1:
                                    {
                                        contour3D = new PointContour3D(
                                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                        contour3D.ShowDirArrow = IsShowDirArrow;
                                        View3D1.Overlays["My"].AddPoint(contour3D);
                                        break;
                                    }
                            }
                        }
                    }

                    // SelectNum 1 targets the pass point, using the arc's A/B/C. Every other value
                    // targets the arc end point.
                    if (SelectNum == 1)
                    {
                        // Example: SelectNum 1 with Pass at (3, 4, 5) and the arc's A, B, C at 0,
                        // 0, 90 gives a target of (3, 4, 5) with 0, 0, 90 before conversion.
                        vPosition.Position.X = tempObj.Pass.X;
                        vPosition.Position.Y = tempObj.Pass.Y;
                        vPosition.Position.Z = tempObj.Pass.Z;
                        vPosition.A = tempObj.A;
                        vPosition.B = tempObj.B;
                        vPosition.C = tempObj.C;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                        xyzAppend = ToXYZABC(vPosition);

                        Dis.Go_X = xyzAppend.X;
                        Dis.Go_Y = xyzAppend.Y;
                        Dis.Go_Z = xyzAppend.Z;
                        Dis.Go_A = xyzAppend.A;
                        Dis.Go_B = xyzAppend.B;
                        Dis.Go_C = xyzAppend.C;
                    }
                    else
                    {
                        // SelectNum 0, 2 or −1 all land here and target the end point.
                        vPosition.Position.X = tempObj.X;
                        vPosition.Position.Y = tempObj.Y;
                        vPosition.Position.Z = tempObj.Z;
                        vPosition.A = tempObj.A;
                        vPosition.B = tempObj.B;
                        vPosition.C = tempObj.C;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                        xyzAppend = ToXYZABC(vPosition);

                        Dis.Go_X = xyzAppend.X;
                        Dis.Go_Y = xyzAppend.Y;
                        Dis.Go_Z = xyzAppend.Z;
                        Dis.Go_A = xyzAppend.A;
                        Dis.Go_B = xyzAppend.B;
                        Dis.Go_C = xyzAppend.C;
                    }
                    // The move type is Arc_Pass for both the pass point and the end point.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Pass;
                }
                else if (Obj is DJ_Arc_Cen)                                         //记录圆圆心路径坐标
                {
                    // A centre arc shows the centre and the end point. The centre takes X and Y
                    // from Cen and Z from the row.
                    DJ_Arc_Cen tempObj = (DJ_Arc_Cen)Obj;
                    View3D1.Overlays["My"].Clear();
                    if (PLC.Data.PLC.Manual[Dis.ProgramNum])
                    {
                        // Centre arcs use the same two-slot ROI layout: slot 0 is the centre and
                        // slot 1 is the end point.
                        for (Int32 i = 0; i <= 1; i++)
                        {
                            PointContour3D contour3D = null;
                            switch (i)
                            {
                                case 0:
                                    {
                                        if (View3D1.Roi.Item.Count == 2)
                                        {
                                            if (View3D1.Roi.Item[i].Shape as PointContour3D != null)
                                            {
                                                contour3D = (PointContour3D)View3D1.Roi.Item[i].Shape;
                                                contour3D.ShowDirArrow = false;
                                                contour3D.CanRotate = false;
                                                // The centre is moved to Cen's X/Y at the arc's Z,
                                                // the same height used to create it.
                                                contour3D.Point.UpdataPosition(tempObj.Cen.X, tempObj.Cen.Y, tempObj.Z, 0, TransformPoint.C_ShowCorrection);
                                                if (contour3D.LineNum != LineNum)
                                                {
                                                    contour3D.LineNum = LineNum;
                                                }
                                            }
                                            else
                                            {
                                                View3D1.Roi.Clear();
                                                // A non-point shape in slot 0 clears the whole ROI,
                                                // so case 1 appends the end point at index 1.
                                                contour3D = new PointContour3D(
                                                        tempObj.Cen.X, tempObj.Cen.Y, tempObj.Z, 0, 0, TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = false,
                                                    CanRotate = false,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour3D);
                                            }
                                        }
                                        else
                                        {
                                            // After this clear the ROI holds only the centre, and
                                            // the end point added in case 1 lands at index 1.
                                            View3D1.Roi.Clear();
                                            contour3D = new PointContour3D(
                                                    tempObj.Cen.X, tempObj.Cen.Y, tempObj.Z, 0, 0, TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = false,
                                                CanRotate = false,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour3D);
                                        }
                                        break;
                                    }
                                case 1:
                                    {
                                        if (View3D1.Roi.Item.Count == 2)
                                        {
                                            if (View3D1.Roi.Item[i].Shape as PointContour3D != null)
                                            {
                                                // Slot 1 holds the end point. It is moved with the
                                                // row's own X, Y, Z, B and mapped C and keeps its
                                                // arrow setting.
                                                contour3D = (PointContour3D)View3D1.Roi.Item[i].Shape;
                                                contour3D.CanRotate = View3D1.CanRotate;
                                                contour3D.Point.UpdataPosition(tempObj.X, tempObj.Y, tempObj.Z, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                                if (contour3D.LineNum != LineNum)
                                                {
                                                    contour3D.LineNum = LineNum;
                                                }
                                            }
                                            else
                                            {
                                                // A non-point shape at index 1 is removed on its
                                                // own, and slot 0, just updated, stays in place.
                                                View3D1.Roi.RemoveAt(1);
                                                contour3D = new PointContour3D(
                                                    tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                                {
                                                    ShowDirArrow = IsShowDirArrow,
                                                    LineNum = LineNum,
                                                };
                                                View3D1.Roi.Add(contour3D);
                                            }
                                        }
                                        else
                                        {
                                            // Here case 0 has just rebuilt the ROI with one item,
                                            // so the end point is appended as the second.
                                            contour3D = new PointContour3D(
                                                tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                                            {
                                                ShowDirArrow = IsShowDirArrow,
                                                LineNum = LineNum,
                                            };
                                            View3D1.Roi.Add(contour3D);
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        View3D1.Roi.Clear();
                        for (Int32 i = 0; i <= 1; i++)
                        {
                            // contour3D is dynamic here, so ShowDirArrow and AddPoint are bound at
                            // run time.
                            dynamic contour3D = null;
                            switch (i)
                            {
                                case 0:
                                    {
                                        contour3D = new PointContour3D(
                                            tempObj.Cen.X, tempObj.Cen.Y, tempObj.Z, 0, 0, TransformPoint.C_ShowCorrection);
                                        contour3D.ShowDirArrow = false;
                                        View3D1.Overlays["My"].AddPoint(contour3D);
                                        break;
                                    }
                                case 1:
                                    {
                                        contour3D = new PointContour3D(
                                            tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection);
                                        contour3D.ShowDirArrow = IsShowDirArrow;
                                        View3D1.Overlays["My"].AddPoint(contour3D);
                                        break;
                                    }
                            }
                        }
                    }

                    // SelectNum 1 targets the centre at the arc's Z, using the arc's angles. Every
                    // other value targets the end point.
                    if (SelectNum == 1)
                    {
                        // Example: Cen at (10, 20) with an arc Z of 3 gives a target at (10, 20,
                        // 3), since only X and Y are read from Cen.
                        vPosition.Position.X = tempObj.Cen.X;
                        vPosition.Position.Y = tempObj.Cen.Y;
                        vPosition.Position.Z = tempObj.Z;
                        vPosition.A = tempObj.A;
                        vPosition.B = tempObj.B;
                        vPosition.C = tempObj.C;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                        xyzAppend = ToXYZABC(vPosition);

                        Dis.Go_X = xyzAppend.X;
                        Dis.Go_Y = xyzAppend.Y;
                        Dis.Go_Z = xyzAppend.Z;
                        Dis.Go_A = xyzAppend.A;
                        Dis.Go_B = xyzAppend.B;
                        Dis.Go_C = xyzAppend.C;
                    }
                    else
                    {
                        vPosition.Position.X = tempObj.X;
                        vPosition.Position.Y = tempObj.Y;
                        vPosition.Position.Z = tempObj.Z;
                        vPosition.A = tempObj.A;
                        vPosition.B = tempObj.B;
                        vPosition.C = tempObj.C;
                        vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                        xyzAppend = ToXYZABC(vPosition);

                        Dis.Go_X = xyzAppend.X;
                        Dis.Go_Y = xyzAppend.Y;
                        Dis.Go_Z = xyzAppend.Z;
                        Dis.Go_A = xyzAppend.A;
                        Dis.Go_B = xyzAppend.B;
                        Dis.Go_C = xyzAppend.C;
                    }
                    // The move type is Arc_Cen for both the centre and the end point.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Arc_Cen;
                }
                else if (Obj is DJ_Vision)                                          //记录视觉
                {
                    // A vision row is shown as a single cross in the overlay and targeted at its
                    // stored values.
                    DJ_Vision tempObj = (DJ_Vision)Obj;
                    // Vision, AOI and altimetry points are never draggable. Any ROI is removed and
                    // the point is drawn only in the overlay, even in manual mode.
                    View3D1.Roi.Clear();
                    View3D1.Overlays["My"].Clear();
                    PointContour3D contour3D = new PointContour3D(
                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                    {
                        ShowDirArrow = IsShowDirArrow,
                        Symbol = PointContour3D.PointSymbolType.Cross,
                    };
                    // The cross is drawn with the DeepSkyBlue brush, unlike the brushless
                    // display-mode points of the move branch.
                    View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Vision;
                }
                else if (Obj is DJ_AOI)                                             //记录AOI
                {
                    // AOI rows mirror the vision branch and differ only in the Go_Type written at
                    // the end.
                    DJ_AOI tempObj = (DJ_AOI)Obj;
                    View3D1.Roi.Clear();
                    View3D1.Overlays["My"].Clear();
                    PointContour3D contour3D = new PointContour3D(
                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                    {
                        ShowDirArrow = IsShowDirArrow,
                        Symbol = PointContour3D.PointSymbolType.Cross,
                    };
                    View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.AOI;
                }
                else if (Obj is DJ_Altimetry)                                       //记录高度坐标
                {
                    // Altimetry rows mirror the vision branch, with Altimetry as the Go_Type.
                    DJ_Altimetry tempObj = (DJ_Altimetry)Obj;
                    View3D1.Roi.Clear();
                    View3D1.Overlays["My"].Clear();
                    PointContour3D contour3D = new PointContour3D(
                        tempObj.X, tempObj.Y, tempObj.Z, tempObj.A, tempObj.B, 360 - tempObj.C + TransformPoint.C_ShowCorrection)
                    {
                        ShowDirArrow = IsShowDirArrow,
                        Symbol = PointContour3D.PointSymbolType.Cross,
                    };
                    View3D1.Overlays["My"].AddPoint(contour3D, Brushes.DeepSkyBlue);

                    vPosition.Position.X = tempObj.X;
                    vPosition.Position.Y = tempObj.Y;
                    vPosition.Position.Z = tempObj.Z;
                    vPosition.A = tempObj.A;
                    vPosition.B = tempObj.B;
                    vPosition.C = tempObj.C;
                    vPosition.MoveSelect = Dis.Go_MoveOffsetSelect;
                    xyzAppend = ToXYZABC(vPosition);

                    Dis.Go_X = xyzAppend.X;
                    Dis.Go_Y = xyzAppend.Y;
                    Dis.Go_Z = xyzAppend.Z;
                    Dis.Go_A = xyzAppend.A;
                    Dis.Go_B = xyzAppend.B;
                    Dis.Go_C = xyzAppend.C;
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Altimetry;
                }
                else if (Obj is DJ_Array)                                           //记录阵列
                {
                    // An array row draws nothing. The overlay stays empty from the entry clear,
                    // and the ROI is neither cleared nor filled.
                    DJ_Array tempObj = (DJ_Array)Obj;
                    // Array corners are targeted in the plane: Z and all angles are 0, and
                    // MoveSelect is forced to 0 instead of the editor's offset selection. Nothing
                    // is drawn for an array.
                    switch (SelectNum)
                    {
                        // Example: SelectNum 0 with A at (12, 34) targets X 12, Y 34 and Z 0
                        // before conversion.
                        case 0:
                            {
                                vPosition.Position.X = tempObj.A.X;
                                vPosition.Position.Y = tempObj.A.Y;
                                vPosition.Position.Z = 0;
                                vPosition.A = 0;
                                vPosition.B = 0;
                                vPosition.C = 0;
                                // MoveSelect 0 is used here, so the array targets do not follow
                                // Go_MoveOffsetSelect.
                                vPosition.MoveSelect = 0;

                                xyzAppend = ToXYZABC(vPosition);

                                Dis.Go_X = xyzAppend.X;
                                Dis.Go_Y = xyzAppend.Y;
                                Dis.Go_Z = xyzAppend.Z;
                                Dis.Go_A = xyzAppend.A;
                                Dis.Go_B = xyzAppend.B;
                                Dis.Go_C = xyzAppend.C;
                                // All three cases set Go_Type Array, so the type does not tell
                                // which of A, B or C was chosen.
                                Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Array;
                                break;
                            }
                        // SelectNum 1 uses the X and Y of B, with the same zero Z and zero A, B
                        // and C.
                        case 1:
                            {
                                vPosition.Position.X = tempObj.B.X;
                                vPosition.Position.Y = tempObj.B.Y;
                                vPosition.Position.Z = 0;
                                vPosition.A = 0;
                                vPosition.B = 0;
                                vPosition.C = 0;
                                vPosition.MoveSelect = 0;
                                xyzAppend = ToXYZABC(vPosition);

                                Dis.Go_X = xyzAppend.X;
                                Dis.Go_Y = xyzAppend.Y;
                                Dis.Go_Z = xyzAppend.Z;
                                Dis.Go_A = xyzAppend.A;
                                Dis.Go_B = xyzAppend.B;
                                Dis.Go_C = xyzAppend.C;
                                Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Array;
                                break;
                            }
                        // SelectNum 2 uses the X and Y of C in the same way.
                        case 2:
                            {
                                vPosition.Position.X = tempObj.C.X;
                                vPosition.Position.Y = tempObj.C.Y;
                                vPosition.Position.Z = 0;
                                vPosition.A = 0;
                                vPosition.B = 0;
                                vPosition.C = 0;
                                vPosition.MoveSelect = 0;
                                xyzAppend = ToXYZABC(vPosition);

                                Dis.Go_X = xyzAppend.X;
                                Dis.Go_Y = xyzAppend.Y;
                                Dis.Go_Z = xyzAppend.Z;
                                Dis.Go_A = xyzAppend.A;
                                Dis.Go_B = xyzAppend.B;
                                Dis.Go_C = xyzAppend.C;
                                Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.Array;
                                break;
                            }
                        // Any other SelectNum clears the jog type but leaves the previous
                        // Go_X…Go_C in place.
                        default:
                            {
                                Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.None;
                                break;
                            }
                    }
                }
                else
                {
                    // Unrecognised row types clear the jog type, the ROI and the overlay, so no
                    // stale point stays selectable.
                    Dis.Go_Type = PLC.DispensingEx.DispensingEx.DJ_Type.None;
                    View3D1.Roi.Clear();
                    // Clearing the overlay here repeats the entry clear, so the view shows nothing
                    // for such a row.
                    View3D1.Overlays["My"].Clear();
                }
                #endregion
            }
            catch (Exception e)
            {
                // Any failure while drawing or indexing is shown to the user and not passed on.
                // The view and the Go_ values may be left partly updated.
                MessageBox.Show(this.FindForm(), e.Message);
            }
            finally
            {
                // Re-enables ROI events on every path, including after the message box.
                ToFineZoom = true;
            }
        }               
        #endregion
    }
}
