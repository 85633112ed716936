/*
 * Holds the message list and unread count for one chat scope and tells listeners when items arrive
 * or the count changes. Add appends an item and moves the last-entry markers forward only for
 * newer timestamps. For unread items it raises ReadCountChanged before Added. MarkAsRead and Clear
 * reset this state. Subclasses such as WhisperChannel override naming, flags, request fields and
 * activity timing.
 */
using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using Scope = com.torvinex.wolf.model.ChatTO.Scope;

public class ChatChannel
{
	public string ContestId;

	public List<IChatItem> Chats = new List<IChatItem>();

	public int UnreadCount = 0;

	public Scope Scope { get; private set; }

	public DateTime LastEntryTime { get; protected set; }

	public string LastChatId { get; protected set; }

	public event Action<ChatChannel, IChatItem> Added;

	public event Action<ChatChannel> ReadCountChanged;

	protected ChatsManager manager;

	public ChatChannel(ChatsManager manager, Scope scope)
	{
		this.manager = manager;
		this.Scope = scope;
	}

	public virtual string GetChannelName()
	{
		string name;
		// Without an alliance, Alliance and Lords both fall back to the generic per-scope key. For
		// example, Scope.Lords gives key "channel-lords" with default text "Lords".
		if (Scope == Scope.Alliance && Session.Instance.MyAlliance != null)
		{
			name = Session.Instance.MyAlliance.Name;
		}
		else if (Scope == Scope.Lords && Session.Instance.MyAlliance != null)
		{
			name = Lang.Tran("channel-lords", "alliance", Session.Instance.MyAlliance.Name,  "[alliance] Lords");
		}
		else
		{
            name = Lang.Tran("channel-" + Scope.ToString().ToLower(), Scope.ToString());
		}

		return name;
	}

	public virtual AllianceFlag GetAllianceFlag()
	{
		if (Scope == Scope.Alliance || Scope == Scope.Lords)
		{
			if (Session.Instance.MyAlliance != null)
			{
				return Session.Instance.MyAlliance.Info.Flag;
			}
		}

		return null;
	}

	public virtual PersonalFlag GetPersonalFlag()
	{
		return null;
	}

	public void Add(IChatItem chat, bool read = false)
	{
		Chats.Add(chat);

		// An item older than the current marker is still appended but leaves LastEntryTime alone.
		// A newer item with an empty id keeps the previous LastChatId.
		if (chat.Timestamp > LastEntryTime)
		{
			LastEntryTime = chat.Timestamp;

			if (!string.IsNullOrEmpty(chat.Id))
			{
				LastChatId = chat.Id;
			}
		}

		if (!read)
		{
			UnreadCount++;
			if (ReadCountChanged != null) { ReadCountChanged(this); }
		}

		if (Added != null) { Added(this, chat); }
	}

	public void MarkAsRead()
	{
		// The event fires only when the count actually changes, so repeated calls stay silent.
		if (UnreadCount != 0)
		{
			UnreadCount = 0;
			if (ReadCountChanged != null) { ReadCountChanged(this); }
		}
	}

	public virtual void PopulateSendReqScope(ReqSendChat req)
	{
		req.scope = Scope;

		if (!string.IsNullOrEmpty(ContestId))
		{
			req.contestId = ContestId;
		}
	}

	public virtual float SecondsSinceActivity()
	{
		return 0f;
	}

	public void Clear()
	{
		Chats.Clear();

		// This goes through MarkAsRead so that listeners see the count drop to zero.
		MarkAsRead();
		LastEntryTime = DateTime.MinValue;
		LastChatId = null;
	}
}
