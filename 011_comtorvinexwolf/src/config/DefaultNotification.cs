using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of DefaultNotification stays out; 001's copy is built (one copy per class)
	[global::System.Serializable]
	public partial class DefaultNotification
	{
		protected GameConfig root;
		public DefaultNotificationTO	defaultNotificationTO;
		
		protected DefaultNotification(GameConfig root, DefaultNotificationTO defaultNotificationTO)
		{
			this.root = root;
			this.defaultNotificationTO = defaultNotificationTO;
		}
		
		/// <summary>
		/// Plain text from the record. Unlike prefab, it is not resolved through root.
		/// </summary>
		public string url
		{
			get { return defaultNotificationTO.url; }
		}
		
		public UnityAsset prefab
		{
			// The record defaults prefab to "", never null, so an absent field still goes to
			// GetUnityAssetById with an empty id.
			get { return defaultNotificationTO.prefab == null ? null : root.GetUnityAssetById(defaultNotificationTO.prefab); }
		}
		
		public string title
		{
			get { return defaultNotificationTO.title; }
		}
		
		public string subtitle
		{
			get { return defaultNotificationTO.subtitle; }
		}

		/// <summary>
		/// Use this rather than a stub. Populate on this type only stores the record, so both leave
		/// the same state.
		/// </summary>
		public static DefaultNotification CreateAndPopulate(GameConfig root, DefaultNotificationTO defaultNotificationTO)
        {
            var defaultNotification = new DefaultNotification (root, defaultNotificationTO);
            defaultNotification.Populate(defaultNotificationTO);
            return defaultNotification;
		}
		
		public void Populate(DefaultNotificationTO defaultNotificationTO)
		{
			this.defaultNotificationTO = defaultNotificationTO;
			
		}
	}
#endif
	
	[global::System.Serializable, ProtoContract(Name = @"DefaultNotificationTO")]
	public partial class DefaultNotificationTO : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public DefaultNotificationTO()
		{}
		
		/// <summary>
		/// Every string field defaults to "", so readers see empty text and not null when a field
		/// is missing.
		/// </summary>
		string _prefab = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string prefab
		{
			get { return _prefab; }
			set { _prefab = value; }
		}
		
		string _url = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		
		string _title = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		
		string _subtitle = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"subtitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
		public string subtitle
		{
			get { return _subtitle; }
			set { _subtitle = value; }
		}
		#region IExtensible
		
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		#endregion
	}
}
