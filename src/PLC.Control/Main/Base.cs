using System;
using System.IO;

namespace PLC.Control.Main
{
    public static class Base
    {
        /// <summary>
        /// Folder of the program's data files, ending in a path separator.
        /// </summary>
        public static string AppDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppData") + Path.DirectorySeparatorChar;
    }
}
