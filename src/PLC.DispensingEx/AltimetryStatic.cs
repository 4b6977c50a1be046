namespace PLC.DispensingEx
{
    /// <summary>
    /// A height-sensor reading handed to a dispensing group by its GetAltimetry handler: whether
    /// the reading is valid, and the measured value.
    /// </summary>
    public struct AltimetryStatic
    {
        public bool IsEn;

        public double Value;
    }
}
