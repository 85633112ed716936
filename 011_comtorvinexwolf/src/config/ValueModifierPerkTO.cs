/*
 * Protobuf-net message pairing a PerkModifierType with a float. The enum defaults to Unassigned
 * and is written, as a varint of its underlying value, only when it differs from that. The float
 * defaults to 0f and is written as four bytes only when non-zero.
 */
namespace com.torvinex.wolf.config
{
	using ProtoBuf;

	[ProtoContract(Name=@"ValueModifierPerkTO")]
	public class ValueModifierPerkTO : IExtensible
	{
		private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name=@"perkType", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(PerkModifierType.Unassigned)]
		public PerkModifierType perkType = PerkModifierType.Unassigned;
		
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValueAttribute(0F)]
		public float value = 0f;
		
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
}
}
