/*
 * protobuf-net record for a resist effect: two string lists, a float modifier and a boolean flag,
 * read through the ResistEffect wrapper.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResistEffectTO")]
    public class ResistEffectTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Both lists start as empty arrays, not null, so a record built in code can be iterated
        /// without checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"resistTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string[] resistTypes = new string[0];
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"effectStackKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string[] effectStackKeys = new string[0];
        /// <summary>
        /// FixedSize stores the float as four bytes. A modifier of 0 equals the default and is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"modifier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue((float)0)]
        public float modifier = 0f;
        /// <summary>
        /// Defaults to false, so only a true value is written to the stream.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"multiplicative", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool multiplicative = false;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
