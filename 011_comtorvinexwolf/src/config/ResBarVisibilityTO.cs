/*
 * protobuf-net record that pairs a resource type with the string id of a requirement; the
 * ResBarVisibility wrapper resolves that id.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResBarVisibilityTO")]
    public class ResBarVisibilityTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// TwosComplement writes the enum as a plain varint. NA is the default, so an NA value is
        /// left off the wire and reads back as NA.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ResourceType.NA)]
        public ResourceType type = ResourceType.NA;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string requirement = "";
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
