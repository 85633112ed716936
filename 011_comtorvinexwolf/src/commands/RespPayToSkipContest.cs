/*
 * Reply without fields of its own; only unknown tags kept through the extension object appear when
 * it is serialized.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayToSkipContest")]
	public class RespPayToSkipContest : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayToSkipContest() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
