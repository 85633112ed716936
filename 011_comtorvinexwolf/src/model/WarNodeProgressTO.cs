/*
 * Protobuf progress entry for one war node: a required node id and state, plus an attempt count
 * and last battle id that default to 0 and empty.
 */
using ProtoBuf;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class WarNodeProgressTO : IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public string nodeId;

		[ProtoMember(2, IsRequired = true)]
		public WarNodeState state;

		[ProtoMember(3)]
		public int attempts = 0;

		[ProtoMember(4)]
		public string lastBattleId = "";

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing)
		{
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
