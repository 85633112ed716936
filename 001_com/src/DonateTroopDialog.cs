/*
 * Dialog for answering a troop donation request. Show instantiates the prefab and assigns the
 * request before Start runs. Start marks the request seen, fills the table with one slot per troop
 * offered at the requester's portal level, and puts the requester's name into the description. Any
 * slot that finishes a donation closes the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using JsonFx.Json;
using Wolf;
using UnityEngine;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;

public class DonateTroopDialog : BaseDialog
{
	[SerializeField]
	private DonateTroopSlot slotPrefab;
	[SerializeField]
	private SAPooledUITable table;

	private AllianceTroopDonationRequestNotification request;

	protected override void Start()
	{
		base.Start();
		if (table && request != null)
		{
			// Marks the request seen as soon as the dialog starts, before any donation is made.
			request.UserSeen = true;
			var portalLevel = ConfigUtils.GetAlliancePortalLevel(request.RequesterPortalLevel);
			if (portalLevel != null)
			{
				var datas =
					portalLevel.troops.Select(
						(t) => new DonateTroopSlot.TroopDonationData {request = request, donateTroop = t,
							Ended = OnSlotEnded
					}).ToList();
				table.Populate(slotPrefab, datas);
				
			}
			Dialog.Desc = Lang.Tran("donatetroopdialog-dialogs-wolfdialog", new Dictionary<string, string>
			{
				{"Player Name", request.RequesterName}
			});
		}
		
	}

	private void OnSlotEnded(DonateTroopSlot slot)
	{
		// Unity's bool conversion skips the close if the dialog was already destroyed.
		if (this)
		{
			Close();
		}
	}

	public static DonateTroopDialog Show(AllianceTroopDonationRequestNotification request)
	{
		var dialog = (DonateTroopDialog)
			RootUI.AddDialogPrefab<DonateTroopDialog>(ResourceLoader.Instance.Load<GameObject>(
				Config.Shared.uiConfig.donateTroopDialog));
		if (dialog)
		{
			// Set right after creation so Start, which runs later, finds the request; Start does
			// nothing without it.
			dialog.request = request;
		}
		return dialog;
	}
}
