/*
 * Builds the runtime form of a TimedAbilityEffectTO. Populate turns each timing message into a
 * populated TimedAbilityEffectTiming and each fallback id into an AbilityTemplate via root.
 * CreateStub only stores the message, so both arrays remain null until Populate is called.
 */
namespace com.torvinex.wolf.config
{
    public class TimedAbilityEffect
	{
		protected GameConfig root;
		public TimedAbilityEffectTO timedAbilityEffectTO;

		public TimedAbilityEffectTiming[] timings;

		public AbilityTemplate[] fallbackAbility;

		protected TimedAbilityEffect(GameConfig root, TimedAbilityEffectTO timedAbilityEffectTO)
		{
			this.root = root;
			this.timedAbilityEffectTO = timedAbilityEffectTO;
		}

		public static TimedAbilityEffect CreateStub(GameConfig root, TimedAbilityEffectTO timedAbilityEffectTO)
		{
			return new TimedAbilityEffect(root, timedAbilityEffectTO);
		}

		public void Populate(TimedAbilityEffectTO timedAbilityEffectTO)
		{
			this.timedAbilityEffectTO = timedAbilityEffectTO;
			TimedAbilityEffectTimingTO[] timings = timedAbilityEffectTO.timings;
			if (timings != null)
			{
				var len = timings.Length;
				this.timings = new TimedAbilityEffectTiming[len];
				// Each timing is created and populated in one call, so its own abilities are
				// already resolved when it lands in the array.
				for (var i = 0; i < len; i++) this.timings[i] = TimedAbilityEffectTiming.CreateAndPopulate(root, timings[i]);
			}
			string[] fallbackAbility = timedAbilityEffectTO.fallbackAbility;
			if (fallbackAbility != null)
			{
				var len = fallbackAbility.Length;
				this.fallbackAbility = new AbilityTemplate[len];
				for (var i = 0; i < len; i++) this.fallbackAbility[i] = root.GetAbilityById(fallbackAbility[i]);
			}
		}
	}
}
