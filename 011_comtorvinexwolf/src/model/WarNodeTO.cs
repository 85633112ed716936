/*
 * Protobuf description of one war node and its defending player; tags 1 to 5 are required, and
 * every field starts as an empty string, zero or an empty array, so none is null after
 * construction.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class WarNodeTO : IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public string nodeId = "";
		[ProtoMember(2, IsRequired = true)]
		public string playerName = "";
		[ProtoMember(3, IsRequired = true)]
		public string clide = "";
		[ProtoMember(4, IsRequired = true)]
		public long snapshotTimestamp = 0;
		[ProtoMember(5, IsRequired = true)]
		public int rewardPoints = 0;
		/// <summary>
		/// An empty array by default, so a node sent without perks reads as zero entries.
		/// </summary>
		[ProtoMember(6)]
		public string[] defenderPerkIds = new string[]{};
		[ProtoMember(7)]
		public int defenderPower = 0;
		[ProtoMember(8)]
		public string participantId = "";
		[ProtoMember(9)]
		public string role = "";
		[ProtoMember(10)]
		public int castleLevel = 0;

		// Needed to implement IExtensible interface
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
