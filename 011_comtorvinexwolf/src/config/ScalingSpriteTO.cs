/*
 * protobuf-net record for a scalable sprite: an id, the sprite asset id, nested bounds and
 * extensions. ScalingSprite wraps it and resolves the asset id through GameConfig.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ScalingSpriteTO")]
    public class ScalingSpriteTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id = "";
        /// <summary>
        /// An asset id that ScalingSprite.sprite resolves through GameConfig.GetUnityAssetById.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sprite = "";
        /// <summary>
        /// Nested BoundsTO, null unless present. ScalingSprite.Populate builds a Bounds only when
        /// it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BoundsTO bounds = null;
        /// <summary>
        /// Tag 100, apart from the data tags 1 to 3; it starts empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
