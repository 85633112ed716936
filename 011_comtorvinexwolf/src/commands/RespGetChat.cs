/*
 * Reply returning chat notifications as a repeated field; the array begins empty, so a reply
 * without the tag and a reply with zero notifications read back identically.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespGetChat")]
	public class RespGetChat : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"chatNotifications", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(NotificationTO[]))]
		public NotificationTO[] chatNotifications = new NotificationTO[0];
		
		private IExtension extensionObject;
		
		public RespGetChat() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
