/*
 * Sends an empty chat request and leaves the response to the base handler.
 */
using com.torvinex.wolf.commands;

namespace comms
{
	internal class GetChatCommand : WolfServiceCommand
	{
		protected override void Execute(WolfServiceReq req)
		{
			ReqGetChat command = new ReqGetChat();
			req.getChat = command;
		}
	}
}
