/*
 * Defines the protobuf-net contract for a troop modifier perk. It holds a perk type, an integer
 * value and three optional string ids naming a troop, a banner and an upgrade path. All fields are
 * optional and are left out of the output when they hold their default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TroopModifierPerkTO")]
    public partial class TroopModifierPerkTO : ProtoBuf.IExtensible
    {
        public TroopModifierPerkTO() {}
        
        /// <summary>
        /// Unassigned is both the initial value and the declared default, so an absent field reads
        /// as Unassigned.
        /// </summary>
        private com.torvinex.wolf.config.PerkModifierType _perkType = PerkModifierType.Unassigned;
        [ProtoMember(1, IsRequired = false, Name=@"perkType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(PerkModifierType.Unassigned)]
        public com.torvinex.wolf.config.PerkModifierType perkType
        {
            get { return _perkType; }
            set { _perkType = value; }
        }
        private string _troopType = "";
        [ProtoMember(2, IsRequired = false, Name=@"troopType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string troopType
        {
            get { return _troopType; }
            set { _troopType = value; }
        }
        /// <summary>
        /// ZigZag encoding keeps small negative values short: -1 is sent as 1 and 1 as 2, whereas
        /// plain two's complement would spend ten bytes on -1.
        /// </summary>
        private int _value = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _banner = "";
        [ProtoMember(4, IsRequired = false, Name=@"banner", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string banner
        {
            get { return _banner; }
            set { _banner = value; }
        }
        private string _upgradePath = "";
        [ProtoMember(5, IsRequired = false, Name=@"upgradePath", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string upgradePath
        {
            get { return _upgradePath; }
            set { _upgradePath = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Stores unknown fields read from the wire so that re-serializing keeps them.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
