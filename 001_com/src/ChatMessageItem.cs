using System;
using UnityEngine;
using Wolf;

/// <summary>
/// Chat entry for one message: sender, text, age and sender flag. Tapping a message from another
/// player opens the sender's context menu; a message with actions gets a button that runs them.
/// </summary>
public class ChatMessageItem : MonoBehaviour
{
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private UILabel messageLabel;
	[SerializeField] private UILabel timeLbl;
	[SerializeField] private EmblemSymbol portrait;
	[SerializeField] private UIWidget hitCollider;
	[SerializeField] private Transform contextAnchor;
	[SerializeField] private ChatMessageContextOverlay contextOverlayPrefab;
	[SerializeField] private ButtonSymbol actionButton;

	private ChatNotification chat;

	void Awake()
	{
		if (hitCollider)
		{
			ButtonSymbolMessage.Get(hitCollider).OnClickAction = MessageClicked;
		}
		if (actionButton)
		{
			actionButton.ResetOnClick(ActionClicked);
		}
	}

	public void Populate(ChatNotification chat)
	{
		this.chat = chat;

		PopulateUtil.Populate(nameLabel, chat.SenderName);
		if (messageLabel)
		{
			// Only channels allowed BBCode keep its markup; others show it as typed.
			messageLabel.supportEncoding = chat.CanUseBbCode();
			messageLabel.text = chat.Message;
		}
		if (portrait && chat.SenderFlag != null)
		{
			portrait.Setup(chat.SenderFlag, chat.SenderClide);
		}
		if (timeLbl)
		{
			TimeSpan age = BasicServerTime.Instance.GetCurrentTime() - chat.Timestamp;
			// Under a minute shows no time, as in the other chat entries.
			timeLbl.text = age.TotalSeconds >= 60 ? Lang.Tran("battle-log-time-ago", "Time", DateUtils.CreateShortTimeSpanString(age)) : string.Empty;
		}
		GameObjectUtils.SetActiveIfExists(actionButton, chat.HasActions());
	}

	/// <summary>
	/// System messages and the player's own have no sender menu.
	/// </summary>
	private void MessageClicked()
	{
		if (chat == null || !contextOverlayPrefab || string.IsNullOrEmpty(chat.SenderClide) || chat.SenderClide == Session.Instance.Profile.Clide)
		{
			return;
		}
		ChatMessageContextOverlay overlay = RootUI.AddPrefab<ChatMessageContextOverlay>(contextOverlayPrefab.gameObject);
		overlay.Set(contextAnchor ? contextAnchor : transform, chat.SenderClide, chat.SenderName, chat.SenderFlag, chat.SrcNotificationTo);
	}

	private void ActionClicked(ButtonSymbol button)
	{
		if (chat != null && chat.HasActions())
		{
			Session.Instance.Actions.Run(chat.Actions);
		}
	}
}
