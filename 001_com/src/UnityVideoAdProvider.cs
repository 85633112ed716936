/*
 * Adapts Unity Ads to IVideoAdProvider and reports progress on an EventBus. Initialize must run
 * first, because Show and the result callback fire through the bus stored there.
 */
using UnityEngine.Advertisements;

public class UnityVideoAdProvider : IVideoAdProvider
{
	#region IVideoAdProvider implementation
	public void Initialize(com.torvinex.eventbus.EventBus eventBus)
	{
		this.eventBus = eventBus;
		Advertisement.Initialize(gameId, testMode);
	}

	public bool IsReady()
	{
		return Advertisement.IsReady();
	}

	public void Show()
	{
		var options = new ShowOptions{ resultCallback = VideoAdCallback };

		// Available is fired before Show and Started after it returns. Finished, Skipped or Failed
		// arrive later through VideoAdCallback.
		eventBus.Fire(new OnVideoAdAvailable());
		Advertisement.Show(string.Empty, options);
		eventBus.Fire(new OnVideoAdStarted());
	}
	#endregion

	private void VideoAdCallback(ShowResult result)
	{
		// Any ShowResult outside the three cases fires no event.
		switch (result)
		{
			case ShowResult.Finished:
				eventBus.Fire(new OnVideoAdFinished());
				break;
			case ShowResult.Skipped:
				eventBus.Fire(new OnVideoAdSkipped());
				break;
			case ShowResult.Failed:
				eventBus.Fire(new OnVideoAdFailed());
				break;
		}
	}

	public void EnableLogging(bool enabled)
	{
		Advertisement.debugLevel = enabled ? Advertisement.DebugLevel.Debug : Advertisement.DebugLevel.None;
	}

	const string gameId = "YOUR_UNITY_ADS_GAME_ID";
	const bool testMode = true;

	private com.torvinex.eventbus.EventBus eventBus;
}
