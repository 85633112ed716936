/*
 * Protobuf-net message for a mastery path: an id, the ordered star entries, and string key-value
 * pairs named extensions. Those pairs are ordinary data, separate from the IExtensible store in
 * extensionObject that keeps fields this class does not declare.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanMasteryPathTO")]
	public class TitanMasteryPathTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id = "";
		[ProtoMember(2, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TitanStarTemplateTO[] stars = new TitanStarTemplateTO[0];
		[ProtoMember(3, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		public TitanMasteryPathTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
