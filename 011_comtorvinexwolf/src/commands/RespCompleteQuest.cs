/*
 * Field-less protobuf-net reply whose serialized form holds nothing but the unknown fields
 * retained in its extension object.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespCompleteQuest")]
	public class RespCompleteQuest : IExtensible
	{
		private IExtension extensionObject;
		
		public RespCompleteQuest() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
