/*
 * Protobuf-net container that acts as a choice among five event kinds, each an optional nested
 * message at fields 1 to 5. More than one may be set in the stream; WorldEvent.GetFactory reads
 * them in field order and uses the first non-null one.
 */
namespace com.torvinex.wolf.config
{
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name="WorldEventTO")]
	public class WorldEventTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldEventTO() {
		}
		
		/// <summary>
		/// Field numbers identify each kind on the wire, so renumbering or reusing one breaks data
		/// written earlier. A new kind needs a new number and a matching branch in
		/// WorldEvent.GetFactory.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="WorldGameEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.WorldGameEventTO WorldGameEvent = null;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="WorldEntityEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.WorldEntityEventTO WorldEntityEvent = null;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="EvaluateContextEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.EvaluateContextEventTO EvaluateContextEvent = null;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="WorldDeployEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.WorldDeployEventTO WorldDeployEvent = null;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="WorldManaChangeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::com.torvinex.wolf.config.WorldManaChangeEventTO WorldManaChangeEvent = null;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
