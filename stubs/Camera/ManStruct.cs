// Stand-in for ManStruct of the vision system: the settings handed over when manual point selection
// is opened on a camera (Camera.Cam.Man[cam, settings]).
namespace PLC.Data.Main.Camera
{
    public struct ManStruct
    {
        /// <summary>Whether a new image is grabbed before the operator chooses.</summary>
        public bool GetImage;

        /// <summary>Axes the operator may jog while choosing, and whether each runs reversed.</summary>
        public short AxisX;
        public short AxisY;
        public bool AxisX_Negate;
        public bool AxisY_Negate;

        /// <summary>Text shown in the dialog.</summary>
        public string DisplayStr;
    }
}
