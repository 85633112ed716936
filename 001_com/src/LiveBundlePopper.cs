/*
 * Opens a live-ops bundle purchase dialog automatically from a polled Update. A timestamp gates
 * each check; SetParent seeds it from device settings, and a shown popup saves it back, so the
 * cooldown carries over between sessions. Several gates run in order, and only some of them push
 * the next check time forward.
 */
using com.torvinex.wolf.commands;
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class LiveBundlePopper : PlayerComponent
{
  private bool hasJustShownLiveBundle = false;
  private long nextUpdateTime;



  public LiveBundlePopper()
  {
  }


  public override void SetParent(PlayerProfile profile)
  {
    base.SetParent(profile);
    nextUpdateTime = DeviceSettings.LiveOpsBundlePopTimestamp;
  }

  public void Update()
  {
    var now = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
    // These three early returns leave nextUpdateTime unchanged, so the check repeats on the next
    // Update until no dialog is open and no scene change is under way.
    if (nextUpdateTime > now)
    {
      return;
    }

    if (RootUI.Instance.HasDialog)
    {
      return;
    }

    if (!Session.Exists
        || Session.Instance.Scenes.TravellingOrTransitioning)
    {
      return;
    }

    // Past this point, a rejection by a later gate waits 5000 ms before the next check.
    nextUpdateTime = now + 5000;

    if (Profile != null
        && !Profile.Info.TutorialFinished)
    {
      return;
    }

    if (!FeatureFlags.CheckFlag("liveBundlePopupEnabled", false))
    {
      return;
    }

    if (Config.Shared.globals.liveBundlePopupRequirement != null)
    {
      if (!Requirements.Eval(Config.Shared.globals.liveBundlePopupRequirement))
      {
        return;
      }
    }

    var bundle = Config.LiveHandle.GetLiveOpsBundleToShowOnHud(Config.Shared, ShopCategoryDialog.DebugLiveOpsBundles());

    if (bundle != null)
    {
      var arr = Config.Shared.globals.liveBundlePopupIntervalSeconds;
      if (arr != null)
      {
        int secondsInterval = arr.Resolve(-1);
        // A non-positive interval leaves the 5 s retry in place and shows nothing; e.g. 3600 gives
        // now + 3,600,000 ms.
        if (secondsInterval > 0)
        {
          nextUpdateTime = now + secondsInterval * 1000;
          // The flag is only ever set here, never reset.
          this.hasJustShownLiveBundle = true;
          DeviceSettings.LiveOpsBundlePopTimestamp = nextUpdateTime;
          EnvironmentPrefs.Save();
          LiveOpsBundleDialog.ShowPurchase(bundle, "automatic");
        }
      }
    }
  }


  public bool HasJustShownLiveBundle
  {
    get
    {
      return hasJustShownLiveBundle;
    }
  }
}
