/*
 * Wraps a BonusHealthEffectTO and exposes its value and additive flag as read-only properties.
 * Populate only swaps the wrapped data, since nothing here is resolved against the root config.
 */
namespace com.torvinex.wolf.config
{
	public class BonusHealthEffect
	{
		protected GameConfig root;

		public BonusHealthEffectTO bonusHealthEffectTO;
		public float value
		{
			get { return this.bonusHealthEffectTO.value; }
		}

		public bool additive
		{
			get { return this.bonusHealthEffectTO.additive; }
		}


		protected BonusHealthEffect(GameConfig root, BonusHealthEffectTO bonusHealthEffectTO)
		{
			this.root = root;
			this.bonusHealthEffectTO = bonusHealthEffectTO;
		}

		public static BonusHealthEffect CreateStub(GameConfig root, BonusHealthEffectTO bonusHealthEffectTO)
		{
			return new BonusHealthEffect(root, bonusHealthEffectTO);
		}

		public void Populate(BonusHealthEffectTO bonusHealthEffectTO)
		{
			this.bonusHealthEffectTO = bonusHealthEffectTO;
		}

	}
}
