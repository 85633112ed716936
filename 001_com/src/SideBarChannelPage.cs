/*
 * Shows one chat channel as a pooled, newest-first table with an input box for sending messages.
 * Start binds to the chat manager's active channel, marks it read, subscribes to new messages and
 * builds the table. Incoming messages are inserted at the top, and the channel is marked read
 * whenever the list is scrolled near its beginning. OnDestroy drops the subscription.
 */
using System.Collections.Generic;
using UnityEngine;


public class SideBarChannelPage : SideBarPage
{
	[SerializeField]
	private SAPooledUITable table;
	[SerializeField]
	private UILabel scopeLabel;
	[SerializeField]
	private UIInput chatInput;
	[SerializeField]
	private ButtonSymbol chatSubmit;
	[SerializeField]
	private GameObject chatInputSection;
	[SerializeField]
	private RoosterSymbol unreadRooster;
	[SerializeField]
	private IntroChatMessageItem introChatPrefab;
	private ChatNotification introChat;

	private ChatsManager chatsManager;
	private ChatChannel channel;
	private SATableScalablePopulator<IChatItem> tablePopulator;

	private void Awake()
	{
		chatsManager = Session.Instance.Chat;
		table.InitGrid();
		table.GridPanel.depth = -2;
	}

	void Start()
	{
		if (unreadRooster)
		{
			unreadRooster.RefreshEveryFrame = true;
			unreadRooster.SetRoosterFormula(delegate ()
			{
				// The unread badge counts every non-global channel and is recomputed each frame.
				return chatsManager != null ? chatsManager.TotalNonGlobalUnreadCount : 0;
			});
		}

		if (chatInput)
		{
			chatInput.label.localisationExempt = true;
			chatInput.characterLimit = (int)Config.Globals.maxChatMessageLength;
			chatInput.label.text = Lang.Tran("chat-send", "Send Chat...");
			chatInput.onValidate = CharUtils.ValidateBasicInput;
			WolfUIInput.Register(chatInput);
		}

		if (chatsManager == null)
		{
			return;
		}
		// Any previously bound channel is unsubscribed before rebinding to the active one.
		if (channel != null)
		{
			channel.Added -= HandleChatAdded;
		}

		channel = chatsManager.ActiveChannel;
		if (channel != null)
		{
			WhisperChannel whisperChannel = channel as WhisperChannel;
			// The whisper channel with this fixed id gets no input section, so the page offers no
			// way to type into it.
			if (whisperChannel != null && whisperChannel.Clide == "RECRUITMENT_CHANNEL_FAKE_CLIDE")
			{
				chatInputSection.SetActiveIfExists(false);
			}

			// Clear the unreads, because we can now see them.
			channel.MarkAsRead();
			channel.Added += HandleChatAdded;

			if (scopeLabel)
			{
				scopeLabel.text = channel.GetChannelName();
			}
			RedrawTable();
		}
	}

	public override void Refresh()
	{
		RedrawTable();
	}

	void RedrawTable()
	{
		table.RemoveAll();
		// Alliance channels first get temporary project and message-of-the-day records inserted
		// when required.
		if (channel.Scope == com.torvinex.wolf.model.ChatTO.Scope.Alliance)
		{
			UserProfile.Current.Records.InsertTemporaryProjectIfRequired();
			UserProfile.Current.Records.InsertAllianceMotDIfRequired();
		}
		// Reversing puts the last stored message first, which matches HandleChatAdded inserting
		// new ones at the beginning. The intro entry, when its prefab is set, goes last.
		var chats = new List<IChatItem>(channel.Chats);
		chats.Reverse(); // For faster tween animation
		if(introChatPrefab)
		{
			introChat = new ChatNotification();
			chats.Add(introChat);
		}
		tablePopulator = table.Populate(SATablePopulateCellHandle, chats);
	}

	private void OnDestroy()
	{
		if (channel != null)
		{
			channel.Added -= HandleChatAdded;
			channel = null;
		}
	}

	private void HandleChatAdded(ChatChannel channel, IChatItem chatItem)
	{
		if (!this) return;

		// Checked before inserting, so the result reflects where the user was. Only readers within
		// 100 units of the top are marked read and scrolled to the new message.
		var nearBeginning = table.IsScrollNearBeginning(100f);
		if (tablePopulator != null)
		{
			tablePopulator.InsertAtBeginning(chatItem);
		}
		if (nearBeginning)
		{
			channel.MarkAsRead();
			table.Refresh(false);
			table.ScrollToBeginning(20f);
		}
	}

	void Update()
	{
		// mark channel as read for new messages maybe while in channel page
		if (channel != null && channel.UnreadCount > 0 && table.IsScrollNearBeginning(100f))
		{
			channel.MarkAsRead();
		}
	}

	public GameObject SATablePopulateCellHandle(SAPooledUITable table, IChatItem item, int cellIndex)
	{
		// The intro entry is recognised by reference and drawn from its own prefab.
		if(item == introChat)
		{
			var chatItem = table.GetPooledInstance<IntroChatMessageItem>(introChatPrefab);
			chatItem.Populate(channel);
			return chatItem.gameObject;
		}
		var gameObject = item.PopulateChatUi(table, cellIndex);  

		return gameObject;
	}

	//bind to chat input
	public void OnChatSubmit()
	{
		string text = chatInput.value;
		// Slash commands run locally instead of being sent. Whitespace-only input keeps the field
		// selected so the user can keep typing.
		if (text != null && text.Trim().Length > 0)
		{
			if (Session.Instance.SlashCmds.IsSlashCommandInput(text))
			{
				Session.Instance.SlashCmds.Execute(text);
			}
			else
			{
				comms.SendChatCommand.CreateAndEnqueue(text, chatsManager.ActiveChannel);
				//We used to clear unreads here, but we can't because we may not see the public chat before we've finished with the PM, and we don't get told it's arrived if we've marked the channel as read.
			}
			chatInput.isSelected = false;
			chatInput.value = string.Empty;
		}
		else
		{
			chatInput.isSelected = true;
		}
	}

	//bind to back button
	public void BackClicked()
	{
		if (pageStack && Interactable)
		{
			pageStack.PopPage();
		}
	}

	public void ScrollToTopClicked()
	{
		// Rebuilds the whole table instead of only scrolling it.
		RedrawTable();
	}
}
