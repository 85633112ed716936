/*
 * Reply message serialized with protobuf-net that returns an alliance object together with its
 * member list and contest list. Each of the three fields is optional on the wire and independent
 * of the others. The two arrays start empty, so a reply with no members or no contests reads back
 * as zero-length arrays rather than null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespClaimMembership")]
	public class RespClaimMembership : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"alliance", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.AllianceTO alliance = null;
		
		[ProtoMember(2, IsRequired = false, Name=@"members", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.AllianceMemberTO[]))]
		public com.torvinex.wolf.model.AllianceMemberTO[] members = new com.torvinex.wolf.model.AllianceMemberTO[0];
		
		[ProtoMember(3, IsRequired = false, Name=@"contests", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.ContestTO[]))]
		public com.torvinex.wolf.model.ContestTO[] contests = new com.torvinex.wolf.model.ContestTO[0];
		
		private IExtension extensionObject;
		
		public RespClaimMembership() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
