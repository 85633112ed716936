/*
 * Defines the protobuf-net contract for how a troop is shown. It covers scale, walk speed,
 * animation transition settings, per-context display caps, health bar placement, batching, and
 * death removal timing and overlay, plus an id and extensions. Most floats default to 1 and are
 * stored FixedSize as four bytes. The defaults are repeated in DefaultValue attributes, so
 * unchanged fields are left out when writing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TroopViewTO")]
    public partial class TroopViewTO : ProtoBuf.IExtensible
    {
        public TroopViewTO() {}
        
        /// <summary>
        /// The only required field in this message, so it is written even when it holds its
        /// default.
        /// </summary>
        private string _id = "";
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A value of 1 equals the default and is left out of the output, so an unscaled view costs
        /// no bytes for this field.
        /// </summary>
        private float _scaleFactor = 1f;
        [ProtoMember(2, IsRequired = false, Name=@"scaleFactor", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float scaleFactor
        {
            get { return _scaleFactor; }
            set { _scaleFactor = value; }
        }
        private float _walkPlaybackSpeed = 1f;
        [ProtoMember(3, IsRequired = false, Name=@"walkPlaybackSpeed", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float walkPlaybackSpeed
        {
            get { return _walkPlaybackSpeed; }
            set { _walkPlaybackSpeed = value; }
        }
        /// <summary>
        /// This field, maxPendingTime and forceTransition are carried in the message but have no
        /// TroopView property.
        /// </summary>
        private int _transitionPriority = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"transitionPriority", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int transitionPriority
        {
            get { return _transitionPriority; }
            set { _transitionPriority = value; }
        }
        private float _transitionLength = 1f;
        [ProtoMember(5, IsRequired = false, Name=@"transitionLength", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float transitionLength
        {
            get { return _transitionLength; }
            set { _transitionLength = value; }
        }
        private float _maxPendingTime = 1f;
        [ProtoMember(6, IsRequired = false, Name=@"maxPendingTime", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float maxPendingTime
        {
            get { return _maxPendingTime; }
            set { _maxPendingTime = value; }
        }
        /// <summary>
        /// False by default; only true is written.
        /// </summary>
        private bool _forceTransition = default(bool);
        [ProtoMember(7, IsRequired = false, Name=@"forceTransition", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool forceTransition
        {
            get { return _forceTransition; }
            set { _forceTransition = value; }
        }
        /// <summary>
        /// A repeated int without IsPacked, so protobuf-net writes each element as its own tagged
        /// varint. An absent field leaves the empty array.
        /// </summary>
        private int[] _maxInHomeCanvas = new int[]{};
        [ProtoMember(8, IsRequired = false, Name=@"maxInHomeCanvas", DataFormat = DataFormat.TwosComplement)]
        public int[] maxInHomeCanvas
        {
            get { return _maxInHomeCanvas; }
            set { _maxInHomeCanvas = value; }
        }
        /// <summary>
        /// Same encoding as maxInHomeCanvas; TroopView hands out this array as is.
        /// </summary>
        private int[] _maxPerSquadYard = new int[]{};
        [ProtoMember(9, IsRequired = false, Name=@"maxPerSquadYard", DataFormat = DataFormat.TwosComplement)]
        public int[] maxPerSquadYard
        {
            get { return _maxPerSquadYard; }
            set { _maxPerSquadYard = value; }
        }
        private com.torvinex.wolf.config.StringKeyStringValuePair[] _extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[]{};
        [ProtoMember(10, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
        public com.torvinex.wolf.config.StringKeyStringValuePair[] extensions
        {
            get { return _extensions; }
            set { _extensions = value; }
        }
        /// <summary>
        /// Defaults to 0 while healthBarSize below defaults to 1, so a view message without either
        /// field gives offset 0 and size 1.
        /// </summary>
        private float _healthBarOffset = 0f;
        [ProtoMember(11, IsRequired = false, Name=@"healthBarOffset", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float healthBarOffset
        {
            get { return _healthBarOffset; }
            set { _healthBarOffset = value; }
        }
        private float _healthBarSize = 1f;
        [ProtoMember(12, IsRequired = false, Name=@"healthBarSize", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float healthBarSize
        {
            get { return _healthBarSize; }
            set { _healthBarSize = value; }
        }
        /// <summary>
        /// Starts true. Because the default is true, only a false value is written, and an absent
        /// field reads as true.
        /// </summary>
        private bool _useBatching = true;
        [ProtoMember(13, IsRequired = false, Name=@"useBatching", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(true)]
        public bool useBatching
        {
            get { return _useBatching; }
            set { _useBatching = value; }
        }
        /// <summary>
        /// Zero by default; TroopView passes it on unchanged.
        /// </summary>
        private float _deathRemovalDelay = 0f;
        [ProtoMember(14, IsRequired = false, Name=@"deathRemovalDelay", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float deathRemovalDelay
        {
            get { return _deathRemovalDelay; }
            set { _deathRemovalDelay = value; }
        }
        /// <summary>
        /// Id resolved through GetUnityAssetById by TroopView's deathRemovalOverlay property.
        /// </summary>
        private string _deathRemovalOverlay = "";
        [ProtoMember(15, IsRequired = false, Name=@"deathRemovalOverlay", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string deathRemovalOverlay
        {
            get { return _deathRemovalOverlay; }
            set { _deathRemovalOverlay = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns stored unknown-field data, creating the holder only when asked.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
