/*
 * Reply returning a list of alliance search entries as a repeated field under tag 1. The array
 * starts empty, so a reply with no entries yields a zero-length array rather than null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFindAlliance")]
	public class RespFindAlliance : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"allianceSearch", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(com.torvinex.wolf.model.AllianceSearchTO[]))]
		public com.torvinex.wolf.model.AllianceSearchTO[] allianceSearch = new com.torvinex.wolf.model.AllianceSearchTO[0];
		
		private IExtension extensionObject;
		
		public RespFindAlliance() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
