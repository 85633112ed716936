/*
 * Protocol-buffer message for a reward. Tags 1 to 9 hold common reward data, and tags 50 to 59
 * hold one optional sub-message per reward kind, which BaseReward.GetFactory checks in tag order.
 * Field initializers supply the value used when a field is missing from serialized data.
 */
using System;
using ProtoBuf;

/// <summary> Provides easy way to ser/deserialize data as 'object models'.</summary>
namespace com.torvinex.wolf.config
{
	[Serializable, ProtoContract]
	public class BaseRewardTO : IExtensible
	{
		public BaseRewardTO() : base() { }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

		[ProtoMember(1)]
		public float weight = 0f;

		[ProtoMember(2)]
		public string message = "";

		[ProtoMember(3)]
		public int minRank = 0;

		[ProtoMember(4)]
		public int maxRank = 0;

		/// <summary>
		/// Defaults to UnknownRewardSourceType until set from the data or through
		/// BaseReward.sourceType.
		/// </summary>
		[ProtoMember(5)]
		public RewardSourceType sourceType = RewardSourceType.UnknownRewardSourceType;

		[ProtoMember(6)]
		public string sourceId = "";

		[ProtoMember(7)]
		public string imageSmall = "";

		[ProtoMember(8)]
		public string imageLarge = "";

		[ProtoMember(9)]
		public string sourceShopChestId = "";

		/// <summary>
		/// First subtype tag. A new reward kind needs an unused tag and a branch in
		/// BaseReward.GetFactory.
		/// </summary>
		[ProtoMember(50)]
		public TitanLevelRewardTO TitanLevelReward = null;

		[ProtoMember(51)]
		public CurrencyRewardTO CurrencyReward = null;

		[ProtoMember(52)]
		public BattleBoosterRewardTO BattleBoosterReward = null;

		[ProtoMember(53)]
		public AllianceRoleRewardTO AllianceRoleReward = null;

		[ProtoMember(54)]
		public LeagueLevelRewardTO LeagueLevelReward = null;

		[ProtoMember(55)]
		public ChestRewardTO ChestReward = null;

		[ProtoMember(56)]
		public PlayerNameChangeRewardTO PlayerNameChangeReward = null;

		[ProtoMember(57)]
		public BuildingRewardTO BuildingReward = null;

		[ProtoMember(58)]
		public MaterialRewardTO MaterialReward = null;

		[ProtoMember(59)]
		public SwitchRewardTO SwitchReward = null;

	}
}
