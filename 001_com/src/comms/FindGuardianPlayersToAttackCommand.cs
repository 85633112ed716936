/*
 * Sends an empty request asking for players to attack in guardian mode.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Session = global::Session;

namespace comms
{
	public class FindGuardianPlayersToAttackCommand : WolfServiceCommand
	{
		protected override void Execute(WolfServiceReq req)
		{
			req.findGuardianModePlayersToAttack = new ReqFindGuardianModePlayersToAttack();
		}
	}
}
