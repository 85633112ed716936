/*
 * Reply returning past contests as a repeated field. The contract name
 * RespGetAllianceContestHistory, used for schema output, differs from the class name; the tags
 * themselves carry no names.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetAllianceContestHistory")]
	public class RespGetAlllianceContestHistory : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"history", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.ContestTO[]))]
		public com.torvinex.wolf.model.ContestTO[] history = new com.torvinex.wolf.model.ContestTO[0];
		
		private IExtension extensionObject;
		
		public RespGetAlllianceContestHistory() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
