/*
 * Reply that carries no fields; unknown tags read into it are kept in the extension object and
 * written back out.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespRecordOngoingBattleInput")]
	public class RespRecordOngoingBattleInput : IExtensible
	{
		private IExtension extensionObject;
		
		public RespRecordOngoingBattleInput() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
