/*
 * Records a building id, its position and a start time as a long. Numeric fields default to 0 and
 * the position to null when absent.
 */
namespace com.torvinex.wolf.commands {
    public class RewardClaimDataTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public uint buildingId = 0u;

        public com.torvinex.wolf.config.PositionTO buildingPosition = null;

        public long startTime = 0L;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
