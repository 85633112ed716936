/*
 * Data holder for a baseplate's width and height and the ids of its sprite and destroyed prefab,
 * plus ProtoBuf's extension slot.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	public partial class BuildingBaseplateTO : IExtensible
	{
		public BuildingBaseplateTO()
		{
		}

		public int width = 0;
		public int height = 0;
		public string baseplateSprite = "";
		public string destroyedPrefab = "";
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
