/*
 * Reply listing online status entries as a repeated field; the empty-array initializer keeps the
 * field non-null when the server sends none.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespOnlineStatus")]
	public class RespOnlineStatus : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"onlineStatus", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(PlayerOnlineTO[]))]
		public PlayerOnlineTO[] onlineStatus = new PlayerOnlineTO[0];
		
		private IExtension extensionObject;
		
		public RespOnlineStatus() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
