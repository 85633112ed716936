/*
 * Dialog that clears its loading label when the daily loader loads, and shows a translated offline
 * message when it fails.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class DailyLeaderboardResultDialog : BaseDialog {

	public DailyLeaderboardLoader Loader;
	public UILabel LoadingScreen;

	public void Awake()
	{
		Loader.Loaded += delegate {
			PopulateUtil.Activate(LoadingScreen, "");
		};

		Loader.Failed += () => {
			PopulateUtil.Activate(LoadingScreen, Lang.Tran("offline"));
		};
	}
}
