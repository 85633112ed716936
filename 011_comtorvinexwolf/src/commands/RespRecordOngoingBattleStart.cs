/*
 * Field-less reply message; when serialized it emits only unknown fields that the extension object
 * has retained.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRecordOngoingBattleStart")]
	public class RespRecordOngoingBattleStart : IExtensible
	{
		private IExtension extensionObject;
		
		public RespRecordOngoingBattleStart() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
