/*
 * Protobuf village snapshot pairing a required timestamp and village layout with optional titan
 * levels, which stay null when not sent.
 */
using ProtoBuf;

namespace com.torvinex.wolf.model {
	
	using com.torvinex.wolf.config;
	
	[ProtoContract()]
	public class VillageSnapshotTO : IExtensible{
		
		[ProtoMember(1, IsRequired = true)]
		public long timestamp;

		[ProtoMember(2, IsRequired = true)]
		public VillageLayoutTO layout;

		[ProtoMember(3)]
		public TitanLevelsTO titanLevels = null;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject (bool createIfMissing) {
			return Extensible.GetExtensionObject (ref extensionObject, createIfMissing);
		}
	}
}
