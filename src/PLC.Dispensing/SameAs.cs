namespace PLC.Dispensing
{
    /// <summary>
    /// Unit captions the valve and delay steps show after their values in the step editor.
    /// </summary>
    public static class SameAs
    {
        /// <summary>Unit of a valve output value.</summary>
        public static string Pulse => "Pulse";

        /// <summary>Milliseconds; the argument (1000 per second at the call sites) does not change the caption.</summary>
        public static string ms(int perSecond) => "ms";

        /// <summary>Micrometres; the argument does not change the caption.</summary>
        public static string um(double value) => "um";
    }
}
