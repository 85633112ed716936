/*
 * Protocol buffer message, read and written by protobuf-net, that carries one battle configuration
 * record: id, castle level and stage, gold bounds, platinum and honor rewards, a chest id, a ghost
 * flag and a win difficulty. Each field's ProtoMember number is its wire tag, so changing a number
 * breaks reading of existing data. Fields marked not required may be absent from a message, and
 * then they keep the initializer values shown here.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	[ProtoContract(Name=@"PVPBattleConfigTO")]
	public class PVPBattleConfigTO : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds fields read from the wire that this class does not declare, so they survive being
		/// written back out; GetExtensionObject creates it lazily.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		public string id = "";
		[ProtoMember(2, IsRequired = false, Name=@"castleLevel", DataFormat = DataFormat.Default)]
		public uint castleLevel = 0;
		[ProtoMember(3, IsRequired = false, Name=@"battleStage", DataFormat = DataFormat.Default)]
		public uint battleStage = 0;
		/// <summary>
		/// ZigZag encoding keeps small negative values short on the wire, so this and the other
		/// ZigZag int fields can carry negatives cheaply. The uint fields above use plain varints.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"minGold", DataFormat = DataFormat.ZigZag)]
		public int minGold = 0;
		[ProtoMember(6, IsRequired = false, Name=@"platinumReward", DataFormat = DataFormat.ZigZag)]
		public int platinumReward = 0;
		[ProtoMember(7, IsRequired = false, Name=@"chest", DataFormat = DataFormat.Default)]
		public string chest = "";
		[ProtoMember(8, IsRequired = false, Name=@"attackWinHonor", DataFormat = DataFormat.ZigZag)]
		public int attackWinHonor = 0;
		[ProtoMember(9, IsRequired = false, Name=@"attackLossHonor", DataFormat = DataFormat.ZigZag)]
		public int attackLossHonor = 0;
		[ProtoMember(10, IsRequired = false, Name=@"defenseWinHonor", DataFormat = DataFormat.ZigZag)]
		public int defenseWinHonor = 0;
		[ProtoMember(11, IsRequired = false, Name=@"defenseLossHonor", DataFormat = DataFormat.ZigZag)]
		public int defenseLossHonor = 0;
		[ProtoMember(12, IsRequired = false, Name=@"maxGold", DataFormat = DataFormat.ZigZag)]
		public int maxGold = 0;
		[ProtoMember(13, IsRequired = false, Name=@"ghost", DataFormat = DataFormat.Default)]
		public bool ghost = false;
		[ProtoMember(14, IsRequired = false, Name=@"winDifficulty", DataFormat = DataFormat.Default)]
		public float winDifficulty = 0f;
		/// <summary>
		/// Tag 100 sits apart from the numbered fields, and the array starts empty rather than
		/// null.
		/// </summary>
		[ProtoMember(100, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public global::com.torvinex.wolf.config.StringKeyStringValuePair[] extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
