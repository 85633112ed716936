/*
 * Protobuf record of one troop's level on an upgrade path; path id, level and troopId are
 * required, while the unlock time, upgrade target and upgrade start fall back to 0, empty and 0.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class TroopLevelTO : IExtensible
	{
		[ProtoMember(1,IsRequired=true)]
		public string troopUpgradePathId;

		[ProtoMember(2,IsRequired=true)]
		public int level;

		[ProtoMember(3)]
		public long unlockedTime = 0;

		[ProtoMember(4,IsRequired=true)]
		public string troopId;

		[ProtoMember(5)]
		public string upgradeTargetId = "";

		[ProtoMember(6)]
		public long upgradeStartTime = 0;

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
