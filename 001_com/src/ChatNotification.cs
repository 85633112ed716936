/*
 * Models one chat line, built from a server notification or from a local send, and routes it into
 * a ChatChannel. PopulateFromTo fills sender, target, scope and message from the first of the TO's
 * chat, giftSent or allianceInvite fields that is set. OnAdded then adds the item to a scope
 * channel, to a whisper channel keyed by the other party, or to the recruitment inbox.
 * PopulateChatUi later picks a prefab through UIAsset and fills a pooled table cell, or returns a
 * bare GameObject when the item should not show.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Scope = com.torvinex.wolf.model.ChatTO.Scope;

public class ChatNotification : NotificationBase, IChatItem
{
	/// <summary>
	/// Every alliance invite shares this single whisper-channel key, so all invites collect in one
	/// recruitment channel instead of one per inviter.
	/// </summary>
	public const string RECRUITMENT_CHANNEL_FAKE_CLIDE = "RECRUITMENT_CHANNEL_FAKE_CLIDE";

	public string SenderClide;
	public string SenderName;
	public PersonalFlag SenderFlag;
	public string Message;
	public Scope Scope;
	public string TargetClide;
	public string TargetName;
	public GiftReward Gift;
	public GiftSentTO GiftSent;
	public AllianceTO InvitingAlliance;
	public BaseAction[] Actions;

	public ChatNotification()
	{}

	public static ChatNotification CreateGiftChat(NotificationTO notificationTo)
	{
		var chat = new ChatNotification();
		chat.PopulateFromTo(notificationTo);
		return chat;
	}

	public static ChatNotification CreateAllianceInviteChat(NotificationTO notificationTo)
	{
		var chat = new ChatNotification();
		chat.PopulateFromTo(notificationTo);
		return chat;
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);

		var chatTo = notificationTo.chat;
		if (chatTo != null)
		{
			SetTimestamp(chatTo.timestamp);
			SenderClide = chatTo.senderClide;
			SenderName = chatTo.senderName;
			// The raw text is wrapped in the translated quote template. With the default template,
			// a message hi is stored as hi inside double quotes.
			Message = Lang.Tran("gift-commentquote", "comment", chatTo.message, "\"[comment]\"");
			Scope = chatTo.scope;
			TargetClide = chatTo.targetClide;
			TargetName = chatTo.targetName;
			SenderFlag = chatTo.flag;
			Actions = chatTo.actions;
		}
		else if (notificationTo.giftSent != null)
		{
			var giftSent = notificationTo.giftSent;
			// Gift notifications are read through their first recipient. OnAdded, PopulateChatUi
			// and UIAsset all check index 0 to choose between the alliance and whisper handling.
			var recipient = giftSent.recipients[0];
			var gift = giftSent.rewardTemplate as GiftReward;
			// Sender and message are set only for a GiftReward template. Otherwise Gift stays null
			// and OnAdded treats the item through its non-gift branches.
			if (gift != null)
			{
				Gift = gift;
				SenderClide = gift.giftingClide;
				SenderName = gift.giftingName;
				SenderFlag = gift.giftingFlag;
				Message = gift.message;
			}

			Scope = Scope.Whisper;
			TargetClide = recipient.id;
			TargetName = recipient.name;

			GiftSent = giftSent;
		}
		else if(notificationTo.allianceInvite != null)
		{
		    Debug.Log("Want to create alliance invite chat");
		    var invite = notificationTo.allianceInvite;
		    SenderName = invite.inviterName;
		    SenderClide = invite.inviterClide;
		    Scope = Scope.Whisper;
		    Message = string.Empty;
		    SenderFlag = invite.inviterFlag;
			InvitingAlliance = invite.alliance;
		}
	}

	public override void OnAdded(NotificationPeriod period)
	{
		base.OnAdded(period);

		var chat = Session.Instance.Chat;
		// This flag is passed as Add's read argument. Historic items therefore arrive already read
		// and do not raise unread counts, while live items count as unread.
		bool unreadOnly = (period == NotificationPeriod.Historic);
		if (Gift != null)
		{
            if (GiftSent.recipients[0].recipientType == RecipientType.RecipientAlliance)
            {
                var msg = Lang.Tran("alliance-bundle-chatnotification", new Dictionary<string, string> { { "name", Gift.giftingName } }, null);
 
                Session.Instance.Chat.FindScopeChannel(Scope.Alliance, true).Add(this, unreadOnly);
			}
			else
            {
                // The whisper channel is keyed by the other party. For a gift the player sent,
                // that is the target; for one received, it is the sender.
                var customerId = SenderClide == Profile.Clide ? TargetClide : SenderClide;
                var customerName = SenderClide == Profile.Clide ? TargetName : SenderName;
				chat.FindWhisperChannel(customerId, true, customerName, null).Add(this, unreadOnly);
			}
		}
		else if (InvitingAlliance != null)
		{
            chat.FindWhisperChannel(RECRUITMENT_CHANNEL_FAKE_CLIDE, true, Lang.Tran("recruitment-inbox-chat-heading", "Recruitment Inbox"), null).Add(this, unreadOnly);
        }
		else if (SenderClide != Profile.Clide || period != NotificationPeriod.Live)
		{
			if (!chat.IsMuted(SenderClide))
			{
				if (Scope != Scope.Whisper)
				{
					if (Scope == Scope.Lords)
					{
						// Lords messages are not added at all when the player may not use lord
						// chat.
						if (!chat.IsAllowedInLordChat())
						{
							return;
						}
					}

					chat.FindScopeChannel(Scope, true).Add(this, unreadOnly);

				}
				else
				{
					var customerId = SenderClide == Profile.Clide ? TargetClide : SenderClide;
					var customerName = SenderClide == Profile.Clide ? TargetName : SenderName;
					chat.FindWhisperChannel(customerId, true, customerName, null).Add(this, unreadOnly);
				}
			}
		}
	}

	public bool HasActions()
	{
		return Actions != null && Actions.Length > 0;
	}

	/// <summary>
	/// Populates the chat item for the specified table cell.
	/// </summary>
	/// <remarks>
	/// If you return a cached GO, be sure to destroy it's parent, as the
	/// chat doesn't know anything about the parent you might have created
	/// here.
	/// </remarks>
	/// <returns>The item.</returns>
	/// <param name="table">Table.</param>
	/// <param name="cellIndex">Cell index.</param>
	public GameObject PopulateChatUi(SAPooledUITable table, int cellIndex)
	{
		if (Session.Instance.Chat.IsMuted(SenderClide)) { return new GameObject(); }

		if (InvitingAlliance != null && AllianceInviteNotification.IgnoreInviteFromAlliance(InvitingAlliance)) { return  new GameObject(); }

		var ui = UIAsset();
		var prefab = ResourceLoader.Instance.Load(ui, false) as GameObject;

		if (InvitingAlliance != null)
		{
			var item = table.GetPooledInstance<ChatAllianceInviteItem>(prefab);
			item.Set(SrcNotificationTo);
			return item.gameObject;
		}

		if (GiftSent != null && GiftSent.recipients[0].recipientType == RecipientType.RecipientAlliance)
		{
			if (GiftSent.recipients[0].id != UserProfile.Current.Alliance.Id) { return new GameObject(); }

			var item = table.GetPooledInstance<ChatAllianceGiftItem>(prefab);
			item.Set(SrcNotificationTo);
			return item.gameObject;
		}
        else
        {
            var item = table.GetPooledInstance<ChatMessageItem>(prefab);
            item.Populate(this);
            return item.gameObject;
        }
	}

	UnityAsset UIAsset()
	{
		if (Gift != null)
		{
			return GiftSent.recipients[0].recipientType == RecipientType.RecipientAlliance ?
				   Config.UIConfig.chatAllianceGiftMessageUI : Config.UIConfig.chatGiftMessageUI;
		}
		else if (InvitingAlliance != null)
		{
			return Config.UIConfig.chatAllianceInviteMessageUI;
		}

		// The button layout is used only when the item has actions and that asset is configured;
		// otherwise the plain message asset is used.
		return HasActions() && Config.UIConfig.chatMessageButtonUI != null ? Config.UIConfig.chatMessageButtonUI : Config.UIConfig.chatMessageUI;
	}

	/// <summary>
	/// Builds the local copy of a message the player sends, stamped with the current server time.
	/// Its scope comes from the channel, and no target is set.
	/// </summary>
	public static ChatNotification CreateUserChat(UserProfile profile, string message, ChatChannel channel)
	{
		var chat = new ChatNotification();
		chat.Type = NotificationType.Chat;
		chat.SetTimestamp(Wolf.BasicServerTime.Instance.GetCurrentTime());
		chat.SenderName = profile.Name;
		chat.SenderClide = profile.Clide;
		chat.Message = message;
		chat.Scope = channel.Scope;
		chat.SenderFlag = profile.Info.Flag;
		return chat;
	}

	/// <summary>
	/// No sender clide is set, so CanUseBbCode allows formatting. A non-null action gives the item
	/// an actions array, which can select the button layout.
	/// </summary>
	public static void AddToAllianceChat(string message, DateTime time, bool read = false, string sender = "", BaseAction action = null)
	{
		var chat = new ChatNotification();
		chat.Type = NotificationType.Chat;
		chat.SetTimestamp(time);
		chat.SenderName = sender;
		chat.Message = message;
		if (action != null)
		{
			chat.Actions = new [] { action };
		}
		Session.Instance.Chat.FindScopeChannel(Scope.Alliance, true).Add(chat, read);
	}

	public string GetBasicText()
	{
		if (Session.Instance.Chat.IsMuted(SenderClide))
		{
			// A muted whisper shows a translated placeholder, while a muted line in any other
			// scope becomes empty.
			return Scope == Scope.Whisper ? Lang.Tran("chat-muted", (string)null) : string.Empty;
		}

		// The prefix is left off for whispers and for sender-less lines. For example, SenderName
		// "A" with Message "hi" in Alliance scope gives "A: hi".
		if (Scope == Scope.Whisper || string.IsNullOrEmpty(SenderName))
		{
			return Message;
		}
		else
		{
			return SenderName + ": " + Message;
		}
	}

	public bool CanUseBbCode()
	{
		if (Gift != null) { return true; }

		//Need to make exception to system chats
		if (string.IsNullOrEmpty(SenderClide)) { return true; }

		// A player message allows BBCode only when Scope.ToString() exactly matches an entry in
		// chatBBCodeChannels; the comparison is case-sensitive.
		foreach (var channel in Config.Globals.chatBBCodeChannels)
		{
			if (channel.Equals(Scope.ToString()))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// These explicit interface members expose the base notification's Timestamp and Id, which
	/// ChatChannel.Add uses for its last-entry markers.
	/// </summary>
	DateTime IChatItem.Timestamp
	{
		get { return Timestamp; }
	}

	string IChatItem.Id
	{
		get { return Id; }
	}
}
