/*
 * Defines the protobuf-net contract for a troop template. It has a required id, an optional nested
 * entity message, and gameplay numbers such as banner slots, offensive power, path point health
 * and flight height. It also carries asset ids for images, effects, view and detail prefab, an
 * animations list and key-value extensions. Defaults set in the initializers are matched by
 * DefaultValue attributes, so a field equal to its default is not written and reads back the same
 * when absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TroopTemplateTO")]
    public partial class TroopTemplateTO : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the other string fields here, id has no initializer and starts as null.
        /// </summary>
        private string _id;
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(string))]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public TroopTemplateTO() {}
        
        /// <summary>
        /// Nested message with no initializer, so it stays null when field 2 is absent.
        /// TroopTemplate checks for null before populating its base.
        /// </summary>
        private com.torvinex.wolf.config.EntityTemplateTO _entity;
        [ProtoMember(2, IsRequired = false, Name=@"entity", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.EntityTemplateTO entity {
            get { return _entity; }
            set { _entity = value; }
        }
        /// <summary>
        /// Defaults to 1, so a troop message without this field still reports 1.
        /// </summary>
        private int _bannerSlotsRequired = 1;
        [ProtoMember(3, IsRequired = false, Name=@"bannerSlotsRequired", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(1)]
        public int bannerSlotsRequired
        {
            get { return _bannerSlotsRequired; }
            set { _bannerSlotsRequired = value; }
        }
        private string _uiImage = "";
        [ProtoMember(4, IsRequired = false, Name=@"uiImage", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string uiImage
        {
            get { return _uiImage; }
            set { _uiImage = value; }
        }
        /// <summary>
        /// Resolved through GetScalingSpriteById rather than the UnityAsset lookup used by the
        /// other asset ids.
        /// </summary>
        private string _portrait = "";
        [ProtoMember(5, IsRequired = false, Name=@"portrait", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string portrait
        {
            get { return _portrait; }
            set { _portrait = value; }
        }
        private int _offensivePower = default(int);
        [ProtoMember(6, IsRequired = false, Name=@"offensivePower", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int offensivePower
        {
            get { return _offensivePower; }
            set { _offensivePower = value; }
        }
        /// <summary>
        /// Defaults to 100, not zero. Since that equals the DefaultValue, a value of exactly 100 is
        /// never written.
        /// </summary>
        private float _buildingPathPointHealth = 100f;
        [ProtoMember(7, IsRequired = false, Name=@"buildingPathPointHealth", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(100f)]
        public float buildingPathPointHealth
        {
            get { return _buildingPathPointHealth; }
            set { _buildingPathPointHealth = value; }
        }
        /// <summary>
        /// Carried in the message, but TroopTemplate exposes no property for it.
        /// </summary>
        private com.torvinex.wolf.config.StringKeyStringValuePair[] _extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[]{};
        [ProtoMember(8, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.StringKeyStringValuePair[] extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        /// <summary>
        /// Zero by default, and a zero value is left out of the output.
        /// </summary>
        private float _flightHeight = 0f;
        [ProtoMember(9, IsRequired = false, Name=@"flightHeight", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float flightHeight
        {
            get { return _flightHeight; }
            set { _flightHeight = value; }
        }
        /// <summary>
        /// Both effect ids go through GetUnityAssetById when TroopTemplate's property is read.
        /// </summary>
        private string _deploySquadFx = "";
        [ProtoMember(10, IsRequired = false, Name=@"deploySquadFx", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string deploySquadFx
        {
            get { return _deploySquadFx; }
            set { _deploySquadFx = value; }
        }
        private string _spawnFx = "";
        [ProtoMember(11, IsRequired = false, Name=@"spawnFx", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string spawnFx
        {
            get { return _spawnFx; }
            set { _spawnFx = value; }
        }
        /// <summary>
        /// TroopTemplate.Populate turns each entry into an AnimationTransition, keeping the same
        /// order.
        /// </summary>
        private com.torvinex.wolf.config.AnimationTransitionTO[] _uiDetailAnimations = new com.torvinex.wolf.config.AnimationTransitionTO[]{};
        [ProtoMember(12, IsRequired = false, Name=@"uiDetailAnimations", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.AnimationTransitionTO[] uiDetailAnimations
        {
            get { return _uiDetailAnimations; }
            set { _uiDetailAnimations = value; }
        }
        /// <summary>
        /// Id resolved by TroopTemplate through GetTroopViewById.
        /// </summary>
        private string _view = "";
        [ProtoMember(13, IsRequired = false, Name=@"view", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string view
        {
            get { return _view; }
            set { _view = value; }
        }
        private string _detailPrefab = "";
        [ProtoMember(14, IsRequired = false, Name=@"detailPrefab", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string detailPrefab
        {
            get { return _detailPrefab; }
            set { _detailPrefab = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net a place for unknown fields so they are kept through a re-write.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
