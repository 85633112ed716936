/*
 * Protobuf-net contract holding a UI key string and a show flag. Both are always written, and they
 * default to empty and false.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// ActivateUiActionTO
	[ProtoContract]
	public class ActivateUiActionTO : IExtensible {

		// uiKey : <String> = ""
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string uiKey = "";

		// show : bool = false
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public bool show = false;

		// ----------- Constructor
		public ActivateUiActionTO() : base()
		{

		}

		// ----------- Overrides

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Returns the extension holder, created only on request.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		/// <summary>
		/// Storage for unknown tags; starts null.
		/// </summary>
		private IExtension extensionObject;
	}

}
