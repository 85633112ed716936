/*
 * Protobuf-net message naming the titan for a titan level reward by its id string. Unknown fields
 * are kept through IExtensible.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanLevelRewardTO")]
	public class TitanLevelRewardTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(2, IsRequired = false, Name=@"titan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string titan = "";
		public TitanLevelRewardTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
