using System;

namespace PLC.Control.Utility
{
    public static class Utility
    {
        /// <summary>
        /// The names of an enum's members, in the order of their values.
        /// </summary>
        public static string[] ToArray<T>() where T : Enum
        {
            return Enum.GetNames(typeof(T));
        }
    }
}
