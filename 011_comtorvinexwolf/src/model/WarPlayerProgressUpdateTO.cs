/*
 * Protobuf update carrying one player's war progress with a points total and participant id;
 * playerProgress stays null when not sent.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class WarPlayerProgressUpdateTO : IExtensible
	{
		[ProtoMember(1)]
		public WarPlayerProgressTO playerProgress = null;
		[ProtoMember(2)]
		public int pointsTotal = 0;
		[ProtoMember(3)]
		public string participantId = "";

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
