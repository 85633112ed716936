/*
 * Builds one spell level from a SpellLevelTO: an array of ability templates resolved through root
 * and an optional CastModifier. CreateAndPopulate is the factory SpellTemplate calls for each
 * entry in its levels list.
 */
namespace com.torvinex.wolf.config
{
		public class SpellLevel
		{
	
        protected GameConfig root;
        public SpellLevelTO spellLevelTO;
		public AbilityTemplate[] abilities;
		private		CastModifier _modifier;
		protected	SpellLevel (GameConfig root,SpellLevelTO spellLevelTO)
		{
			this.root = root;
			this.spellLevelTO = spellLevelTO;
		}
		public CastModifier modifier
		{
			get
			{
				return _modifier;
			}
		}
		public static SpellLevel CreateAndPopulate (GameConfig root,SpellLevelTO spellLevelTO)
		{
			SpellLevel	result = new SpellLevel (root,spellLevelTO);
			result.Populate (spellLevelTO);
			return result;
		}
		public void Populate (SpellLevelTO spellLevelTO)
		{
			this.spellLevelTO = spellLevelTO;
			// The modifier stub exists before the ability lookups run and is filled only at the
			// end of this method.
			if (spellLevelTO.modifier != null) this._modifier = CastModifier.CreateStub (root,spellLevelTO.modifier);
			if (spellLevelTO.abilities != null) 
			{
				int count = spellLevelTO.abilities.Length;
				this.abilities = new AbilityTemplate[count];
				for (int i=0;i<count;++i) 
				{
					this.abilities[i] = root.GetAbilityById (spellLevelTO.abilities[i]);
				}
			}
			if (_modifier != null) _modifier.Populate (spellLevelTO.modifier);
		}
	}
}
