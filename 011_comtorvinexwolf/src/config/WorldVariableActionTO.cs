/*
 * Protobuf-net contract for a variable change: key at field 3, mode at field 4 as a varint, and
 * value at field 5 as a four-byte float.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldVariableActionTO")]
	public class WorldVariableActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldVariableActionTO() {
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key = "";
		
		/// <summary>
		/// When omitted, mode reads back as Add and value as 0, so a message with only a key yields
		/// Add with value 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public WorldVariableMode mode = WorldVariableMode.Add;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float value = 0f;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
