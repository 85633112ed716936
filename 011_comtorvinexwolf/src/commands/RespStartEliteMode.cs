/*
 * Reply with a two-field layout: a StartStatus varint in tag 1 and a contest object in tag 2. The
 * status's zero value is not sent, and the contest stays null when its tag is absent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespStartEliteMode")]
	public class RespStartEliteMode : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(StartStatus))]
		public StartStatus status;
		
		[ProtoMember(2, IsRequired = false, Name=@"contest", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.ContestTO contest = null;
		
		private IExtension extensionObject;
		
		public RespStartEliteMode() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
