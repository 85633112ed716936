/*
 * Protobuf-net reply without fields; only unknown tags held in the extension object are
 * serialized.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespNewPlayer")]
	public class RespNewPlayer : IExtensible
	{
		private IExtension extensionObject;
		
		public RespNewPlayer() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
