/*
 * Carries the reply to a purchase start as a protobuf-extensible message with one status field.
 * Unknown extension data is kept in extensionObject.
 */
namespace com.torvinex.wolf.commands {
    public class RespStartPurchase : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public enum StartPurchaseStatus {
            Unknown = 0,
            Ok = 1,
            BundleNotAvailable = 2
        }

        /// <summary>
        /// Defaults to Unknown (0), so a reply that never sets status reports neither Ok nor
        /// BundleNotAvailable.
        /// </summary>
        public com.torvinex.wolf.commands.RespStartPurchase.StartPurchaseStatus status = StartPurchaseStatus.Unknown;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
