/*
 * Turns the machine's current axis readings into new dispensing-program commands and appends them
 * to the editor's tree. AddCommand creates a command of the chosen type from its defaults and, for
 * point-based types, overwrites its coordinates according to Dis.Mode. It then calls RecordUndo
 * followed by AddProgramNode, which hands the node to the tree and writes a log line. The three
 * Teach properties turn live axis positions into origin-relative values by dereferencing the
 * Dis.OriginPos pointer, so they are unsafe code. They also read the axes again on every access
 * rather than caching a value.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System;
using System.Windows;
using PLC.Control.Main;
using DJ_Type = PLC.DispensingEx.DispensingEx.DJ_Type;
using TableMode = PLC.DispensingEx.DispensingEx.TableMode;
using XYZABCPosition = PLC.Data.Main.BaseStructure.XYZABCPosition;
using XYZPosition = PLC.Data.Main.BaseStructure.XYZPosition;

namespace PLC.Dispensing
{
    public partial class DisEdit : UserControl
    {
        /// <summary>
        /// Live X position minus the origin's X, read through the OriginPos pointer, so that
        /// pointer must refer to valid memory whenever this is evaluated. Example: axis X at 120.5
        /// with origin X at 20.5 gives 100.0.
        /// </summary>
        private unsafe double TeachX => Dis.AxisX.Position - Dis.OriginPos->X;

        /// <summary>
        /// Works like TeachX for the Y axis. Each access reads the axis again, so two reads taken
        /// while the table is moving can return different values.
        /// </summary>
        private unsafe double TeachY => Dis.AxisY.Position - Dis.OriginPos->Y;

        /// <summary>
        /// Z also subtracts CamPos_Z on top of the origin's Z, an offset that X and Y do not get.
        /// Example: axis Z 50.0, origin Z 10.0 and CamPos_Z 5.0 give 35.0.
        /// </summary>
        private unsafe double TeachZ => Dis.AxisZ.Position - Dis.OriginPos->Z - Dis.CamPos_Z;

        /// <summary>
        /// Every new command becomes the last child of the first top-level node. The tree must
        /// therefore already hold at least one top-level node before anything is added.
        /// </summary>
        private void AddProgramNode(TreeListNode node)
        {
            TreeListNode root = treeView1.Nodes[0];
            root.Nodes.Add(node);
            // The new node's index is Count - 1, read after the add. If the root already had three
            // children, the new one sits at index 3, and 3 is the number written to the log.
            int index = root.Nodes.Count - 1;
            // The log fields appear in this order: login name, this editor's LogName, the new
            // child's index, the root's name and the added node's name.
            Base.AddLog(string.Format("{0} {1}: {2} {3} {4}", Base.LoginName, LogName, index, root.Name, root.Nodes[index].Name));
        }

        /// <summary>
        /// Builds one command of the given type with its defaults, fills in the taught position for
        /// point-type commands, and appends it to the program. Each case returns straight after
        /// adding, so exactly one node and one log line are produced per call. For point types, the
        /// table mode chooses the source: XY and XYZ use the origin-relative Teach values, while
        /// XYZABC and XYZBC take Axis_to_Coord as returned, with no origin subtraction here. Any
        /// other mode leaves the coordinates at whatever Init set.
        /// </summary>
        private void AddCommand(DJ_Type type)
        {
            // Each case declares its own command variable inside braces, so the same name, cmd,
            // can be reused with a different type in every case.
            switch (type)
            {
                case DJ_Type.Init:
                    {
                        // The Init command's Init takes Dis, as do End, Dot, Vision and
                        // DotParameter. Most other types use the parameterless Init, and SubEnd
                        // and ProEnd call no Init at all.
                        Dispensing.DJ_Init cmd = default(Dispensing.DJ_Init);
                        cmd.Init(Dis);
                        // RecordUndo runs before every AddProgramNode, so the undo snapshot is taken
                        // before the node is appended and its index is read.
                        RecordUndo(treeView1);
                        // Every case passes Dis to ToNode, so building the node can depend on the
                        // same editor state that Init(Dis) reads.
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.SetMoveSelect:
                    {
                        // SetMoveSelect carries no taught position, so only its Init defaults
                        // reach the node.
                        Dispensing.DJ_SetMoveSelect cmd = default(Dispensing.DJ_SetMoveSelect);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Move:
                    {
                        // Move is the first point-based type. Start, Line, Arc_Pass, Arc_Cen,
                        // Vision, AOI and Altimetry repeat the same three mode groups on their own
                        // fields.
                        Dispensing.DJ_Move cmd = default(Dispensing.DJ_Move);
                        cmd.Init();
                        // Dis.Mode is matched once per command. XY fills only X and Y, so Z and A,
                        // B and C keep their Init values. XYZ adds Z but still leaves A, B and C
                        // as Init set them.
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                // One Axis_to_Coord call supplies all six values, so X, Y, Z, A, B
                                // and C all come from the same returned value. Unlike the XY and
                                // XYZ branches, nothing is subtracted here for the origin or
                                // CamPos_Z.
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        // This point is reached after every mode, including one with no branch. In
                        // that case the node carries only the coordinates Init set.
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Start:
                    {
                        // Start captures its point exactly as Move does: origin-relative values in
                        // XY and XYZ, and Axis_to_Coord values in the five-axis modes.
                        Dispensing.DJ_Start cmd = default(Dispensing.DJ_Start);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.End:
                    {
                        // End is built from Dis, like Init, and receives no taught coordinates in
                        // this method.
                        Dispensing.DJ_End cmd = default(Dispensing.DJ_End);
                        cmd.Init(Dis);
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Line:
                    {
                        // Line stores the taught point in its own X to C fields, the same way Move
                        // does, rather than in a list.
                        Dispensing.DJ_Line cmd = default(Dispensing.DJ_Line);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Lines:
                    {
                        // Lines keeps its points in a Position list. One default entry is
                        // appended, and the code then reads and writes index 0. That is the new
                        // entry only when Init leaves the list empty.
                        Dispensing.DJ_Lines cmd = default(Dispensing.DJ_Lines);
                        cmd.Init();
                        cmd.Position.Add(default(XYZABCPosition));
                        // The point is taken out as a local, filled according to the mode, and
                        // stored back once the mode switch is done.
                        XYZABCPosition point = cmd.Position[0];
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                point.X = TeachX;
                                point.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                point.X = TeachX;
                                point.Y = TeachY;
                                point.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                point.X = pos.Position.X;
                                point.Y = pos.Position.Y;
                                point.Z = pos.Position.Z;
                                point.A = pos.A;
                                point.B = pos.B;
                                point.C = pos.C;
                                break;
                        }
                        // Storing the filled point back into slot 0 is how the taught coordinates
                        // reach the command's list.
                        cmd.Position[0] = point;
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.GroupLine:
                    {
                        // GroupLine teaches both ends from a single position. End is placed 10
                        // units further along X, with the same Y and, where set, the same Z.
                        Dispensing.DJ_GroupLine cmd = default(Dispensing.DJ_GroupLine);
                        cmd.Init();
                        // Start and End are taken out as locals, edited, and assigned back after
                        // the switch.
                        XYZPosition start = cmd.Start;
                        XYZPosition end = cmd.End;
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                start.X = TeachX;
                                start.Y = TeachY;
                                // Example: TeachX 25.0 and TeachY 40.0 give a start of (25.0,
                                // 40.0) and an end of (35.0, 40.0). In XY mode the Z of both ends
                                // keeps its Init value.
                                end.X = start.X + 10d;
                                end.Y = start.Y;
                                break;
                            case TableMode.XYZ:
                                start.X = TeachX;
                                start.Y = TeachY;
                                start.Z = TeachZ;
                                end.X = start.X + 10d;
                                end.Y = start.Y;
                                end.Z = start.Z;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                // GroupLine's ends hold only X, Y and Z, so the A, B and C
                                // returned here are dropped.
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                start.X = pos.Position.X;
                                start.Y = pos.Position.Y;
                                start.Z = pos.Position.Z;
                                end.X = start.X + 10d;
                                end.Y = start.Y;
                                end.Z = start.Z;
                                break;
                        }
                        // Both locals are always written back. For a mode with no branch they are
                        // the Init values, unchanged.
                        cmd.Start = start;
                        cmd.End = end;
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Dot:
                    {
                        // Dot uses Init(Dis) and then overwrites the coordinates per mode; the
                        // existing note above explains its five-axis difference.
                        Dispensing.DJ_Dot cmd = default(Dispensing.DJ_Dot);
                        // Dot initialises from Dis, and in XYZABC/XYZBC mode it copies only X, Y
                        // and Z. Its A, B and C keep their Init values.
                        cmd.Init(Dis);
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Delay:
                    {
                        // Delay, Actuate, Out, In and AxisWait take no position. Each is built
                        // from its parameterless Init alone.
                        Dispensing.DJ_Delay cmd = default(Dispensing.DJ_Delay);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Actuate:
                    {
                        Dispensing.DJ_Actuate cmd = default(Dispensing.DJ_Actuate);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Out:
                    {
                        Dispensing.DJ_Out cmd = default(Dispensing.DJ_Out);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.In:
                    {
                        Dispensing.DJ_In cmd = default(Dispensing.DJ_In);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.AxisWait:
                    {
                        Dispensing.DJ_AxisWait cmd = default(Dispensing.DJ_AxisWait);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Arc_Pass:
                    {
                        // Arc_Pass receives the current position as its single taught point,
                        // filled the same way as Move in all three mode groups.
                        Dispensing.DJ_Arc_Pass cmd = default(Dispensing.DJ_Arc_Pass);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Arc_Cen:
                    {
                        // Arc_Cen is taught the same way as Arc_Pass. Each arc command added here
                        // records one point from the axes at the moment of the call.
                        Dispensing.DJ_Arc_Cen cmd = default(Dispensing.DJ_Arc_Cen);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Curve:
                    {
                        // Curve follows the Lines pattern: one default entry is appended to its
                        // Position list, filled at index 0 and stored back.
                        Dispensing.DJ_Curve cmd = default(Dispensing.DJ_Curve);
                        cmd.Init();
                        cmd.Position.Add(default(XYZABCPosition));
                        XYZABCPosition point = cmd.Position[0];
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                point.X = TeachX;
                                point.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                point.X = TeachX;
                                point.Y = TeachY;
                                point.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                point.X = pos.Position.X;
                                point.Y = pos.Position.Y;
                                point.Z = pos.Position.Z;
                                point.A = pos.A;
                                point.B = pos.B;
                                point.C = pos.C;
                                break;
                        }
                        // Without this write-back the taught coordinates would not be placed into
                        // the curve's list.
                        cmd.Position[0] = point;
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.AxisRun:
                    {
                        // AxisRun has no taught position; only its Init defaults are used.
                        Dispensing.DJ_AxisRun cmd = default(Dispensing.DJ_AxisRun);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Vision:
                    {
                        // Vision starts from Init(Dis), like Dot, but unlike Dot it overwrites A,
                        // B and C as well in the five-axis modes.
                        Dispensing.DJ_Vision cmd = default(Dispensing.DJ_Vision);
                        cmd.Init(Dis);
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Calculate:
                    {
                        // Calculate takes no position and is added with its parameterless Init
                        // defaults.
                        Dispensing.DJ_Calculate cmd = default(Dispensing.DJ_Calculate);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.AOI:
                    {
                        // AOI gets a taught point with the same mode rules as Move.
                        Dispensing.DJ_AOI cmd = default(Dispensing.DJ_AOI);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Altimetry:
                    {
                        // Altimetry is taught like AOI and Move. In XYZ mode its Z is TeachZ,
                        // which already has CamPos_Z removed.
                        Dispensing.DJ_Altimetry cmd = default(Dispensing.DJ_Altimetry);
                        cmd.Init();
                        switch (Dis.Mode)
                        {
                            case TableMode.XY:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                break;
                            case TableMode.XYZ:
                                cmd.X = TeachX;
                                cmd.Y = TeachY;
                                cmd.Z = TeachZ;
                                break;
                            case TableMode.XYZABC:
                            case TableMode.XYZBC:
                                Dispensing.DJ_Position pos = Dis.Axis_to_Coord();
                                cmd.X = pos.Position.X;
                                cmd.Y = pos.Position.Y;
                                cmd.Z = pos.Position.Z;
                                cmd.A = pos.A;
                                cmd.B = pos.B;
                                cmd.C = pos.C;
                                break;
                        }
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Action:
                    {
                        // Action takes no position and uses only its Init defaults.
                        Dispensing.DJ_Action cmd = default(Dispensing.DJ_Action);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Array:
                    {
                        // Array, ArrayFollow and ArrayEnd are each added as a separate node. This
                        // method does not pair them or check their order in the program.
                        Dispensing.DJ_Array cmd = default(Dispensing.DJ_Array);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.ArrayFollow:
                    {
                        Dispensing.DJ_ArrayFollow cmd = default(Dispensing.DJ_ArrayFollow);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.ArrayEnd:
                    {
                        Dispensing.DJ_ArrayEnd cmd = default(Dispensing.DJ_ArrayEnd);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Goto:
                    {
                        // Goto is added with its Init defaults. Nothing here links it to a Label
                        // node.
                        Dispensing.DJ_Goto cmd = default(Dispensing.DJ_Goto);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Pause:
                    {
                        // Pause takes no position and is built from its parameterless Init.
                        Dispensing.DJ_Pause cmd = default(Dispensing.DJ_Pause);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Sub:
                    {
                        // Sub, SubEnd and CallSub are added one at a time. This method does not
                        // check that a Sub has a matching SubEnd.
                        Dispensing.DJ_Sub cmd = default(Dispensing.DJ_Sub);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.SubEnd:
                    {
                        Dispensing.DJ_SubEnd cmd = default(Dispensing.DJ_SubEnd);
                        // SubEnd gets no Init call, so ToNode receives the type's default value.
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.CallSub:
                    {
                        Dispensing.DJ_CallSub cmd = default(Dispensing.DJ_CallSub);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.ProEnd:
                    {
                        // ProEnd, like SubEnd, is passed to ToNode as a default value without any
                        // Init call.
                        Dispensing.DJ_ProEnd cmd = default(Dispensing.DJ_ProEnd);
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Clear:
                    {
                        // Clear takes no position and uses its parameterless Init.
                        Dispensing.DJ_Clear cmd = default(Dispensing.DJ_Clear);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.DotParameter:
                    {
                        // DotParameter is initialised from Dis, like Dot, but carries no taught
                        // coordinates.
                        Dispensing.DJ_DotParameter cmd = default(Dispensing.DJ_DotParameter);
                        cmd.Init(Dis);
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.LineParameter:
                    {
                        // LineParameter and LineSpeed take no position and use their parameterless
                        // Init.
                        Dispensing.DJ_LineParameter cmd = default(Dispensing.DJ_LineParameter);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.LineSpeed:
                    {
                        Dispensing.DJ_LineSpeed cmd = default(Dispensing.DJ_LineSpeed);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                case DJ_Type.Label:
                    {
                        // Label is added with its Init defaults.
                        Dispensing.DJ_Label cmd = default(Dispensing.DJ_Label);
                        cmd.Init();
                        RecordUndo(treeView1);
                        AddProgramNode(cmd.ToNode(Dis));
                        return;
                    }
                default:
                    // A type with no case leaves both the undo history and the tree untouched, and
                    // writes no log line.
                    return;
            }
        }
    }
}
