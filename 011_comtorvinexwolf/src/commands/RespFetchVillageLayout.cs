/*
 * Reply wrapping one village snapshot object under tag 1; when the sender leaves it null nothing
 * is written for the tag and the reader's field stays null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespFetchVillageLayout")]
	public class RespFetchVillageLayout : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"villageSnapshot", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.VillageSnapshotTO villageSnapshot = null;
		
		private IExtension extensionObject;
		
		public RespFetchVillageLayout() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
