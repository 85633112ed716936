using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Menu pinned beside a chat message's sender: visit the player, whisper to them, or report the
/// message. The side bar keeps one such menu open at a time.
/// </summary>
public class ChatMessageContextOverlay : BaseContextMenuOverlay
{
	[SerializeField] private UILabel nameLabel;
	[SerializeField] private EmblemSymbol emblem;
	[SerializeField] private ButtonSymbol visitButton;
	[SerializeField] private ButtonSymbol whisperButton;
	[SerializeField] private ButtonSymbol reportButton;

	private string clide;
	private string playerName;
	private PersonalFlag flag;
	private NotificationTO srcNotification;

	private void Awake()
	{
		if (visitButton)
		{
			visitButton.ResetOnClick(VisitClicked);
		}
		if (whisperButton)
		{
			whisperButton.ResetOnClick(WhisperClicked);
		}
		if (reportButton)
		{
			reportButton.ResetOnClick(ReportClicked);
		}
	}

	/// <summary>
	/// Pins the menu at anchor's right edge and vertical middle. srcNotification is the reported
	/// message, if any.
	/// </summary>
	public void Set(Transform anchor, string clide, string playerName, PersonalFlag flag, NotificationTO srcNotification)
	{
		this.clide = clide;
		this.playerName = playerName;
		this.flag = flag;
		this.srcNotification = srcNotification;

		var widget = anchor.GetComponent<UIWidget>();
		Track(anchor, new Vector3(widget ? widget.width : 0, widget ? (widget.height * -0.5f) : 0));

		PopulateUtil.Populate(nameLabel, playerName);
		if (emblem && flag != null)
		{
			emblem.Setup(flag, clide);
		}
		// Reporting needs the report dialog in config.
		GameObjectUtils.SetActiveIfExists(reportButton, ReportDialog.Supported());

		if (SideBar.Current)
		{
			SideBar.Current.NewChatMessageContextOverlayOpened(this);
		}
	}

	private void OnDestroy()
	{
		if (SideBar.Current)
		{
			SideBar.Current.ChatMessageContextOverlayClosed(this);
		}
	}

	private void VisitClicked(ButtonSymbol button)
	{
		comms.GetPlayerCommand.StartVisitCoroutine(clide);
		Close();
	}

	/// <summary>
	/// Makes the whisper channel with this player the active one.
	/// </summary>
	private void WhisperClicked(ButtonSymbol button)
	{
		ChatsManager chat = Session.Instance.Chat;
		if (chat != null)
		{
			chat.ActiveChannel = chat.FindWhisperChannel(clide, true, playerName, flag);
		}
		Close();
	}

	private void ReportClicked(ButtonSymbol button)
	{
		ReportDialog.Show(ReportDialog.ReportType.Player, clide, srcNotification);
		Close();
	}
}
