/*
 * Protobuf-net contract for a deploy event: a tri-state spell flag, a deploy id string and a
 * worldBound flag.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldDeployEventTO")]
	public class WorldDeployEventTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldDeployEventTO() {
		}
		
		/// <summary>
		/// isSpell starts as False, not DontCare, so an omitted value reads back as False.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="isSpell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BooleanOrDontCare isSpell = BooleanOrDontCare.False;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="deployId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deployId = "";
		
		/// <summary>
		/// worldBound is a plain bool that reads back as false when omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="worldBound", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool worldBound = false;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
