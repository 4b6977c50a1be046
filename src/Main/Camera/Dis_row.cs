/*
 * Holds one record pairing a product ID and path numbers with raw command bytes.
 */
using Garretor.Entities;

namespace PLC.Dispensing.Main.Camera
{
    public class Dis_row : Entity
    {
        public long ProductID { get; set; }

        public uint PathNum { get; set; }

        public int SubPathNum { get; set; }

        public byte[] Command { get; set; }
    }
}
