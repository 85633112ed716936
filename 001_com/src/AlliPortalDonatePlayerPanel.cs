/*
 * Shows one troop donation request: requester name, portal level, quoted comment, age, donate
 * button state and the troops already donated. Populate drops the subscription to any previous
 * request, subscribes to the new one's DonationsChanged and redraws, so a pooled panel can move
 * between requests; OnDestroy drops the last subscription. The donate button opens the donate
 * dialog only while the request is donatable. The static slot helper is also used by the request
 * panel to show counts of received troops.
 */
using System.Collections.Generic;
using UnityEngine;

public class AlliPortalDonatePlayerPanel : MonoBehaviour, SATablePopulatable<AllianceTroopDonationRequestNotification>
{
	[SerializeField] protected UILabel playerNameLbl;
	[SerializeField] protected UILabel levelLbl;
	[SerializeField] protected UILabel commentLbl;
	[SerializeField] protected EmblemSymbol playerPortrait;
	[SerializeField] protected List<AlliPortalTroopSlot> donatedSlots;
	[SerializeField] protected ButtonSymbol donateButton;
	[SerializeField] protected UILabel timeLbl;
	
	protected AllianceTroopDonationRequestNotification notification;
	
	protected virtual void Start()
	{
		if (donateButton)
		{
			if (donateButton.InternalCollider)
			{
				// Lets a drag that starts on the button still scroll the enclosing scroll view.
				donateButton.InternalCollider.gameObject.AddMissingComponent<UIDragScrollView>();
			}
			donateButton.ResetOnClick(DonateButtonClicked);
		}
	}

	public void HideDonateButton()
	{
		GameObjectUtils.SetActiveIfExists(donateButton, false);
	}

	public virtual void Populate(AllianceTroopDonationRequestNotification notification)
	{
		Clean();
		
		this.notification = notification;
		notification.DonationsChanged += OnDonationsChanged;
		
		Redraw();
	}

	private void Redraw()
	{
		PopulateUtil.Populate(playerNameLbl, notification.RequesterName);
		PopulateUtil.Populate(levelLbl, Lang.Tran("alliportal-level", "level", StringUtils.AddCommasToNumber(notification.RequesterPortalLevel), "Portal Level [level]"));
		if (playerPortrait)
		{
			playerPortrait.Setup(notification.RequesterFlag, notification.RequesterClide);
		}
		if (string.IsNullOrEmpty(notification.RequesterComment))
		{
			PopulateUtil.Populate(commentLbl, string.Empty);
		}
		else
		{
			PopulateUtil.Populate(commentLbl, Lang.Tran("alliportal-commentquote", "comment", notification.RequesterComment, "\"[comment]\""));
		}
		
		notification.PopulateTimeAgo(timeLbl);
		
		if (donateButton)
		{
			var status = notification.GetDonatableStatus();
			// Only CanDonate enables the button; every other status leaves it disabled and only
			// changes its text.
			donateButton.Enabled = status == AllianceTroopDonationRequestNotification.DonatableStatus.CanDonate;
			if (status == AllianceTroopDonationRequestNotification.DonatableStatus.Donated)
			{
				donateButton.SetText(Lang.Tran("alliportal-donated", "Donated"));
			}
			else if (status == AllianceTroopDonationRequestNotification.DonatableStatus.Full)
			{
				donateButton.SetText(Lang.Tran("alliportal-donatefull", "Full"));				
			}
			else if (status == AllianceTroopDonationRequestNotification.DonatableStatus.Cancelled)
			{
				donateButton.SetText(Lang.Tran("alliportal-cancelled", "Cancelled"));				
			}
			else
			{
				donateButton.SetText(Lang.Tran("alliportal-donate", "Donate"));
			}
		}
		if (donatedSlots != null)
		{
			PopulateSlotsWithCounts(donatedSlots, notification.Donations);	
		}
	}

	public static void PopulateSlotsWithCounts(List<AlliPortalTroopSlot> slots, com.torvinex.wolf.model.TroopDonationTO[] donations)
	{
		// Counts unspent donations per troop id, and ids with no troop in config are logged and
		// left out. Example: two unspent A, one spent B and one unknown C give {A: 2}.
		var donationCounts = new Dictionary<string, int>();
		foreach (var donation in donations)
		{
			if (donation.spent) continue;
			if (donationCounts.ContainsKey(donation.troopId))
			{
				donationCounts[donation.troopId]++;
			} 
			else if (Config.Shared.GetTroopById(donation.troopId) != null)
			{
				donationCounts[donation.troopId] = 1;
			}
			else
			{
				Logger.Error(50, "Donated troop id not found "+donation.troopId);
			}
		}
		
		// Slots take entries in dictionary enumeration order, one distinct troop per slot. Null
		// slots are skipped without using an entry, slots past the last entry are emptied, and
		// troop types beyond the slot count are not shown.
		var enumerator = donationCounts.GetEnumerator();
		foreach (var slot in slots)
		{
			if (!slot) continue;
			if (enumerator.MoveNext())
			{
				var troop = Config.Shared.GetTroopById(enumerator.Current.Key);
				slot.SetDonationWithCount(troop, enumerator.Current.Value);
			}
			else
			{
				slot.SetEmpty();
			}
		}
	}
	
	
	private void OnDonationsChanged()
	{
		// Unity's bool operator is false once the component is destroyed, so an event raised after
		// that does not redraw.
		if (this)
		{
			Redraw();	
		}
	}

	private void Clean()
	{
		if (notification != null)
		{
			notification.DonationsChanged -= OnDonationsChanged;	
		}
	}

	private void OnDestroy()
	{
		Clean();
	}

	private void DonateButtonClicked(ButtonSymbol btn)
	{
		if (notification.GetDonatableStatus() == AllianceTroopDonationRequestNotification.DonatableStatus.CanDonate)
		{
			DonateTroopDialog.Show(notification);
		}		
	}
}
