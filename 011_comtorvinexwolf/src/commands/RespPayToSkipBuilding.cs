/*
 * Field-less reply whose serialized form is empty apart from unrecognized tags carried in the
 * extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayToSkipBuilding")]
	public class RespPayToSkipBuilding : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayToSkipBuilding() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
