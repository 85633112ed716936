/*
 * Protobuf-net contract for a portal template. id is tag 1 with no initializer, so it starts null;
 * the later fields start at tag 10. portalLevel is a uint written as a fixed 32-bit value, banner
 * is a string id, and troops are nested donation messages. Apart from the arrays, every field is
 * always written.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AlliancePortalTemplateTO
	[ProtoContract]
	public class AlliancePortalTemplateTO : IExtensible {

		// id : <String>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string id;

		// portalLevel : Number = 0
		[ProtoMember(10, IsRequired = true, DataFormat = DataFormat.FixedSize)] 
		public uint portalLevel = 0;

		// banner : Banner? = ""
		[ProtoMember(11, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string banner = "";

		// troops : TroopDonation*
		[ProtoMember(12, DataFormat = DataFormat.TwosComplement)] 
		public TroopDonationTemplateTO[] troops = new TroopDonationTemplateTO[0] {};

		// extensions : object*
		[ProtoMember(13, DataFormat = DataFormat.TwosComplement)] 
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0] {};

		// ----------- Constructor
		public AlliancePortalTemplateTO() : base()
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
