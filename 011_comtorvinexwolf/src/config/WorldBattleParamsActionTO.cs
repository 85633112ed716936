/*
 * Protobuf-net contract for three tri-state battle flags, each a BooleanOrDontCare enum written as
 * a varint. Every flag starts as DontCare, so a message that omits a flag reads back as DontCare
 * rather than as True or False.
 */
namespace com.torvinex.wolf.config
{
		using ProtoBuf;

	
	[global::ProtoBuf.ProtoContract(Name="WorldBattleParamsActionTO")]
	public class WorldBattleParamsActionTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public WorldBattleParamsActionTO() {
		}
		
		/// <summary>
		/// Field numbers start at 2; changing any of them breaks reading of data already written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="loseIfNoTroopsLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BooleanOrDontCare loseIfNoTroopsLeft = BooleanOrDontCare.DontCare;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="showResultScreen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BooleanOrDontCare showResultScreen = BooleanOrDontCare.DontCare;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="winFromCastleDestroy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BooleanOrDontCare winFromCastleDestroy = BooleanOrDontCare.DontCare;
		
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
