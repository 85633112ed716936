/*
 * Field-less reply message; serialization writes only unknown fields held in the extension object,
 * if there are any.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFinishTroop")]
	public class RespFinishTroop : IExtensible
	{
		private IExtension extensionObject;
		
		public RespFinishTroop() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
