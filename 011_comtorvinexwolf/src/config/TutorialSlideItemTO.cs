/*
 * Defines the protobuf-net contract for one tutorial slide item. It holds three optional strings
 * for title, description and image id, each initialized to its default and left out of the output
 * while it equals that default, plus an unknown-field slot.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TutorialSlideItemTO")]
    public partial class TutorialSlideItemTO : ProtoBuf.IExtensible
    {
        public TutorialSlideItemTO() {}
        
        private string _title = "";
        [ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _desc = "";
        [ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Id of an asset that TutorialSlideItem resolves through GetUnityAssetById.
        /// </summary>
        private string _image = "";
        [ProtoMember(3, IsRequired = false, Name=@"image", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string image
        {
            get { return _image; }
            set { _image = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps fields with unknown numbers so a re-write does not drop them.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
