/*
 * Event value carrying a UnityAsset as DialogAsset, read-only after construction.
 */
using com.torvinex.wolf.config;

public struct OnShowDialog {
	public OnShowDialog(UnityAsset asset) : this() {
		DialogAsset = asset;
	}

	public UnityAsset DialogAsset { get; private set; }
}
