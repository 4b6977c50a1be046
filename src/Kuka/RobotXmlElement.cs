/*
 * Keeps a robot command XML element in step with typed properties. Each property reads or writes
 * the text of one leaf element, so the XML tree is the only state the properties keep. The
 * constructor only stores the element, and Init must then run with the robot object before any
 * property is used, because it sets the robot reference and looks up every leaf node under Control
 * and Parameter. Getters parse the text on each call. Setters write only when the value changes
 * and, for several flags, only while MoveAllow holds or the flag is being cleared. The string
 * constants give the two command layouts and the layout of a robot status reply.
 */
namespace PLC.Dispensing.Kuka;

using System.Globalization;
using System.Xml;


/// <summary>
/// Refused writes are dropped silently: no setter throws for a rejected value, so a caller that
/// needs to know the outcome must read the property back after setting it.
/// </summary>
public class RobotXmlElement
{
    /// <summary>
    /// Holds the element passed to the constructor, not a copy. Property writes change this
    /// element's child nodes in place, so whoever owns its document sees each change.
    /// </summary>
    internal XmlElement xmlElement;

    /// <summary>
    /// Set by Init and read by MoveAllow. Until Init runs it is null, so any gated setter call that
    /// reaches MoveAllow throws a NullReferenceException.
    /// </summary>
    public KukaRobot Robot;

    /// <summary>
    /// Sensor template with IsOpen true, IsOut false and every other value false or zero; its
    /// Control and Parameter children are what Init expects to find. Each leaf holds only its value
    /// text, so InnerText parses directly despite the indentation whitespace between elements.
    /// </summary>
    public const string ClientCommandStr = "<Sensor>\r\n" +
                                           "                                                   <Control>\r\n" +
                                           "                                                       <IsOut>false</IsOut>\r\n" +
                                           "                                                       <IsOpen>true</IsOpen>\r\n" +
                                           "                                                       <EmStop>false</EmStop>\r\n" +
                                           "                                                       <Reset>false</Reset>\r\n" +
                                           "                                                       <Vision>false</Vision>\r\n" +
                                           "                                                       <Vision1>false</Vision1>\r\n" +
                                           "                                                       <Vision2>false</Vision2>\r\n" +
                                           "                                                       <VisionOK>false</VisionOK>\r\n" +
                                           "                                                       <Clean>false</Clean>\r\n" +
                                           "                                                       <Cal>false</Cal>\r\n" +
                                           "                                                       <MoveControl>false</MoveControl>\r\n" +
                                           "                                                       <PathRun>false</PathRun>\r\n" +
                                           "                                                       <PathPass>false</PathPass>\r\n" +
                                           "                                                       <PathRest>false</PathRest>\r\n" +
                                           "                                                       <Valve>false</Valve>\r\n" +
                                           "                                                   </Control>\r\n" +
                                           "                                                   <Parameter>\r\n" +
                                           "                                                       <MoveMode>0</MoveMode>\r\n" +
                                           "                                                       <PathNum>0</PathNum>\r\n" +
                                           "                                                       <Speed>0.0</Speed>\r\n" +
                                           "                                                       <MoveOV>0</MoveOV>\r\n" +
                                           "                                                       <IsLine>false</IsLine>\r\n" +
                                           "                                                       <SX>0.0</SX>\r\n" +
                                           "                                                       <SY>0.0</SY>\r\n" +
                                           "                                                       <SZ>0.0</SZ>\r\n" +
                                           "                                                       <SA>0.0</SA>\r\n" +
                                           "                                                       <SB>0.0</SB>\r\n" +
                                           "                                                       <SC>0.0</SC>\r\n" +
                                           "                                                    </Parameter>\r\n" +
                                           "                                                </Sensor>";

