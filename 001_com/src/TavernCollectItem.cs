using com.torvinex.wolf.model;
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the tavern list: a friend, or (for a null friend) the invite button. Top rows show
/// their rank; a friend harvested within the refresh interval shows as collected. Inactive
/// friends get a button that reminds every inactive Facebook friend once per session.
/// </summary>
public class TavernCollectItem : MonoBehaviour
{
	public GameObject FriendRoot;
	public GameObject InviteRoot;
	public ButtonSymbol InviteButton;
	public UILabel NameLabel;
	public UILabel LevelLabel;
	public UILabel PositionLabel;
	public EmblemSymbol Emblem;
	public GameObject CollectedNode;
	public ButtonSymbol MessageButton;

	private TavernCollectDialog dialog;
	private FriendTO friend;
	private bool activeSection;

	void Awake()
	{
		if (InviteButton)
		{
			InviteButton.ResetOnClick(b => TavernCollectDialog.SendInvite());
		}
		if (MessageButton)
		{
			MessageButton.ResetOnClick(MessageClicked);
		}
	}

	/// <summary>
	/// position is the rank among the top rows, or -1 for other rows.
	/// </summary>
	public void Setup(TavernCollectDialog dialog, FriendTO friend, long timeStamp, int position, bool activeSection)
	{
		this.dialog = dialog;
		this.friend = friend;
		this.activeSection = activeSection;

		GameObjectUtils.SetActiveIfExists(InviteRoot, friend == null);
		GameObjectUtils.SetActiveIfExists(FriendRoot, friend != null);

		if (friend != null)
		{
			PopulateUtil.Populate(NameLabel, string.IsNullOrEmpty(friend.name) ? friend.facebookName : friend.name);
			PopulateUtil.Populate(LevelLabel, friend.castleLevel);
			GameObjectUtils.SetActiveIfExists(PositionLabel, position >= 0);
			PopulateUtil.Populate(PositionLabel, position + 1);
			if (Emblem)
			{
				Emblem.Setup(friend.flag, friend.clide);
			}

			var friendConfig = Config.Shared.globals.friendConfig;
			bool collected = friendConfig != null && timeStamp - friend.lastHarvestTime < friendConfig.harvestFriendsRefreshInterval;
			GameObjectUtils.SetActiveIfExists(CollectedNode, collected);
		}

		UpdateMessageButton();
	}

	public void UpdateMessageButton()
	{
		bool canMessage = friend != null && !activeSection && !string.IsNullOrEmpty(friend.facebookId) && !TavernCollectDialog.FacebookReminderShown;
		GameObjectUtils.SetActiveIfExists(MessageButton, canMessage);
	}

	private void MessageClicked(ButtonSymbol button)
	{
		if (dialog == null)
		{
			return;
		}
		string[] to = dialog.GetInactiveFBList();
		if (to == null || to.Length == 0)
		{
			return;
		}
		TavernCollectDialog owner = dialog;
		var message = LangLocaliseTest.PostProcessUILabel(null, Lang.Tran("fb-reminder-message"), false);
		FB.AppRequest(message, to, null, null, null, null, null, delegate(IAppRequestResult result)
		{
			if (string.IsNullOrEmpty(result.Error) && owner)
			{
				owner.OnMessageSent();
			}
		});
	}
}
