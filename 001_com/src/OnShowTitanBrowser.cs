using com.torvinex.wolf.config;

/// <summary>An event used as a trigger to show a Dialog with the same layout/behaviour as the base titan browser</summary>
public struct OnShowTitanBrowser {
	public OnShowTitanBrowser(PlayerTitans titans, PlayerTimeLimitedTitans timeLimitedTitans, TitanElementType element, TitanTemplate selectedTitan = null) : this() {
		// The dialog asset is captured from config when the event is built, so later config
		// changes do not affect it.
		DialogAsset = Config.Shared.uiConfig.titanBrowserDialog;

		Titans = titans;
		TimeLimitedTitans = timeLimitedTitans;
		Element = element;
		// SelectedTitan may be null, which is its default.
		SelectedTitan = selectedTitan;
	}

	public UnityAsset DialogAsset { get; private set; }

	public PlayerTitans Titans { get; private set; }
	public PlayerTimeLimitedTitans TimeLimitedTitans { get; private set; }
	public TitanElementType Element { get; private set; }
	public TitanTemplate SelectedTitan { get; private set; }
}
