/*
 * Edits the session's chat settings through two-tab toggles, where tab 1 means on and tab 0 means
 * off. Start copies the settings into the tabs. Close writes back each toggle that exists,
 * enqueues an update command and asks the network to flush.
 */
using UnityEngine;

public class ChatSettingsDialog : MonoBehaviour
{
    [SerializeField]
    SATabbedUI privateAnyoneToggle;
    [SerializeField]
    SATabbedUI privateAllianceToggle;
	[SerializeField]
	SATabbedUI speechBubble;
	[SerializeField]
	SATabbedUI showRooster;
	[SerializeField]
	SATabbedUI allowRecruitment;
	
	/// <summary>
	/// Close does nothing until Start has run, so toggle tabs that were never loaded cannot
	/// overwrite the settings.
	/// </summary>
	bool initialized = false;
	
	com.torvinex.wolf.model.ChatSettingsTO chatSettings;
	
	void Start()
	{
		chatSettings = Session.Instance.Chat.settings;
		UpdateButtons();
		initialized = true;
	}
	
	void UpdateButtons()
	{
		if(speechBubble)
			speechBubble.SetActiveTab(chatSettings.showChatBubble ? 1 : 0);
		if(privateAllianceToggle)
			privateAllianceToggle.SetActiveTab(chatSettings.whispersFromAlliance ? 1 : 0);
		if(privateAnyoneToggle)
			privateAnyoneToggle.SetActiveTab(chatSettings.whispersFromAnyone ? 1 : 0);
		if(showRooster)
			showRooster.SetActiveTab(chatSettings.showRooster ? 1 : 0);
		if(allowRecruitment)
			allowRecruitment.SetActiveTab(chatSettings.allowRecruitment ? 1 : 0);
	}
	
	public void Close()
	{
		if(!initialized)
			return;
		
		if(speechBubble)
			chatSettings.showChatBubble = speechBubble.ActiveTabIndex == 1;
		if(privateAllianceToggle)
			chatSettings.whispersFromAlliance = privateAllianceToggle.ActiveTabIndex == 1;
		if(privateAnyoneToggle)
			chatSettings.whispersFromAnyone = privateAnyoneToggle.ActiveTabIndex == 1;
		if(showRooster)
			chatSettings.showRooster = showRooster.ActiveTabIndex == 1;
		if(allowRecruitment)
			chatSettings.allowRecruitment = allowRecruitment.ActiveTabIndex == 1;
		
		comms.UpdateChatSettingsCommand.CreateAndEnqueue(chatSettings);
		// The flush asks for the queued settings command to be sent soon.
		Session.Instance.Network.FlushASAP();
	}
}
