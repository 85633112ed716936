/*
 * Pairs a NotificationParameterTO with the shared GameConfig root; it exposes no properties, so
 * callers read name and value through notificationParameterTO, which Populate simply replaces.
 */
namespace com.torvinex.wolf.config
{
	public class NotificationParameter
	{
		protected GameConfig root;
		
		public NotificationParameterTO notificationParameterTO;
		
		protected NotificationParameter(GameConfig root, NotificationParameterTO notificationParameterTO)
		{
			this.root = root;
			this.notificationParameterTO = notificationParameterTO;
		}
		
		/// <summary>
		/// The only factory here, constructing and populating in one call.
		/// </summary>
		public static NotificationParameter CreateAndPopulate(GameConfig root, NotificationParameterTO notificationParameterTO)
		{
			NotificationParameter notificationParameter = new NotificationParameter(root, notificationParameterTO);
			notificationParameter.Populate(notificationParameterTO);
			return notificationParameter;
		}
		
		public void Populate(NotificationParameterTO notificationParameterTO)
		{
			this.notificationParameterTO = notificationParameterTO;
		}
	}
}
