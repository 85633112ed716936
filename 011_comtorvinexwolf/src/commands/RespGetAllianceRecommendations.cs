/*
 * Reply holding a list of alliance objects in tag 1. Each element is written as its own
 * length-prefixed submessage, and an empty list leaves the field as a zero-length array.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetAllianceRecommendations")]
	public class RespGetAllianceRecommendations : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"alliances", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.AllianceTO[]))]
		public com.torvinex.wolf.model.AllianceTO[] alliances = new com.torvinex.wolf.model.AllianceTO[0];
		
		private IExtension extensionObject;
		
		public RespGetAllianceRecommendations() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
