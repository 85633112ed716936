/*
 * Reply returning a naming result as a varint enum. UnknownSetNameResult is both initializer and
 * declared default, so it is never written and an absent tag reads back as that value.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespNameVillage")]
	public class RespNameVillage : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(SetNameResult.UnknownSetNameResult)]
		public SetNameResult result = SetNameResult.UnknownSetNameResult;
		
		private IExtension extensionObject;
		
		public RespNameVillage() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
