namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Wrapper for a notification template that resolves its requirement and builds wrappers for
	/// its actions, default action and images.
	/// </summary>
	public class NotificationTemplate
	{
		protected GameConfig root;
		
		public NotificationTemplateTO notificationTemplateTO;
		
		/*
		Extra actions to be displayed on Android notifications (optional)
		Maximun of 3 actions
		*/
		public NotificationAction[] actions;
		
		private NotificationAction _defaultAction;
		
		/* Content image
		*/
		public EnvironmentString[] image;
		
		protected NotificationTemplate(GameConfig root, NotificationTemplateTO notificationTemplateTO)
		{
			this.root = root;
			this.notificationTemplateTO = notificationTemplateTO;
		}
		
		public string id {
			get { return notificationTemplateTO.id; }
		}
		
		public NotificationGroup type {
			get { return notificationTemplateTO.type; }
		}
		
		public string bigImage {
			get { return notificationTemplateTO.bigImage; }
		}
		
		public string bigLargeIcon {
			get { return notificationTemplateTO.bigLargeIcon; }
		}
		
		/* When the countdown is used to schedule the notification,
		* represets the number of seconds from "now" that the
		* notification should be displayed.
		*/		
		public float scheduleMinutes {
			get { return notificationTemplateTO.scheduleMinutes; }
		}
		
		/*
		When the timestamp is used to schedule the notification,
		* represets the UTC date and time that the
		* notification should be displayed.
		*/		
		public long scheduleTime {
			get { return notificationTemplateTO.scheduleTime; }
		}
		
		public NotificationPref preference {
			get { return notificationTemplateTO.preference; }
		}
		
		public string title {
			get { return notificationTemplateTO.title; }
		}
		
		public string subtitle {
			get { return notificationTemplateTO.subtitle; }
		}
		
		public string tickerText {
			get { return notificationTemplateTO.tickerText; }
		}
		
		public string iosText {
			get { return notificationTemplateTO.iosText; }
		}
		
		public string bigTitle {
			get { return notificationTemplateTO.bigTitle; }
		}
		
		/// <summary>
		/// Resolved on every read; only a null id returns null, so the empty default still reaches
		/// GetRequirementById.
		/// </summary>
		public RequirementTemplate requirement {
			get { return notificationTemplateTO.requirement == null ? null
						: root.GetRequirementById(notificationTemplateTO.requirement); }
		}
		
		/* Indicates what do do when the user clicks the body of the notification on Android
		*/		
		public NotificationAction defaultAction {
			get { return _defaultAction; }
		}
		public static NotificationTemplate CreateStub(GameConfig root, NotificationTemplateTO notificationTemplateTO)
		{ return new NotificationTemplate (root, notificationTemplateTO); }
		
		/// <summary>
		/// Arrays are rebuilt from the TO; a null array keeps the previous wrappers.
		/// </summary>
		public void Populate(NotificationTemplateTO notificationTemplateTO)
		{
			this.notificationTemplateTO = notificationTemplateTO;
			NotificationActionTO[] actionsTOs = notificationTemplateTO.actions;
			if (actionsTOs != null) {
				int _len = actionsTOs.Length;
				actions = new NotificationAction[_len];
				for(int i= 0; i < _len; i++)
				{
					actions[i] = NotificationAction.CreateAndPopulate(root,
					                                                  actionsTOs[i]);
				}
			}
			// Without a default action in the TO, an earlier _defaultAction is kept.
			if (notificationTemplateTO.defaultAction != null)
				_defaultAction = NotificationAction.CreateStub(
					root, notificationTemplateTO.defaultAction);
			EnvironmentStringTO[] imageTOs = notificationTemplateTO.image;
			if (imageTOs != null) {
				int _len = imageTOs.Length;
				image = new EnvironmentString[_len];
				for(int i= 0; i < _len; i++)
				{
					image[i] = EnvironmentString.CreateAndPopulate(root,
					                                               imageTOs[i]);
				}
			}
			// The default action stub is filled last, after the images, so it exists before its
			// parameters are built; a null TO action reaches Populate only when an older stub
			// remains.
			if (_defaultAction != null)
				_defaultAction.Populate(notificationTemplateTO.defaultAction);
		}
	}
}
