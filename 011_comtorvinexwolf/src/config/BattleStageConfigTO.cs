/*
 * Data holder for four lists of resources, one each for attack success, attack failure, defense
 * success and defense failure. Each list starts empty, and ProtoBuf's extension slot holds extra
 * data.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BattleStageConfigTO : IExtensible
	{
		public BattleStageConfigTO()
		{
		}

		public ResourceTO[] attackSuccessResources = new ResourceTO[] { };
		public ResourceTO[] attackFailureResources = new ResourceTO[] { };
		public ResourceTO[] defendSuccessfulResources = new ResourceTO[] { };
		public ResourceTO[] defendFailureResources = new ResourceTO[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
