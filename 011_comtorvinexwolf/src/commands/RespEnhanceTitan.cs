/*
 * Reply carrying a single titan level object in tag 1; the field has no initializer, so it is null
 * until a message containing that tag is read.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespEnhanceTitan")]
	public class RespEnhanceTitan : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"titan", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.TitanLevelTO titan;
		
		private IExtension extensionObject;
		
		public RespEnhanceTitan() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
