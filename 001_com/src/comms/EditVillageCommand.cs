/*
 * Sends a batch of building moves. The factory builds the edit request from the given list and
 * queues the command, and Execute only attaches that prepared request.
 */
using com.torvinex.wolf.commands;
using System.Collections.Generic;
using com.torvinex.wolf.model;

namespace comms
{
	public class EditVillageCommand: WolfServiceCommand
	{
		private ReqEditVillage editVillageRequest;

	    //----------------------------------------------------------------------
		public static void CreateAndEnqueue(List<MoveBuildingTO> moveBuildings)
		{
			var command = new EditVillageCommand();
	        command.editVillageRequest = new ReqEditVillage();
	        // The moves are added to the request's array when the command is created, not when it
	        // runs.
	        ArrayUtils.AddToArray(ref command.editVillageRequest.moveBuildings, moveBuildings);
			Session.Instance.Network.Enqueue(command);
		}

	    //----------------------------------------------------------------------
	    protected override void Execute(WolfServiceReq req)
		{
			req.editVillage = editVillageRequest;
		}
	}
}
