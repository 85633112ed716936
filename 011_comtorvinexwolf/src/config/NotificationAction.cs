/*
 * Pairs a NotificationActionTO with the shared root and builds one NotificationParameter wrapper
 * per parameter message; CreateAndPopulate constructs and fills together, while CreateStub leaves
 * parameters unset until Populate runs.
 */
namespace com.torvinex.wolf.config
{
	public class NotificationAction
	{
		protected GameConfig root;
		
		public NotificationActionTO notificationActionTO;
		
		public NotificationParameter[] parameters;
		
		protected NotificationAction(GameConfig root, NotificationActionTO notificationActionTO)
		{
			this.root = root;
			this.notificationActionTO = notificationActionTO;
		}
		
		public static NotificationAction CreateStub(GameConfig root, NotificationActionTO notificationActionTO)
		{ return new NotificationAction (root, notificationActionTO); }
		public static NotificationAction CreateAndPopulate(GameConfig root, NotificationActionTO notificationActionTO)
		{
			NotificationAction notificationAction = new NotificationAction(root, notificationActionTO);
			notificationAction.Populate(notificationActionTO);
			return notificationAction;
		}
		
		public void Populate(NotificationActionTO notificationActionTO)
		{
			this.notificationActionTO = notificationActionTO;
			NotificationParameterTO[] parametersTOs = notificationActionTO.parameters;
			// A null list leaves parameters as it was; otherwise a new array of matching size
			// replaces it, so three parameter messages give three wrappers in the same order.
			if (parametersTOs != null) {
				int _len = parametersTOs.Length;
				parameters = new NotificationParameter[_len];
				for(int i= 0; i < _len; i++)
				{
					parameters[i] = NotificationParameter.CreateAndPopulate(root,
					                                                        parametersTOs[i]);
				}
			}
		}
	}
}
