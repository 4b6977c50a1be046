/*
 * Turns an object graph into a byte array with BinaryFormatter and back; Deserialize casts the
 * graph it reads to T, so a graph of another type throws InvalidCastException.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PLC.Data.SerializerTool
{
    public static class BinarySerializer
    {
        public static byte[] Serialize(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                // ToArray returns every byte written, whatever the stream position.
                return stream.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] buffer)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
