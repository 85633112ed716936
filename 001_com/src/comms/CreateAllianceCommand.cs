/*
 * Creates an alliance with the given name and makes the player a member. StartCoroutine runs
 * CreateAllianceCoroutine on the session, which runs the command and waits for the result. When an
 * alliance was created, it gets or creates the local alliance from the reply and adds the player
 * with the creator role. Execute spends the creation cost as it builds the request.
 */
using System.Collections;
using System.Collections.Generic;
using TorviNex.Logger;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using comms;
using UnityEngine;
using Lang = TorviNex.Lang.Lang;

namespace comms
{
	public class CreateAllianceCommand : WolfServiceCommand
	{
	    private string allianceName;

		//----------------------------------------------------------------------
	    public static Coroutine StartCoroutine(string allianceName)
	    {
	        CreateAllianceCommand command = new CreateAllianceCommand();
	        command.allianceName = allianceName;

	        return Session.Instance.StartCoroutine(command.CreateAllianceCoroutine());
	    }

		//----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
		{
			req.createAlliance = new ReqCreateAlliance()
	        {
	            name = this.allianceName,
	        };

	        UserProfile profile = Session.Instance.Profile;
	        // The creation cost is spent when the request is built, before success is known; a
	        // refusal from the server gives it back.
	        profile.Resources.Spend(Config.Shared.globals.allianceCreateCost);        
		}

	    /// Flush and get the create alliance response, then add the player to the created alliance.
		private IEnumerator CreateAllianceCoroutine()
		{
			WolfServiceResult result = new WolfServiceResult();
	        yield return Session.Instance.StartCoroutine(this.Execute(result));
	        // A missing response and a missing create reply are both handled as failure below.
	        RespCreateAlliance createdAlliance = result.Response != null ? result.Response.createAlliance : null;

			// With mocked comms, a reply with a random id from 1 to 99999 replaces the server's,
			// so the success path runs.
			if ( DeviceSettings.MockedComms )
			{
				createdAlliance = new RespCreateAlliance
				{
					allianceId = UnityEngine.Random.Range(1, 100000).ToString(),
				};
			}

	        if (createdAlliance != null)
	        {
	            UserProfile profile = Session.Instance.Profile;
	            // The id comes from the full alliance object when the reply has one, otherwise
	            // from the bare allianceId field.
	            Alliance alliance = Session.Instance.Alliances.GetOrCreate(createdAlliance.alliance != null ? createdAlliance.alliance.id : createdAlliance.allianceId, allianceName);

				if ( createdAlliance.alliance != null )
					alliance.PopulateFromTO(createdAlliance.alliance);

	            // The player is added only when not already a member of this alliance.
	            if (profile.Alliance == null || profile.Alliance != alliance)
	            {
	                alliance.Members.Add(profile, AllianceUtils.GetCreatorRole());
	            }
	        }
	        else if (result.Offline)
	        {
	            OfflineUtils.ShowOfflineDialog();
	        }
	        else
	        {
	            // With no reply and no offline state, the cost spent in Execute is given back
	            // before the error is raised.
	            Session.Instance.Profile.Resources.Add(Config.Shared.globals.allianceCreateCost);
	            App.Instance.Errors.Throw(new WolfErrorIncident(WolfErrorCode.AllianceCreateFailed, null, "Failed to create alliance"));
	        }
	    }
	}
}
