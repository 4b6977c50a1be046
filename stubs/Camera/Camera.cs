// Stand-in for the camera facade of the vision system (PLC.Dispensing.Camera.Camera.Cam), which the
// dispensing group triggers and reads. A simulated camera set: a trigger finishes when Busy is next
// asked; the camera's VisionResults then hold what SimulatedResults holds for it (set beforehand by a
// test). Manual selection (Man) stays open until it
// is set false, as the operator's dialog would.
using System.Collections.Generic;

namespace PLC.Dispensing.Camera
{
    public class Camera
    {
        private readonly object sync = new object();
        private readonly bool[] triggered;

        /// <summary>The cameras the program works with (8 simulated ones); null when none are configured.</summary>
        public static Camera Cam { get; set; } = new Camera(8);

        public Camera(int count)
        {
            triggered = new bool[count];
            cloneobject = new CloneObject(count);
            Man = new ManualSelection(count);
            SimulatedResults = new List<VisionResult>[count];
            for (int i = 0; i < count; i++)
            {
                SimulatedResults[i] = new List<VisionResult>();
            }
        }

        public CloneObject cloneobject { get; }

        public ManualSelection Man { get; }

        /// <summary>Per camera: the results each trigger of that camera returns.</summary>
        public List<VisionResult>[] SimulatedResults { get; }

        /// <summary>Every trigger in order: the camera and the job (trigger number) it ran.</summary>
        public List<(int Camera, int Job)> TriggerLog { get; } = new List<(int Camera, int Job)>();

        /// <summary>Runs job <paramref name="job"/> on camera <paramref name="cam"/>; its old results are dropped.</summary>
        public void SetTrigger(int cam, int job)
        {
            lock (sync)
            {
                TriggerLog.Add((cam, job));
                cloneobject.visionOperates[cam].VisionResults.Clear();
                triggered[cam] = true;
            }
        }

        /// <summary>Whether camera <paramref name="cam"/> is still processing a trigger: never; a pending trigger finishes here.</summary>
        public bool Busy(int cam)
        {
            lock (sync)
            {
                if (triggered[cam])
                {
                    triggered[cam] = false;
                    cloneobject.visionOperates[cam].VisionResults.AddRange(SimulatedResults[cam]);
                }
                return false;
            }
        }

        /// <summary>Grabs a new image on camera <paramref name="cam"/>; a simulated camera has none.</summary>
        public void UpdateImage(int cam)
        {
        }

        /// <summary>Removes the ROIs drawn on the camera images; a simulated camera has none.</summary>
        public void ClearRoi()
        {
        }
    }

    public class CloneObject
    {
        public CloneObject(int count)
        {
            for (int i = 0; i < count; i++)
            {
                visionOperates.Add(new VisionOperate());
            }
        }

        /// <summary>One entry per camera.</summary>
        public List<VisionOperate> visionOperates { get; } = new List<VisionOperate>();
    }

    public class VisionOperate
    {
        /// <summary>Whether the camera is switched on.</summary>
        public bool Cambool { get; set; } = true;

        /// <summary>What the last finished trigger found.</summary>
        public List<VisionResult> VisionResults { get; } = new List<VisionResult>();
    }

    /// <summary>One found feature: column and row in thousandths of a millimetre, angle in degrees.</summary>
    public class VisionResult
    {
        public double Q_COL { get; set; }

        public double Q_ROW { get; set; }

        public double Q_Angle { get; set; }
    }

    /// <summary>Manual point selection per camera, used when vision finds too little.</summary>
    public class ManualSelection
    {
        private readonly bool[] open;

        public ManualSelection(int count)
        {
            open = new bool[count];
        }

        /// <summary>Whether the operator is still choosing on camera <paramref name="cam"/>; setting false ends it.</summary>
        public bool this[int cam]
        {
            get { return open[cam]; }
            set { open[cam] = value; }
        }

        /// <summary>Opens (true) manual selection on camera <paramref name="cam"/>; the settings are for the operator's dialog.</summary>
        public bool this[int cam, PLC.Data.Main.Camera.ManStruct settings]
        {
            set { open[cam] = value; }
        }
    }
}
