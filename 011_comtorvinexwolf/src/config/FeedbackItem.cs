using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of FeedbackItem stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Links a feedback layer, a VFX asset and a pool by id. Each is resolved through root on every
	/// property read, not cached.
	/// </summary>
	public class FeedbackItem
	{
	    protected GameConfig root;
	    public FeedbackItemTO feedbackItemTO; 
	    
	    protected FeedbackItem(GameConfig root, FeedbackItemTO feedbackItemTO)
	    {
            this.root = root;
            this.feedbackItemTO = feedbackItemTO;
	    }

	    
		/// <summary>
		/// Only null skips the lookup. The TO defaults to an empty string, so an unset id is still
		/// passed to the lookup.
		/// </summary>
		public FeedbackLayer feedbackLayer { get { return feedbackItemTO.feedbackLayer == null
                ? (FeedbackLayer)null : root.GetFeedbackLayerById(feedbackItemTO.feedbackLayer); } }
		
		public UnityAsset vfx { get { return feedbackItemTO.vfx == null
                ? (UnityAsset)null : root.GetUnityAssetById(feedbackItemTO.vfx); } }
		
		public AssetPoolConfig vfxPool { get { return feedbackItemTO.vfxPool == null
                ? (AssetPoolConfig)null : root.GetPoolById(feedbackItemTO.vfxPool); } }
		/// <summary>
		/// Unlike the other records here, this builds and populates in one step, because
		/// FeedbackGroup needs ready items.
		/// </summary>
		public static FeedbackItem CreateAndPopulate(GameConfig root, FeedbackItemTO feedbackItemTO)
		{
            FeedbackItem instance = new FeedbackItem(root, feedbackItemTO);
            instance.Populate(feedbackItemTO);
            return instance;
		}

		public void Populate(FeedbackItemTO feedbackItemTO)
		{
		    this.feedbackItemTO = feedbackItemTO;
		    
		}
	}
#endif

	[ProtoContract]
	public class FeedbackItemTO : IExtensible
	{
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name=@"feedbackLayer", DataFormat = DataFormat.Default)]
		public string feedbackLayer = "";
		
		[ProtoMember(2, IsRequired = false, Name=@"vfx", DataFormat = DataFormat.Default)]
		public string vfx = "";
		
		[ProtoMember(3, IsRequired = false, Name=@"vfxPool", DataFormat = DataFormat.Default)]
		public string vfxPool = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
