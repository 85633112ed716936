/*
 * Data holder for one setting, a time in seconds that defaults to 0, plus ProtoBuf's extension
 * slot for extra serialized data.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BattleInactiveRequirementTO : IExtensible
	{
		public BattleInactiveRequirementTO()
		{
		}

		public float timeSeconds = 0f;
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
