/*
 * Protobuf-net contract for three strings: background, foreground and emblem. Each is tags 1 to 3,
 * always written, and defaults to an empty string.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.config
{
	// AllianceFlagTO
	[ProtoContract]
	public class AllianceFlagTO : IExtensible {

		// background : <String>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string background = "";

		// foreground : <String>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string foreground = "";

		// emblem : <String>
		[ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)] 
		public string emblem = "";

		// ----------- Constructor
		public AllianceFlagTO() : base()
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
