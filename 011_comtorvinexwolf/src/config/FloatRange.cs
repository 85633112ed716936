using ProtoBuf;

namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copy of FloatRange stays out; 001's copy is built (one copy per class)
	/// <summary>
	/// A min/max pair read live from the TO. Nothing here checks that min is not greater than max.
	/// </summary>
	public class FloatRange
	{
	    protected GameConfig root;
	    public FloatRangeTO floatRangeTO; 
	    
	    protected FloatRange(GameConfig root, FloatRangeTO floatRangeTO)
	    {
            this.root = root;
            this.floatRangeTO = floatRangeTO;
	    }

	    
		public float min { get { return floatRangeTO.min; } }
		
		public float max { get { return floatRangeTO.max; } }
		public static FloatRange CreateStub(GameConfig root, FloatRangeTO floatRangeTO)
		{
		    return new FloatRange(root, floatRangeTO);
		}

		public void Populate(FloatRangeTO floatRangeTO)
		{
		    this.floatRangeTO = floatRangeTO;
		    
		}
	}
#endif

	[ProtoContract]
	public class FloatRangeTO : IExtensible
	{
		private IExtension extensionObject;

		/// <summary>
		/// FixedSize encodes the float as four fixed bytes rather than a varint. The reader and
		/// writer must agree on this.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"min", DataFormat = DataFormat.FixedSize)]
		public float min = 0f;
		
		/// <summary>
		/// An unset value reads as 0, so a range missing both fields is 0 to 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"max", DataFormat = DataFormat.FixedSize)]
		public float max = 0f;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
