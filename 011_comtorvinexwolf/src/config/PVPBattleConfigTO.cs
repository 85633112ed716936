using ProtoBuf;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Gold bounds, defense honor, ghost and winDifficulty are deserialized but not exposed by
	/// PVPBattleConfig.
	/// </summary>
	public class PVPBattleConfigTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public string id = "";
		public uint castleLevel = 0;
		public uint battleStage = 0;
		public int minGold = 0;
		public int platinumReward = 0;
		public string chest = "";
		public int attackWinHonor = 0;
		public int attackLossHonor = 0;
		public int defenseWinHonor = 0;
		public int defenseLossHonor = 0;
		public int maxGold = 0;
		public bool ghost = false;
		public float winDifficulty = 0f;
		public global::com.torvinex.wolf.config.StringKeyStringValuePair[] extensions = new com.torvinex.wolf.config.StringKeyStringValuePair[0];
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
