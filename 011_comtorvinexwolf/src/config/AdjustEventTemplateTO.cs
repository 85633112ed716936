/*
 * Protobuf-net contract for an adjust event: an id that is always written, a list of nested
 * EnvironmentStringTO tokens, and key/value extension pairs. Both arrays start empty rather than
 * null.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AdjustEventTemplateTO
	[ProtoContract]
	public class AdjustEventTemplateTO : IExtensible {

		// id : <String> = ""
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string id = "";

		// token : EnvironmentString*
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement)] 
		public EnvironmentStringTO[] token = new EnvironmentStringTO[0] {};

		// extensions : Extension*
		[ProtoMember(3, DataFormat = DataFormat.TwosComplement)] 
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0] {};

		// ----------- Constructor
		public AdjustEventTemplateTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Lets protobuf-net fetch or lazily create the extension holder.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Undeclared-field storage; null until first requested.
		/// </summary>
		private IExtension extensionObject;
	}

}
