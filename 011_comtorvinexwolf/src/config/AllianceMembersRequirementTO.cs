/*
 * Protobuf-net contract with one optional nested IntRangeTO that defaults to null.
 */
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceMembersRequirementTO
	[ProtoContract]
	public class AllianceMembersRequirementTO : IExtensible {

		// membersRange : IntRange
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement)] 
		public IntRangeTO membersRange = null;

		// ----------- Constructor
		public AllianceMembersRequirementTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the extension holder on request.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Unknown-tag storage.
		/// </summary>
		private IExtension extensionObject;
	}

}
