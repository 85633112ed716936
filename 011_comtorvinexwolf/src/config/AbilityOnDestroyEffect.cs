/*
 * Wraps an AbilityOnDestroyEffectTO and resolves its ability id strings into AbilityTemplate
 * objects through the GameConfig root. An instance is built with CreateStub and filled by
 * Populate, which replaces the stored TO and builds abilities; until Populate runs, abilities is
 * null. The three scalar properties read straight through whatever TO is current.
 */
namespace com.torvinex.wolf.config {
    public class AbilityOnDestroyEffect {
        protected GameConfig root;
        public AbilityOnDestroyEffectTO abilityOnDestroyEffectTO;
        public bool useOriginalCaster {
            get { return abilityOnDestroyEffectTO.useOriginalCaster; }
        }

        public bool giveExtraMana {
            get { return abilityOnDestroyEffectTO.giveExtraMana; }
        }

        public uint bonusManaOnDestruction {
            get { return abilityOnDestroyEffectTO.bonusManaOnDestruction; }
        }

        public AbilityTemplate[] abilities;
        protected AbilityOnDestroyEffect(GameConfig root, AbilityOnDestroyEffectTO abilityOnDestroyEffectTO) {
            this.root = root;
            this.abilityOnDestroyEffectTO = abilityOnDestroyEffectTO;
        }

        public static AbilityOnDestroyEffect CreateStub(GameConfig root, AbilityOnDestroyEffectTO abilityOnDestroyEffectTO) {
            return new AbilityOnDestroyEffect(root, abilityOnDestroyEffectTO);
        }
        public void Populate(AbilityOnDestroyEffectTO abilityOnDestroyEffectTO) {
            this.abilityOnDestroyEffectTO = abilityOnDestroyEffectTO;
            var abilitiesComputed = abilityOnDestroyEffectTO.abilities;
            // A null id array leaves abilities as it was, while an empty array produces an empty
            // abilities array; for example, two ids give two templates in the same order.
            if (abilitiesComputed != null) {
                var count = abilitiesComputed.Length;
                abilities = new AbilityTemplate[count];
                for (var i = 0; i < count; i++) {
                    // Each slot holds whatever GetAbilityById returns for that id, so an id it
                    // cannot resolve puts that result into the slot.
                    abilities[i] = root.GetAbilityById(abilitiesComputed[i]);
                }
            }
        }

    }
}
