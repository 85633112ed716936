using com.torvinex.wolf.config;

/// <summary>An event used as a trigger to show a Dialog with the same layout/behaviour as the base Titan Element Browser dialog</summary>
public struct OnShowTitanElementBrowser {
	public OnShowTitanElementBrowser(PlayerTitans titans, PlayerTimeLimitedTitans timeLimitedTitans) : this() {
		// The dialog asset is captured from config at construction, and this event carries no
		// element or selection.
		DialogAsset = Config.Shared.uiConfig.titanElementBrowserDialog;

		Titans = titans;
		TimeLimitedTitans = timeLimitedTitans;
	}

	public UnityAsset DialogAsset { get; private set; }

	public PlayerTitans Titans { get; private set; }
	public PlayerTimeLimitedTitans TimeLimitedTitans { get; private set; }
}
