using com.torvinex.wolf.config;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	/// <summary>
	/// Per-building outcome of a battle, keyed by buildingId.
	/// </summary>
	[ProtoContract]
	public class SurvivingBuildingTO : IExtensible
	{
		// Id of the building
		[ProtoMember(1, IsRequired = true)]
		public string buildingId;

		// Remaining percentage of strength when the battle is completed
		// 1.0 if the building doesn't get attacked during a battle
		// 0.0 if the building is completely destroyed
		[ProtoMember(2)]
		public float healthPercentage = 0;

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		/// <summary>
		/// Preserves unknown tags across deserialize and serialize.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
