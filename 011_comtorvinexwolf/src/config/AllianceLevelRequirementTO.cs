/*
 * Protobuf-net contract with one signed int, minAllianceLevel. It is always written as a varint
 * and defaults to 0.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceLevelRequirementTO
	[ProtoContract]
	public class AllianceLevelRequirementTO : IExtensible {

		// minAllianceLevel : Number = 0
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public int minAllianceLevel = 0;

		// ----------- Constructor
		public AllianceLevelRequirementTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the extension holder on request.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Unknown-tag storage; starts null.
		/// </summary>
		private IExtension extensionObject;
	}

}
