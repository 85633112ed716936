using System;
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Scope = com.torvinex.wolf.model.ChatTO.Scope;

/// <summary>
/// The session's chat: one channel per room scope and one whisper channel per player, the channel
/// the side bar shows, and the player's chat settings. Added is raised for a chat added to any of
/// its channels.
/// </summary>
public class ChatsManager
{
	private readonly List<ChatChannel> roomChannels = new List<ChatChannel>();
	private readonly List<WhisperChannel> whisperChannels = new List<WhisperChannel>();

	public ChatSettingsTO settings;

	public ChatChannel ActiveChannel;

	public event Action<ChatChannel, IChatItem> Added;

	/// <summary>
	/// Unread chats of every channel but the global one.
	/// </summary>
	public int TotalNonGlobalUnreadCount
	{
		get
		{
			int count = 0;
			foreach (ChatChannel channel in roomChannels)
			{
				if (channel.Scope != Scope.Global)
				{
					count += channel.UnreadCount;
				}
			}
			foreach (WhisperChannel channel in whisperChannels)
			{
				count += channel.UnreadCount;
			}
			return count;
		}
	}

	public ChatChannel FindScopeChannel(Scope scope, bool create)
	{
		if (scope == Scope.Whisper)
		{
			return null;
		}
		ChatChannel channel = roomChannels.Find(c => c.Scope == scope);
		if (channel == null && create)
		{
			channel = new ChatChannel(this, scope);
			channel.Added += HandleAdded;
			roomChannels.Add(channel);
		}
		return channel;
	}

	/// <summary>
	/// A channel found again takes the given name and flag when they are set.
	/// </summary>
	public WhisperChannel FindWhisperChannel(string clide, bool create, string playerName, PersonalFlag flag)
	{
		WhisperChannel channel = whisperChannels.Find(c => c.Clide == clide);
		if (channel == null)
		{
			if (!create)
			{
				return null;
			}
			channel = new WhisperChannel(this, clide);
			channel.Added += HandleAdded;
			whisperChannels.Add(channel);
		}
		if (!string.IsNullOrEmpty(playerName))
		{
			channel.PlayerName = playerName;
		}
		if (flag != null)
		{
			channel.SetPersonalFlag(flag);
		}
		return channel;
	}

	public List<WhisperChannel> FindAllWhisperChannels()
	{
		return new List<WhisperChannel>(whisperChannels);
	}

	/// <summary>
	/// The rooms the lobby lists: global always, the alliance room while in an alliance, the lords
	/// room for those allowed in it, and every other room a chat has arrived in.
	/// </summary>
	public List<ChatChannel> GetRoomChannels()
	{
		FindScopeChannel(Scope.Global, true);
		if (Session.Instance.MyAlliance != null)
		{
			FindScopeChannel(Scope.Alliance, true);
			if (IsAllowedInLordChat())
			{
				FindScopeChannel(Scope.Lords, true);
			}
		}

		List<ChatChannel> channels = new List<ChatChannel>();
		foreach (ChatChannel channel in roomChannels)
		{
			if ((channel.Scope == Scope.Alliance || channel.Scope == Scope.Lords) && Session.Instance.MyAlliance == null)
			{
				continue;
			}
			if (channel.Scope == Scope.Lords && !IsAllowedInLordChat())
			{
				continue;
			}
			channels.Add(channel);
		}
		// Listed in scope order (global first), whatever order the chats arrived in.
		channels.Sort((a, b) => a.Scope.CompareTo(b.Scope));
		return channels;
	}

	/// <summary>
	/// Nothing in the game mutes a player, so no sender is muted.
	/// </summary>
	public bool IsMuted(string clide)
	{
		return false;
	}

	/// <summary>
	/// The lords room is for alliance members holding a role above the default one.
	/// </summary>
	public bool IsAllowedInLordChat()
	{
		UserProfile profile = Session.Instance.Profile;
		AllianceMember membership = profile != null ? profile.AllianceMembership : null;
		return membership != null && membership.Role != null && membership.Role != AllianceUtils.GetDefaultRole();
	}

	public void ClearAllianceChats()
	{
		foreach (ChatChannel channel in roomChannels)
		{
			if (channel.Scope == Scope.Alliance || channel.Scope == Scope.Lords)
			{
				channel.Clear();
			}
		}
	}

	public void ClearAllWhisperChannels()
	{
		foreach (WhisperChannel channel in whisperChannels)
		{
			channel.Added -= HandleAdded;
			if (ActiveChannel == channel)
			{
				ActiveChannel = null;
			}
		}
		whisperChannels.Clear();
	}

	private void HandleAdded(ChatChannel channel, IChatItem chat)
	{
		if (Added != null)
		{
			Added(channel, chat);
		}
	}
}
