/*
 * Protobuf record of one titan's level; titanId and level are required, while stars, unlock time
 * and experience fall back to 1, 0 and 0 when not sent.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model
{
	[ProtoContract]
	public class TitanLevelTO : IExtensible
	{
		[ProtoMember(1,IsRequired=true)]
		public string titanId;

		[ProtoMember(2,IsRequired=true)]
		public int level;

		[ProtoMember(3)]
		public int stars = 1;

		[ProtoMember(4)]
		public long unlockedTime = 0;

		[ProtoMember(5)]
		public int experience = 0;

		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
