/*
 * protobuf-net record for a resource bundle: id and name, a nested cost, the resource type, two
 * amount fields, a UI image id and free-form extensions.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceBundleTO")]
    public class ResourceBundleTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        /// <summary>
        /// Tag 2, although declared after tag 4; only tags matter on the wire. This nested message
        /// is null unless present, and ResourceBundle.Populate turns it into a Resource.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceTO cost = null;

            /*
            * Type of resource bundle
            */
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ResourceType.NA)]
        public ResourceType type = ResourceType.NA;
        /// <summary>
        /// FixedSize float, written as four bytes. 0 is the default and is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"percentageFill", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue((float)0)]
        public float percentageFill = 0f;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative amount takes ten bytes on the wire.
        /// A zero amount equals the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"absoluteAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int absoluteAmount = 0;
        /// <summary>
        /// Id of a ScalingSprite, resolved by ResourceBundle.uiImage. No member here uses tag 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uiImage = "";
        /// <summary>
        /// Tag 100, kept apart from the data fields; it starts as an empty array.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
