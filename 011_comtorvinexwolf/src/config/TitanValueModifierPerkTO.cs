/*
 * Defines the protobuf-net contract for a titan value modifier perk: three optional fields with
 * defaults, plus an extension slot. A field equal to its default is not written when serializing.
 * A field missing on reading keeps the initializer's value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace com.torvinex.wolf.config
{
    [Serializable, ProtoContract(Name=@"TitanValueModifierPerkTO")]
    public partial class TitanValueModifierPerkTO : ProtoBuf.IExtensible
    {
        public TitanValueModifierPerkTO() {}
        
        /// <summary>
        /// Sent as a varint enum; Unassigned is the value whenever field 1 is absent.
        /// </summary>
        private com.torvinex.wolf.config.PerkModifierType _perkType = PerkModifierType.Unassigned;
        [ProtoMember(1, IsRequired = false, Name=@"perkType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(PerkModifierType.Unassigned)]
        public com.torvinex.wolf.config.PerkModifierType perkType
        {
            get { return _perkType; }
            set { _perkType = value; }
        }
        /// <summary>
        /// FixedSize writes the float as four bytes rather than as a varint.
        /// </summary>
        private float _value = default(float);
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float value
        {
            get { return _value; }
            set { _value = value; }
        }
        private com.torvinex.wolf.config.TitanElementType _titanElement = TitanElementType.TitanElementWildcard;
        [ProtoMember(3, IsRequired = false, Name=@"titanElement", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(TitanElementType.TitanElementWildcard)]
        public com.torvinex.wolf.config.TitanElementType titanElement
        {
            get { return _titanElement; }
            set { _titanElement = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields with unknown numbers, so they survive a read and re-write.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
