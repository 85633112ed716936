/*
 * protobuf-net record for a typed amount of a resource. Other records here use it as a cost, a
 * requirement resource and a donation fraction.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceTO")]
    public class ResourceTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The enum is written as a varint; NA is the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ResourceType.NA)]
        public ResourceType type = ResourceType.NA;
        /// <summary>
        /// Plain varint; a zero amount equals the default and is not written. Resource's setter
        /// writes into this field directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int amount = 0;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
