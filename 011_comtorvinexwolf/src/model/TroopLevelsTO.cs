/*
 * Protobuf list of troop level records; the array starts empty rather than null, so a message with
 * no entries loops zero times.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class TroopLevelsTO : IExtensible
	{
		[ProtoMember(1)]
		public TroopLevelTO[] levels = new TroopLevelTO[]{};

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
