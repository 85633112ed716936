/*
 * Data for a building info template: its id, a building type that defaults to
 * UndefinedBuildingType, ids of an info prefab and an upgraded prefab, and string extension pairs,
 * plus ProtoBuf's extension slot.
 */
using ProtoBuf;
namespace com.torvinex.wolf.config
{
	public partial class BuildingInfoTemplateTO : IExtensible
	{
		public BuildingInfoTemplateTO()
		{
		}

		public string id = "";
		public BuildingType type = BuildingType.UndefinedBuildingType;
		public string infoPrefab = "";
		public string upgradedPrefab = "";
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] { };
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
