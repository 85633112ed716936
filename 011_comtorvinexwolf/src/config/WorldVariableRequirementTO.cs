/*
 * Protobuf-net contract pairing a variable key at field 3 with an optional FloatRangeTO at field
 * 4. The range is null when absent, which WorldVariableRequirement checks before creating its
 * FloatRange.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldVariableRequirementTO")]
	public class WorldVariableRequirementTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldVariableRequirementTO() {
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key = "";
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="range", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.FloatRangeTO range = null;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
