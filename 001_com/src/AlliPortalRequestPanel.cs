/*
 * Draws the current user's own portal slots and the request and cooldown buttons, redrawing when
 * the user adds a request or the received troops change. Populate either shows per-troop counts or
 * walks the slots in order, filling each from received troops, then from open, locked or waiting
 * states, and sets the button text. Update runs every frame to choose which of the two buttons is
 * visible and to refresh the cooldown text and skip cost.
 */
using System.Linq;
using com.torvinex.wolf.model;
using UnityEngine;
using Wolf;

//Request Panel is the panel on a player's portal that shows what they have requested & can request.
public class AlliPortalRequestPanel : MonoBehaviour 
{
	[SerializeField] private Transform slotsContainer;
	[SerializeField] private ButtonSymbol requestButton;
	[SerializeField] private ButtonSymbol cooldownButton;
	
	private UserProfile profile;
	private AllianceTroopDonationRequestNotification request;

	public bool ShowNextUnlock;
	public bool ShowCount;
	
	//Init & register as needed.
	void Start () 
	{
		if (requestButton)
		{
			requestButton.OnClick += RequestTroopClicked;
		}
		if (cooldownButton)
		{
			cooldownButton.OnClick += RequestTroopClicked;
		}
		
		profile = UserProfile.Current;
		profile.DonatedTroops.DonationRequestAdded += HandleDonationRequestAdded;
		profile.DonatedTroops.TroopsReceivedChanged += HandleTroopsReceivedChanged;
		
		Populate();
	}

	private void HandleDonationRequestAdded(AllianceTroopDonationRequestNotification request)
	{
		if (!this) return;

		// Requests from other alliance members do not change this panel.
		if (request.RequesterClide == profile.Clide)
		{
			Populate();
		}
	}

	private void HandleTroopsReceivedChanged()
	{
		if (!this) return;

		Populate();
	}

	public void Populate()
	{
		var slots = slotsContainer.GetComponentsInChildren<AlliPortalTroopSlot>(true);
		
		if (ShowCount)
		{
			// Count mode groups received troops by type through the shared helper and skips the
			// open-slot, locked and waiting logic.
			AlliPortalDonatePlayerPanel.PopulateSlotsWithCounts(slots.ToList(), profile.DonatedTroops.TroopsReceived.ToArray());
		}
		else
		{
			var openSlots = profile.DonatedTroops.GetUserPortalSlotsCount();

			var troopEnumerator = profile.DonatedTroops.TroopsReceived.GetEnumerator();
			
			var request = profile.DonatedTroops.FindRequestFromUser();
			// True when the user's own request still has free slots and is either of unknown age
			// or at most 12 hours old; spent troops and empty open slots then show as waiting.
			var waitingOnSpent = request != null &&
			                     request.FreeSlots > 0 &&
			                     (!request.TimeStampKnown || 
			                      (BasicServerTime.Instance.GetCurrentTime() - request.Timestamp).TotalHours <= 12
			                     );

			var banner = ConfigUtils.GetAlliancePortalLevel(profile.DonatedTroops.GetAlliancePortalLevel());
			// Falls back to 0 when no portal level or banner is found, so every locked slot then
			// names the project as the cause.
			var openProjectSlots = banner?.banner?.numTroopSlots ?? 0;
            
			// Both counters drop by one per slot. Example: openSlots 2, project slots 3, one
			// troop, four slots: slot 0 shows the troop, slot 1 is empty or waiting, slot 2 sees
			// openSlots 0 and shows next unlock if ShowNextUnlock is set, else locked for the own
			// portal (project 1), and slot 3 sees project 0 and is locked for the project.
			foreach (var slot in slots)
			{
				if (troopEnumerator.MoveNext())
				{
					if (troopEnumerator.Current.spent && waitingOnSpent)
					{
						slot.SetWaiting();
					}
					else
					{
						slot.SetDonation(troopEnumerator.Current); 
					}
				} 
				else if (openSlots <= 0)
				{
					
					if(ShowNextUnlock && openSlots == 0)
					{
						slot.SetNextUnLock();
					}
					else
					{
						slot.SetLocked(openProjectSlots <= 0);						
					}
				} 
				else if (waitingOnSpent)
				{
					slot.SetWaiting();
				}
				else
				{
					slot.SetEmpty();
				}
				openSlots--;
				openProjectSlots--;
			}
		}

		// An error message takes priority over the full state; with neither, the buttons are
		// enabled again and the request button shows its request text.
		var requestError = profile.DonatedTroops.GetRequestErrorMessage();
		if (!string.IsNullOrEmpty(requestError))
		{
			if (requestButton)
			{
				requestButton.Disable();
				requestButton.SetText(requestError);
			}
			if (cooldownButton)
			{
				cooldownButton.Disable();
				cooldownButton.SetText(requestError);
			}
		}
		else if (profile.DonatedTroops.IsUserPortalFull())
		{
			var requestErrorText = Lang.Tran("alliportal-full", "Troops Ready");
			if (requestButton)
			{
				requestButton.Disable();
				requestButton.SetText(requestErrorText);
			}
			if (cooldownButton)
			{
				cooldownButton.Disable();
				cooldownButton.SetText(requestErrorText);
			}
		}
		else
		{
			if (requestButton)
			{
				requestButton.Enable();
				requestButton.SetText(Lang.Tran("alliportal-request-title", "Request Troops"));
			}
			if (cooldownButton)
			{
				cooldownButton.Enable();
			}
		}
	}


	protected void Update()
	{
		if (profile == null) return;
		
		bool inAlliance = profile.InAlliance;
		bool isPortalFull = profile.DonatedTroops.IsUserPortalFull();
		
		//Check if we have anything to show in the cooldown button, otherwise use request button, if we're full hide both.
		var cooldown = profile.DonatedTroops.GetRequestCoolDownLeft();
		// The request button shows when the portal is full, keeping the disabled full text from
		// Populate visible, or when in an alliance with no cooldown left; otherwise the cooldown
		// button shows in an alliance, and outside one neither shows unless full.
		GameObjectUtils.SetActiveIfExists(requestButton, isPortalFull || (inAlliance && cooldown.TotalSeconds <= 0));
		GameObjectUtils.SetActiveIfExists(cooldownButton, (!isPortalFull && inAlliance && cooldown.TotalSeconds > 0));		
		
		if (cooldown.TotalSeconds > 0 && !isPortalFull && cooldownButton)
		{
			cooldownButton.SetText(Lang.Tran("alliportal-cooldown", "time", DateUtils.CreateFriendlyTimeSpanString(cooldown), "Skip cooldown [time]"));
			
			var cost = cooldownButton.GetComponent<ResourceAmountSymbol>();
			if (cost)
			{
				cost.SetCost(profile.DonatedTroops.CostToSkip, false);
			}
		}
	}

	//Request troops!
	public void RequestTroopClicked(ButtonSymbol btn)
	{
		comms.RequestTroopDonationCommand.ShowPromptAndSend();
	}

	//Open the default alliance portal dialog for more management.
	public void OpenDonationsDialog()
	{
		AlliancePortalDialog.Show(true);
	}
	
	private void OnDestroy()
	{
		if (profile != null)
		{
			profile.DonatedTroops.TroopsReceivedChanged -= HandleTroopsReceivedChanged;
			profile.DonatedTroops.DonationRequestAdded -= HandleDonationRequestAdded;
		}
	}
}
