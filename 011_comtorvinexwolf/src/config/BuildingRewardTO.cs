/*
 * Data holder for the id of a rewarded building, plus ProtoBuf's extension slot for extra
 * serialized data.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingRewardTO : IExtensible
	{
		public BuildingRewardTO()
		{
		}

		public string building = "";
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
