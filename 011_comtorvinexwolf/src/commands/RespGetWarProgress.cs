/*
 * Reply carrying war progress items under tag 1 as a repeated submessage field. The empty-array
 * initializer lets callers iterate the result without a null check when no items were sent.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetWarProgress")]
	public class RespGetWarProgress : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"warProgress", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.WarProgressItemTO[]))]
		public com.torvinex.wolf.model.WarProgressItemTO[] warProgress = new com.torvinex.wolf.model.WarProgressItemTO[0];
		
		private IExtension extensionObject;
		
		public RespGetWarProgress() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
