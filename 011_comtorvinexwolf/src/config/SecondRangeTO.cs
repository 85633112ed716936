/*
 * protobuf-net record for a range given as two signed 64-bit values, min and max.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SecondRangeTO")]
    public class SecondRangeTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Both values are written as plain varints, so a negative bound takes ten bytes. 0 is each
        /// field's default and is left off the wire. Nothing here checks that min does not exceed
        /// max.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((long)0)]
        public long min = 0L;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((long)0)]
        public long max = 0L;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
