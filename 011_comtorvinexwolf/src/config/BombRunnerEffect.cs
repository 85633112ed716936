/*
 * Wraps a BombRunnerEffectTO and exposes its flight, range, ammo and timing values through
 * read-only properties that read the wrapped object on every call. CreateStub only stores the root
 * config and the data; Populate must run afterwards to resolve activeEffects, which stays null
 * until then.
 */
namespace com.torvinex.wolf.config
{
	public class BombRunnerEffect
	{
		protected GameConfig root;

		public BombRunnerEffectTO bombRunnerEffectTO;

		public EffectTemplate[] activeEffects;
		/// <summary>
		/// These getters dereference bombRunnerEffectTO, so it must be non-null when they are read.
		/// </summary>
		public float flightSpeed
		{
			get { return this.bombRunnerEffectTO.flightSpeed; }
		}

		public float minRange
		{
			get { return this.bombRunnerEffectTO.minRange; }
		}

		public int startingAmmo
		{
			get { return this.bombRunnerEffectTO.startingAmmo; }
		}

		public int maxAmmo
		{
			get { return this.bombRunnerEffectTO.maxAmmo; }
		}

		public float refillSeconds
		{
			get { return this.bombRunnerEffectTO.refillSeconds; }
		}

		public float introSeconds
		{
			get { return this.bombRunnerEffectTO.introSeconds; }
		}

		public float outroSeconds
		{
			get { return this.bombRunnerEffectTO.outroSeconds; }
		}


		protected BombRunnerEffect(GameConfig root, BombRunnerEffectTO bombRunnerEffectTO)
		{
			this.root = root;
			this.bombRunnerEffectTO = bombRunnerEffectTO;
		}

		public static BombRunnerEffect CreateStub(GameConfig root, BombRunnerEffectTO bombRunnerEffectTO)
		{
			return new BombRunnerEffect(root, bombRunnerEffectTO);
		}

		public void Populate(BombRunnerEffectTO bombRunnerEffectTO)
		{
			this.bombRunnerEffectTO = bombRunnerEffectTO;
			string[] activeEffects_array = bombRunnerEffectTO.activeEffects;
			if(activeEffects_array != null)
			{
				int activeEffects_count = activeEffects_array.Length;
				// Each effect id maps to one EffectTemplate at the same index. An empty id array
				// gives an empty result, and a null array leaves the previous value in place.
				this.activeEffects = new EffectTemplate[activeEffects_count];
				for(int activeEffects_index = 0; activeEffects_index < activeEffects_count; activeEffects_index++)
				{
					this.activeEffects[activeEffects_index] = this.root.GetEffectById(activeEffects_array[activeEffects_index]);
				}
			}
		}
	}
}
