/*
 * Set stores the notification, fills the label and the sender's emblem, then has UpdateButtons
 * decide whether the buttons show. Both click handlers send the answer, mark the notification as
 * answered and rerun UpdateButtons. Set must come before any click, since the handlers read the
 * stored notification.
 */
using com.torvinex.wolf.model;
using comms;
using UnityEngine;

/// <summary>
/// Alliance chat entry for a membership request or its outcome. While a request is open, members
/// whose role may approve joiners get approve and decline buttons; answering hides them.
/// </summary>
public class ChatAllianceRequestItem : MonoBehaviour
{
	[SerializeField] private UILabel label;
	[SerializeField] private EmblemSymbol emblem;
	[SerializeField] private GameObject buttonsHolder;
	[SerializeField] private ButtonSymbol approveButton;
	[SerializeField] private ButtonSymbol declineButton;

	private AllianceMembershipNotification notification;

	void Awake()
	{
		if (approveButton)
		{
			approveButton.ResetOnClick(ApproveClicked);
		}
		if (declineButton)
		{
			declineButton.ResetOnClick(DeclineClicked);
		}
	}

	public void Set(AllianceMembershipNotification notification)
	{
		this.notification = notification;
		PopulateUtil.Populate(label, notification.GetDisplayString());
		if (emblem && notification.membership.playerFlag != null)
		{
			emblem.Setup(notification.membership.playerFlag, notification.membership.clide);
		}
		UpdateButtons();
	}

	private void UpdateButtons()
	{
		AllianceMember me = Session.Instance.Profile.AllianceMembership;
		// Every condition must hold: a request no longer in the Requested status, or a viewer
		// without an alliance role, gets no buttons even if nobody has answered.
		bool canAnswer = notification != null
			&& !notification.UserResponded
			&& notification.membership.status == AllianceMembershipRequestTO.AllianceMembershipStatus.Requested
			&& me != null && me.Role != null && me.Role.approveJoiner;
		GameObjectUtils.SetActiveIfExists(buttonsHolder, canAnswer);
	}

	private void ApproveClicked(ButtonSymbol button)
	{
		ApproveMembershipCommand.Approve(notification.membership.clide);
		// The flag is kept on the notification, not on this item, so a later Set with the same
		// notification keeps the buttons hidden.
		notification.UserResponded = true;
		UpdateButtons();
	}

	private void DeclineClicked(ButtonSymbol button)
	{
		ApproveMembershipCommand.Decline(notification.membership.clide, string.Empty);
		notification.UserResponded = true;
		UpdateButtons();
	}
}
