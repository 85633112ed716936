/*
 * Data holder for a minimum point and a size, both Vector2fTO and null unless set, plus ProtoBuf's
 * extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BoundsTO : IExtensible
	{
		public BoundsTO()
		{
		}

		public Vector2fTO min;
		public Vector2fTO size;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
