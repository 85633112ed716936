/*
 * Sends a recruitment message to the player given by clideToRecruit. CreateAndEnqueue stores the
 * target and text, queues the command and returns it, and Execute copies both into the request.
 */
using com.torvinex.wolf.commands;

namespace comms
{
	internal class SendRecruitmentCommand : WolfServiceCommand
	{
		string clideToRecruit = string.Empty;
		string message = string.Empty;

		public SendRecruitmentCommand()
		{
		}

		public static SendRecruitmentCommand CreateAndEnqueue(string _clideToRecruit, string _message)
		{
			SendRecruitmentCommand command = new SendRecruitmentCommand();
			
			command.clideToRecruit = _clideToRecruit;
			command.message = _message;
			
			Session.Instance.Network.Enqueue(command);

			return command;
		}

		protected override void Execute (WolfServiceReq req)
		{
			req.sendRecruitmentMessage = new ReqSendRecruitmentMessage();
			req.sendRecruitmentMessage.clide = clideToRecruit;
			req.sendRecruitmentMessage.message = message;
		}

	}
}
