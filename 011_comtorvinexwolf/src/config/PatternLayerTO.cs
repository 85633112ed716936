/*
 * Protobuf-net message for a pattern layer: a required id, an optional image id and server
 * key-value extensions at tags 1 to 3.
 */
namespace com.torvinex.wolf.config
{
	public class PatternLayerTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/* id
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id;
		
		/* image
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string image = "";
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		/// <summary>
		/// id has no initializer, so it is null on a new instance until it is set or read from
		/// input, while image and extensions start empty.
		/// </summary>
		public PatternLayerTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
