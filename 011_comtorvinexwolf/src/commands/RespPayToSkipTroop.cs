/*
 * Reply that defines no fields, so it serializes to nothing beyond preserved unknown tags.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayToSkipTroop")]
	public class RespPayToSkipTroop : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayToSkipTroop() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
