/*
 * Reply carrying alliance members as a repeated submessage field; with no members nothing is
 * written for tag 1 and the reader keeps the initializer's empty array.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetAllianceMembers")]
	public class RespGetAllianceMembers : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"members", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.AllianceMemberTO[]))]
		public com.torvinex.wolf.model.AllianceMemberTO[] members = new com.torvinex.wolf.model.AllianceMemberTO[0];
		
		private IExtension extensionObject;
		
		public RespGetAllianceMembers() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
