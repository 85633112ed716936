/*
 * Protobuf-net message pairing a perk modifier enum (tag 1, varint, default Unassigned) with an
 * optional nested FloatRangeTO (tag 2, null when absent).
 */
namespace com.torvinex.wolf.config
{
	public class PerkModifierRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PerkModifierRequirementTO(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"perkModifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PerkModifierType perkModifier = PerkModifierType.Unassigned;
		
		/* Inclusive range of the value of the modifier
		Min 0
		Max 0
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"valueRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public FloatRangeTO valueRange = null;
		
		/// <summary>
		/// Delegates to protobuf-net's Extensible helper, which creates the store only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
