/*
 * Protobuf war progress for one alliance, with nodes, player progress and points; playerProgress
 * uses tag 6 out of declaration order, which is fine since protobuf identifies fields by tag, not
 * by position.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model {

	[ProtoContract]
	public class WarProgressItemTO : IExtensible {

		[ProtoMember(1, IsRequired = true)]
		public WarNodeTO[] nodes = new WarNodeTO[]{};
		[ProtoMember(6)]
		public WarPlayerProgressTO[] playerProgress = new WarPlayerProgressTO[]{};
		[ProtoMember(2, IsRequired = true)]
		public AllianceTO alliance;
		[ProtoMember(3, IsRequired = true)]
		public int points;
		[ProtoMember(4)]
		public long lastScoreChangeTS = 0;
		[ProtoMember(5)]
		public bool forfeited = false;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
