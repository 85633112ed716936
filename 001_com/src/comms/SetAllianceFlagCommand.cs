/*
 * Changes the alliance flag. CreateAndEnqueue returns null without queueing when there is no
 * profile, no alliance membership, or the member's role lacks canChangeFlag. Execute sends the
 * flag and also sets it on the local alliance info straight away.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	internal class SetAllianceFlagCommand : WolfServiceCommand
	{
		public AllianceFlag flag;

		public SetAllianceFlagCommand()
		{
		}

		public static SetAllianceFlagCommand CreateAndEnqueue(AllianceFlag flag)
		{
			UserProfile profile = Session.Instance.Profile;
			if (profile == null || profile.AllianceMembership == null) {
				return null;
			}

			if (!profile.AllianceMembership.Role.canChangeFlag) {
				return null;
			}

			SetAllianceFlagCommand command = new SetAllianceFlagCommand ();
			command.flag = flag;

			Session.Instance.Network.Enqueue (command);

			return command;
		}

		protected override void Execute (WolfServiceReq req)
		{
			req.setAllianceFlag = new ReqSetAllianceFlag ();
			req.setAllianceFlag.flag = flag;

			Session.Instance.MyAlliance.Info.SetFlag(flag);
		}
		
	}
}
