/*
 * Admin response with a nested battle result in field 2 and a village layout in field 3. No member
 * uses number 1.
 */
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.admin {
[ProtoContract(IgnoreListHandling=true)]
public partial class RespLoadTestBattle : IExtensible {
	[ProtoMember(2, IsRequired=false, Name=@"battleResult", DataFormat = DataFormat.Default)]
	public BattleResultTO battleResult;
	
	/// <summary>
	/// The serializer fills and writes this field as raw bytes through the raksha item parser, not
	/// through a nested message reader.
	/// </summary>
	[ProtoMember(3, IsRequired=false, Name=@"villageLayout", DataFormat = DataFormat.Default)]
	public VillageLayoutTO villageLayout;
	private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
