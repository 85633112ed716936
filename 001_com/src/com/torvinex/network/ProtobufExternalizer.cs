/*
 * Serializes a message into a new byte array and parses bytes back into a given type, both through
 * the TypeModel given at construction, over a MemoryStream.
 */
using System.IO;
using ProtoBuf.Meta;

namespace com.torvinex.network
{
    /// <summary>
    /// Externalizer over a protobuf-net TypeModel (a precompiled serializer of the service's
    /// messages).
    /// </summary>
    public class ProtobufExternalizer : Externalizer
    {
        private readonly TypeModel model;

        public ProtobufExternalizer(TypeModel model)
        {
            this.model = model;
        }

        public byte[] GetBytes(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                model.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        public T Parse<T>(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                // Passing null as the existing value makes the model build a new instance, which
                // is then cast to T.
                return (T)model.Deserialize(stream, null, typeof(T));
            }
        }
    }
}
