/*
 * Protobuf-net contract with an id and a prefab asset id. Both are always written and default to
 * empty strings.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AddUiPrefabActionTO
	[ProtoContract]
	public class AddUiPrefabActionTO : IExtensible {

		// id : String = ""
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string id = "";

		// prefab : <Asset> = ""
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string prefab = "";

		// ----------- Constructor
		public AddUiPrefabActionTO() : base()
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
