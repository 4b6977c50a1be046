/*
 * Entity holding one raw byte command, keyed by product, path and sub-path number.
 */
using Garretor.Entities;

namespace PLC.Dispensing
{
    public class Dis_row : Entity
    {
        public long ProductID { get; set; }
        public uint PathNum { get; set; }
        public int SubPathNum { get; set; }
        public byte[] Command { get; set; }
    }
}
