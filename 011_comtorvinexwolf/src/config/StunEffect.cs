/*
 * Wraps a StunEffectTO and builds a FloatRange for knockback once in Populate, caching it;
 * knockback stays null until then or when the TO has none.
 */
namespace com.torvinex.wolf.config
{
		public class StunEffect
		{
	
        protected GameConfig root;
        public StunEffectTO stunEffectTO;
		private		FloatRange _knockback;
		protected	StunEffect (GameConfig root,StunEffectTO stunEffectTO)
		{
			this.root = root;
			this.stunEffectTO = stunEffectTO;
		}
		public FloatRange knockback
		{
			get
			{
				return _knockback;
			}
		}
		public static StunEffect CreateStub (GameConfig root,StunEffectTO stunEffectTO)
		{
			return  new StunEffect (root,stunEffectTO);
		}
		public void Populate (StunEffectTO stunEffectTO)
		{
			this.stunEffectTO = stunEffectTO;
			// Stub first, then Populate fills it from the same nested message.
			if (stunEffectTO.knockback != null) this._knockback = FloatRange.CreateStub (root,stunEffectTO.knockback);
			if (_knockback != null) _knockback.Populate (stunEffectTO.knockback);
		}
	}
}
