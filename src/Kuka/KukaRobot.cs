/*
 * Talks to one robot controller over a TCP socket by exchanging XML text, and drives dispensing
 * motions from the PLC scan. The constructor subscribes each robot to the PLC input and output
 * events. On input, Revie splits the received text into complete replies and Show copies each
 * reply's fields into RobotInfo. On output, the command XML held by SendRoot is sent. Home and
 * PMove check RobotInfo and write a move into SendRoot, setting MoveControl, which stays set until
 * a reply reports IsPosition. DotRun calls share static step bits in B_Run, one slot per call in
 * each scan, indexed by I_Num.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using PLC.Control.Main;
using PLC.Data;
using PLC.Data.Main.BaseStructure;

namespace PLC.Dispensing.Kuka
{
    public class KukaRobot
    {
        /// <summary>
        /// The last string actually written to the socket. Send drops a string equal to it, so the
        /// same command XML produced on every output pass goes out once and again only when its
        /// content changes.
        /// </summary>
        private string LastString = "";
        public string Name = "";
        public static List<KukaRobot> Robots = new List<KukaRobot>();
        public TcpClient client;
        public RobotStruct RobotInfo;
        /// <summary>
        /// Fixed per instance; FileSend uses it to pick the local file Robot{Num}.xml.
        /// </summary>
        public readonly int Num;
        /// <summary>
        /// Step bits for DotRun, shared by every robot. Each DotRun call in a scan takes the next
        /// slot, so the calls must come in the same order on every scan. A seventeenth call in one
        /// scan indexes past the array and throws.
        /// </summary>
        private static Bit8_Base[] B_Run = new Bit8_Base[16];
        /// <summary>
        /// Slot index for the next DotRun call. PLC_InputWork sets it back to 0, and each DotRun
        /// call adds one, including calls that return early because of EN.
        /// </summary>
        private static ushort I_Num = 0;
        /// <summary>
        /// Holds the command template, which SendRoot wraps. Show also loads each received reply
        /// into this same document.
        /// </summary>
        private readonly XmlDocument Doc = new XmlDocument();
        public RobotXmlElement SendRoot;
        public XmlElement ReceivedRoot;
        /// <summary>
        /// Target points indexed by RunNum. The DotRun overload that takes WaitNum overwrites slot
        /// 15 as a scratch point, so a point stored there does not survive that sequence.
        /// </summary>
        public RobotPoint[] DotPosition = new RobotPoint[16];
        /// <summary>
        /// Speed for each DotPosition slot, passed to PMove as the move speed. A value of 0 or less
        /// makes PMove refuse the move.
        /// </summary>
        public float[] DotMaxVel = new float[16];
        /// <summary>
        /// Builds the command XML from the template before hooking the PLC events, so SendRoot is
        /// ready when the first output pass sends it. Every instance stays subscribed to both
        /// events.
        /// </summary>
        public KukaRobot(int Num)
        {
            this.Num = Num;
            Doc.LoadXml(RobotXmlElement.ClientCommandStr);
            SendRoot = new RobotXmlElement(Doc.DocumentElement);
            SendRoot.Init(this);
            PLC.Data.PLC.InputWork += PLC_InputWork;
            PLC.Data.PLC.OutputWork += PLC_OutputWork;
        }

        /// <summary>
        /// The remote address of the connected socket, or an empty string when no client has been
        /// created.
        /// </summary>
        public string IpAddress
        {
            get
            {
                if (client != null)
                {
                    return ((System.Net.IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                }
                return "";
            }
        }

        public bool IsConnect
        {
            get
            {
                // Connected reflects the state of the socket's last I/O, so a peer that has gone
                // away can still read as connected until a send or receive fails.
                return client?.Client != null && client.Connected;
            }
        }

        public void Close()
        {
            CloseConnect();
        }
        /// <summary>
        /// Opens a new connection with 1000 ms send and receive timeouts, then sends the template
        /// string as the first message. Returns false only when creating the connection throws.
        /// Send swallows its own errors, so a failed first send still returns true.
        /// </summary>
        public bool Tcp_Client(string ip, int Port)
        {
            try
            {
                lock (this)
                {
                    client = new TcpClient(ip, Port) { SendTimeout = 1000, ReceiveTimeout = 1000 };
                }
                Send(RobotXmlElement.ClientCommandStr);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends "Close" first, while the socket can still carry it, and then closes the client.
        /// When the socket is not connected, Send skips the text and nothing is closed.
        /// </summary>
        public void CloseConnect()
        {
            Send("Close");
            if (IsConnect)
            {
                client.Close();
            }
        }
        /// <summary>
        /// Writes ASCII bytes, so characters outside ASCII are replaced during encoding. It does
        /// nothing when the socket is not connected or the text equals the last string sent. Send
        /// errors are ignored, and LastString is updated only after a successful send.
        /// </summary>
        public void Send(string str)
        {
            try
            {
                if (IsConnect && str != LastString)
                {
                    byte[] B1 = Encoding.ASCII.GetBytes(str);
                    client.Client.Send(B1);
                    LastString = str;
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Text received after the last complete reply: the start of a reply split across reads.
        /// </summary>
        private string Received = "";
        /// <summary>
        /// Called from PLC_InputWork, so it runs once per input pass and returns immediately when
        /// no bytes are waiting. Any exception here, including one raised while Show parses a
        /// reply, empties the buffer and closes the connection.
        /// </summary>
        private void Revie()
        {
            try
            {
                if (IsConnect && client.Client.Available > 0)
                {
                    // The buffer is sized to the byte count available at this moment, and Receive
                    // reports how many bytes it filled. Only that count is decoded.
                    byte[] B1 = new byte[client.Client.Available];
                    Received += Encoding.ASCII.GetString(B1, 0, client.Client.Receive(B1));
                    // Each complete reply, up to the closing tag of its root, is shown in turn; an
                    // incomplete rest waits for the next read.
                    string close = "</" + Regex.Match(Received, @"<([^?!/\s>]+)").Groups[1].Value + ">";
                    // The closing tag is worked out once per read from the first element name in
                    // the buffer. For example, the buffer "<R>..</R><R>..</R><R" shows two replies
                    // and keeps "<R" for the next read. Every reply in one read is expected to use
                    // the same root name.
                    for (int end; (end = Received.IndexOf(close, StringComparison.Ordinal)) >= 0; Received = Received.Substring(end + close.Length))
                    {
                        Show(Received.Substring(0, end + close.Length));
                    }
                }
            }
            catch (Exception)
            {
                Received = "";
                CloseConnect();
            }
        }
        /// <summary>
        /// Reads only the first child of the reply's root. A reply whose root has no children
        /// leaves RobotInfo unchanged. If one of the named elements is missing, SelectSingleNode
        /// gives null and reading InnerText throws into Revie's catch.
        /// </summary>
        private void Show(string str)
        {
            Doc.LoadXml(str);
            ReceivedRoot = Doc.DocumentElement;
            if (ReceivedRoot.ChildNodes.Count > 0)
            {
                // Flag fields accept any text that Boolean.TryParse understands, such as "True" or
                // "false" in any case. Anything else clears the flag, unlike the numeric fields
                // further down.
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsIdel").InnerText, out bool Result1))
                {
                    RobotInfo.IsIdel = Result1;
                }
                else
                {
                    RobotInfo.IsIdel = false;
                }

                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("InterLock").InnerText, out bool Result2))
                {
                    RobotInfo.InterLock = Result2;
                }
                else
                {
                    RobotInfo.InterLock = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsHomed").InnerText, out bool Result3))
                {
                    RobotInfo.IsHomed = Result3;
                }
                else
                {
                    RobotInfo.IsHomed = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsDispensing").InnerText, out bool Result4))
                {
                    RobotInfo.IsDispensing = Result4;
                }
                else
                {
                    RobotInfo.IsDispensing = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsPosition").InnerText, out bool Result5))
                {
                    RobotInfo.IsPosition = Result5;
                }
                else
                {
                    RobotInfo.IsPosition = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsVision").InnerText, out bool Result6))
                {
                    RobotInfo.IsVision = Result6;
                }
                else
                {
                    RobotInfo.IsVision = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsClean").InnerText, out bool Result7))
                {
                    RobotInfo.IsClean = Result7;
                }
                else
                {
                    RobotInfo.IsClean = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("IsCal").InnerText, out bool Result8))
                {
                    RobotInfo.IsCal = Result8;
                }
                else
                {
                    RobotInfo.IsCal = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("MoveEn").InnerText, out bool Result9))
                {
                    RobotInfo.MoveEn = Result9;
                }
                else
                {
                    RobotInfo.MoveEn = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("Vision1").InnerText, out bool Result10))
                {
                    RobotInfo.Vision1 = Result10;
                }
                else
                {
                    RobotInfo.Vision1 = false;
                }
                if (Boolean.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("Vision2").InnerText, out bool Result11))
                {
                    RobotInfo.Vision2 = Result11;
                }
                else
                {
                    RobotInfo.Vision2 = false;
                }
                // An unparsable axis or position value keeps its previous value instead of being
                // zeroed. Values are read with a dot, whatever the machine's culture.
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A1").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result20))
                {
                    RobotInfo.A1 = Result20;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A2").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result21))
                {
                    RobotInfo.A2 = Result21;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A3").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result22))
                {
                    RobotInfo.A3 = Result22;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A4").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result23))
                {
                    RobotInfo.A4 = Result23;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A5").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result24))
                {
                    RobotInfo.A5 = Result24;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A6").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result25))
                {
                    RobotInfo.A6 = Result25;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("X").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result30))
                {
                    // RobotInfo is a field of struct type and Point is a field inside it, so these
                    // assignments change the stored values in place rather than a copy.
                    RobotInfo.Point.X = Result30;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("Y").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result31))
                {
                    RobotInfo.Point.Y = Result31;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("Z").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result32))
                {
                    RobotInfo.Point.Z = Result32;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("A").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result33))
                {
                    RobotInfo.Point.A = Result33;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("B").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result34))
                {
                    RobotInfo.Point.B = Result34;
                }
                if (Single.TryParse(ReceivedRoot.ChildNodes[0].SelectSingleNode("C").InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out float Result35))
                {
                    RobotInfo.Point.C = Result35;
                }
            }
        }

        /// <summary>
        /// Uploads the local file for this robot to the controller's HostComm folder over FTP,
        /// using the address of the current connection. It creates the local Robot folder when
        /// missing but not the file itself. Every failure, such as a missing file or a refused
        /// upload, is ignored.
        /// </summary>
        public void FileSend()
        {
            try
            {
                string Local_Path = String.Format(@"{0}\Robot\Robot{1}.xml", Base.AppDataPath, Num);
                string SendPath = "ftp://" + IpAddress + @"/AppData/User/Public/HostComm/Robot.xml";
                if (!Directory.Exists(Path.GetDirectoryName(Local_Path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Local_Path));
                }
                using (System.Net.WebClient Ftp = new System.Net.WebClient())
                {
                    Ftp.UploadFile(SendPath, Local_Path);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Runs once per PLC input pass: it takes in new replies, then ends a pending move when the
        /// robot reports that it has reached its position. Resetting I_Num here means the DotRun
        /// calls made later in the scan start again from slot 0.
        /// </summary>
        private void PLC_InputWork()
        {
            Revie();
            if (RobotInfo.IsPosition)
            {
                // Clearing this releases the MoveControl guard in Home and PMove, so the next move
                // can be issued.
                SendRoot.MoveControl = false;
            }
            I_Num = 0;
        }
        /// <summary>
        /// Sends the whole command XML every output pass. Send drops it when the text has not
        /// changed since the last send.
        /// </summary>
        private void PLC_OutputWork()
        {
            Send(SendRoot.xmlElement.OuterXml);
        }

        /// <summary>
        /// Requests a homing move only when the speed is positive and the robot reports MoveEn and
        /// IsIdel and is not dispensing. No move or path may already be pending. On any refusal it
        /// returns false and leaves SendRoot unchanged.
        /// </summary>
        public static bool Home(KukaRobot Robot, float Speed)
        {
            if (Speed <= 0)
            {
                return false;
            }
            if (Robot.RobotInfo.MoveEn == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsIdel == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsDispensing == true)
            {
                return false;
            }
            if (Robot.SendRoot.MoveControl)
            {
                return false;
            }
            if (Robot.SendRoot.PathRun)
            {
                return false;
            }
            Robot.SendRoot.MoveMode = MoveType.Home;
            Robot.SendRoot.Speed = Speed;
            Robot.SendRoot.MoveControl = true;
            return true;
        }
        /// <summary>
        /// Moves a single axis. Only the position field for the chosen axis is written; the other
        /// position fields keep whatever SendRoot last held. Dot and Home are refused here because
        /// they have their own methods.
        /// </summary>
        public static bool PMove(KukaRobot Robot, MoveType MoveMode, float Position, float Speed)
        {
            if (Speed <= 0)
            {
                return false;
            }
            if (MoveMode == MoveType.Dot)
            {
                return false;
            }
            if (MoveMode == MoveType.Home)
            {
                return false;
            }
            if (Robot.RobotInfo.MoveEn == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsIdel == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsDispensing == true)
            {
                return false;
            }
            if (Robot.SendRoot.PathRun)
            {
                return false;
            }
            if (Robot.SendRoot.MoveControl)
            {
                return false;
            }
            Robot.SendRoot.MoveMode = MoveMode;
            switch (MoveMode)
            {
                case MoveType.X:
                    Robot.SendRoot.PositionX = Position;
                    break;
                case MoveType.Y:
                    Robot.SendRoot.PositionY = Position;
                    break;
                case MoveType.Z:
                    Robot.SendRoot.PositionZ = Position;
                    break;
                case MoveType.A:
                    Robot.SendRoot.PositionA = Position;
                    break;
                case MoveType.B:
                    Robot.SendRoot.PositionB = Position;
                    break;
                case MoveType.C:
                    Robot.SendRoot.PositionC = Position;
                    break;
                default:
                    break;
            }
            Robot.SendRoot.Speed = Speed;
            Robot.SendRoot.MoveControl = true;
            return true;
        }
        /// <summary>
        /// Moves to a full point. Besides the usual checks, it refuses a target whose six-component
        /// difference from the current point has a length under 0.001, so no move is issued to
        /// where the robot already is.
        /// </summary>
        public static bool PMove(KukaRobot Robot, RobotPoint Position, float Speed, bool IsLine)
        {
            if (Speed <= 0)
            {
                return false;
            }
            if (Robot.RobotInfo.MoveEn == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsIdel == false)
            {
                return false;
            }
            if (Robot.RobotInfo.IsDispensing == true)
            {
                return false;
            }
            if (Robot.SendRoot.PathRun)
            {
                return false;
            }
            if (Robot.SendRoot.MoveControl)
            {
                return false;
            }
            if ((Position - Robot.RobotInfo.Point).IsZero == true)
            {
                return false;
            }
            Robot.SendRoot.IsLine = IsLine;
            Robot.SendRoot.PositionX = Position.X;
            Robot.SendRoot.PositionY = Position.Y;
            Robot.SendRoot.PositionZ = Position.Z;
            Robot.SendRoot.PositionA = Position.A;
            Robot.SendRoot.PositionB = Position.B;
            Robot.SendRoot.PositionC = Position.C;
            Robot.SendRoot.MoveMode = MoveType.Dot;
            Robot.SendRoot.Speed = Speed;
            Robot.SendRoot.MoveControl = true;
            return true;
        }

        #region ================点胶运动================

        /// <summary>
        /// Called every scan while a step is active. It issues PMove only when the axis is at least
        /// 0.001 away from its target, and the result of PMove is ignored. A refused move is simply
        /// tried again on the next scan. Dot mode always asks for a linear move.
        /// </summary>
        public static void DotMove(KukaRobot Robot, MoveType MoveMode, int RunNum)
        {
            if (PLC.Data.PLC.PLCRun == false)
            {
                return;
            }

            switch (MoveMode)
            {
                case MoveType.X:
                    if (Math.Abs(Robot.DotPosition[RunNum].X - Robot.RobotInfo.Point.X) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].X, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.Y:
                    if (Math.Abs(Robot.DotPosition[RunNum].Y - Robot.RobotInfo.Point.Y) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].Y, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.Z:
                    if (Math.Abs(Robot.DotPosition[RunNum].Z - Robot.RobotInfo.Point.Z) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].Z, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.A:
                    if (Math.Abs(Robot.DotPosition[RunNum].A - Robot.RobotInfo.Point.A) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].A, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.B:
                    if (Math.Abs(Robot.DotPosition[RunNum].B - Robot.RobotInfo.Point.B) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].B, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.C:
                    if (Math.Abs(Robot.DotPosition[RunNum].C - Robot.RobotInfo.Point.C) >= 0.001)
                    {
                        PMove(Robot, MoveMode, Robot.DotPosition[RunNum].C, Robot.DotMaxVel[RunNum]);
                    }
                    break;
                case MoveType.Dot:
                    if (!Robot.DotFlag(RunNum))
                    {
                        PMove(Robot, Robot.DotPosition[RunNum], Robot.DotMaxVel[RunNum], true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same as the Dot case above, except that the caller chooses whether the move is linear.
        /// Once DotFlag reports the point reached, no move is issued.
        /// </summary>
        public static void DotMove(KukaRobot Robot, int RunNum, bool IsLine)
        {
            if (PLC.Data.PLC.PLCRun == false)
            {
                return;
            }

            if (!Robot.DotFlag(RunNum))
            {
                PMove(Robot, Robot.DotPosition[RunNum], Robot.DotMaxVel[RunNum], IsLine);
            }
        }
        /// <summary>
        /// Single-step sequence on the current slot. It starts only while DotBusy is already set,
        /// the slot is idle and EN holds. It then keeps calling DotMove until the point is reached,
        /// which clears the slot. Dropping EN clears the slot at once.
        /// </summary>
        public static unsafe void DotRun(KukaRobot Robot, ushort RunNum, bool EN, bool Run, bool IsLine = false)
        {
            if (PLC.Data.PLC.PLCRun == false)
            {
                return;
            }
            if (!EN)
            {
                B_Run[I_Num].Byte[0] = 0;
                Run = false;
            }
            // Unlike the three-step overload, this start condition does not set or clear DotBusy.
            if (Run && PLC.Data.PLC.DotBusy && B_Run[I_Num].Byte[0] == 0 && EN)
            {
                B_Run[I_Num][0] = true;
            }
            if (B_Run[I_Num][0] == true && EN == true)
            {
                DotMove(Robot, RunNum, IsLine);
                if (Robot.DotFlag(RunNum))
                {
                    B_Run[I_Num].Byte[0] = 0;
                }
            }
            I_Num++;
        }

        /// <summary>
        /// Three-step sequence on the current slot. Step 0 moves Z to the Z of WaitNum. Step 1
        /// moves to RunNum's point but at WaitNum's Z. Step 2, only when Drop is set, moves fully
        /// to RunNum. For example, with WaitNum Z=50 and RunNum (100,20,10,0,0,0), the tool goes to
        /// Z 50, then to (100,20,50,0,0,0), then to (100,20,10,0,0,0).
        /// </summary>
        public static unsafe void DotRun(KukaRobot Robot, ushort WaitNum, bool Drop, ushort RunNum, bool EN, bool Run)
        {
            if (PLC.Data.PLC.PLCRun == false)
            {
                return;
            }
            // Dropping EN aborts the sequence by clearing every step bit. DotBusy is released here
            // when this slot held it.
            if (!EN)
            {
                if (B_Run[I_Num].Byte[0] != 0)
                {
                    PLC.Data.PLC.DotBusy = false;
                }
                B_Run[I_Num].Byte[0] = 0;
                Run = false;
            }
            // Starting takes DotBusy, so only one three-step sequence runs at a time. The three
            // bits must all be clear, so a sequence that is already running is not restarted.
            if (Run && B_Run[I_Num][0] == false && B_Run[I_Num][1] == false && B_Run[I_Num][2] == false && PLC.Data.PLC.DotBusy == false && EN == true)
            {
                PLC.Data.PLC.DotBusy = true;
                B_Run[I_Num][0] = true;
            }
            if (B_Run[I_Num][0] == true && EN == true)
            {
                DotMove(Robot, MoveType.Z, WaitNum);
                if (Robot.DotFlag(MoveType.Z, WaitNum))
                {
                    B_Run[I_Num][0] = false;
                    B_Run[I_Num][1] = true;
                }
            }
            if (B_Run[I_Num][1] == true && EN == true)
            {
                // Slot 15 is rebuilt on every scan of this step, so later changes to RunNum or
                // WaitNum still take effect before the point is reached.
                Robot.DotPosition[15].X = Robot.DotPosition[RunNum].X;
                Robot.DotPosition[15].Y = Robot.DotPosition[RunNum].Y;
                Robot.DotPosition[15].Z = Robot.DotPosition[WaitNum].Z;
                Robot.DotPosition[15].A = Robot.DotPosition[RunNum].A;
                Robot.DotPosition[15].B = Robot.DotPosition[RunNum].B;
                Robot.DotPosition[15].C = Robot.DotPosition[RunNum].C;
                DotMove(Robot, 15, true);
                if (Robot.DotFlag(15))
                {
                    B_Run[I_Num][1] = false;
                    if (Drop)
                    {
                        B_Run[I_Num][2] = true;
                    }
                    else
                    {
                        B_Run[I_Num].Byte[0] = 0;
                        PLC.Data.PLC.DotBusy = false;
                    }
                }
            }
            // Reached only when Drop was set at the end of step 1. Without Drop, the sequence ends
            // there and DotBusy is released at that point.
            if (B_Run[I_Num][2] == true && EN == true)
            {
                DotMove(Robot, RunNum, true);
                if (Robot.DotFlag(RunNum))
                {
                    B_Run[I_Num].Byte[0] = 0;
                    PLC.Data.PLC.DotBusy = false;
                }
            }
            I_Num++;
        }
        /// <summary>
        /// True when the current point lies within 0.001 (length of the six-component difference)
        /// of slot Num and the robot reports IsHomed. For example, an offset of 0.0005 in X alone
        /// counts as reached. An unhomed robot never counts as reached.
        /// </summary>
        public bool DotFlag(int Num)
        {
            return (RobotInfo.Point - DotPosition[Num]).IsZero && RobotInfo.IsHomed;
        }
        /// <summary>
        /// Compares only the named axis, to within 0.001, and does not look at IsHomed. Dot, Home
        /// and any other value fall through to the full-point check.
        /// </summary>
        public bool DotFlag(MoveType MoveMode, int Num)
        {
            switch (MoveMode)
            {
                case MoveType.X:
                    return Math.Abs(DotPosition[Num].X - RobotInfo.Point.X) < 0.001;
                case MoveType.Y:
                    return Math.Abs(DotPosition[Num].Y - RobotInfo.Point.Y) < 0.001;
                case MoveType.Z:
                    return Math.Abs(DotPosition[Num].Z - RobotInfo.Point.Z) < 0.001;
                case MoveType.A:
                    return Math.Abs(DotPosition[Num].A - RobotInfo.Point.A) < 0.001;
                case MoveType.B:
                    return Math.Abs(DotPosition[Num].B - RobotInfo.Point.B) < 0.001;
                case MoveType.C:
                    return Math.Abs(DotPosition[Num].C - RobotInfo.Point.C) < 0.001;
            }
            return DotFlag(Num);
        }
        #endregion

        /// <summary>
        /// Six-component position. X, Y and Z sit alongside A, B and C in every length, so all six
        /// count equally in distance checks.
        /// </summary>
        public struct RobotPoint
        {
            public float X;
            public float Y;
            public float Z;
            public float A;
            public float B;
            public float C;

            public RobotPoint(float dx, float dy, float dz, float da, float db, float dc)
            {
                X = dx;
                Y = dy;
                Z = dz;
                A = da;
                B = db;
                C = dc;
            }

            public bool IsZero
            {
                get
                {
                    // Strictly less than 0.001, so a length of exactly 0.001 is not zero.
                    return Length < 0.001f;
                }
            }

            public float Length
            {
                get
                {
                    return (float)Math.Sqrt(X * X + Y * Y + Z * Z + A * A + B * B + C * C);
                }
            }

            /// <summary>
            /// Distance to another point; it gives the same value as the Length of the difference
            /// between the two points.
            /// </summary>
            public float DotLength(RobotPoint Point)
            {
                RobotPoint Diff = Point - this;
                return (float)Math.Sqrt(Diff.X * Diff.X + Diff.Y * Diff.Y + Diff.Z * Diff.Z + Diff.A * Diff.A + Diff.B * Diff.B + Diff.C * Diff.C);
            }

            public static RobotPoint operator +(RobotPoint left, RobotPoint right)
            {
                return new RobotPoint(left.X + right.X, left.Y + right.Y, left.Z + right.Z, left.A + right.A, left.B + right.B, left.C + right.C);
            }

            public static RobotPoint operator -(RobotPoint left, RobotPoint right)
            {
                return new RobotPoint(left.X - right.X, left.Y - right.Y, left.Z - right.Z, left.A - right.A, left.B - right.B, left.C - right.C);
            }
        }

        /// <summary>
        /// Robot state taken from replies. Show writes it in place because RobotInfo is a field,
        /// not a property.
        /// </summary>
        public struct RobotStruct
        {
            public bool IsIdel;
            public bool InterLock;
            public bool IsHomed;
            public bool IsDispensing;
            public bool IsPosition;
            public bool IsVision;
            public bool IsClean;
            public bool IsCal;
            public bool MoveEn;
            public bool Vision1;
            public bool Vision2;
            public float A1;
            public float A2;
            public float A3;
            public float A4;
            public float A5;
            public float A6;
            public RobotPoint Point;
        }

        public enum MoveType
        {
            /// <summary>
            /// Dot moves to a full point and Home runs the homing move; X through C, numbered 1 to
            /// 6, each move a single axis.
            /// </summary>
            Dot = 0,
            X,
            Y,
            Z,
            A,
            B,
            C,
            Home
        }
    }
}
