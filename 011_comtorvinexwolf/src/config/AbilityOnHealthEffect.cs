/*
 * Wraps an AbilityOnHealthEffectTO and turns its health range and ability ids into FloatRange and
 * AbilityTemplate objects through the GameConfig root. An instance comes from CreateStub and is
 * filled by Populate. The percentage and ammo properties read through the stored TO, and
 * abilityFromParent and abilityToParent look up their template on every read instead of caching
 * it.
 */
namespace com.torvinex.wolf.config {
    public class AbilityOnHealthEffect {
        protected GameConfig root;
        public AbilityOnHealthEffectTO abilityOnHealthEffectTO;
        private FloatRange _healthRange;
        public FloatRange healthRange {
            get { return _healthRange; }
        }

        public bool percentage {
            get { return abilityOnHealthEffectTO.percentage; }
        }

        public uint ammo {
            get { return abilityOnHealthEffectTO.ammo; }
        }

        public AbilityTemplate[] abilities;
        public AbilityTemplate abilityFromParent {
            // Only a null id gives null without a lookup; the TO defaults this id to an empty
            // string, so an unset id is still passed to GetAbilityById.
            get { return (abilityOnHealthEffectTO.abilityFromParent == null ? null : root.GetAbilityById(abilityOnHealthEffectTO.abilityFromParent)); }
        }

        public AbilityTemplate abilityToParent {
            // Applies the same null check as abilityFromParent, so the empty default id is looked
            // up as well.
            get { return (abilityOnHealthEffectTO.abilityToParent == null ? null : root.GetAbilityById(abilityOnHealthEffectTO.abilityToParent)); }
        }

        protected AbilityOnHealthEffect(GameConfig root, AbilityOnHealthEffectTO abilityOnHealthEffectTO) {
            this.root = root;
            this.abilityOnHealthEffectTO = abilityOnHealthEffectTO;
        }

        public static AbilityOnHealthEffect CreateStub(GameConfig root, AbilityOnHealthEffectTO abilityOnHealthEffectTO) {
            return new AbilityOnHealthEffect(root, abilityOnHealthEffectTO);
        }
        public void Populate(AbilityOnHealthEffectTO abilityOnHealthEffectTO) {
            this.abilityOnHealthEffectTO = abilityOnHealthEffectTO;
            // A range is rebuilt only when the new TO has one; otherwise _healthRange keeps its
            // earlier value, which is null on a fresh instance.
            if (abilityOnHealthEffectTO.healthRange != null) _healthRange = FloatRange.CreateStub(root, abilityOnHealthEffectTO.healthRange);
            // Populate runs on the range right after CreateStub, the same stub-then-populate order
            // this class follows.
            if (_healthRange != null) _healthRange.Populate(abilityOnHealthEffectTO.healthRange);
            var abilitiesComputed = abilityOnHealthEffectTO.abilities;
            // As in AbilityOnDestroyEffect, a null id array leaves abilities unchanged, and the
            // resolved templates keep the order of the ids.
            if (abilitiesComputed != null) {
                var count = abilitiesComputed.Length;
                abilities = new AbilityTemplate[count];
                for (var i = 0; i < count; i++) {
                    abilities[i] = root.GetAbilityById(abilitiesComputed[i]);
                }
            }
        }

    }
}
