/*
 * Error incident for a failed bundle load; showing it reloads the bundle with a display and passes
 * a callback that restarts the app.
 */
using com.torvinex.wolf.config;

public class BundleLoadingIncident : WolfErrorIncident {
	private string bundleIdToLoad;

	public BundleLoadingIncident(string bundleId) : base(ErrorID.BundleLoadingFailure) {
		this.bundleIdToLoad = bundleId;
	}

	public override void Show() {
		App.Instance.StartCoroutine(ResourceLoader.Instance.Bundles.LoadBundleWithDisplay(bundleIdToLoad, () => {
			App.Instance.Restart();
		}));
	}
}
