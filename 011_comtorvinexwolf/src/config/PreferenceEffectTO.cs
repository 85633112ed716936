/*
 * Protobuf-net message holding one repeated string field, preferences (tag 1), initialised to an
 * empty array, plus an extension store for unknown tags.
 */
namespace com.torvinex.wolf.config
{
	public class PreferenceEffectTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		public PreferenceEffectTO(){}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"preferences", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] preferences = new string[0];
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
