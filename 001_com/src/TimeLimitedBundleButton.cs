/*
 * Drives the HUD button that advertises the current time-limited bundle. The GameObject stays
 * active only while TimeLimitedBundlesEnabled holds. While active, the RefreshBundle coroutine
 * repeatedly asks the live config which bundle to show and toggles hideRoot. When the bundle
 * differs from currentBundle, it calls ShowBundleOnButton to load art, set the countdown and text,
 * and record the bundle. Update switches urgency effects once less than an hour remains, and a
 * click reports analytics before opening TimeLimitedBundleDialog for currentBundle.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;
using Holoville.HOTween;


public class TimeLimitedBundleButton : MonoBehaviour
{
    [SerializeField] private Countdown countdown;
    [SerializeField] private UIScalingSprite buttonImage;
    [SerializeField] private UILabel attentionLabel;
    [SerializeField] private GameObject hideRoot;
    [SerializeField] private GameObject urgentFX;
    [SerializeField] private UIWidget[] itemsToColourForUrgency;
    [SerializeField] private Color urgentCountdownBGColour = Color.red;
    [SerializeField] private Color normalCountdownBGColour = Color.white;
    /// <summary>
    /// Starts false, and UpdateUrgency acts only when the urgency state flips, so the colours and
    /// effects are not reapplied every frame.
    /// </summary>
    private bool showingUrgent;


    /// <summary>
    /// Id of the sprite last loaded into buttonImage, compared against the next image so the same
    /// art is not loaded again.
    /// </summary>
    private string currentButtonImageUsed = string.Empty;
    private TimeLimitedBundle currentBundle;

    void Awake()
    {
        //Keep this inactive if not enabled so the wide background screens can be done per app version and button appears nicely on top of them.
        this.gameObject.SetActive(TimeLimitedBundlesEnabled);

        // Kept hidden until RefreshBundle finds a bundle to show.
        GameObjectUtils.SetActiveIfExists(hideRoot, false);
    }

    public static bool TimeLimitedBundlesEnabled
    {
        get
        {
            // All five conditions must hold: a profile with info, a finished tutorial, the feature
            // flag resolved true, and a configured dialog.
            if (UserProfile.Current != null &&
                UserProfile.Current.Info != null &&
                UserProfile.Current.Info.TutorialFinished &&
                ConfigUtils.Resolve(Config.Shared.feature.timeLimitedBundles) &&
                Config.Shared.uiConfig.timeLimitedBundleDialog != null
              )
                return true;
            return false;
        }

    }

    void OnEnable()
    {

        // When the feature is off, SetActive(false) deactivates the object again, and no coroutine
        // or urgency update is started.
        bool oldEnabled = TimeLimitedBundlesEnabled;

        this.gameObject.SetActive(TimeLimitedBundlesEnabled);
        if (oldEnabled)
        {
            //Keep this inactive until one is there already for 
            GameObjectUtils.SetActiveIfExists(hideRoot, false);
            StartCoroutine("RefreshBundle");
            // Instant so the colours snap without a tween; while currentBundle is still null this
            // call does nothing.
            UpdateUrgency(true);

        }

    }

    void OnDisable()
    {
        // Stops by the same string name it was started with, because only coroutines started by
        // name can be stopped by name.
        this.StopCoroutine("RefreshBundle");
        GameObjectUtils.SetActiveIfExists(hideRoot, false);
    }

    /// <summary>
    /// Two nulls count as equal and one null as different; otherwise only id, bundle, startTime and
    /// endTime are compared, so a change in image or text alone does not trigger a redraw.
    /// </summary>
    private bool AreBundlesDifferent(TimeLimitedBundle b1, TimeLimitedBundle b2)
    {
        if (b1 == null && b2 == null)
            return false;
        if (b1 == null && b2 != null)
            return true;
        if (b1 != null && b2 == null)
            return true;

        bool areDifferent = (b1.id != b2.id ||
                             b1.bundle != b2.bundle ||
                             b1.startTime != b2.startTime ||
                             b1.endTime != b2.endTime);

        return areDifferent;
    }

    private IEnumerator RefreshBundle()
    {
        while (true)
        {
            TimeLimitedBundle hudBundle = Config.LiveHandle.GetBundleToShowOnHud(Config.Shared, ShopCategoryDialog.DebugTimeLimitedBundles());
            GameObjectUtils.SetActiveIfExists(hideRoot, hudBundle != null);
            // The default wait comes from config and may be shortened below so the check lands at
            // expiry.
            float timeUntilNextCheck = Config.Shared.uiConfig.timeLimitedBundleHUDRefreshTime;
            if (hudBundle != null)
            {
                // The end time is read as a Unix timestamp and measured against server time rather
                // than device time.
                DateTime expireTime = DateUtils.UnixTimeStampToDateTime((long)(hudBundle.endTime));
                TimeSpan timeUntilEnd = expireTime - ServerTime.Instance.GetCurrentTime();

                bool updateBundleOnHUD = (currentBundle == null || AreBundlesDifferent(hudBundle, currentBundle));

                //Measure whether the bundle about to display still on for long enough to reach next HUD refresh
                if (Config.LiveHandle.ShouldBundleBeDisplayed(hudBundle, Config.Shared))
                {

                    float expireSeconds = (float)timeUntilEnd.TotalSeconds;
                    // Example: refresh time 60 and 20 seconds left gives a 20 second wait, so the
                    // button refreshes right at expiry; an already negative remaining time keeps
                    // the default wait.
                    if (expireSeconds >= 0 && expireSeconds < timeUntilNextCheck)
                    {
                        Logger.DebugCh("UI", "Will expire before next update so shorten update to " + expireSeconds);
                        timeUntilNextCheck = expireSeconds;
                    }
                }

                // Reloading happens only on change, so unchanged bundles keep their art, text and
                // countdown untouched.
                if (updateBundleOnHUD)
                    ShowBundleOnButton(hudBundle);
            }

            //Don't need to constantly check for it.
            yield return new WaitForSeconds(timeUntilNextCheck);
        }
    }


    private void UpdateUrgency(bool instant)
    {
        if (currentBundle != null && countdown != null)
        {
            // Below 60 whole minutes counts as urgent, e.g. 59 minutes 30 seconds remaining
            // switches the effects on.
            bool nowUrgent = countdown.TimeRemaining.TotalMinutes < 60;
            if (nowUrgent != showingUrgent)
            {
                showingUrgent = nowUrgent; //first because ShowUrgentEffects may depend on it

                GameObjectUtils.SetActiveIfExists(urgentFX, nowUrgent);
                if (itemsToColourForUrgency != null)
                {
                    foreach (UIWidget w in itemsToColourForUrgency)
                    {
                        if (w != null)
                        {
                            // The first call from OnEnable sets colours instantly; calls from
                            // Update tween them over 0.4 seconds with EaseInQuart.
                            if (instant)
                                w.color = nowUrgent ? urgentCountdownBGColour : normalCountdownBGColour;
                            else
                                HOTween.To(w, 0.4f, new TweenParms().Prop("color", nowUrgent ? urgentCountdownBGColour : normalCountdownBGColour).Ease(EaseType.EaseInQuart));
                        }
                    }
                }
            }
        }

    }

    void Update()
    {
        UpdateUrgency(false);
    }

    private void ShowBundleOnButton(TimeLimitedBundle bundle)
    {
        InAppPurchaseBundle ipb = Config.Shared.GetInAppPurchaseBundleById(bundle.bundle);
        bool foundResources = false;
        string buttonImageNow = string.Empty;
        // Without a matching in-app purchase bundle nothing is drawn, and hideRoot is hidden
        // below.
        if (bundle != null && ipb != null)
        {
            foundResources = true;
            if (buttonImage != null)
            {

                bool buttonImageSet = false;
                // The bundle's own hudImage takes priority. If it matches the art already loaded,
                // it counts as set without reloading; if its sprite id is unknown, the portrait of
                // the purchase bundle is used instead.
                if (!string.IsNullOrEmpty(bundle.hudImage))
                {
                    if (currentButtonImageUsed != bundle.hudImage)
                    {
                        ScalingSprite hudScaleSprite = Config.Shared.GetScalingSpriteById(bundle.hudImage);
                        Logger.InfoCh("BUNDLE_BUTTON", "Loading " + bundle.hudImage);
                        if (hudScaleSprite != null)
                        {
                            buttonImageSet = true;
                            ResourceLoader.Instance.LoadInto(buttonImage, hudScaleSprite);
                            buttonImageNow = bundle.hudImage;
                            Logger.InfoCh("BUNDLE_BUTTON", "Loaded " + buttonImage.atlas + " " + buttonImage.spriteName);
                        }
                    }
                    else
                    {
                        buttonImageSet = true;
                    }
                }
                if (!buttonImageSet)
                {

                    // The portrait is loaded only when it differs from the image last recorded.
                    if (ipb.buttonPortrait != null && currentButtonImageUsed != ipb.buttonPortrait.id)
                    {
                        Logger.InfoCh("BUNDLE_BUTTON", "Loading " + ipb.buttonPortrait.id);
                        ResourceLoader.Instance.LoadInto(buttonImage, ipb.buttonPortrait);
                        buttonImageNow = ipb.buttonPortrait.id;
                        Logger.InfoCh("BUNDLE_BUTTON", "Loaded " + buttonImage.atlas + " " + buttonImage.spriteName);
                    }
                }
            }

            if (countdown != null)
            {
                countdown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)(bundle.endTime)));
            }

            if (!string.IsNullOrEmpty(bundle.hudTextOverride) && attentionLabel != null)
            {
                if (Lang.HasTran(bundle.hudTextOverride))
                    attentionLabel.text = Lang.Tran(bundle.hudTextOverride);
                else
                    Logger.InfoCh("UI", "Bundle " + bundle.id + " hudTextOverride " + bundle.hudTextOverride + " not localized so ignoring");
            }
        }

        if (!foundResources)
            GameObjectUtils.SetActiveIfExists(hideRoot, false);

        // Both fields are overwritten on every call; currentButtonImageUsed takes the id loaded
        // during this call and is empty when nothing was loaded here.
        currentBundle = bundle;
        currentButtonImageUsed = buttonImageNow;

    }


    public void BundleClicked()
    {
        // Every analytics field defaults to empty, so the click event is still sent when no bundle
        // is shown.
        string tlbId = string.Empty;
        string iapBundleStr = string.Empty;
        string timeRemainingStr = string.Empty;
        string startTimeStr = string.Empty;
        string endTimeStr = string.Empty;
        if (currentBundle != null)
        {
            tlbId = currentBundle.id;
            iapBundleStr = currentBundle.bundle;

            TimeSpan timeUntilEnd = DateUtils.UnixTimeStampToDateTime((long)(currentBundle.endTime)) - ServerTime.Instance.GetCurrentTime();
            // Seconds left until the bundle ends, by server time, written as a plain number.
            timeRemainingStr = timeUntilEnd.TotalSeconds.ToString();
            startTimeStr = DateUtils.UnixTimeStampToDateTime((long)(currentBundle.startTime)).ToString();
            endTimeStr = DateUtils.UnixTimeStampToDateTime((long)(currentBundle.endTime)).ToString();
        }

        Analytics.TrackEvent("time_limited_bundle.click", new Dictionary<string, string>()
            {
                {"iap_time_limited_bundle", tlbId},
                {"pv_contest_phase_time_remaining", timeRemainingStr},
                {"pv_contest_start_ts", startTimeStr},
                {"pv_contest_end_ts", endTimeStr},
                {"iap_bundle", iapBundleStr}
            });

        if (currentBundle != null)
        {
            // The purchase dialog opens only for a current bundle, with "hud_button" as traffic
            // source and no source dialog to refresh.
            TimeLimitedBundleDialog.ShowPurchase(currentBundle, "hud_button", null);
        }
    }
}
