using com.torvinex.wolf.commands;
using UnityEngine;

/// <summary>
/// Chat entry for an invitation to join an alliance: who invited, the alliance with its flag, the
/// invite message, and a button that opens the alliance's info (where it can be joined).
/// </summary>
public class ChatAllianceInviteItem : MonoBehaviour
{
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private UILabel allianceNameLabel;
	[SerializeField] private UILabel messageLabel;
	[SerializeField] private EmblemSymbol emblem;
	[SerializeField] private ButtonSymbol viewButton;

	private AllianceInviteTO invite;

	void Awake()
	{
		if (viewButton)
		{
			viewButton.ResetOnClick(ViewClicked);
		}
	}

	public void Set(NotificationTO notification)
	{
		invite = notification.allianceInvite;
		if (invite == null)
		{
			return;
		}
		PopulateUtil.Populate(nameLabel, invite.inviterName);
		PopulateUtil.Populate(messageLabel, invite.message);
		if (invite.alliance != null)
		{
			PopulateUtil.Populate(allianceNameLabel, invite.alliance.name);
			if (emblem)
			{
				emblem.Setup(invite.alliance);
			}
		}
	}

	private void ViewClicked(ButtonSymbol button)
	{
		if (invite == null || invite.alliance == null)
		{
			return;
		}
		Alliance alliance = Session.Instance.Alliances.GetOrCreate(invite.alliance.id, invite.alliance.name);
		alliance.PopulateFromTO(invite.alliance);
		AllianceInfoDialog.Show(alliance);
	}
}
