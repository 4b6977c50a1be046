namespace PLC.Dispensing
{
    using System.Windows.Forms;
    using DispensingEx = global::PLC.DispensingEx.DispensingEx;
    using Main = global::PLC.Control.Main;

    partial class DisEdit : System.Windows.Forms.UserControl
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private unsafe void InsertCommand(DispensingEx.DJ_Type e){if(Main.Language.SysLanguage==Main.Language.LanguageEnum.Chinese){if(MessageBox.Show(FindForm(),LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3918)+Dispensing.CmdStr[(int)e]+LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3932),LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3960),MessageBoxButtons.OKCancel)==DialogResult.Cancel)return;}else{if(MessageBox.Show(FindForm(),LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3970)+Dispensing.CmdStr[(int)e]+LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3980),LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(3992),MessageBoxButtons.OKCancel)==DialogResult.Cancel)return;}switch (e){case DispensingEx.DJ_Type.Init:Dispensing.DJ_Init init;init=new Dispensing.DJ_Init();
init.Init(Dis);treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, init.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));
treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; break;
case DispensingEx.DJ_Type.SetMoveSelect:Dispensing.DJ_SetMoveSelect setMoveSelect;setMoveSelect=new Dispensing.DJ_SetMoveSelect();
setMoveSelect.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, setMoveSelect.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));
treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; break;
case DispensingEx.DJ_Type.Move:Dispensing.DJ_Move move;move=new Dispensing.DJ_Move();
move.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:move.X=Dis.AxisX.Position-Dis.OriginPos->X;
move.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:move.X=Dis.AxisX.Position-Dis.OriginPos->X;
move.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
move.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
move.X=coord.Position.X;
move.Y=coord.Position.Y;
move.Z=coord.Position.Z;
move.A=coord.A;
move.B=coord.B;
move.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, move.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));
treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; break;
case DispensingEx.DJ_Type.Start:{Dispensing.DJ_Start start;start=new Dispensing.DJ_Start();
start.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:start.X=Dis.AxisX.Position-Dis.OriginPos->X;
start.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:start.X=Dis.AxisX.Position-Dis.OriginPos->X;
start.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
start.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
start.X=coord.Position.X;
start.Y=coord.Position.Y;
start.Z=coord.Position.Z;
start.A=coord.A;
start.B=coord.B;
start.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, start.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.End:{Dispensing.DJ_End end;end=new Dispensing.DJ_End();
end.Init(Dis);treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, end.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Line:{Dispensing.DJ_Line line;line=new Dispensing.DJ_Line();
line.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:line.X=Dis.AxisX.Position-Dis.OriginPos->X;
line.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:line.X=Dis.AxisX.Position-Dis.OriginPos->X;
line.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
line.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
line.X=coord.Position.X;
line.Y=coord.Position.Y;
line.Z=coord.Position.Z;
line.A=coord.A;
line.B=coord.B;
line.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, line.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Lines:{Dispensing.DJ_Lines lines;lines=new Dispensing.DJ_Lines();
lines.Init();
lines.Position.Add(new PLC.Data.Main.BaseStructure.XYZABCPosition());PLC.Data.Main.BaseStructure.XYZABCPosition point;point=lines.Position[0];
switch (Dis.Mode){case DispensingEx.TableMode.XY:point.X=Dis.AxisX.Position-Dis.OriginPos->X;
point.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:point.X=Dis.AxisX.Position-Dis.OriginPos->X;
point.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
point.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
point.X=coord.Position.X;
point.Y=coord.Position.Y;
point.Z=coord.Position.Z;
point.A=coord.A;
point.B=coord.B;
point.C=coord.C;break;}
lines.Position[0]=point;
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, lines.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.GroupLine:{Dispensing.DJ_GroupLine groupLine;groupLine=new Dispensing.DJ_GroupLine();
groupLine.Init();PLC.Data.Main.BaseStructure.XYZPosition startPoint;startPoint=groupLine.Start;PLC.Data.Main.BaseStructure.XYZPosition endPoint;endPoint=groupLine.End;
switch (Dis.Mode){case DispensingEx.TableMode.XY:startPoint.X=Dis.AxisX.Position-Dis.OriginPos->X;
startPoint.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
endPoint.X=startPoint.X+10;
endPoint.Y=startPoint.Y;
break;case DispensingEx.TableMode.XYZ:startPoint.X=Dis.AxisX.Position-Dis.OriginPos->X;
startPoint.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
startPoint.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;
endPoint.X=startPoint.X+10;
endPoint.Y=startPoint.Y;
endPoint.Z=startPoint.Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
startPoint.X=coord.Position.X;
startPoint.Y=coord.Position.Y;
startPoint.Z=coord.Position.Z;
endPoint.X=startPoint.X+10;
endPoint.Y=startPoint.Y;
endPoint.Z=startPoint.Z;break;}
groupLine.Start=startPoint;groupLine.End=endPoint;treeView1.CollapseAll();
treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, groupLine.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Dot:{Dispensing.DJ_Dot dot;dot=new Dispensing.DJ_Dot();
dot.Init(Dis);switch (Dis.Mode){case DispensingEx.TableMode.XY:dot.X=Dis.AxisX.Position-Dis.OriginPos->X;
dot.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:dot.X=Dis.AxisX.Position-Dis.OriginPos->X;
dot.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
dot.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
dot.X=coord.Position.X;
dot.Y=coord.Position.Y;
dot.Z=coord.Position.Z;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, dot.ToNode(Dis));Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Delay:{Dispensing.DJ_Delay delay;delay=new Dispensing.DJ_Delay();
delay.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, delay.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Actuate:{Dispensing.DJ_Actuate actuate;actuate=new Dispensing.DJ_Actuate();
actuate.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, actuate.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Out:{Dispensing.DJ_Out output;output=new Dispensing.DJ_Out();
output.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, output.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.In:{Dispensing.DJ_In input;input=new Dispensing.DJ_In();
input.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, input.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.AxisWait:{Dispensing.DJ_AxisWait axisWait;axisWait=new Dispensing.DJ_AxisWait();
axisWait.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, axisWait.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Arc_Pass:{Dispensing.DJ_Arc_Pass arcPass;arcPass=new Dispensing.DJ_Arc_Pass();
arcPass.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:arcPass.X=Dis.AxisX.Position-Dis.OriginPos->X;
arcPass.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:arcPass.X=Dis.AxisX.Position-Dis.OriginPos->X;
arcPass.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
arcPass.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
arcPass.X=coord.Position.X;
arcPass.Y=coord.Position.Y;
arcPass.Z=coord.Position.Z;
arcPass.A=coord.A;
arcPass.B=coord.B;
arcPass.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, arcPass.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Arc_Cen:{Dispensing.DJ_Arc_Cen arcCen;arcCen=new Dispensing.DJ_Arc_Cen();
arcCen.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:arcCen.X=Dis.AxisX.Position-Dis.OriginPos->X;
arcCen.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:arcCen.X=Dis.AxisX.Position-Dis.OriginPos->X;
arcCen.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
arcCen.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
arcCen.X=coord.Position.X;
arcCen.Y=coord.Position.Y;
arcCen.Z=coord.Position.Z;
arcCen.A=coord.A;
arcCen.B=coord.B;
arcCen.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, arcCen.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Curve:{Dispensing.DJ_Curve curve;curve=new Dispensing.DJ_Curve();
curve.Init();
curve.Position.Add(new PLC.Data.Main.BaseStructure.XYZABCPosition());PLC.Data.Main.BaseStructure.XYZABCPosition point;point=curve.Position[0];
switch (Dis.Mode){case DispensingEx.TableMode.XY:point.X=Dis.AxisX.Position-Dis.OriginPos->X;
point.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:point.X=Dis.AxisX.Position-Dis.OriginPos->X;
point.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
point.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
point.X=coord.Position.X;
point.Y=coord.Position.Y;
point.Z=coord.Position.Z;
point.A=coord.A;
point.B=coord.B;
point.C=coord.C;break;}
curve.Position[0]=point;
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, curve.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.AxisRun:{Dispensing.DJ_AxisRun axisRun;axisRun=new Dispensing.DJ_AxisRun();
axisRun.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, axisRun.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Vision:{Dispensing.DJ_Vision vision;vision=new Dispensing.DJ_Vision();
vision.Init(Dis);switch (Dis.Mode){case DispensingEx.TableMode.XY:vision.X=Dis.AxisX.Position-Dis.OriginPos->X;
vision.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:vision.X=Dis.AxisX.Position-Dis.OriginPos->X;
vision.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
vision.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
vision.X=coord.Position.X;
vision.Y=coord.Position.Y;
vision.Z=coord.Position.Z;
vision.A=coord.A;
vision.B=coord.B;
vision.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, vision.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Calculate:{Dispensing.DJ_Calculate calculate;calculate=new Dispensing.DJ_Calculate();
calculate.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, calculate.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.AOI:{Dispensing.DJ_AOI aoi;aoi=new Dispensing.DJ_AOI();
aoi.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:aoi.X=Dis.AxisX.Position-Dis.OriginPos->X;
aoi.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:aoi.X=Dis.AxisX.Position-Dis.OriginPos->X;
aoi.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
aoi.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
aoi.X=coord.Position.X;
aoi.Y=coord.Position.Y;
aoi.Z=coord.Position.Z;
aoi.A=coord.A;
aoi.B=coord.B;
aoi.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, aoi.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Altimetry:{Dispensing.DJ_Altimetry altimetry;altimetry=new Dispensing.DJ_Altimetry();
altimetry.Init();switch (Dis.Mode){case DispensingEx.TableMode.XY:altimetry.X=Dis.AxisX.Position-Dis.OriginPos->X;
altimetry.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
break;case DispensingEx.TableMode.XYZ:altimetry.X=Dis.AxisX.Position-Dis.OriginPos->X;
altimetry.Y=Dis.AxisY.Position-Dis.OriginPos->Y;
altimetry.Z=Dis.AxisZ.Position-Dis.OriginPos->Z-Dis.CamPos_Z;break;case DispensingEx.TableMode.XYZBC:case DispensingEx.TableMode.XYZABC:Dispensing.DJ_Position coord;coord=Dis.Axis_to_Coord();
altimetry.X=coord.Position.X;
altimetry.Y=coord.Position.Y;
altimetry.Z=coord.Position.Z;
altimetry.A=coord.A;
altimetry.B=coord.B;
altimetry.C=coord.C;break;}
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, altimetry.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Action:{Dispensing.DJ_Action action;action=new Dispensing.DJ_Action();
action.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, action.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Array:{Dispensing.DJ_Array array;array=new Dispensing.DJ_Array();
array.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, array.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.ArrayFollow:{Dispensing.DJ_ArrayFollow arrayFollow;arrayFollow=new Dispensing.DJ_ArrayFollow();
arrayFollow.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, arrayFollow.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.ArrayEnd:{Dispensing.DJ_ArrayEnd arrayEnd;arrayEnd=new Dispensing.DJ_ArrayEnd();
arrayEnd.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, arrayEnd.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Goto:{Dispensing.DJ_Goto gotoCommand;gotoCommand=new Dispensing.DJ_Goto();
gotoCommand.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, gotoCommand.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Pause:{Dispensing.DJ_Pause pause;pause=new Dispensing.DJ_Pause();
pause.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, pause.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Sub:{Dispensing.DJ_Sub sub;sub=new Dispensing.DJ_Sub();
sub.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, sub.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.SubEnd:{Dispensing.DJ_SubEnd subEnd;subEnd=new Dispensing.DJ_SubEnd();treeView1.CollapseAll();
treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, subEnd.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.CallSub:{Dispensing.DJ_CallSub callSub;callSub=new Dispensing.DJ_CallSub();
callSub.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, callSub.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.ProEnd:{Dispensing.DJ_ProEnd proEnd;proEnd=new Dispensing.DJ_ProEnd();treeView1.CollapseAll();
treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, proEnd.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Clear:{Dispensing.DJ_Clear clear;clear=new Dispensing.DJ_Clear();
clear.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, clear.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.DotParameter:{Dispensing.DJ_DotParameter dotParameter;dotParameter=new Dispensing.DJ_DotParameter();
dotParameter.Init(Dis);treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, dotParameter.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.LineParameter:{Dispensing.DJ_LineParameter lineParameter;lineParameter=new Dispensing.DJ_LineParameter();
lineParameter.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, lineParameter.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.LineSpeed:{Dispensing.DJ_LineSpeed lineSpeed;lineSpeed=new Dispensing.DJ_LineSpeed();
lineSpeed.Init();treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, lineSpeed.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;
case DispensingEx.DJ_Type.Label:{Dispensing.DJ_Label label;label=new Dispensing.DJ_Label();
treeView1.CollapseAll();treeView1.Nodes[0].Nodes.Insert(SelectionPosition+1, label.ToNode(Dis));
Main.Base.AddLog(string.Format(LZ2IU5zq6KbxOHu7ZY.H4goR4giS4n2OdKNTZ.oEjdprn7wu(4000),Main.Base.LoginName,
LogName,SelectionPosition+1,treeView1.Nodes[0].Name,treeView1.Nodes[0].Nodes[SelectionPosition+1].Name));treeView1.SelectedObject = treeView1.Nodes[0].Nodes[SelectionPosition+1]; }break;}}
    }
}
