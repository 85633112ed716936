/*
 * Empty protobuf-net reply; any tags it does not recognize are stored in the extension object and
 * written back on reserialization.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespPayForDailyCampaignBattle")]
	public class RespPayForDailyCampaignBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespPayForDailyCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
