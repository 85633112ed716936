/*
 * Fetches the member list of an alliance through the RPC form of the base Execute. The member list
 * is loaded from the response before the base handler runs.
 */
using com.torvinex.wolf.commands;

namespace comms
{
	public class GetAllianceMembersCommand : WolfServiceCommand
	{
		public static void Request(Alliance alliance, System.Action<WolfServiceResp> onResponse, System.Action onOffline)
		{
			GetAllianceMembersCommand getAllianceMembersCommand = new GetAllianceMembersCommand();
			getAllianceMembersCommand.alliance = alliance;
			getAllianceMembersCommand.Execute(onResponse, onOffline);
		}

		internal override bool isRPC
		{
			get
			{
				return true;
			}
		}

		public Alliance alliance
		{
			get;
			private set;
		}

		protected override void Execute(WolfServiceReq req)
		{
			req.getAllianceMembers = new ReqGetAllianceMembers
			{
				allianceId = alliance.Id
			};
		}

		internal override void HandleResponse(WolfServiceResp resp)
		{
			// The member list is filled in before base.HandleResponse, so anything the base
			// handler triggers sees the updated members.
			if (resp.getAllianceMembers != null)
				alliance.Members.PopulateFromTO(resp.getAllianceMembers.members);
			base.HandleResponse(resp);
		}
	}
}
