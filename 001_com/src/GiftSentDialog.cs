/*
 * Confirms a sent gift. Show loads the prefab from the UI config, and Populate fills it from the
 * GiftSentTO. Only the first recipient is shown: an alliance recipient gets the current user's
 * alliance flag, a player gets their own flag, and the alliance label is always cleared.
 */
using UnityEngine;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

public class GiftSentDialog : BasicDialog
{
	[SerializeField] UILabel headerLabel;
	[SerializeField] ButtonSymbol ctaButton;
	[SerializeField] UILabel title;
	public UILabel NameLabel;
	public UILabel AllianceNameLabel;
	public EmblemSymbol Emblem;
	public RewardInfo rewardInfo;

	public static GiftSentDialog Show(GiftSentTO giftSent)
	{
		var prefab = Config.Shared.uiConfig.giftSentDialog;

		var diagPrefab = ResourceLoader.Instance.Load(prefab, false);
		GiftSentDialog diag = RootUI.AddDialogPrefab<GiftSentDialog>(diagPrefab);

		diag.Populate(giftSent);

		return diag;
	}

	public void Populate(GiftSentTO giftSent)
	{
		// First() throws when there are no recipients. The null check only covers a null first
		// entry.
		var giftedTo = giftSent.recipients.First();
		if( giftedTo != null ) {
			PopulateUtil.Populate(NameLabel, giftedTo.name);
			PopulateUtil.Populate(AllianceNameLabel, string.Empty);

			if( Emblem ) {
				if( giftedTo.recipientType == RecipientType.RecipientAlliance ) {
					Emblem.Setup(UserProfile.Current.Alliance.Info.Flag);
				}
				else {
					Emblem.Setup(giftedTo.playerFlag,giftedTo.id);
				}
			}
		}
		

		ctaButton.gameObject.SetActive(true);

		ctaButton.SetText(Lang.Tran("button-ok"), 0);
		// The button only closes the dialog; it runs no other action.
		ctaButton.ResetOnClick( button => {
			Close();
		});

		if (rewardInfo) {
			// The reward template is cast to GiftReward, and its gift is shown with a count of 1.
			rewardInfo.Setup((giftSent.rewardTemplate as com.torvinex.wolf.config.GiftReward).gift, 1);
		}

	}
}
