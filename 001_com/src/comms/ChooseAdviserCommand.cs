/*
 * Records the player's choice of adviser titan. The factory queues a command holding the titan.
 * Execute sets the profile's adviser id, sets that titan to the starting level from shared config,
 * and writes the select-advisor request.
 */
using TorviNex.Logger;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;

namespace comms
{
	public class ChooseAdviserCommand : WolfServiceCommand
	{
		private TitanTemplate titan;
		
		//----------------------------------------------------------------------
		public static void CreateAndEnqueue(TitanTemplate titan)
		{
			ChooseAdviserCommand command = new ChooseAdviserCommand();
			command.titan = titan;
			Session.Instance.Network.Enqueue(command);
		}

		//----------------------------------------------------------------------
		protected override void Execute(WolfServiceReq req)
		{
			UserProfile profile = Session.Instance.Profile;

			// The local profile changes while the request is written, without waiting for any
			// reply.
			profile.profileExtraTo.adviserTitanId = titan.id;
	        profile.Titans.SetTitanLevel(titan.id, Config.Shared.globals.initAdvisorTitanLevel);

	        req.selectAdvisor = new ReqSelectAdvisor()
	        {
	            titanId = titan.id
	        };
		}
	}
}
