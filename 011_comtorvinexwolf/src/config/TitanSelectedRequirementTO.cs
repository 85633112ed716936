/*
 * Protobuf-net message holding one titan id under field 1. A new instance starts with an empty
 * string, and unknown fields are kept through IExtensible.
 */
namespace com.torvinex.wolf.config
{
	using System;
	using ProtoBuf;
	
	[Serializable, ProtoContract(Name=@"TitanSelectedRequirementTO")]
	public class TitanSelectedRequirementTO : global::ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"titan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string titan = "";
		public TitanSelectedRequirementTO() {}
			
		#region IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
}
