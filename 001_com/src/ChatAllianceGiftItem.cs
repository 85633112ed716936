/*
 * Shows one alliance gift notification in chat: the recipient name, a localized message naming the
 * sender and, when it can be resolved, the bundle, plus the sender's flag and how long ago it
 * arrived. Set stores the notification, the gift and the bundle reward in fields that
 * ShouldButtonBeClickable and the click handler read later, so Set must run before the buy button
 * is pressed. Clicking opens either the alliance gift selection or the live bundle purchase
 * dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;

public class ChatAllianceGiftItem : MonoBehaviour
{
	[SerializeField]
	private UILabel nameLabel;

	[SerializeField]
	private UILabel label;
	
	[SerializeField]
	private ButtonSymbol buyButton;
	
	[SerializeField]
	private GameObject buttonsHolder;

	[SerializeField]
	private EmblemSymbol portrait;
	
	[SerializeField]
	private ChatMessageContextOverlay contextOverlayPrefab;
	
	[SerializeField]
	private UILabel timeLbl;
	
	private NotificationTO originalNotification;
	private GiftSentTO giftNotification;
	private BundleReward bundleReward;
	
	void Start()
	{
		if(buyButton && buyButton.InternalCollider)
		{
			// Adding a drag-scroll view to the button's collider lets a drag that starts on the
			// button still scroll the surrounding NGUI scroll view.
			buyButton.InternalCollider.gameObject.AddMissingComponent<UIDragScrollView>();
			buyButton.ResetOnClick(BuyBundleClicked);
		}
	}
	
	/// <summary>
	/// Message used when no bundle name can be resolved; it names only the sender.
	/// </summary>
	private string GetFallbackLabel(GiftReward giftReward)
	{
		string key = "alliance-bundle-chatnotification-generic";
		return Lang.Tran(key, new Dictionary<string, string> {{"name", giftReward.giftingName}}, null);
	}
	
	private string GetCustomLabel(GiftReward giftReward, string bundleName)
	{
		string key = "alliance-bundle-chatnotification";
		return Lang.Tran(key, new Dictionary<string, string> {{"name", giftReward.giftingName}, {"bundle", bundleName}}, null);
	}
	
	public void Set(NotificationTO notification)
	{
		this.originalNotification = notification;
		this.giftNotification = notification.giftSent;
		GiftReward giftReward = giftNotification.rewardTemplate as GiftReward;
		this.bundleReward = giftReward.gift as BundleReward;
		
		if(nameLabel)
		{
			// Only the first recipient is shown, so the list is expected to hold at least one
			// entry.
			nameLabel.text = giftNotification.recipients[0].name;
		}
		
		bool clickable = ShouldButtonBeClickable();
		
		if(label)
		{
			string labelText;
			// The label prefers the fixed bundle's name, then the live time-limited bundle looked
			// up by id, and falls back to the generic message when neither resolves.
			if(bundleReward != null && bundleReward.bundleId != null)
			{
				var bundleName = Lang.Tran(bundleReward.bundleId.bundleName);
				labelText = GetCustomLabel(giftReward, bundleName);
				
			} else if (bundleReward != null && !string.IsNullOrEmpty(bundleReward.liveTimelimitedBundleId))
			{
				var bundle = Config.LiveConfig.GetLiveTimeLimitedBundleById(bundleReward.liveTimelimitedBundleId);
				if(bundle != null)
				{
					var bundleName = Lang.Tran(bundle.name);
					labelText = GetCustomLabel(giftReward, bundleName);
				} else
				{
					labelText = GetFallbackLabel(giftReward);
				}
				
			} else {
				labelText = GetFallbackLabel(giftReward);
			}
			
			label.text = labelText;
			label.ProcessText();
		}
		
		if(buyButton != null)
		{
			buyButton.Enabled = clickable;
		}
													
		if(portrait)
		{
			portrait.Setup(giftReward.giftingFlag);
		}

		if(timeLbl) {
			if(notification.timestamp > 0) {
				DateTime attackTime = DateUtils.UnixTimeStampToDateTime(notification.timestamp);
				TimeSpan timeSpan = BasicServerTime.Instance.GetCurrentTime() - attackTime;
				
				// Shown only between one minute and 7305 days old: a gift sent 90 seconds ago
				// reads as time ago, while one sent 30 seconds ago, or a zero timestamp, leaves
				// the label empty.
				if(timeSpan.TotalDays < 7305 && timeSpan.TotalSeconds >= 60) {
					timeLbl.text = Lang.Tran("battle-log-time-ago", "Time", DateUtils.CreateShortTimeSpanString(timeSpan));
				} else {
					timeLbl.text = string.Empty;
				}
			} else {
				timeLbl.text = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Follows the same branches as the label: a fixed bundle is always clickable, a live bundle
	/// only when it exists and the live config returns OK for displaying it, and a gift with no
	/// bundle reward never.
	/// </summary>
	private bool ShouldButtonBeClickable(){
		var calculatedBounds = true;
		if(bundleReward != null && bundleReward.bundleId != null)
		{
			calculatedBounds = true;
		}
		else if (bundleReward != null && !string.IsNullOrEmpty(bundleReward.liveTimelimitedBundleId))
		{
			var bundle = Config.LiveConfig.GetLiveTimeLimitedBundleById(bundleReward.liveTimelimitedBundleId);
			if(bundle != null)
			{
				var state = Config.LiveHandle.ShouldLiveOpsBundleBeDisplayed(bundle, Config.Shared);
				calculatedBounds = state == LiveConfigHandle.LiveBundleState.OK;
			} else {
				calculatedBounds = false;
			}
		} else {
			calculatedBounds = false;
		}
		
		return calculatedBounds;
	}
	
	/// <summary>
	/// Does nothing outside an alliance. Clickability is checked again on each press because a live
	/// bundle can stop being displayable after Set ran; in that case the button is disabled
	/// instead.
	/// </summary>
	private void BuyBundleClicked(ButtonSymbol obj) {
		if(UserProfile.Current.InAlliance) {
			if(ShouldButtonBeClickable()) {
				// A live bundle id takes this branch even when a fixed bundle id is also set.
				if(bundleReward != null && !string.IsNullOrEmpty(bundleReward.liveTimelimitedBundleId)) {
					var bundle = Config.LiveConfig.GetLiveTimeLimitedBundleById(bundleReward.liveTimelimitedBundleId);
					if(bundle != null)
					{
						LiveOpsBundleDialog.ShowPurchase(bundle, "chat");
					}
				}else{
					GiftAllianceSelectDialog.ShowGiftSelectAlliance(UserProfile.Current.Alliance.PopulateToTO());
				}
			} else if(buyButton != null) {
				buyButton.Enabled = false;
			}
		}
	}
}
