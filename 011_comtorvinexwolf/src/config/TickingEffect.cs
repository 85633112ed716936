/*
 * Runtime view of a TickingEffectTO. Scalar settings read straight through to the message, while
 * Populate builds the nested DamageInfo and turns ability ids into AbilityTemplate references via
 * root. CreateStub only stores the message, so damage and abilities stay null until Populate runs.
 */
namespace com.torvinex.wolf.config
{
	public class TickingEffect
	{
		protected GameConfig root;
		public TickingEffectTO tickingEffectTO;

		public AbilityTemplate[] abilities;

		protected TickingEffect(GameConfig root, TickingEffectTO tickingEffectTO)
		{
			this.root = root;
			this.tickingEffectTO = tickingEffectTO;
		}

		public float intervalSeconds
		{ get { return tickingEffectTO.intervalSeconds; } }

		public bool useOriginalCaster
		{ get { return tickingEffectTO.useOriginalCaster; } }

		private DamageInfo _damage;
		public DamageInfo damage
		{ get { return _damage; } }

		public static TickingEffect CreateStub(GameConfig root, TickingEffectTO tickingEffectTO)
		{
			return new TickingEffect(root, tickingEffectTO);
		}

		public void Populate(TickingEffectTO tickingEffectTO)
		{
			this.tickingEffectTO = tickingEffectTO;
			if (tickingEffectTO.damage != null) _damage = DamageInfo.CreateStub(root, tickingEffectTO.damage);
			if (_damage != null) _damage.Populate(tickingEffectTO.damage);

			string[] abilities = tickingEffectTO.abilities;
			if (abilities != null)
			{
				var len = abilities.Length;
				this.abilities = new AbilityTemplate[len];
				// Each id is resolved in order, so abilities[i] matches
				// tickingEffectTO.abilities[i]; an array of 3 ids gives 3 lookups and a 3-element
				// array.
				for (var i = 0; i < len; i++) this.abilities[i] = root.GetAbilityById(abilities[i]);
			}
		}
	}
}
