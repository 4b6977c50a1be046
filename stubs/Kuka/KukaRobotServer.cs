// Stand-in for the KUKA robot controller that PLC.Dispensing.Kuka.KukaRobot talks to (its Ethernet
// XML channel): a TCP server on 127.0.0.1 that reads the PC's <Sensor> command documents and answers
// with status documents <Robot><Data>...</Data></Robot> holding the 23 elements KukaRobot.Show reads.
// It keeps the robot's state (pose, joints, homed/idle/in-position flags, selected path program) and
// executes what the commands ask for. Move handshake: MoveControl set starts a move (MoveMode Dot =
// all six S-fields, X..C = that one field, Home = HomePosition) that ends after MoveTime with the pose
// at the target; then IsPosition reports the move done until MoveControl is cleared (a command with
// MoveControl still set but other move parameters is the next move: the PC clears and sets it again
// within one scan, so only the changed parameters reach the robot). PathRun runs path program PathNum
// while it is set; EmStop takes the move enable away. Numbers go both ways with a dot as decimal separator.
// No kinematics: joints A1..A6 are only reported as stored. Not part of any vendor API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace KukaSim
{
    /// <summary>A Cartesian pose as the robot reports it (X, Y, Z in mm, A, B, C in degrees).</summary>
    public struct RobotPose
    {
        public float X, Y, Z, A, B, C;

        public RobotPose(float x, float y, float z, float a, float b, float c)
        {
            X = x; Y = y; Z = z; A = a; B = b; C = c;
        }

        public override string ToString() => $"({X}, {Y}, {Z}, {A}, {B}, {C})";
    }

    /// <summary>One move the robot accepted, in order.</summary>
    public class RobotMove
    {
        /// <summary>MoveMode as sent: 0 Dot, 1..6 X..C, 7 Home.</summary>
        public int MoveMode;
        public RobotPose Target;
        public float Speed;
        public bool IsLine;
        public bool Done;
    }

    public class KukaRobotServer : IDisposable
    {
        public const string Address = "127.0.0.1";

        private readonly object sync = new object();
        private readonly TcpListener listener;
        private Thread acceptThread;
        private Socket client;
        private volatile bool running;
        private readonly AutoResetEvent wake = new AutoResetEvent(false);

        private bool pathRun;
        private RobotMove currentMove;
        /// <summary>The last move has ended and MoveControl was not cleared since (reported as IsPosition).</summary>
        private bool moveDone;
        /// <summary>Move parameters (Parameter element text) of the last accepted move.</summary>
        private string lastMoveKey;
        private DateTime moveEnd;
        private bool statusDirty;

        public RobotPose Position;
        public RobotPose HomePosition;
        public float[] Joints = new float[6];
        public bool IsHomed;
        public bool InterLock;
        public bool MoveEn = true;
        public bool IsDispensing;
        public bool IsVision, IsClean, IsCal, Vision1, Vision2;
        public bool Valve;
        /// <summary>Path program selected by the last command (PathNum).</summary>
        public int PathNum;
        public int MoveOV;
        /// <summary>Time a move takes, in ms.</summary>
        public int MoveTime = 50;
        /// <summary>Least time between two status documents, in ms (the PC reads one per PLC scan).</summary>
        public int StatusInterval = 30;
        /// <summary>Every move accepted since start, in order.</summary>
        public readonly List<RobotMove> Moves = new List<RobotMove>();
        /// <summary>Number of command documents received.</summary>
        public int CommandCount;
        /// <summary>The last command document received, as text.</summary>
        public string LastCommand = "";

        /// <param name="port">0 takes a free port; read it back from Port.</param>
        public KukaRobotServer(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public bool ClientConnected
        {
            get { lock (sync) return client != null; }
        }

        /// <summary>True while no move or path program runs.</summary>
        public bool IsIdel
        {
            get { lock (sync) return currentMove == null && !pathRun; }
        }

        /// <summary>True when the last move has ended and MoveControl is still set.</summary>
        public bool IsPosition
        {
            get { lock (sync) return moveDone; }
        }

        public void Start()
        {
            listener.Start();
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "KUKA stand-in" };
            acceptThread.Start();
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); } catch (SocketException) { }
            lock (sync)
            {
                client?.Close();
                client = null;
            }
            wake.Set();
        }

        public void Dispose() => Stop();

        private void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try
                {
                    s = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                s.NoDelay = true;
                lock (sync)
                {
                    // One channel at a time, as on the robot: a new connection replaces the old one.
                    client?.Close();
                    client = s;
                }
                new Thread(() => ReadLoop(s)) { IsBackground = true, Name = "KUKA stand-in read" }.Start();
                new Thread(() => StatusLoop(s)) { IsBackground = true, Name = "KUKA stand-in status" }.Start();
            }
        }

        private void ReadLoop(Socket s)
        {
            var text = new StringBuilder();
            var buffer = new byte[8192];
            try
            {
                while (running)
                {
                    int n = s.Receive(buffer);
                    if (n <= 0) break;
                    text.Append(Encoding.ASCII.GetString(buffer, 0, n));
                    while (true)
                    {
                        string pending = text.ToString();
                        string trimmed = pending.TrimStart();
                        if (trimmed.StartsWith("Close", StringComparison.Ordinal))
                        {
                            Drop(s);
                            return;
                        }
                        int end = pending.IndexOf("</Sensor>", StringComparison.Ordinal);
                        if (end < 0) break;
                        end += "</Sensor>".Length;
                        Command(pending.Substring(0, end));
                        text.Remove(0, end);
                    }
                }
            }
            catch (Exception)
            {
            }
            Drop(s);
        }

        private void Drop(Socket s)
        {
            lock (sync)
            {
                if (client == s) client = null;
            }
            try { s.Close(); } catch (Exception) { }
            wake.Set();
        }

        private static bool Flag(XmlNode parent, string name, bool old)
        {
            XmlNode node = parent?.SelectSingleNode(name);
            return node != null && bool.TryParse(node.InnerText.Trim(), out bool v) ? v : old;
        }

        private static float Number(XmlNode parent, string name, float old)
        {
            XmlNode node = parent?.SelectSingleNode(name);
            if (node == null) return old;
            string t = node.InnerText.Trim();
            return float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : old;
        }

        /// <summary>Applies one command document and schedules the reply.</summary>
        private void Command(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode control = doc.DocumentElement.SelectSingleNode("Control");
            XmlNode parameter = doc.DocumentElement.SelectSingleNode("Parameter");
            lock (sync)
            {
                CommandCount++;
                LastCommand = xml;

                MoveEn = !Flag(control, "EmStop", !MoveEn);
                if (!MoveEn && currentMove != null)
                {
                    // Emergency stop: the move ends where it is (not at its target).
                    currentMove = null;
                }
                IsVision = Flag(control, "Vision", IsVision);
                Vision1 = Flag(control, "Vision1", Vision1);
                Vision2 = Flag(control, "Vision2", Vision2);
                IsClean = Flag(control, "Clean", IsClean);
                IsCal = Flag(control, "Cal", IsCal);

                PathNum = (int)Number(parameter, "PathNum", PathNum);
                MoveOV = (int)Number(parameter, "MoveOV", MoveOV);

                bool newPathRun = Flag(control, "PathRun", pathRun);
                if (newPathRun && !pathRun && currentMove == null && MoveEn)
                {
                    pathRun = true;
                    IsDispensing = true;
                }
                else if (!newPathRun && pathRun)
                {
                    pathRun = false;
                    IsDispensing = false;
                    Valve = false;
                }
                if (pathRun)
                {
                    Valve = Flag(control, "Valve", Valve);
                }

                bool moveControl = Flag(control, "MoveControl", false);
                string moveKey = parameter?.InnerXml;
                if (!moveControl)
                {
                    moveDone = false;
                }
                else if (currentMove == null && !pathRun && MoveEn && (!moveDone || moveKey != lastMoveKey))
                {
                    int mode = (int)Number(parameter, "MoveMode", 0);
                    RobotPose target = Position;
                    float sx = Number(parameter, "SX", Position.X), sy = Number(parameter, "SY", Position.Y), sz = Number(parameter, "SZ", Position.Z);
                    float sa = Number(parameter, "SA", Position.A), sb = Number(parameter, "SB", Position.B), sc = Number(parameter, "SC", Position.C);
                    switch (mode)
                    {
                        case 0: target = new RobotPose(sx, sy, sz, sa, sb, sc); break;
                        case 1: target.X = sx; break;
                        case 2: target.Y = sy; break;
                        case 3: target.Z = sz; break;
                        case 4: target.A = sa; break;
                        case 5: target.B = sb; break;
                        case 6: target.C = sc; break;
                        case 7: target = HomePosition; break;
                    }
                    if (mode >= 0 && mode <= 7)
                    {
                        currentMove = new RobotMove
                        {
                            MoveMode = mode,
                            Target = target,
                            Speed = Number(parameter, "Speed", 0f),
                            IsLine = Flag(parameter, "IsLine", false),
                        };
                        Moves.Add(currentMove);
                        moveEnd = DateTime.UtcNow.AddMilliseconds(MoveTime);
                        moveDone = false;
                        lastMoveKey = moveKey;
                    }
                }
                statusDirty = true;
            }
            wake.Set();
        }

        /// <summary>Ends the running move when its time is up. Call under sync.</summary>
        private void Advance()
        {
            if (currentMove != null && DateTime.UtcNow >= moveEnd)
            {
                Position = currentMove.Target;
                if (currentMove.MoveMode == 7) IsHomed = true;
                currentMove.Done = true;
                currentMove = null;
                moveDone = true;
                statusDirty = true;
            }
        }

        private void StatusLoop(Socket s)
        {
            DateTime lastSend = DateTime.MinValue;
            while (running)
            {
                wake.WaitOne(5);
                string status = null;
                lock (sync)
                {
                    if (client != s) return;
                    Advance();
                    if (statusDirty && (DateTime.UtcNow - lastSend).TotalMilliseconds >= StatusInterval)
                    {
                        status = StatusXml();
                        statusDirty = false;
                    }
                }
                if (status == null) continue;
                try
                {
                    // One document per send, so the PC's single read gets exactly one document.
                    s.Send(Encoding.ASCII.GetBytes(status));
                    lastSend = DateTime.UtcNow;
                }
                catch (Exception)
                {
                    Drop(s);
                    return;
                }
            }
        }

        /// <summary>The status document for the current state. Call under sync.</summary>
        private string StatusXml()
        {
            var sb = new StringBuilder("<Robot><Data>");
            void Add(string name, string value) => sb.Append('<').Append(name).Append('>').Append(value).Append("</").Append(name).Append('>');
            void AddFlag(string name, bool value) => Add(name, value ? "true" : "false");
            void AddNumber(string name, float value) => Add(name, value.ToString(CultureInfo.InvariantCulture));
            AddFlag("IsIdel", currentMove == null && !pathRun);
            AddFlag("InterLock", InterLock);
            AddFlag("IsHomed", IsHomed);
            AddFlag("IsDispensing", IsDispensing);
            AddFlag("IsPosition", moveDone);
            AddFlag("IsVision", IsVision);
            AddFlag("IsClean", IsClean);
            AddFlag("IsCal", IsCal);
            AddFlag("MoveEn", MoveEn);
            AddFlag("Vision1", Vision1);
            AddFlag("Vision2", Vision2);
            for (int i = 0; i < 6; i++)
            {
                AddNumber("A" + (i + 1), Joints[i]);
            }
            AddNumber("X", Position.X);
            AddNumber("Y", Position.Y);
            AddNumber("Z", Position.Z);
            AddNumber("A", Position.A);
            AddNumber("B", Position.B);
            AddNumber("C", Position.C);
            sb.Append("</Data></Robot>");
            return sb.ToString();
        }
    }
}
