/*
 * Wraps a SpeedEffectTO and forwards its walk and cast speed multipliers as stored; CreateStub
 * then Populate gives the same state as construction alone, since Populate only replaces the TO.
 */
namespace com.torvinex.wolf.config
{
		public class SpeedEffect
		{
	
        protected GameConfig root;
        public SpeedEffectTO speedEffectTO;
		protected	SpeedEffect (GameConfig root,SpeedEffectTO speedEffectTO)
		{
			this.root = root;
			this.speedEffectTO = speedEffectTO;
		}
		public float walkSpeedMulti
		{
			get
			{
				return speedEffectTO.walkSpeedMulti;
			}
		}
		public float castSpeedMulti
		{
			get
			{
				return speedEffectTO.castSpeedMulti;
			}
		}
		public static SpeedEffect CreateStub (GameConfig root,SpeedEffectTO speedEffectTO)
		{
			return  new SpeedEffect (root,speedEffectTO);
		}
		public void Populate (SpeedEffectTO speedEffectTO)
		{
			this.speedEffectTO = speedEffectTO;
		}
	}
}
