using com.torvinex.wolf.config;

/// <summary>An event used as a trigger to show a Dialog with the same layout/behaviour as the base gatcha details dialog</summary>
public struct OnShowGachaDetails {
	/// <summary>
	/// Each constructor fills one source and leaves the other two null. The Has flags tell handlers
	/// which one was given.
	/// </summary>
	public OnShowGachaDetails(ChestReward reward) : this() {
		Reward = reward;
	}

	public OnShowGachaDetails(ShopChestItem shopChest) : this() {
		ShopChest = shopChest;
	}

	public OnShowGachaDetails(ClientChestTemplate clienChest) : this() {
		ClientChest = clienChest;
	}

	/// <summary>
	/// The asset is read from config on every access rather than stored.
	/// </summary>
	public UnityAsset DialogAsset { get { return Config.Shared.uiConfig.gachaDetails; } }

	public ChestReward Reward { get; private set; }
	public bool HasReward { get { return Reward != null; } }

	public ShopChestItem ShopChest { get; private set; }
	public bool HasShopChest { get { return ShopChest != null; } }

	public ClientChestTemplate ClientChest { get; private set; }
	public bool HasClientChest { get { return ClientChest != null; } }
}
