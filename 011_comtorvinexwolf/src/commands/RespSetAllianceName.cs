/*
 * Reply returning a naming result with no initializer, so both its starting value and its omitted
 * default are the zero value of SetNameResult.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespSetAllianceName")]
	public class RespSetAllianceName : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(SetNameResult))]
		public SetNameResult result;
		
		private IExtension extensionObject;
		
		public RespSetAllianceName() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
