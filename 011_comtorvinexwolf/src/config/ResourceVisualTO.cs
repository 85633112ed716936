/*
 * protobuf-net record for how a resource is shown: an id, a name, ids of an icon, an image and a
 * tutorial slide, and extensions.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResourceVisualTO")]
    public class ResourceVisualTO : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unlike the other strings here, id has no initializer, so on a record built in code it is
        /// null until set, even though its DefaultValue is "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        /// <summary>
        /// Icon, image and tutorialSlide hold ids that ResourceVisual looks up, not the assets
        /// themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string image = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"tutorialSlide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tutorialSlide = "";
        /// <summary>
        /// Tag 100, starting as an empty array rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
