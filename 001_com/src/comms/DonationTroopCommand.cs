/*
 * Donates one troop to an alliance member's donation request. StartCoroutine refuses a second
 * donation by the same player to the same request, then runs the command in a coroutine behind a
 * quick-load transition. Execute writes the donation with its costs, spends those costs locally
 * and records the donation on the request at once. The coroutine reverses both when the server
 * reports a status other than Ok.
 */
using System.Collections;
using TorviNex.Logger;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;

namespace comms
{
	public class DonationTroopCommand : WolfServiceCommand
	{
	    private AllianceTroopDonationRequestNotification request;
		private TroopDonationTemplate donateTroop;

		//----------------------------------------------------------------------
	    public static Coroutine StartCoroutine(AllianceTroopDonationRequestNotification request, TroopDonationTemplate donateTroop)
	    {
	        string selfClide = UserProfile.Current.Clide;
	        // Returns null instead of a coroutine when this player has already donated, so callers
	        // must handle a null result.
	        if (request.HasDonation(selfClide))
	        {
	            Logger.Warn("Tried to donate twice to the same request... ignoring. (this could be due to quick tap)");
	            return null;
	        }

	        DonationTroopCommand command = new DonationTroopCommand();
			command.request = request;
			command.donateTroop = donateTroop;

	        return Session.Instance.StartCoroutine(command.CreateAllianceCoroutine());
	    }

		//----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
		{
			string troopId = donateTroop.troop.id;
			req.donateTroop = new ReqDonateTroop()
	        {
	            troopId = troopId,
	            targetClide = request.RequesterClide,
	        };

	        // The donation costs are added to the request's spent list, and they are also spent
	        // locally below.
	        ArrayUtils.AddToArray(ref req.donateTroop.spent, donateTroop.costs);

	        Logger.InfoCh("comms", "Donate troop: " + troopId + " to " + request.RequesterClide);

	        Session.Instance.Profile.Resources.Spend(donateTroop.costs);

	        this.request.AddUserDonation(donateTroop);
		}

	    //----------------------------------------------------------------------
	    private IEnumerator CreateAllianceCoroutine()
	    {
	        var transition = Transition.Show(TransitionType.QuickLoad);

	        var result = new WolfServiceResult();
	        yield return Session.Instance.StartCoroutine(this.Execute(result));

	        // The transition is released before the reply is inspected, whatever the outcome.
	        transition.Release();
	        var respDonate = result.Response != null ? result.Response.donateTroop : null;
	        if (respDonate != null)
	        {
	            // Any status other than Ok adds the costs back and cancels the recorded donation;
	            // offline or missing replies change neither.
	            if (respDonate.status != RespDonateTroop.DonateStatus.Ok)
	            {
	                Logger.InfoCh("comms", "Donate troop was not ok, refunding.");
	                Session.Instance.Profile.Resources.Add(donateTroop.costs);
	                this.request.CancelUserDonation(donateTroop);
	            }
	        }
	        else if (result.Offline)
	        {
	            OfflineUtils.ShowOfflineDialog();
	        }
	        else
	        {
	            Logger.Error(WolfErrorCode.DonateTroopFailed, "Failed to donate troop... no server response.");
	        }
	    }
	}
}
