/*
 * Reply with no declared fields; protobuf-net writes only the unknown tags its extension object
 * has kept from reading.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespSetInAppPurchaseTimelines")]
	public class RespSetInAppPurchaseTimelines : IExtensible
	{
		private IExtension extensionObject;
		
		public RespSetInAppPurchaseTimelines() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
