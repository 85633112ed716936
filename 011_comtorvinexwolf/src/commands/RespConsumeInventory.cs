/*
 * Empty protobuf-net reply; receiving it carries no data, and any unrecognized tags are kept in
 * the extension object for reserialization.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespConsumeInventory")]
	public class RespConsumeInventory : IExtensible
	{
		private IExtension extensionObject;
		
		public RespConsumeInventory() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
