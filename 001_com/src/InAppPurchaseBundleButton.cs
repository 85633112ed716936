using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;

using UnityEngine;

public class InAppPurchaseBundleButton : MonoBehaviour {

	[SerializeField] private GameObject switchRoot = null;
	[SerializeField] private ButtonSymbol button = null;
	[SerializeField] private Countdown countdown = null;
	[SerializeField] private UIScalingSprite buttonImage = null;
	[SerializeField] private Material buttonImageMaterial = null;

	private UserTimeline timelineShown;

	/// <summary>
	/// Setup still runs while the object is inactive, because the subscription is made whatever the
	/// flag says.
	/// </summary>
	private void Start() {
		//First check that the button is supposed to be active
		gameObject.SetActive(FeatureFlags.CheckFlag("bundleTimelines"));

		if(Session.HasProfile) {
			Setup();
			// Subscribed only when a profile exists; OnDestroy checks the same condition before it
			// unsubscribes.
			Session.Instance.Profile.Timelines.Updated += Setup;
		}
	}

	private void OnDestroy() {
		if(Session.HasProfile) {
			Session.Instance.Profile.Timelines.Updated -= Setup;
		}
	}

	private void Setup() {
		//We can get updated after we're destroyed, so just stop trying to do things if we don't have a 'this'
		//Note that as a MonoBehaviour UnityEngine.Object overloads == to do the null check
		if(!this)
			return;

		// Only the timeline whose bundle ends soonest is shown. When there is none, switchRoot is
		// turned off below.
		timelineShown = Session.Instance.Profile.Timelines.GetTimelineWithBundleEndingSoonest();
		if(timelineShown != null) {
			//Set up the countdown
			if(countdown) {
				// A timeline with no next event hides the countdown and keeps the button.
				countdown.gameObject.SetActive(timelineShown.NextEvent.HasValue);
				if(timelineShown.NextEvent.HasValue) {
					countdown.SetTargetTime(timelineShown.NextEvent.Value);
				}
			}

			//Set up the image
			if(buttonImage && timelineShown.Bundle != null && timelineShown.Bundle.buttonPortrait != null) {
				Logger.InfoCh("BUNDLE_BUTTON", "Loading " + timelineShown.Bundle.buttonPortrait.id);
				ResourceLoader.Instance.LoadInto(buttonImage, timelineShown.Bundle.buttonPortrait);
				Logger.InfoCh("BUNDLE_BUTTON", "Loaded " + buttonImage.atlas + " " + buttonImage.spriteName);
				// Set after LoadInto, so it applies to the sprite that was just loaded.
				buttonImage.ColoursAreRelativeUVs = true;

				if(buttonImageMaterial != null) {
					buttonImage.ResetMaterial(buttonImageMaterial);
				}
			}
		}

		//Toggle the button
		if(switchRoot) {
			switchRoot.SetActive(timelineShown != null);
		}
	}

	private void Update() {
	}

	private void BundleClicked() {
		// Empty strings keep both analytics keys present when no timeline is shown.
		string iapTimeline = string.Empty;
		string iapBundle = string.Empty;
		if(timelineShown != null) {
			iapTimeline = timelineShown.Template.id;
			iapBundle = timelineShown.Bundle.id;
		}
		Analytics.TrackEvent("bundle.click", new Dictionary<string, string> { { "iap_timeline", iapTimeline }, { "iap_bundle", iapBundle } });
		if(timelineShown != null) {
			timelineShown.OpenDialog("hud_button");
		}
	}
}
