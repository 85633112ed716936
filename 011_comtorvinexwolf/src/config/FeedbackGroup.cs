using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of FeedbackGroup stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A named set of FeedbackItems. Items are built eagerly in Populate, unlike the switch-only
	/// records.
	/// </summary>
	public class FeedbackGroup
	{
	    protected GameConfig root;
	    public FeedbackGroupTO feedbackGroupTO; 
		public FeedbackItem[] feedbacks;
	    
	    protected FeedbackGroup(GameConfig root, FeedbackGroupTO feedbackGroupTO)
	    {
            this.root = root;
            this.feedbackGroupTO = feedbackGroupTO;
	    }

	    
		public string id { get { return feedbackGroupTO.id; } }
		/// <summary>
		/// The feedbacks array stays null until Populate runs.
		/// </summary>
		public static FeedbackGroup CreateStub(GameConfig root, FeedbackGroupTO feedbackGroupTO)
		{
		    return new FeedbackGroup(root, feedbackGroupTO);
		}

		/// <summary>
		/// A null TO array keeps the previous feedbacks. An empty one gives an empty array.
		/// </summary>
		public void Populate(FeedbackGroupTO feedbackGroupTO)
		{
		    this.feedbackGroupTO = feedbackGroupTO;
		    
		    		    var i1_feedbacks = feedbackGroupTO.feedbacks;
		    if (i1_feedbacks != null) {
		    int n1_feedbacks = i1_feedbacks.Length;
		    this.feedbacks = new FeedbackItem[n1_feedbacks];
		    for (int a1_feedbacks = 0; a1_feedbacks < n1_feedbacks; a1_feedbacks++)
		    {
	            feedbacks[a1_feedbacks] = FeedbackItem.CreateAndPopulate(root, i1_feedbacks[a1_feedbacks]);
		    }}

		}
	}
#endif

	[ProtoContract]
	public class FeedbackGroupTO : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// Required on the wire. The empty-string initializer only covers construction in code.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id = "";

		[ProtoMember(3, IsRequired = false, Name=@"feedbacks", DataFormat = DataFormat.Default)]
		public FeedbackItemTO[] feedbacks = new FeedbackItemTO[0];
		
		[ProtoMember(200, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
