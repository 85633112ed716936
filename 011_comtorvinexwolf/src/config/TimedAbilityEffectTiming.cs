/*
 * One timing step of a timed ability effect. Targeting settings are read straight from the
 * message, while Populate resolves the ability ids to AbilityTemplate objects through root.
 * TimedAbilityEffect builds these through CreateAndPopulate, which creates and populates in one
 * step, so abilities is filled when the object is returned.
 */
namespace com.torvinex.wolf.config
{
	public class TimedAbilityEffectTiming
	{
		protected GameConfig root;
		public TimedAbilityEffectTimingTO timedAbilityEffectTimingTO;

		public AbilityTemplate[] abilities;

		protected TimedAbilityEffectTiming(GameConfig root, TimedAbilityEffectTimingTO timedAbilityEffectTimingTO)
		{
			this.root = root;
			this.timedAbilityEffectTimingTO = timedAbilityEffectTimingTO;
		}

		public float minTime
		{ get { return timedAbilityEffectTimingTO.minTime; } }

		/// <summary>
		/// Returns the message's array itself, so changes made through it reach the stored message.
		/// </summary>
		public string[] targetableFlags
		{ get { return timedAbilityEffectTimingTO.targetableFlags; } }

		public string[] notTargetableFlags
		{ get { return timedAbilityEffectTimingTO.notTargetableFlags; } }

		public float targetableRange
		{ get { return timedAbilityEffectTimingTO.targetableRange; } }

		public uint targetableCount
		{ get { return timedAbilityEffectTimingTO.targetableCount; } }

		public static TimedAbilityEffectTiming CreateAndPopulate(GameConfig root, TimedAbilityEffectTimingTO timedAbilityEffectTimingTO)
		{
			TimedAbilityEffectTiming timing = new TimedAbilityEffectTiming(root, timedAbilityEffectTimingTO);
			timing.Populate(timedAbilityEffectTimingTO);
			return timing;
		}

		public void Populate(TimedAbilityEffectTimingTO timedAbilityEffectTimingTO)
		{
			this.timedAbilityEffectTimingTO = timedAbilityEffectTimingTO;

			string[] abilities = timedAbilityEffectTimingTO.abilities;
			if (abilities != null)
			{
				var len = abilities.Length;
				this.abilities = new AbilityTemplate[len];
				// Lookups keep the input order, so abilities[i] comes from the i-th id.
				for (var i = 0; i < len; i++) this.abilities[i] = root.GetAbilityById(abilities[i]);
			}
		}
	}
}
