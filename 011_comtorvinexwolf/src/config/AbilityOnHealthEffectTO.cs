/*
 * Raw message for a health-triggered effect: an optional health range, a percentage flag that
 * defaults to true, ammo at 0, an empty ability id list, and parent ability ids that default to
 * empty strings rather than null.
 */
namespace com.torvinex.wolf.config {
    public class AbilityOnHealthEffectTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public FloatRangeTO healthRange = null;

        public bool percentage = true;

        public uint ammo = 0u;

        public string[] abilities = new string[0];

        public string abilityFromParent = "";

        public string abilityToParent = "";

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
