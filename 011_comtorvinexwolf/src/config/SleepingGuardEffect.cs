/*
 * Wraps a SleepingGuardEffectTO: the awakeRange float is returned as stored and two ability ids
 * are resolved through root into AbilityTemplate objects. Populate only replaces the TO, so the
 * next getter call reflects the new data at once.
 */
namespace com.torvinex.wolf.config
{
		public class SleepingGuardEffect
		{
	
        protected GameConfig root;
        public SleepingGuardEffectTO sleepingGuardEffectTO;
		protected	SleepingGuardEffect (GameConfig root,SleepingGuardEffectTO sleepingGuardEffectTO)
		{
			this.root = root;
			this.sleepingGuardEffectTO = sleepingGuardEffectTO;
		}
		public float awakeRange
		{
			get
			{
				return sleepingGuardEffectTO.awakeRange;
			}
		}
		public AbilityTemplate sleepingAbility
		{
			get
			{
				// Looked up on each access; only a null id skips the call to GetAbilityById.
				return sleepingGuardEffectTO.sleepingAbility == null ? null : root.GetAbilityById (sleepingGuardEffectTO.sleepingAbility);
			}
		}
		public AbilityTemplate awakingAbility
		{
			get
			{
				return sleepingGuardEffectTO.awakingAbility == null ? null : root.GetAbilityById (sleepingGuardEffectTO.awakingAbility);
			}
		}
		public static SleepingGuardEffect CreateStub (GameConfig root,SleepingGuardEffectTO sleepingGuardEffectTO)
		{
			return  new SleepingGuardEffect (root,sleepingGuardEffectTO);
		}
		public void Populate (SleepingGuardEffectTO sleepingGuardEffectTO)
		{
			this.sleepingGuardEffectTO = sleepingGuardEffectTO;
		}
	}
}
