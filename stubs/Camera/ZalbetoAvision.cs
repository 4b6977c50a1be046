// Stand-in for the ZalbetoAvision vision library: its project with the list of vision jobs, the event it
// raises when the current engine changes, and the camera image control. Nothing is loaded: the job list
// is empty and no engine change is raised.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalbetoAvision
{
    public delegate void ChangeCthreadEventHandler();

    public static class C_KTvision
    {
        /// <summary>Raised when the vision side switches to another engine (job list).</summary>
        public static event ChangeCthreadEventHandler ChangeCthread;
    }

    public class Project
    {
        public static Project Instance { get; } = new Project();

        public Engine curEngine { get; set; } = new Engine();
    }

    public class Engine
    {
        public List<Job> L_jobList { get; } = new List<Job>();
    }

    public class Job
    {
        public ProjectInfo ProjectInfo { get; set; } = new ProjectInfo();
    }

    public class ProjectInfo
    {
        public string ProjectName { get; set; }

        /// <summary>The number a trigger runs the job by.</summary>
        public int ProjectID { get; set; }
    }

    /// <summary>Shows the image of one camera; TextStr is that camera's number (1-based).</summary>
    public class C_NdividualImage : UserControl
    {
        public int TextStr { get; set; }
    }
}
