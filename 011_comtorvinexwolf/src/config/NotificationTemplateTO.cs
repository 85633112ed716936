namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Transfer object for a notification template; id is required and every other field falls back
	/// to its initializer.
	/// </summary>
	public class NotificationTemplateTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/*
		Notification message ID from Notifications API
		*/
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id = @"";
		
		/* Message's source
		*/
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type",DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NotificationGroup type = NotificationGroup.NotificationGroupUnknown;
		
		/* Text to be shown as the title of the message on Android notifications,
		* and to identify the message on the IOS notification manager
		*/
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string title = "";
		
		/* Text to be shown as the title of the message on Android notifications,
		* and to identify the message on the IOS notification manager
		*/
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subtitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string subtitle = "";
		
		/* Text to be displayed briefly when the notification is received.
		*/
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tickerText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tickerText = "";
		
		/* Alternate text message to be shown on iOS
		*/
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iosText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string iosText = "";
		
		/// <summary>
		/// Serialized under tag 7 but not exposed by the NotificationTemplate wrapper.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"imageDefunctFrampt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string imageDefunctFrampt = "";
		
		/* Text that will be displayed in the body of the notification,
		* recommended for long messages
		*/
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bigImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string bigImage = "";
		
		/* Message optional title
		*/
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bigTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string bigTitle = "";
		
		/* Message optional icon
		*/
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bigLargeIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string bigLargeIcon = "";
		
		/*
		Extra actions to be displayed on Android notifications (optional)
		Maximun of 3 actions
		*/
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NotificationActionTO[] actions = new NotificationActionTO[0];
		
		/* Resource Id de RequirementTemplate
		*/
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string requirement = "";
		
		/* When the countdown is used to schedule the notification,
		* represets the number of seconds from "now" that the
		* notification should be displayed.
		*/
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"scheduleMinutes", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float scheduleMinutes = 0;
		
		/*
		When the timestamp is used to schedule the notification,
		* represets the UTC date and time that the
		* notification should be displayed.
		*/
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"scheduleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long scheduleTime = 0;
		
		/* Indicates what do do when the user clicks the body of the notification on Android
		*/
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"defaultAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public NotificationActionTO defaultAction = null;
		
		/*
		Notification's triggered preference
		*/
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"preference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NotificationPref preference = NotificationPref.NotificationPrefUnknown;

		/* Content image
		*/
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] image = new EnvironmentStringTO[0];
		
		/* Hidden information related to server
		*/
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
		
		public NotificationTemplateTO(){}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
