using ProtoBuf;

namespace com.torvinex.wolf.newsconfig {

	/// <summary>
	/// Generic string pair; key may be null since it is not required.
	/// </summary>
	[ProtoContract]
	public class StringKeyStringValuePair : IExtensible {

		// NOTE: changed from required to optional for backwards compatibility (JWASDeprecatedCalls)
		[ProtoMember(1)]
		public string key;
		// NOTE: changed default from not set to ""
		[ProtoMember(2)]
		public string value = "";

		IExtension extensionObject;
		/// <summary>
		/// Preserves unknown fields during round trips.
		/// </summary>
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
