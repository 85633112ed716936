/*
 * Wraps a BaseRewardTO and builds reward subtypes. GetFactory picks a stub from the first
 * sub-message that is set, a plain BaseReward is the fallback, and Populate stores the transfer
 * object. CreateStub only builds the object. CreateAndPopulate also populates it, which is the
 * step that sets a subtype's own transfer object.
 */
using ProtoBuf;

/// <summary> Provides fast read access to all attributes. </summary>
namespace com.torvinex.wolf.config
{   
	public class BaseReward
	{
		
		protected GameConfig root = null;
		public BaseRewardTO baseRewardTO;

		protected BaseReward(GameConfig root, BaseRewardTO baseRewardTO)
		{
			this.root = root;
			this.baseRewardTO = baseRewardTO;
		}

		public int minRank{
			get {
				return baseRewardTO.minRank;
			}
		}

		public int maxRank{
			get {
				return baseRewardTO.maxRank;
			}
		}

		/// <summary>
		/// Write-only. Assigning writes straight into the wrapped transfer object, so any other
		/// holder of the same BaseRewardTO sees the change; sourceId below works the same way.
		/// </summary>
		public RewardSourceType sourceType{
			set {
				baseRewardTO.sourceType = value;
			}
		}

		public string sourceId{
			set {
				baseRewardTO.sourceId = value;
			}
		}

		/// <summary>
		/// A null id gives null; otherwise the asset is looked up through root on each read.
		/// </summary>
		public UnityAsset imageSmall{
			get {
				return baseRewardTO.imageSmall == null ? null : root.GetUnityAssetById(baseRewardTO.imageSmall);
			}
		}

		public UnityAsset imageLarge{
			get {
				return baseRewardTO.imageLarge == null ? null : root.GetUnityAssetById(baseRewardTO.imageLarge);
			}
		}

		/// <summary>
		/// Returns an unpopulated stub. For a subtype such as BattleBoosterReward, its own transfer
		/// object stays null until Populate is called.
		/// </summary>
		public static BaseReward CreateStub(GameConfig root, BaseRewardTO baseRewardTO)
		{
			BaseReward reward = null;

			if (baseRewardTO != null)
			{
				reward = GetFactory(root, baseRewardTO);
				if (reward == null)
				{
					reward = new BaseReward(root, baseRewardTO);
				}
			}

			return reward;
		}

		/// <summary>
		/// Makes the same choice as CreateStub, then calls Populate with the same transfer object.
		/// Null input returns null.
		/// </summary>
		public static BaseReward CreateAndPopulate(GameConfig root, BaseRewardTO baseRewardTO)
		{
			BaseReward reward = null;

			if (baseRewardTO != null)
			{
				reward = GetFactory(root, baseRewardTO);
				if (reward == null)
				{
					reward = new BaseReward(root, baseRewardTO);
				}

				if(reward != null)
				{
					reward.Populate(baseRewardTO);
				}	
			}

			return reward;
		}
		
		/// <summary>
		/// Checks run from TitanLevelReward down to SwitchReward, and the first non-null one
		/// decides the subtype.
		/// </summary>
		private static BaseReward GetFactory(GameConfig root, BaseRewardTO baseRewardTO)
		{
			if(baseRewardTO.TitanLevelReward != null)
			{
				return TitanLevelReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.CurrencyReward != null)
			{
				return CurrencyReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.BattleBoosterReward != null)
			{
				return BattleBoosterReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.AllianceRoleReward != null)
			{
				return AllianceRoleReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.LeagueLevelReward != null)
			{
				return LeagueLevelReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.ChestReward != null)
			{
				return ChestReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.PlayerNameChangeReward != null)
			{
				return PlayerNameChangeReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.BuildingReward != null)
			{
				return BuildingReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.MaterialReward != null)
			{
				return MaterialReward.CreateStub(root, baseRewardTO);
			}
			else if(baseRewardTO.SwitchReward != null)
			{
				return SwitchReward.CreateStub(root, baseRewardTO);
			}


			return null;
			
		}

		public virtual void Populate(BaseRewardTO baseRewardTO)
		{
			this.baseRewardTO = baseRewardTO;
		}
	}
}
