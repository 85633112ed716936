/*
 * Data holder for a bonus health amount and an additive flag, zero and false by default, plus
 * ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BonusHealthEffectTO : IExtensible
	{
		public BonusHealthEffectTO()
		{
		}

		public float value = 0f;
		public bool additive = false;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
