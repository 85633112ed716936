/*
 * protobuf-net record for a timed resource drop event. It holds an id and name, three time stamps,
 * the resource type, an optional custom visual id, a list of drops, a requirement id and
 * extensions.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceDropEventCloneTO")]
    public class ResourceDropEventCloneTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Like most ids, this field starts as the declared default "", so it is "" when
        /// the field is absent from data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        /// <summary>
        /// The times are unsigned 64-bit values written as varints. 0 is the default, so an unset
        /// time is absent on the wire and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((ulong)0)]
        public ulong startTime = 0ul;
        /// <summary>
        /// Nothing in this record ties the three times together; any ordering between startTime,
        /// dropEndTime and endTime is left to the code that reads them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"dropEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((ulong)0)]
        public ulong dropEndTime = 0ul;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((ulong)0)]
        public ulong endTime = 0ul;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ResourceType.NA)]
        public ResourceType resourceType = ResourceType.NA;
        /// <summary>
        /// Tag 8; no member here uses tag 7. It defaults to "", so ResourceDropEventClone passes it
        /// to GetResourceVisualById even when no custom visual is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"customResourceVisual", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string customResourceVisual = "";
        /// <summary>
        /// Repeated nested messages; the array starts empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"drops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResourceDropCloneTO[] drops = new ResourceDropCloneTO[0];
        /// <summary>
        /// Id string that the wrapper's dropRequirement getter resolves through GetRequirementById.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"dropRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dropRequirement = "";
        /// <summary>
        /// Tag 100 is kept apart from the data tags, as in the other records with extensions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
