/*
 * Asks the server for the player's alliance membership and reconciles the local role with it.
 * CreateAndEnqueue queues the command. HandleResponse compares role ids and, on a mismatch,
 * overwrites the local role with the config entry for the server's role id, then passes the
 * response to the base handler.
 */
using UnityEngine;
using comms;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;


namespace comms
{
	public class SyncMembershipRoleCommand : WolfServiceCommand
	{
		public SyncMembershipRoleCommand() : base()
		{
		}
		
		public static void CreateAndEnqueue()
		{
			var cmd = new SyncMembershipRoleCommand();
			Session.Instance.Network.Enqueue(cmd);
		}
		
		protected override void Execute(WolfServiceReq req)
		{
			req.syncAllianceMembership = new ReqSyncAllianceMembership();
		}
		
		internal override void HandleResponse(WolfServiceResp resp)
		{
			var comm = resp.syncAllianceMembership;
			if (comm != null && !string.IsNullOrEmpty(comm.role))
			{
				var profile = Session.Instance.Profile;
				AllianceMember membership = profile.AllianceMembership;
				if (membership != null)
				{
					if (AllianceUtils.GetRoleId(membership.Role) != comm.role)
					{
						Logger.Warn("SyncMembershipRoleCommand resp: Role did not match, going to force set to what server responded.");
						// If the server's role id has no config entry, the local role is left as
						// it was.
						var role = Config.Shared.GetAllianceRoleConfigById(comm.role);
						if (role != null)
						{
							membership.Role = role;
						}
					}
					else
					{
						// no problem.
					}
				}
				else
				{
					Logger.Warn("SyncMembershipRoleCommand resp: but I am no longer in alliance.");
				}
			}
			
			base.HandleResponse(resp);
		}	
	}
}
