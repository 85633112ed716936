/*
 * protobuf-net record for one drop: a condition enum and a float amount. ResourceDropEventCloneTO
 * keeps these in an array.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceDropCloneTO")]
    public class ResourceDropCloneTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// DropCondNone is the default, so that value is never written, and an absent tag reads
        /// back as DropCondNone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dropCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ResourceDropConditionClone.DropCondNone)]
        public ResourceDropConditionClone dropCondition = ResourceDropConditionClone.DropCondNone;
        /// <summary>
        /// Tag 5, with no tags 2 to 4 declared in this record. The amount is a four-byte float.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dropAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue((float)0)]
        public float dropAmount = 0f;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
