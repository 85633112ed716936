/*
 * Changes the player's personal flag. CreateAndEnqueue queues the command and returns it. Execute
 * sends the flag and sets it on the profile info. When the player is in an alliance and has a
 * membership entry there, it also sets it on that member so the alliance view matches.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	internal class SetPersonalFlagCommand : WolfServiceCommand
	{
		public PersonalFlag flag;

		public SetPersonalFlagCommand()
		{
		}
		
		public static SetPersonalFlagCommand CreateAndEnqueue(PersonalFlag flag)
		{
			SetPersonalFlagCommand command = new SetPersonalFlagCommand ();
			command.flag = flag;
			
			Session.Instance.Network.Enqueue (command);
			
			return command;
		}
		
		protected override void Execute (WolfServiceReq req)
		{
			req.setPersonalFlag = new ReqSetPersonalFlag ();
			req.setPersonalFlag.flag = flag;

			Session.Instance.Profile.Info.SetPersonalFlag(flag);

			Alliance alliance = Session.Instance.Profile.Alliance;
			if (alliance != null) {
				AllianceMember member = alliance.FindPlayerMembership();
				if (member != null) {
					member.Flag = flag;
				}
			}
		}
	}
}
