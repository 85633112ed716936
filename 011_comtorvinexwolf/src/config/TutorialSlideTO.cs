/*
 * Defines the protobuf-net contract for a tutorial slide. It has a required id, two prefab ids,
 * title, call-to-action text and link, a list of item messages, a visible item count and key-value
 * extensions. Optional strings start empty and lists start as empty arrays, so a message lacking
 * them reads without nulls. Fields equal to their default are not written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TutorialSlideTO")]
    public partial class TutorialSlideTO : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so it starts as null, unlike the slide's other strings.
        /// </summary>
        private string _id;
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(string))]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public TutorialSlideTO() {}
        
        /// <summary>
        /// Both prefab ids are resolved by TutorialSlide through GetUnityAssetById.
        /// </summary>
        private string _dialogPrefab = "";
        [ProtoMember(2, IsRequired = false, Name=@"dialogPrefab", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string dialogPrefab
        {
            get { return _dialogPrefab; }
            set { _dialogPrefab = value; }
        }
        private string _panelPrefab = "";
        [ProtoMember(3, IsRequired = false, Name=@"panelPrefab", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string panelPrefab
        {
            get { return _panelPrefab; }
            set { _panelPrefab = value; }
        }
        private string _title = "";
        [ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _cta = "";
        [ProtoMember(5, IsRequired = false, Name=@"cta", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string cta
        {
            get { return _cta; }
            set { _cta = value; }
        }
        /// <summary>
        /// Field 6 holds whole item messages; TutorialSlide.Populate converts each through
        /// TutorialSlideItem.CreateAndPopulate.
        /// </summary>
        private com.torvinex.wolf.config.TutorialSlideItemTO[] _items = new com.torvinex.wolf.config.TutorialSlideItemTO[]{};
        [ProtoMember(6, IsRequired = false, Name=@"items", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.TutorialSlideItemTO[] items
        {
            get { return _items; }
            set { _items = value; }
        }
        /// <summary>
        /// TutorialSlide passes it through as is; nothing here ties it to the length of items.
        /// </summary>
        private int _visibleItems = 0;
        [ProtoMember(7, IsRequired = false, Name=@"visibleItems", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int visibleItems
        {
            get { return _visibleItems; }
            set { _visibleItems = value; }
        }
        /// <summary>
        /// Optional like cta; TutorialSlide exposes both strings unchanged.
        /// </summary>
        private string _ctaURL = "";
        [ProtoMember(8, IsRequired = false, Name=@"ctaURL", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string ctaURL
        {
            get { return _ctaURL; }
            set { _ctaURL = value; }
        }
        /// <summary>
        /// Carried in the message, but TutorialSlide has no property for it.
        /// </summary>
        private com.torvinex.wolf.config.StringKeyStringValuePair[] _extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[]{};
        [ProtoMember(9, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.StringKeyStringValuePair[] extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Stores unknown-field data, creating the holder only when createIfMissing is true.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
