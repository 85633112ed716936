using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of FlagColour stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A colour entry keyed by id. The colour string is returned exactly as sent, without any
	/// parsing.
	/// </summary>
	public class FlagColour
	{
	    protected GameConfig root;
	    public FlagColourTO flagColourTO; 
	    
	    protected FlagColour(GameConfig root, FlagColourTO flagColourTO)
	    {
            this.root = root;
            this.flagColourTO = flagColourTO;
	    }

	    
		public string id { get { return flagColourTO.id; } }
		
		public string colour { get { return flagColourTO.colour; } }
		public static FlagColour CreateStub(GameConfig root, FlagColourTO flagColourTO)
		{
		    return new FlagColour(root, flagColourTO);
		}

		public void Populate(FlagColourTO flagColourTO)
		{
		    this.flagColourTO = flagColourTO;
		    
		}
	}
#endif

	[ProtoContract]
	public class FlagColourTO : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// It has no initializer, unlike the other ids, so it is null until a message or code sets
		/// it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
		public string id;
		
		/// <summary>
		/// An unset colour reads as an empty string, not null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"colour", DataFormat = DataFormat.Default)]
		public string colour = "";
		
		[ProtoMember(200, IsRequired = false, Name=@"extensions", DataFormat = DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
