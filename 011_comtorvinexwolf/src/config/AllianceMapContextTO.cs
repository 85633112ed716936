/*
 * Protobuf-net contract for alliance map overrides. It holds a three-state throne room flag that
 * defaults to False, and a role id string; both are always written.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceMapContextTO
	[ProtoContract]
	public class AllianceMapContextTO : IExtensible {

		// throneRoomOpen : Boolean | "dontCare" = "false"
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public BooleanOrDontCare throneRoomOpen = BooleanOrDontCare.False;

		// throneRoomRole : AllianceRole.Id = ""
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string throneRoomRole = "";

		// ----------- Constructor
		public AllianceMapContextTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the extension holder, created only on request.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Unknown-tag storage; starts null.
		/// </summary>
		private IExtension extensionObject;
	}

}
