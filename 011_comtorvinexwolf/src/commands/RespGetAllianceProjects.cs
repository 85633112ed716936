/*
 * Reply returning project status entries as a repeated field under tag 1. Zero entries produce no
 * bytes for the tag, and the reader sees the initializer's empty array, not null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetAllianceProjects")]
	public class RespGetAllianceProjects : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"projects", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.AllianceProjectStatusTO[]))]
		public com.torvinex.wolf.model.AllianceProjectStatusTO[] projects = new com.torvinex.wolf.model.AllianceProjectStatusTO[0];
		
		private IExtension extensionObject;
		
		public RespGetAllianceProjects() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
