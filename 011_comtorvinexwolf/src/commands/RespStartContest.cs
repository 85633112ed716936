/*
 * Reply carrying a start status and, separately, a contest object. The status is a varint enum
 * whose zero value is never written, and the contest stays null unless tag 2 is present.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespStartContest")]
	public class RespStartContest : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(StartStatus))]
		public StartStatus status;
		
		[ProtoMember(2, IsRequired = false, Name=@"contest", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.ContestTO contest = null;
		
		private IExtension extensionObject;
		
		public RespStartContest() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
