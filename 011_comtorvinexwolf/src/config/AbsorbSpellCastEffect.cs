namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Absorb Spell Cast effects are added to every spell cast in the game. This effect keeps track of the absorb buffs and adds the new ones.
	/// Class(es) that uses it: CastSpellShared, CastSpellViaBullet, CastSpellProcessingLogic
	/// </summary>
	public class AbsorbSpellCastEffect {

		/// <summary>
		/// Used to resolve the asset id and the ability ids.
		/// </summary>
		protected GameConfig root;

		public AbsorbSpellCastEffectTO absorbSpellCastEffectTO;

		// If SpellCast buffTemplateId is missing or doesn't offer chaining, offer these buffs
		public AbilityTemplate[] newAbilities = null;

		protected AbsorbSpellCastEffect(GameConfig root, AbsorbSpellCastEffectTO absorbSpellCastEffectTO)
		{
			this.root = root;
			this.absorbSpellCastEffectTO = absorbSpellCastEffectTO;
		}

		/// <summary>
		/// Number of times chain extending buffs can trigger. E.g. 2 gets you 3 chains 
		/// </summary>
		public uint chains
		{
			get
			{
				return absorbSpellCastEffectTO.chains;
			}
		}

		/// <summary>
		/// Is this the opening act (original casting troop) or is this a chain (retargeting troop). True adds a chain, False does not. 
		/// </summary>
		public bool addChains
		{
			get
			{
				return absorbSpellCastEffectTO.addChains;
			}
		}

		/// <summary>
		/// Brand new chains get the buff this full, may be increased by higher levels of existing chains, not decreased
		/// </summary>
		public uint startingStacks
		{
			get
			{
				return absorbSpellCastEffectTO.startingStacks;
			}
		}

		/// <summary>
		/// Level incrementing a chain won't increase stacking above this value
		/// </summary>
		public uint maximumStacks
		{
			get
			{
				return absorbSpellCastEffectTO.maximumStacks;
			}
		}

		public UnityAsset absorbEffectPrefab
		{
			get
			{
				// Only null skips the lookup. The default "" is still passed to GetUnityAssetById.
				return absorbSpellCastEffectTO.absorbEffectPrefab == null ? null : root.GetUnityAssetById(absorbSpellCastEffectTO.absorbEffectPrefab);
			}
		}

		/// <summary>
		/// Set true to display the incrementing (chained) stacks in the mana bar instead of just number we're casting units
		/// </summary>
		public bool showStacksInMana
		{
			get
			{
				return absorbSpellCastEffectTO.showStacksInMana;
			}
		}

		public static AbsorbSpellCastEffect CreateStub(GameConfig root, AbsorbSpellCastEffectTO absorbSpellCastEffectTO)
		{
			return new AbsorbSpellCastEffect(root, absorbSpellCastEffectTO);
		}
	
		/// <summary>
		/// newAbilities is rebuilt from the ids on every call. If the source array is null, the
		/// previous array is kept.
		/// </summary>
		public void Populate(AbsorbSpellCastEffectTO absorbSpellCastEffectTO)
		{
			this.absorbSpellCastEffectTO = absorbSpellCastEffectTO;

			// Makes reference lists from tokens
			string[] newAbilities_list = absorbSpellCastEffectTO.newAbilities;
			if(newAbilities_list != null)
			{
				uint newAbilities_count = (uint)newAbilities_list.Length;
				newAbilities = new AbilityTemplate[newAbilities_count];
				for(int newAbilities_i = 0; newAbilities_i < newAbilities_count; newAbilities_i++)
				{
					// The ability id is resolved through root at populate time, so that ability
					// must already be registered.
					newAbilities[newAbilities_i] = root.GetAbilityById(newAbilities_list[newAbilities_i]);
				}
			}

		}

	}

}
