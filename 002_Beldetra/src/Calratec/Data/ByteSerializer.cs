/*
 * Serializes objects to byte arrays and back through the SerializeToBytes and DeserializeToObject
 * extensions. Deserialize casts its input with as, so any input that is not a byte[] is passed on
 * as null.
 */
using Calratec.Extensions;

namespace Calratec.Data
{
    public class ByteSerializer<TDeserializer> : ISerializer<byte[], TDeserializer> where TDeserializer : class
    {
        public TDeserializer Deserialize<T>(T rawObject) where T : class
        {
            byte[] rawByteObject = rawObject as byte[];
            return rawByteObject.DeserializeToObject<TDeserializer>();
            
        }

        public byte[] Serialize<T>(T theObject) where T : class
        {
            return theObject.SerializeToBytes();
        }
    }
}
