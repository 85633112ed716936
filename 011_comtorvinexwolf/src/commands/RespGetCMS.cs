/*
 * Reply carrying one game configuration object under tag 1; with no initializer the field is null
 * on construction and stays null when the tag is absent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetCMS")]
	public class RespGetCMS : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"gameConfig", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.config.GameConfigTO gameConfig;
		
		private IExtension extensionObject;
		
		public RespGetCMS() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
