/*
 * Displays a received gift on top of a RewardDialog on the same object. On Start it reads the
 * first reward in the collection as a GiftReward and fills in the sender's name, alliance,
 * message, emblem and gift info. Claiming runs the whole reward collection, asks the network to
 * flush soon, and closes the dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftReceivedDialog : BasicDialog
{
	[SerializeField] UILabel headerLabel;
	[SerializeField] ButtonSymbol ctaButton;
	[SerializeField] GameObject MessageRoot;
	[SerializeField] UILabel title;
	public UILabel NameLabel;
	public UILabel AllianceNameLabel;
	public UILabel MessageLabel;
	public EmblemSymbol Emblem;
	public RewardInfo rewardInfo;

	void Start ()
	{
		Analytics.TrackEvent("app.view", new Dictionary<string, string>(){{"app_funnel_page", "GiftReceived"}});
		
		// Requires a RewardDialog component on the same GameObject, whose collection supplies the
		// rewards.
		var dialog = GetComponent<RewardDialog>();
		var rewardCollection = dialog.GetRewardCollection();
		
		// A missing or empty collection closes the dialog at once with a warning.
		if( rewardCollection == null || rewardCollection.rewardCounts == null || rewardCollection.rewardCounts.Count == 0 ) {
			Logger.WarnCh( "reward", "No rewards found in rewards collection" );
			Close();
			return;
		}

		var firstItem = rewardCollection.rewardCounts[0];
		// Only the first reward is read for display, though the claim button runs the whole
		// collection.
		var giftReward = firstItem.baseRewardTO as com.torvinex.wolf.config.GiftReward;

		PopulateUtil.Populate (NameLabel, giftReward.giftingName);
		PopulateUtil.Populate(MessageLabel, giftReward.message);

		PopulateUtil.Populate(AllianceNameLabel, giftReward.giftingAllianceName);
		
		// An empty message hides the whole message area rather than leaving a blank label.
		if( string.IsNullOrEmpty(giftReward.message) ) {
			GameObjectUtils.SetActiveIfExists( MessageRoot, false );
		}
		
		if( Emblem ) {
			Emblem.Setup(giftReward.giftingFlag,giftReward.giftingClide);
		}

		ctaButton.gameObject.SetActive(true);

		ctaButton.SetText(Lang.Tran("button-claim","CLAIM"), 0);
		// Rewards are granted only on claim, and the flush comes after so the resulting changes
		// are sent promptly.
		ctaButton.ResetOnClick( button => {
			rewardCollection.Run();
			Session.Instance.Network.FlushASAP();
			Close();
		});

		if (rewardInfo) {
			// The gift is shown with a count of 1.
			rewardInfo.Setup(giftReward.gift, 1);
		}

	}
}
