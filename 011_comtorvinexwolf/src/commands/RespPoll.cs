/*
 * Field-less reply; its wire body holds only unknown fields kept in the extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPoll")]
	public class RespPoll : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPoll() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
