/*
 * For periods other than Historic, shows a server system message if it has not expired by server
 * time and translates to non-empty text. Display is queued outside battle, as either a prompt
 * dialog or a ten-second toast.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Wolf;

public class SystemMessageNotification : NotificationBase
{
	private SystemMessageTO systemMessage;

	public SystemMessageNotification()
	{
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.systemMessage = notificationTo.systemMessage;
	}
	
	protected override void OnAddedNonHistoric(NotificationPeriod period)
	{
		var expiry = DateUtils.UnixTimeStampToDateTime(this.systemMessage.expiry);

		if (BasicServerTime.Instance.GetCurrentTime() < expiry)
		{
			var message = Lang.Tran(this.systemMessage.langKey, this.systemMessage.fallbackText);

			if(!string.IsNullOrEmpty(message))
			{
				Session.Instance.Queues.QueueNonBattle(() => 
				{
					// The scope is read when the queued action runs, and any scope other than
					// Prompt or Toast shows nothing.
					switch(this.systemMessage.scope)
					{
						case SystemMessageTO.Scope.Prompt:
							BasicDialog.Show(message, null);
							break;

						case SystemMessageTO.Scope.Toast:
							AlertToast.AddToRootUI(message, 10f);
							break;
					}
				});
			}
		}
	}
}
