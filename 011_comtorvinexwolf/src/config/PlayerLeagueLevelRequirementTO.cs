/*
 * Protobuf-net message with one optional nested IntRangeTO at tag 1, null when absent, plus an
 * extension store for unknown tags.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerLeagueLevelRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PlayerLeagueLevelRequirementTO(){}
		/* Inclusive range of the value of the player's level
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public IntRangeTO levelRange = null;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