    /// <summary>
    /// Same layout as ClientCommandStr with the two opening flags reversed, IsOut true and IsOpen
    /// false; everything else is false or zero.
    /// </summary>
    public const string CloseCommandStr = "<Sensor>\r\n" +
                                          "                                                   <Control>\r\n" +
                                          "                                                       <IsOut>true</IsOut>\r\n" +
                                          "                                                       <IsOpen>false</IsOpen>\r\n" +
                                          "                                                       <EmStop>false</EmStop>\r\n" +
                                          "                                                       <Reset>false</Reset>\r\n" +
                                          "                                                       <Vision>false</Vision>\r\n" +
                                          "                                                       <Vision1>false</Vision1>\r\n" +
                                          "                                                       <Vision2>false</Vision2>\r\n" +
                                          "                                                       <VisionOK>false</VisionOK>\r\n" +
                                          "                                                       <Clean>false</Clean>\r\n" +
                                          "                                                       <Cal>false</Cal>\r\n" +
                                          "                                                       <MoveControl>false</MoveControl>\r\n" +
                                          "                                                       <PathRun>false</PathRun>\r\n" +
                                          "                                                       <PathPass>false</PathPass>\r\n" +
                                          "                                                       <PathRest>false</PathRest>\r\n" +
                                          "                                                       <Valve>false</Valve>\r\n" +
                                          "                                                   </Control>\r\n" +
                                          "                                                   <Parameter>\r\n" +
                                          "                                                       <MoveMode>0</MoveMode>\r\n" +
                                          "                                                       <PathNum>0</PathNum>\r\n" +
                                          "                                                       <Speed>0.0</Speed>\r\n" +
                                          "                                                       <MoveOV>0</MoveOV>\r\n" +
                                          "                                                       <IsLine>false</IsLine>\r\n" +
                                          "                                                       <SX>0.0</SX>\r\n" +
                                          "                                                       <SY>0.0</SY>\r\n" +
                                          "                                                       <SZ>0.0</SZ>\r\n" +
                                          "                                                       <SA>0.0</SA>\r\n" +
                                          "                                                       <SB>0.0</SB>\r\n" +
                                          "                                                       <SC>0.0</SC>\r\n" +
                                          "                                                    </Parameter>\r\n" +
                                          "                                                </Sensor>";

    /// <summary>
    /// Layout of a status reply with a Robot root, status flags, six joint values and a PX to PC
    /// pose. It has no Control or Parameter child, so Init on an element built from it would fail
    /// at the first lookup, and the properties here do not read it.
    /// </summary>
    public const string ReceivedStr = "<Robot>\r\n" +
                                      "                                                    <IsIdel>false</IsIdel>\r\n" +
                                      "                                                    <InterLock>false</InterLock>\r\n" +
                                      "                                                    <IsHomed>false</IsHomed>\r\n" +
                                      "                                                    <IsDispensing>false</IsDispensing>\r\n" +
                                      "                                                    <IsVision>false</IsVision>\r\n" +
                                      "                                                    <IsClean>false</IsClean>\r\n" +
                                      "                                                    <IsCal>false</IsCal>\r\n" +
                                      "                                                    <IsPosition>false</IsPosition>\r\n" +
                                      "                                                    <MoveEn>false</MoveEn>\r\n" +
                                      "                                                    <Vision1>false</Vision1>\r\n" +
                                      "                                                    <Vision2>false</Vision2>\r\n" +
                                      "                                                    <joint1>0</joint1>\r\n" +
                                      "                                                    <joint2>0</joint2>\r\n" +
                                      "                                                    <joint3>0</joint3>\r\n" +
                                      "                                                    <joint4>0</joint4>\r\n" +
                                      "                                                    <joint5>0</joint5>\r\n" +
                                      "                                                    <joint6>0</joint6>\r\n" +
                                      "                                                    <PX>0</PX>\r\n" +
                                      "                                                    <PY>0</PY>\r\n" +
                                      "                                                    <PZ>0</PZ>\r\n" +
                                      "                                                    <PA>0</PA>\r\n" +
                                      "                                                    <PB>0</PB>\r\n" +
                                      "                                                    <PC>0</PC>\r\n" +
                                      "                                               </Robot>";

    //control
    //Out XML element
    public XmlNode _IsOut;

    //open XML element
    public XmlNode _IsOpen;

    //EmStop XML element
    public XmlNode _EmStop;

    //Reset XML element
    public XmlNode _Reset;

    //Vision XML element
    public XmlNode _Vision;

    //Vision1 XML element
    public XmlNode _Vision1;

    //Vision2 XML element
    public XmlNode _Vision2;

    //VisionOK XML element
    public XmlNode _VisionOK;

    //Clean XML element
    public XmlNode _Clean;

    //Cal XML element
    public XmlNode _Cal;

    //MoveControl XML element
    public XmlNode _MoveControl;

    //PathRun XML element
    public XmlNode _PathRun;

    //PathPass XML element
    public XmlNode _PathPass;

