/*
 * Field-less protobuf-net reply; any tags it does not know are stored in the extension object and
 * emitted again on write.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespSaveDailyCampaignBattle")]
	public class RespSaveDailyCampaignBattle : IExtensible
	{
		private IExtension extensionObject;
		
		public RespSaveDailyCampaignBattle() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
