/*
 * Keeps a HUD button in step with the live-ops time-limited bundle that config currently offers,
 * and opens that bundle's purchase dialog when clicked. While the component is enabled, the
 * RefreshBundle coroutine polls config for the bundle to show. When the result differs from
 * currentBundle, it pushes the bundle's image, countdown and text onto the button through
 * ShowBundleOnButton. UpdateUrgency runs every frame and switches the urgency effect and colours
 * once the countdown drops under an hour. currentBundle is the shared state that links polling,
 * urgency display and click handling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class LiveOpsBundleButton : MonoBehaviour 
{
	[SerializeField]
	private Color urgentCountdownBGColour = Color.red;

	[SerializeField]
	private Color normalCountdownBGColour = Color.white;

	[SerializeField]
	private Countdown countdown;

	[SerializeField] 
	private UIScalingSprite buttonImage;

	/// <summary>
	/// Holds the hudImage id of the sprite loaded in the latest ShowBundleOnButton call, so an
	/// unchanged image is not fetched again. It is overwritten at the end of every such call.
	/// </summary>
	string currentButtonImageUsed = string.Empty;

	[SerializeField] 
	private UILabel attentionLabel;

	[SerializeField] 
	private GameObject hideRoot;

	[SerializeField] 
	private GameObject urgentFX;

	[SerializeField]
	private UIWidget[] itemsToColourForUrgency;

	/// <summary>
	/// Last urgency state applied to the widgets. It starts false, so nothing changes until the
	/// countdown first becomes urgent.
	/// </summary>
	bool showingUrgent;

    /// <summary>
    /// Bundle currently drawn on the button. It is set only by ShowBundleOnButton and read by the
    /// polling, urgency and click code.
    /// </summary>
    LiveTimeLimitedBundle currentBundle;
    
    /// <summary>
    /// Hides the whole button when bundles are off, and starts with the bundle content hidden until
    /// RefreshBundle finds something to show.
    /// </summary>
    void Awake()
    {
        gameObject.SetActive(LiveOpsBundlesEnabled);
        GameObjectUtils.SetActiveIfExists(hideRoot, false);
    }

    /// <summary>
    /// True only when a profile with a finished tutorial exists, the "liveConfigBundles" feature
    /// flag is on (false when unset), and a bundle dialog asset is configured. Each check runs in
    /// order and stops at the first failure, so a null profile never reaches the Info access.
    /// </summary>
    public static bool LiveOpsBundlesEnabled
    {
        get
        {
            bool enabled = false;
            if (UserProfile.Current != null &&
                UserProfile.Current.Info != null &&
                UserProfile.Current.Info.TutorialFinished &&
                FeatureFlags.CheckFlag("liveConfigBundles", false) &&
                Config.Shared.uiConfig.liveOpsBundleDialog != null)
            {
                enabled = true;
            }
            return enabled;
        }
    }

    /// <summary>
    /// Re-checks the enable condition on every activation, because the flag or tutorial state may
    /// have changed since Awake.
    /// </summary>
    void OnEnable()
    {
        bool isInitialising = LiveOpsBundlesEnabled;
        gameObject.SetActive(LiveOpsBundlesEnabled);     

        if (isInitialising)
        {
            GameObjectUtils.SetActiveIfExists(hideRoot, false);           
            // Started by name so that OnDisable can stop it with the matching string overload.
            // Unity runs the coroutine up to its first yield inside this call, so currentBundle
            // may already be set when UpdateUrgency runs next.
            StartCoroutine("RefreshBundle");

            // With instant set to true, colours snap straight to their value instead of tweening
            // when the button appears.
            UpdateUrgency(true);
        }        
    }

    void OnDisable()
    {
        // Stopping the poll here means re-enabling starts a fresh loop in OnEnable rather than
        // running two at once.
        StopCoroutine("RefreshBundle");  
        GameObjectUtils.SetActiveIfExists(hideRoot, false);
    }

    /// <summary>
    /// Returns true when the two bundles would look different on the HUD. Both null counts as the
    /// same, and exactly one null counts as different. Otherwise the id, start and end times,
    /// hudText, hudImage and every reward pair by position must match.
    /// </summary>
    bool AreBundlesDifferentForHUD(LiveTimeLimitedBundle b1, LiveTimeLimitedBundle b2)
    {
        // Special check because even if both bundles are null, then the returned result should be
        // false which means that the bundles are considered the same.
        if (b1 == null && b2 == null)
        {
            return false;
        }

        if (b1 == null && b2 != null)
        {
            return true;
        }

        if (b1 != null && b2 == null)
        {
            return true;
        }

        bool rewardsMatch = true;
        // A null rewards array counts as zero rewards, so null and empty arrays compare as equal.
        int bundle1NumRewards = b1.rewards != null ? b1.rewards.Length : 0;
        int bundle2NumRewards = b2.rewards != null ? b2.rewards.Length : 0;


        if (bundle1NumRewards != bundle2NumRewards)
        {
            rewardsMatch = false;
        }
        else if (bundle1NumRewards > 0 && bundle1NumRewards == bundle2NumRewards)
        {
            // Rewards are compared by index, so the same rewards in a different order make the
            // bundles differ. For example, [Currency, Material] against [Material, Currency] fails
            // on the type check at index 0.
            for (int i = 0; i < bundle1NumRewards; ++i)
            {
                // A type mismatch ends the comparison at once. For reward types not handled below,
                // matching types are enough for that pair to count as the same.
                if (b1.rewards[i].GetType() != b2.rewards[i].GetType())
                {
                    rewardsMatch = false;
                    break;
                }
                else if (b1.rewards[i] is CurrencyReward)
                {
                    var rewardToCompare = b1.rewards[i] as CurrencyReward;
                    var rewardToCompareAgainst = b2.rewards[i] as CurrencyReward;
                    // Both currency resources must be non-null and agree on type and amount. A
                    // null resource on either side makes the pair differ.
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.resource != null && rewardToCompareAgainst.resource != null &&
                        rewardToCompare.resource.type == rewardToCompareAgainst.resource.type &&
                        rewardToCompare.resource.amount == rewardToCompareAgainst.resource.amount;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is MaterialReward)
                {
                    var rewardToCompare = b1.rewards[i] as MaterialReward;
                    var rewardToCompareAgainst = b2.rewards[i] as MaterialReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.material_id == rewardToCompareAgainst.material_id &&
                        rewardToCompare.quantity == rewardToCompareAgainst.quantity;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is TitanLevelReward)
                {
                    var rewardToCompare = b1.rewards[i] as TitanLevelReward;
                    var rewardToCompareAgainst = b2.rewards[i] as TitanLevelReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.titan_id == rewardToCompareAgainst.titan_id;
                        
                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is BattleBoosterReward)
                {
                    var rewardToCompare = b1.rewards[i] as BattleBoosterReward;
                    var rewardToCompareAgainst = b2.rewards[i] as BattleBoosterReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.boost_id == rewardToCompareAgainst.boost_id &&
                        rewardToCompare.quantity == rewardToCompareAgainst.quantity;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is ChestReward)
                {
                    var rewardToCompare = b1.rewards[i] as ChestReward;
                    var rewardToCompareAgainst = b2.rewards[i] as ChestReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.chestId_id == rewardToCompareAgainst.chestId_id &&
                        rewardToCompare.quantity == rewardToCompareAgainst.quantity;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is EvolutionMaterialReward)
                {
                    var rewardToCompare = b1.rewards[i] as EvolutionMaterialReward;
                    var rewardToCompareAgainst = b2.rewards[i] as EvolutionMaterialReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.evolutionMaterial_id == rewardToCompareAgainst.evolutionMaterial_id &&
                        rewardToCompare.quantity == rewardToCompareAgainst.quantity;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is CraftingResourceReward)
                {
                    var rewardToCompare = b1.rewards[i] as CraftingResourceReward;
                    var rewardToCompareAgainst = b2.rewards[i] as CraftingResourceReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.craftingResource_id == rewardToCompareAgainst.craftingResource_id &&
                        rewardToCompare.quantity == rewardToCompareAgainst.quantity;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is CraftingRecipeReward)
                {
                    var rewardToCompare = b1.rewards[i] as CraftingRecipeReward;
                    var rewardToCompareAgainst = b2.rewards[i] as CraftingRecipeReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.craftingRecipe_id == rewardToCompareAgainst.craftingRecipe_id;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is StatueReward)
                {
                    var rewardToCompare = b1.rewards[i] as StatueReward;
                    var rewardToCompareAgainst = b2.rewards[i] as StatueReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.statue_id == rewardToCompareAgainst.statue_id;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is BuildingReward)
                {
                    var rewardToCompare = b1.rewards[i] as BuildingReward;
                    var rewardToCompareAgainst = b2.rewards[i] as BuildingReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.building_id == rewardToCompareAgainst.building_id;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is TimeLimitedPerkReward)
                {
                    var rewardToCompare = b1.rewards[i] as TimeLimitedPerkReward;
                    var rewardToCompareAgainst = b2.rewards[i] as TimeLimitedPerkReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.perk_id == rewardToCompareAgainst.perk_id &&
                        rewardToCompare.durationSeconds == rewardToCompareAgainst.durationSeconds &&
                        rewardToCompare.maxInventorySeconds == rewardToCompareAgainst.maxInventorySeconds;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
                else if (b1.rewards[i] is TimeLimitedEvolutionMaterialReward)
                {
                    var rewardToCompare = b1.rewards[i] as TimeLimitedEvolutionMaterialReward;
                    var rewardToCompareAgainst = b2.rewards[i] as TimeLimitedEvolutionMaterialReward;
                    bool reward_is_same = rewardToCompare != null && rewardToCompareAgainst != null &&
                        rewardToCompare.evolutionMaterial_id == rewardToCompareAgainst.evolutionMaterial_id &&
                        rewardToCompare.durationSeconds == rewardToCompareAgainst.durationSeconds &&
                        rewardToCompare.maxInventorySeconds == rewardToCompareAgainst.maxInventorySeconds;

                    if (reward_is_same == false)
                    {
                        rewardsMatch = false;
                        break;
                    }
                }
            }
        }

		// The string fields are compared with string equality, so two separately loaded bundles
		// with the same text and image ids still match.
		bool areDifferent = (
			  b1.id != b2.id ||
			  b1.startTime != b2.startTime ||
			  b1.endTime != b2.endTime ||
              b1.hudText != b2.hudText ||
              b1.hudImage != b2.hudImage ||
              rewardsMatch == false);

		return areDifferent;
    }	

    /// <summary>
    /// Loops for as long as the component is enabled. Each pass asks config for the bundle to show,
    /// shows or hides hideRoot, and redraws the button only when the bundle changed. It then sleeps
    /// for the configured refresh time, or until the bundle expires if that comes sooner.
    /// </summary>
    IEnumerator RefreshBundle()
    {
        while (true)
        {
            // The debug bundle list from ShopCategoryDialog is passed along to the config lookup
            // together with the shared config.
            LiveTimeLimitedBundle hudBundle = Config.LiveHandle.GetLiveOpsBundleToShowOnHud(Config.Shared, ShopCategoryDialog.DebugLiveOpsBundles());
            // Keeps the bundle content visible only while a bundle exists. When none is returned,
            // currentBundle keeps its old value, so a returning identical bundle is not redrawn.
            GameObjectUtils.SetActiveIfExists(hideRoot, hudBundle != null);
            float timeUntilNextCheck = Config.Shared.uiConfig.timeLimitedBundleHUDRefreshTime;

            if (hudBundle != null)
            {
                System.DateTime expireTime = DateUtils.UnixTimeStampToDateTime(hudBundle.endTime);
                System.TimeSpan timeUntilEnd = expireTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
                // Forces a redraw on the first bundle found, since there is nothing yet to compare
                // against.
                bool updateBundleOnHUD = (currentBundle == null || AreBundlesDifferentForHUD(hudBundle, currentBundle));

                LiveConfigHandle.LiveBundleState bundleState = Config.LiveHandle.ShouldLiveOpsBundleBeDisplayed(hudBundle, Config.Shared);
                // Still in the right state
                if (bundleState == LiveConfigHandle.LiveBundleState.OK)
                {
                    double totalSecondsUntilEnd = timeUntilEnd.TotalSeconds;
                    // Shortens the wait so the next poll lands on expiry. For example, with a 60 s
                    // refresh time and 20 s left, the coroutine waits 20 s. An already expired
                    // bundle (negative seconds) keeps the normal interval.
                    if (totalSecondsUntilEnd >= 0.0f && totalSecondsUntilEnd < timeUntilNextCheck)
                    {
                        timeUntilNextCheck = (float)totalSecondsUntilEnd;
                    }
                }
                else
                {
                    // A bundle that config says should not be displayed is hidden and never drawn,
                    // even when it differs from currentBundle.
                    GameObjectUtils.SetActiveIfExists(hideRoot, false);
                    updateBundleOnHUD = false;
                }

                if (updateBundleOnHUD == true)
                {
                    ShowBundleOnButton(hudBundle);
                }
            }

            // WaitForSeconds uses scaled game time, so the poll interval follows Time.timeScale.
            yield return new WaitForSeconds(timeUntilNextCheck);
        }
    }

	/// <summary>
	/// Flips the urgency FX and widget colours only when the urgent state changes, so the per-frame
	/// caller starts at most one tween per flip. Does nothing until both a bundle and a countdown
	/// exist.
	/// </summary>
	void UpdateUrgency(bool instant)
	{
		if( currentBundle == null || countdown == null )
			return;

        // Urgent means under 60 minutes left. For example, 45 minutes remaining gives true and 75
        // gives false.
        bool nowUrgent = (countdown.TimeRemaining.TotalMinutes < 60);
		if( nowUrgent != showingUrgent )
		{
			showingUrgent = nowUrgent;
            GameObjectUtils.SetActiveIfExists(urgentFX, nowUrgent);

			if( itemsToColourForUrgency != null )
			{
				// Null entries in the inspector array are skipped.
				foreach(var c in itemsToColourForUrgency)
				{
					if( c != null )
					{
						if (instant)
						{
							c.color = nowUrgent ? urgentCountdownBGColour : normalCountdownBGColour;
						}
						else
						{
							// Fades each widget's colour over 0.4 seconds with an ease-in-quart
							// curve and no delay.
							HOTween.To(c, 0.4f, "color", nowUrgent ? urgentCountdownBGColour : normalCountdownBGColour, false, EaseType.EaseInQuart, 0f);
						}
					}
				}
			}
		}	
	}
	
	void Update()
	{
		// Polled every frame because the countdown's remaining time moves continuously, while
		// RefreshBundle only wakes up at intervals.
		UpdateUrgency(false);
	}

    /// <summary>
    /// Draws a bundle onto the button, loading the hud sprite only when its id differs from
    /// currentButtonImageUsed. It also points the countdown at the bundle's end time and sets the
    /// label from the localized hudText. A null bundle hides the content and clears currentBundle.
    /// </summary>
    void ShowBundleOnButton(LiveTimeLimitedBundle bundle)
    {
        // Stays empty unless a sprite is actually loaded in this call, and this value then
        // replaces currentButtonImageUsed at the end.
        string newButtonImageUsed = string.Empty;
        bool showBundle = false;
        if (bundle != null)
        {
            showBundle = true;

            if (buttonImage != null)
            {
                if (!string.IsNullOrEmpty(bundle.hudImage))
                {
                    if (currentButtonImageUsed != bundle.hudImage)
                    {
                        var hudSprite = ResourceLoader.Instance.GetScalingSpriteByID(bundle.hudImage);

                        com.torvinex.wolf.Logger.InfoCh("LIVE_OPS_BUTTON", "Loading " + bundle.hudImage);

                        // If the sprite id cannot be resolved, the button keeps its previous
                        // image.
                        if (hudSprite != null)
                        {
                            ResourceLoader.Instance.LoadInto(buttonImage, hudSprite);
                            newButtonImageUsed = bundle.hudImage;

                            com.torvinex.wolf.Logger.InfoCh("LIVE_OPS_BUTTON", "Loaded " + buttonImage.atlas + " " + buttonImage.spriteName);
                        }
                    }
                }
            }

            if (countdown != null)
            {
                countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime(bundle.endTime));
            }
            
            if (!string.IsNullOrEmpty(bundle.hudText))
            {
                if (attentionLabel != null)
                {
                    // hudText is treated as a localization key. Without a translation, the label
                    // keeps whatever text it had before and the miss is only logged.
                    if (TorviNex.Lang.Lang.HasTran(bundle.hudText))
                    {
                        attentionLabel.text = TorviNex.Lang.Lang.Tran(bundle.hudText);
                    }
                    else
                    {
                        com.torvinex.wolf.Logger.InfoCh("UI", "Bundle " + bundle.id + " hudTextOverride " + bundle.hudText + " not localized so ignoring");
                    }
                }
            }
        }

        if(!showBundle)
        {
            GameObjectUtils.SetActiveIfExists(hideRoot, false);
        }

        // Recorded even when the bundle is null, so the next RefreshBundle pass treats any found
        // bundle as new.
        currentBundle = bundle;
        currentButtonImageUsed = newButtonImageUsed;
    }
	
	/// <summary>
	/// Sends a click analytics event, then opens the purchase dialog for the current bundle. With
	/// no bundle, the event is still sent with empty values and no dialog opens.
	/// </summary>
	public void BundleClicked()
	{
		string bundleID = string.Empty;
		string bundleIAPID = string.Empty;
		string timeTilExpireStr = string.Empty;
		string startTime = string.Empty;
		string endTime = string.Empty;
		
		if (currentBundle != null)
		{
			bundleID = currentBundle.id;
			System.TimeSpan timeUntilEnd = DateUtils.UnixTimeStampToDateTime(currentBundle.endTime) - Wolf.BasicServerTime.Instance.GetCurrentTime();	
			// Seconds left until expiry, measured against server time. The value is negative if
			// the bundle has already ended.
			timeTilExpireStr = timeUntilEnd.TotalSeconds.ToString();
			System.DateTime bundleStartTime = DateUtils.UnixTimeStampToDateTime(currentBundle.startTime);
			System.DateTime bundleEndTime = DateUtils.UnixTimeStampToDateTime(currentBundle.endTime);
			// Start and end times are formatted with the default DateTime.ToString of the current
			// culture.
			startTime = bundleStartTime.ToString();
			endTime = bundleEndTime.ToString();
		}
		
		Analytics.TrackEvent("time_limited_bundle.click", new Dictionary<string,string> {
			{"iap_time_limited_bundle", bundleID},
			{"pv_contest_phase_time_remaining", timeTilExpireStr},
			{"pv_contest_start_ts", startTime},
			{"pv_contest_end_ts", endTime},
			{"iap_bundle", bundleIAPID}
		});

        if (currentBundle != null)
        {
            // "hud_button" is passed to the dialog as the source of the purchase.
            LiveOpsBundleDialog.ShowPurchase(currentBundle, "hud_button");
        }
	}
}
