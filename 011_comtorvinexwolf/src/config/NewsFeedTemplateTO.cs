/*
 * Protobuf-net message for a news feed template: a required id, two prefab ids that
 * NewsFeedTemplate resolves through GameConfig, and server key-value extensions.
 */
namespace com.torvinex.wolf.config
{
	public class NewsFeedTemplateTO : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Created on demand by protobuf-net through GetExtensionObject to hold undeclared tags, so
		/// they are written back out with the message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/* id
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id;
		
		/* Feed's layout
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feedPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string feedPrefab = "";
		
		/* Alert premade's layout
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"alertPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string alertPrefab = "";
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		/// <summary>
		/// Only id lacks an initializer, so a newly constructed instance has a null id while the
		/// other fields start empty.
		/// </summary>
		public NewsFeedTemplateTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
