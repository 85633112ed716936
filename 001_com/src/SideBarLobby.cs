/*
 * Lists chat channels, rooms first and then whisper channels, as clickable rows, and opens the
 * channel page for the row clicked. On enable it refreshes and, when needed, loads alliance
 * members or their online status. Those callbacks only set a flag, and LateUpdate rebuilds the
 * list once the page is interactable.
 */
using System.Collections.Generic;
using UnityEngine;


public class SideBarLobby : SideBarPage
{
	[SerializeField] private SideBarChannelPage channelPage;
	[SerializeField] private SAPooledUITable table;
	[SerializeField] private SideBarLobbyItem itemPrefab;
	[SerializeField] private UILabel unreadLbl;

	private ChatsManager chatsManager;
	private bool invalidated;

	private void Awake()
	{
		chatsManager = Session.Instance.Chat;

	}

	private void OnEnable()
	{
        Refresh();

        Alliance alliance = Session.Instance.MyAlliance;
        if (alliance != null)
        {
            if (alliance.Members.Loaded)
            {
                if (GameFeatures.Instance.Features_ChatOnlineStatus && !alliance.Members.HasRecentOnlineStatus())
                {
                    Session.Instance.MyAlliance.Members.LoadOnlineStatus(() => invalidated = true, null);
                }
            }
            else
            {
                alliance.Members.Load(OnMembersLoaded, null, -1);
            }
        }
    }

	void OnMembersLoaded()
	{
		if (!this)
		{
			return;
		}

        Alliance alliance = Session.Instance.MyAlliance;
        if (alliance != null)
        {
            if (GameFeatures.Instance.Features_ChatOnlineStatus && !alliance.Members.HasRecentOnlineStatus())
            {
                Session.Instance.MyAlliance.Members.LoadOnlineStatus(() => invalidated = true, null);
            }
            else
            {
                invalidated = true;
            }
        }
    }

	void Update()
	{
		if (unreadLbl)
		{
			// Rewritten every frame so the unread total stays current.
			unreadLbl.text = Lang.Tran("chat-unreadmessages", "count", StringUtils.AddCommasToNumber(chatsManager.TotalNonGlobalUnreadCount), "[count] UNREAD MESSAGES");
		}
	}

	void LateUpdate()
	{
		if (invalidated && Interactable)
		{
			Refresh();
		}
		return;
	}

	public override void Refresh()
	{
		if (!this )
			return;

		// Skipped while the table is hidden, and invalidated stays set so LateUpdate tries again.
		if (!table.gameObject.activeInHierarchy)
			return;

		if (!itemPrefab)
		{
			return;
		}

		base.Refresh();

		invalidated = false;
		var channels = chatsManager.GetRoomChannels();
		var instances = chatsManager.FindAllWhisperChannels();
		var combined = new List<ChatChannel>(channels);
		combined.AddRange(instances);
		table.Populate(itemPrefab, combined, PopulateCell);
		table.GridPanel.depth = -2;
	}

	private void PopulateCell(SideBarLobbyItem ui, ChatChannel data)
	{
		// Removing the handler before adding it keeps reused pooled rows from collecting duplicate
		// click handlers.
		ui.Clicked -= HandleChannelClicked;
		ui.Clicked += HandleChannelClicked;
		ui.Populate(data);
	}

	private void HandleChannelClicked(SideBarLobbyItem item)
	{
		if (Interactable)
		{
			ShowChannel(item.Channel);
		}
	}

	public void ShowChannel(ChatChannel chatChannel)
	{
		if (channelPage && pageStack)
		{
			// The active channel must be set before pushing, since the channel page reads it in
			// Start.
			chatsManager.ActiveChannel = chatChannel;
			pageStack.PushPage(channelPage, false);
		}
	}
}
