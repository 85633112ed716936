/*
 * Reply bundling three independent optional objects: a battle result, a village layout from the
 * config namespace, and titan levels. Each is null by default; a null member is skipped on write
 * and stays null on read, so callers must check each one.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.commands
{
	[Serializable, ProtoContract(Name=@"RespReplay")]
	public class RespReplay : IExtensible
	{
		[ProtoMember(1, IsRequired = false, Name=@"battleResult", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.BattleResultTO battleResult = null;
		
		[ProtoMember(2, IsRequired = false, Name=@"villageLayout", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.config.VillageLayoutTO villageLayout = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"titanLevels", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public com.torvinex.wolf.model.TitanLevelsTO titanLevels = null;
		
		private IExtension extensionObject;
		
		public RespReplay() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
