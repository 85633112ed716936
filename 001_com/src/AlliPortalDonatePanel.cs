/*
 * Lists the current user's alliance troop donation requests in a pooled table, newest first, and
 * keeps listening for new requests until destroyed. Start copies and sorts the requests and hands
 * them to the table, which calls PopulateCell for each item.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public class AlliPortalDonatePanel : MonoBehaviour
{
	[SerializeField] private AlliPortalDonateRow rowPrefab;
	[SerializeField] private SAPooledUITable table;
	private GameObject blankGO;

	private UserProfile profile;
	private List<AllianceTroopDonationRequestNotification> requests;
	
	void Start ()
	{
		if (table && rowPrefab)
		{
			// Stored so OnDestroy unsubscribes from the same profile; it stays null when either
			// serialized reference is missing.
			profile = UserProfile.Current;
			
			profile.DonatedTroops.DonationRequestAdded += HandleRequestAdded;
			
			requests = new List<AllianceTroopDonationRequestNotification>(UserProfile.Current.DonatedTroops.DonationRequests);
			requests.Sort((x, y) => y.Timestamp.CompareTo(x.Timestamp));
			table.Populate(PopulateCell, requests);
		}
	}

	private void HandleRequestAdded(AllianceTroopDonationRequestNotification request)
	{
		requests.Add(request);
	}

	private void OnDestroy()
	{
		if (profile != null)
		{
			profile.DonatedTroops.DonationRequestAdded -= HandleRequestAdded;
		}
	}
	
	private GameObject PopulateCell(SAPooledUITable table, AllianceTroopDonationRequestNotification item, int cellIndex)
	{
		// Only requests the user can still donate to get a row; every other request still takes a
		// blank cell.
		if (item.GetDonatableStatus() == AllianceTroopDonationRequestNotification.DonatableStatus.CanDonate)
		{
			var row = table.GetPooledInstance<AlliPortalDonateRow>(rowPrefab);
			row.Populate(item);
			return row.gameObject;			
		}
		return table.GetBlankCell();
	}
}