    //Valve XML element
    public XmlNode _Valve;


    //parameter
    //MoveMode XML element
    public XmlNode _MoveMode;

    //PathNum XML element
    public XmlNode _PathNum;

    //Speed XML element
    public XmlNode _Speed;

    //MoveOV XML element
    public XmlNode _MoveOV;

    //IsLine XML element
    public XmlNode _IsLine;

    //SX XML element
    public XmlNode SX;

    //SY XML element
    public XmlNode SY;

    //SZ XML element
    public XmlNode SZ;

    //SA XML element
    public XmlNode SA;

    //SB XML element
    public XmlNode SB;

    //SC XML element
    public XmlNode SC;

    /// <summary>
    /// No lookups happen here, so a malformed element is not detected until Init runs.
    /// </summary>
    public RobotXmlElement(XmlElement Element)
    {
        xmlElement = Element;
    }

    //init XML element
    public void Init(KukaRobot Robot)
    {
        // Init expects Control and Parameter children as in the Sensor templates. SelectSingleNode
        // returns null when a relative path matches nothing, so a missing Control or Parameter
        // throws a NullReferenceException on the chained call. A missing leaf leaves its field
        // null and fails only when its property is used.
        this.Robot = Robot;
        // nameof yields the property name, here IsOut, so each lookup depends on property names
        // matching element names exactly, with case. Renaming a property changes the element
        // searched for.
        _IsOut = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(IsOut));
        _IsOpen = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(IsOpen));
        _EmStop = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(EmStop));
        _Reset = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Reset));
        _Vision = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Vision));
        _Vision1 = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Vision1));
        _Vision2 = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Vision2));
        _VisionOK = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(VisionOK));
        _Clean = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Clean));
        _Cal = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Cal));
        _MoveControl = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(MoveControl));
        _PathRun = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(PathRun));
        _PathPass = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(PathPass));
        _Valve = xmlElement.SelectSingleNode("Control").SelectSingleNode(nameof(Valve));

        // Parameter leaves follow the same rule. For the six pose nodes nameof names the field
        // itself, so SX looks up the element SX.
        _MoveMode = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(MoveMode));
        _PathNum = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(PathNum));
        _Speed = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(Speed));
        _MoveOV = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(MoveOV));
        _IsLine = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(IsLine));
        SX = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SX));
        SY = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SY));
        SZ = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SZ));
        SA = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SA));
        SB = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SB));
        SC = xmlElement.SelectSingleNode("Parameter").SelectSingleNode(nameof(SC));
    }

    public void ClientStr()
    {
    }

    //robot is idle and no motion command is active
    public bool MoveAllow
    {
        get
        {
            // Reads the robot's idle flag and five of this command's own flags, parsing each from
            // XML text. Vision1 and Vision2 are not among them, so turning those on does not block
            // the other gated flags. Example: with MoveControl true, setting Clean to true is
            // ignored; setting MoveControl to false is accepted, and MoveAllow can then be true
            // again.
            return Robot.RobotInfo.IsIdel && !MoveControl && !PathRun && !Clean && !Vision && !Cal;
        }
    }

    //below properties are control
    public bool IsOut
    {
        get
        {
            // bool.Parse accepts True or False in any letter case, with surrounding spaces. Any
            // other text, including an empty element, throws FormatException.
            return bool.Parse(_IsOut.InnerText);
        }
        set
        {
            // Reading first avoids rewriting equal text. bool.ToString writes True or False with a
            // capital letter, so after a change the text differs in case from the lowercase
            // templates.
            if (IsOut != value)
            {
                _IsOut.InnerText = value.ToString();
            }
        }
    }

    public bool IsOpen
    {
        get
        {
            // IsOpen and IsOut are the two flags that distinguish the client and close templates.
            // Neither setter checks the other, so both can be true at once.
            return bool.Parse(_IsOpen.InnerText);
        }
        set
        {
            if (IsOpen != value)
            {
                _IsOpen.InnerText = value.ToString();
            }
        }
    }

    /// <summary>
    /// EmStop and Reset are not gated by MoveAllow, so they can be set whatever the robot or the
    /// other flags are doing.
    /// </summary>
    public bool EmStop
    {
        get
        {
            return bool.Parse(_EmStop.InnerText);
        }
        set
        {
            if (EmStop != value)
            {
                _EmStop.InnerText = value.ToString();
            }
        }
    }

    public bool Reset
    {
        get
        {
            return bool.Parse(_Reset.InnerText);
        }
        set
        {
            if (Reset != value)
            {
                _Reset.InnerText = value.ToString();
            }
        }
    }

    //can only be switched on while moving is allowed
    public bool Vision
    {
        get
        {
            return bool.Parse(_Vision.InnerText);
        }
        set
        {
            if (Vision != value)
            {
                // MoveAllow is evaluated first even when clearing, so a clear still reads
                // Robot.RobotInfo; only a true value can be refused. Example: Vision false,
                // PathRun true, set Vision true: MoveAllow is false and value is true, so the text
                // stays false.
                if (MoveAllow || !value)
                {
                    _Vision.InnerText = value.ToString();
                }
            }
        }
    }

    public bool Vision1
    {
        get
        {
            return bool.Parse(_Vision1.InnerText);
        }
        set
        {
            if (Vision1 != value)
            {
                // Gated like Vision. Because Vision1 is not part of MoveAllow, turning it on does
                // not stop Vision2 or the other gated flags from being turned on afterwards.
                if (MoveAllow || !value)
                {
                    _Vision1.InnerText = value.ToString();
                }
            }
        }
    }

    public bool Vision2
    {
        get
        {
            return bool.Parse(_Vision2.InnerText);
        }
        set
        {
            if (Vision2 != value)
            {
                if (MoveAllow || !value)
                {
                    _Vision2.InnerText = value.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Not gated: VisionOK can change at any time, independent of MoveAllow and of the Vision
    /// flags.
    /// </summary>
    public bool VisionOK
    {
        get
        {
            return bool.Parse(_VisionOK.InnerText);
        }
        set
        {
            if (VisionOK != value)
            {
                _VisionOK.InnerText = value.ToString();
            }
        }
    }

    public bool Clean
    {
        get
        {
            return bool.Parse(_Clean.InnerText);
        }
        set
        {
            if (Clean != value)
            {
                // Clean counts toward MoveAllow, so once it is on, Vision, Vision1, Vision2, Cal,
                // MoveControl and PathRun cannot be switched on until Clean is cleared.
                if (MoveAllow || !value)
                {
                    _Clean.InnerText = value.ToString();
                }
            }
        }
    }

    public bool Cal
    {
        get
        {
            return bool.Parse(_Cal.InnerText);
        }
        set
        {
            if (Cal != value)
            {
                // Same gate as Clean. Cal also counts toward MoveAllow, so while it is on, every
                // other gated flag stays refused until it is cleared.
                if (MoveAllow || !value)
                {
                    _Cal.InnerText = value.ToString();
                }
            }
        }
    }

    public bool MoveControl
    {
        get
        {
            return bool.Parse(_MoveControl.InnerText);
        }
        set
        {
            if (MoveControl != value)
            {
                // MoveAllow includes not MoveControl, and the equality check already ensures it is
                // off before it can be turned on. Once on, it blocks PathRun and the other gated
                // flags until cleared.
                if (MoveAllow || !value)
                {
                    _MoveControl.InnerText = value.ToString();
                }
            }
        }
    }

    //starting a path run clears move control and path pass
    public bool PathRun
    {
        get
        {
            return bool.Parse(_PathRun.InnerText);
        }
        set
        {
            // Setting PathRun false clears neither PathPass nor Valve. A PathPass left true then
            // cannot be changed until the next run starts and clears it, while Valve can still be
            // set false.
            if (PathRun != value)
            {
                if (MoveAllow || !value)
                {
                    // The flag text is written before the clears so that PathRun already reads
                    // true when the PathPass setter checks it. With the opposite order, PathPass
                    // would refuse the clear and keep its old value.
                    _PathRun.InnerText = value.ToString();
                    if (PathRun)
                    {
                        MoveControl = false;
                        PathPass = false;
                    }
                }
            }
        }
    }

    //only changed while a path is running
    public bool PathPass
    {
        get
        {
            return bool.Parse(_PathPass.InnerText);
        }
        set
        {
            // Both directions are refused while PathRun is false. Example: PathRun false, PathPass
            // true, set PathPass false: the text stays true.
            if (PathPass != value && PathRun)
            {
                _PathPass.InnerText = value.ToString();
            }
        }
    }

    //only changed while a path is running
    public bool Valve
    {
        get
        {
            // Example: PathRun false, Valve false, set Valve true: refused. The same call made
            // after PathRun has gone true is stored.
            return bool.Parse(_Valve.InnerText);
        }
        set
        {
            // Switching on is stored only while PathRun is true; switching off is always accepted,
            // so the valve is not left open after the path has stopped.
            if (Valve != value && (PathRun || !value))
            {
                _Valve.InnerText = value.ToString();
            }
        }
    }

    //below properties are parameter
    //move mode
    public KukaRobot.MoveType MoveMode
    {
        get
        {
            // Any integer text becomes a MoveType value, whether or not it is a defined member;
            // non-numeric text throws FormatException.
            return (KukaRobot.MoveType)int.Parse(_MoveMode.InnerText);
        }
        set
        {
            if (MoveMode != value)
            {
                // Stored as the enum's integer value, so the template's 0 corresponds to whichever
                // MoveType member, if any, has value 0.
                _MoveMode.InnerText = ((int)value).ToString();
            }
        }
    }

    //path number
    public int PathNum
    {
        get
        {
            return int.Parse(_PathNum.InnerText);
        }
        set
        {
            // Negative numbers are ignored silently, and zero, the template value, is accepted.
            // Example: PathNum 3, set -1: the text stays 3.
            if (value >= 0 && PathNum != value)
            {
                _PathNum.InnerText = value.ToString();
            }
        }
    }

    public float Speed
    {
        get
        {
            return float.Parse(_Speed.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            // Values below 1 are refused, so the template's 0.0 can be left but not restored by
            // this setter. The one-decimal format rounds: setting 12.34 stores 12.3, which reads
            // back as 12.3, so setting 12.34 again passes the inequality and rewrites the same
            // text.
            if (value >= 1f && Speed != value)
            {
                // Written and read with a dot whatever the machine's culture, as the robot expects.
                _Speed.InnerText = value.ToString("0.0", CultureInfo.InvariantCulture);
            }
        }
    }

    //overall speed rate percent
    public int MoveOV
    {
        get
        {
            return int.Parse(_MoveOV.InnerText);
        }
        set
        {
            // Values below 1 are refused, and this code sets no upper limit. The template's 0
            // cannot be restored through this setter.
            if (value >= 1 && MoveOV != value)
            {
                _MoveOV.InnerText = value.ToString();
            }
        }
    }

    //is in line axis or joint axis
    public bool IsLine
    {
        get
        {
            return bool.Parse(_IsLine.InnerText);
        }
        set
        {
            // Not gated by MoveAllow or PathRun, so it can change while a move or path flag is on.
            if (IsLine != value)
            {
                _IsLine.InnerText = value.ToString();
            }
        }
    }

    public float PositionX
    {
        get
        {
            // Parsed with the invariant culture to match the setter. Under a culture that uses a
            // comma for decimals, a plain parse would misread the dot.
            return float.Parse(SX.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            // The stored text keeps four decimals (finer than the 0.001 arrival check), so the value
            // read back can differ slightly from what was set. Repeated sets of the same unrounded
            // value always rewrite the text.
            if (PositionX != value)
            {
                // Example: setting 1.23456 stores 1.2346.
                SX.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }

    public float PositionY
    {
        get
        {
            return float.Parse(SY.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            // Same rule as PositionX. NaN is never equal to itself, so setting NaN always rewrites
            // the text; it is stored as NaN and parses back to NaN.
            if (PositionY != value)
            {
                SY.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }

    public float PositionZ
    {
        get
        {
            return float.Parse(SZ.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            // No range check applies to any pose value, unlike Speed and MoveOV. Negative and zero
            // coordinates are written as given, after rounding to four decimals.
            if (PositionZ != value)
            {
                SZ.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }

    public float PositionA
    {
        get
        {
            return float.Parse(SA.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            // No wrapping or normalization is applied, so 370 is stored as 370.0000.
            if (PositionA != value)
            {
                SA.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }

    public float PositionB
    {
        get
        {
            return float.Parse(SB.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            if (PositionB != value)
            {
                SB.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }

    public float PositionC
    {
        get
        {
            return float.Parse(SC.InnerText, CultureInfo.InvariantCulture);
        }
        set
        {
            if (PositionC != value)
            {
                SC.InnerText = value.ToString("0.0000", CultureInfo.InvariantCulture);
            }
        }
    }
}
