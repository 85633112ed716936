/*
 * Protobuf-net contract with one project id string. It is always written and defaults to empty.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceProjectRequirementTO
	[ProtoContract]
	public class AllianceProjectRequirementTO : IExtensible {

		// project : AllianceProject? = ""
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string project = "";

		// ----------- Constructor
		public AllianceProjectRequirementTO() : base()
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
