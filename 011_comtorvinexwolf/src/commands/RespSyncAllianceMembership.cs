/*
 * Reply that carries an alliance id and a role as plain strings; neither has an initializer, so
 * both stay null until set.
 */
namespace com.torvinex.wolf.commands {
    public class RespSyncAllianceMembership : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public string allianceId;
        public string role;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
