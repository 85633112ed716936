/*
 * Protobuf-net contract with one optional nested IntRangeTO. It defaults to null and is not marked
 * IsRequired.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceLeagueLevelRequirementTO
	[ProtoContract]
	public class AllianceLeagueLevelRequirementTO : IExtensible {

		// levelRange : IntRange
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement)] 
		public IntRangeTO levelRange = null;

		// ----------- Constructor
		public AllianceLeagueLevelRequirementTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the lazily made extension holder.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Unknown-tag storage; starts null.
		/// </summary>
		private IExtension extensionObject;
	}

}
