/*
 * Defines the protobuf-net contract for tooltip data. The id and prefab are marked required, while
 * title, description, call-to-action text, an actions list and key-value extensions are optional.
 * String fields start as empty strings and lists as empty arrays, so a message missing them still
 * reads without nulls. An extension slot holds fields with unknown numbers.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TooltipConfigTO")]
    public partial class TooltipConfigTO : ProtoBuf.IExtensible
    {
        public TooltipConfigTO() {}
        
        private string _id = "";
        /// <summary>
        /// IsRequired makes protobuf-net always write this field, even when it equals the default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _title = "";
        [ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _description = "";
        [ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// A repeated field; TooltipConfig.Populate turns each entry into a BaseAction.
        /// </summary>
        private com.torvinex.wolf.config.BaseActionTO[] _actions = new com.torvinex.wolf.config.BaseActionTO[]{};
        [ProtoMember(4, IsRequired = false, Name=@"actions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.BaseActionTO[] actions
        {
            get { return _actions; }
            set { _actions = value; }
        }
        private string _prefab = "";
        /// <summary>
        /// Required like id, so the prefab id is always written. TooltipConfig resolves it through
        /// GetUnityAssetById.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"prefab", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string prefab
        {
            get { return _prefab; }
            set { _prefab = value; }
        }
        private string _ctaText = "";
        [ProtoMember(6, IsRequired = false, Name=@"ctaText", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string ctaText
        {
            get { return _ctaText; }
            set { _ctaText = value; }
        }
        /// <summary>
        /// Carried in the message, but TooltipConfig exposes no property for these pairs.
        /// </summary>
        private com.torvinex.wolf.config.StringKeyStringValuePair[] _extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[]{};
        [ProtoMember(7, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.StringKeyStringValuePair[] extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns the stored unknown-field data, creating it only when createIfMissing is true.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
