/*
 * Sends an empty online-status request for an alliance through the RPC form of the base Execute.
 * It writes the returned statuses into the alliance's members.
 */
using com.torvinex.wolf.commands;

namespace comms
{
	public class GetOnlineStatusCommand : WolfServiceCommand
	{
		public static void Request(Alliance alliance, System.Action<WolfServiceResp> onResponse, System.Action onOffline)
		{
			GetOnlineStatusCommand getOnlineStatusCommand = new GetOnlineStatusCommand();
			getOnlineStatusCommand.alliance = alliance;
			getOnlineStatusCommand.Execute(onResponse, onOffline);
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
			req.onlineStatus = new ReqOnlineStatus
			{
			};
		}

		internal override void HandleResponse(WolfServiceResp resp)
		{
			// Statuses are applied before base handling, so anything the base handler triggers
			// sees the updated member statuses.
			if (resp.onlineStatus != null)
				alliance.Members.PopulateOnlineStatus(resp.onlineStatus.onlineStatus);
			base.HandleResponse(resp);
		}
	}
}
