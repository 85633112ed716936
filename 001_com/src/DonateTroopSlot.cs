/*
 * One table row of the troop donation dialog. Populate shows the troop portrait and pairs its
 * costs with the cost symbols in order. OnClicked runs the cost requirement check and, on success,
 * starts the donation command and reports back through the Ended callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class DonateTroopSlot : MonoBehaviour, SATablePopulatable<DonateTroopSlot.TroopDonationData>
{
	[SerializeField]
	private PortraitPanelSymbol portrait;
	[SerializeField]
	private ResourceAmountSymbol[] costSymbols;

	private TroopDonationData data;

	public void Populate(TroopDonationData data)
	{
		this.data = data;
		if (portrait)
		{
			portrait.SetTemplate(data.donateTroop.troop, -1);
		}
		if (costSymbols != null)
		{
			var costs = ((IEnumerable<Resource>)data.donateTroop.costs).GetEnumerator();
			// Costs fill symbols in order: two costs and three symbols hide the third symbol, and
			// null symbol entries are skipped without consuming a cost.
			foreach (var costSymbol in costSymbols)
			{
				if (!costSymbol)
				{
					continue;
				}
				if (costs.MoveNext())
				{
					costSymbol.SetCost(costs.Current, false);
				}
				else
				{
					costSymbol.gameObject.SetActive(false);
				}
			}
		}
	}

	public void OnClicked()
	{
		if (data == null)
		{
			return;
		}
		// The donation only starts inside the success callback, after the costs are met.
		Requirements.Act(((IEnumerable<Resource>)data.donateTroop.costs).GetEnumerator(), (RequirementActionResult result) =>
		{
			if (result.Success)
			{
				comms.DonationTroopCommand.StartCoroutine(data.request, data.donateTroop);
				if (data.Ended != null)
				{
					data.Ended(this);
				}
			}
		});
	}

	public class TroopDonationData
	{
		public AllianceTroopDonationRequestNotification request;
		public TroopDonationTemplate donateTroop;
		public Action<DonateTroopSlot> Ended;
	}
}
