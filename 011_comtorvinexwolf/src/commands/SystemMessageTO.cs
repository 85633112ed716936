/*
 * Describes a system message by scope, a language key, a fallback text and an expiry long; the
 * strings default to empty and expiry defaults to 0.
 */
namespace com.torvinex.wolf.commands {
    public class SystemMessageTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public enum Scope {
            Prompt = 0,
            Toast = 1,
            Unused2 = 2,
            Unused3 = 3,
            Unused4 = 4
        }

        /// <summary>
        /// Defaults to Prompt, the zero member of Scope, when no scope is given.
        /// </summary>
        public com.torvinex.wolf.commands.SystemMessageTO.Scope scope = Scope.Prompt;

        public string langKey = "";

        public string fallbackText = "";

        public long expiry = 0L;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
