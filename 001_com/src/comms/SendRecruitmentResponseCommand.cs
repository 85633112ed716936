/*
 * Replies to a recruitment notification by accepting or declining it. CreateAndEnqueue stores the
 * choice, the notification and a callback, then queues the command. Execute copies the choice and
 * the notification into the request. HandleResponse tells the callback whether the server answered
 * with status Ok.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

namespace comms
{
	internal class SendRecruitmentResponseCommand : WolfServiceCommand
	{
		bool accept;
		NotificationTO originalNotification;
		public SendRecruitmentResponseCommand()
		{
		}
		
		public static SendRecruitmentResponseCommand CreateAndEnqueue(bool _accept, NotificationTO _originalNotification,
		                                                              System.Action<bool, RespRequestMembership.RequestMembershipStatus> _completeDelegate)
		{
			SendRecruitmentResponseCommand command = new SendRecruitmentResponseCommand();
			
			command.accept = _accept;
			command.originalNotification = _originalNotification;
	        command.completeDelegate = _completeDelegate;

			Session.Instance.Network.Enqueue(command);

			return command;
		}
		
		protected override void Execute (WolfServiceReq req)
		{
			req.replyToRecruitmentMessage = new ReqReplyToRecruitmentMessage();
			req.replyToRecruitmentMessage.accept = accept;
			req.replyToRecruitmentMessage.notification = originalNotification;
		}

		internal override void HandleResponse (WolfServiceResp resp)
		{
		    base.HandleResponse(resp);

            // If the response has no replyToRecruitmentMessage, the callback still runs, with
            // false and Unknown.
            var success = false;
		    var status = RespRequestMembership.RequestMembershipStatus.Unknown;

            if (resp.replyToRecruitmentMessage != null)
		    {
		        success = resp.replyToRecruitmentMessage.status == RespRequestMembership.RequestMembershipStatus.Ok;
                status = resp.replyToRecruitmentMessage.status;
		    }

            completeDelegate(success, status);
		}
        /// <summary>
        /// Defaults to an empty delegate, so HandleResponse can call it without a null check as
        /// long as CreateAndEnqueue is not given null.
        /// </summary>
        private System.Action <bool, RespRequestMembership.RequestMembershipStatus> completeDelegate = delegate (bool success, RespRequestMembership.RequestMembershipStatus status ){ };

    }
}
