/*
 * Context menu for one player, shown next to a UI element, with visit, gift and whisper-chat
 * actions. Awake wires the buttons once, and the gift and chat buttons are active only when their
 * feature flags are on. Set must then supply the anchor and the player before any button is used,
 * and every action closes the overlay.
 */
using UnityEngine;

public class PlayerContextOverlay : BaseContextMenuOverlay
{
	private com.torvinex.wolf.model.PlayerTO player;
	private BaseDialog parent;

	[SerializeField] private ButtonSymbol visitButton;
	[SerializeField] private ButtonSymbol giftButton;
	[SerializeField] private ButtonSymbol chatButton;

	private void Awake()
	{
		if (visitButton)
		{
			visitButton.ResetOnClick(visitClicked);
		}

		if(giftButton)
		{
			// The flag defaults to false, so gifting stays disabled when the flag is absent.
			if(FeatureFlags.CheckFlag("gifting", false))
			{
				giftButton.ResetOnClick(giftClicked);
				giftButton.Enable();
			}
			else
			{
				giftButton.Disable();
			}
		}

		if(chatButton)
		{
			if(FeatureFlags.CheckFlag("publicWhisperChat", false))
			{
				chatButton.ResetOnClick(chatClicked);
				chatButton.Enable();
			}
			else
			{
				chatButton.Disable();
			}
		}
	}

	public void Set(Transform t, com.torvinex.wolf.model.PlayerTO player, BaseDialog parent = null)
	{
		var widget = t.GetComponent<UIWidget>();
		// Places the overlay at the widget's right edge and half its height down, for example
		// (200, -20) for a 200x40 widget, or at zero offset when there is no widget.
		Vector3 offset = new Vector3(widget ? widget.width : 0, widget ? (widget.height * -0.5f) : 0);
		Track(t, offset);

		this.player = player;
		this.parent = parent;
	}

	private void visitClicked(ButtonSymbol btn)
	{

		comms.GetPlayerCommand.StartVisitCoroutine(player.profile.clide);
		
		Close();
	}

	private void chatClicked(ButtonSymbol btn)
	{
		if(SideBar.Current)
		{
			ChatsManager chat = Session.Instance.Chat;

			if(chat != null)
			{
				WhisperChannel channel = chat.FindWhisperChannel(player.profile.clide, true, player.profile.name, player.profile.flag);

				chat.ActiveChannel = channel;

				if(SideBar.Current.Content && SideBar.Current.Content.TopPage)
				{
					// Switching to the lobby first means TopPage is the lobby page when it is cast
					// on the next line.
					SideBar.Current.Content.GotoLobby();
					SideBarLobby lobby = SideBar.Current.Content.TopPage as SideBarLobby;

					if(lobby)
					{
						lobby.ShowChannel(channel);
						SideBar.Current.Open();
						RootUI.Instance.CloseAllDialogs();
					}
				}
			}
		}

		// The overlay closes even when no sidebar, chat or lobby was available to show the
		// channel.
		Close();
	}

	private void giftClicked(ButtonSymbol btn)
	{
		GiftSelectDialog.ShowGiftSelectPlayer(player);
		Close();
	}
}
