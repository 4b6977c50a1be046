namespace PLC.Data
{
    /// <summary>
    /// A block of Count elements of T that the PLC runtime shares between processes. This build
    /// keeps the block in the process: every instance holds its own zeroed array.
    /// </summary>
    public class PlcBase<T> where T : struct
    {
        private readonly T[] data;

        /// <param name="MemoryType">kernel namespace of the block</param>
        /// <param name="Offset">byte offset of the block in the shared memory</param>
        /// <param name="Count">number of elements</param>
        /// <param name="IsMaster">true on the side that creates the block</param>
        /// <param name="Clear">zero the block when it is created (an in-process block always starts zeroed)</param>
        public PlcBase(PLC.ShareMemoryType MemoryType, long Offset, int Count, bool IsMaster, bool Clear)
        {
            data = new T[Count];
        }

        public ref T this[int index] => ref data[index];
    }
}
