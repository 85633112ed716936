using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of FeedbackLayer stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// Only an id plus extensions. FeedbackItem resolves layers by this id through root.
	/// </summary>
	public class FeedbackLayer
	{
	    protected GameConfig root;
	    public FeedbackLayerTO feedbackLayerTO; 
	    
	    protected FeedbackLayer(GameConfig root, FeedbackLayerTO feedbackLayerTO)
	    {
            this.root = root;
            this.feedbackLayerTO = feedbackLayerTO;
	    }

	    
		public string id { get { return feedbackLayerTO.id; } }
		/// <summary>
		/// Populate adds nothing beyond swapping the TO, so a stub already exposes a usable id.
		/// </summary>
		public static FeedbackLayer CreateStub(GameConfig root, FeedbackLayerTO feedbackLayerTO)
		{
		    return new FeedbackLayer(root, feedbackLayerTO);
		}

		public void Populate(FeedbackLayerTO feedbackLayerTO)
		{
		    this.feedbackLayerTO = feedbackLayerTO;
		    
		}
	}
#endif

	[ProtoContract]
	public class FeedbackLayerTO : IExtensible
	{
		private IExtension extensionObject;

		[ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id = "";
		
		[ProtoMember(200, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
