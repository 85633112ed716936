/*
 * Raw message for an on-destroy effect: ability ids as strings plus mana settings.
 * useOriginalCaster defaults to true, while giveExtraMana and bonusManaOnDestruction default to
 * false and 0.
 */
namespace com.torvinex.wolf.config {
    public class AbilityOnDestroyEffectTO : ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        public string[] abilities = new string[0];

        public bool useOriginalCaster = true;

        public bool giveExtraMana = false;

        public uint bonusManaOnDestruction = 0u;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
