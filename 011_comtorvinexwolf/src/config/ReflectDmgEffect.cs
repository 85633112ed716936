/*
 * Wraps a ReflectDmgEffectTO and reads percentage, damageTypes and maxDistance straight from it on
 * each access. damageTypes returns the record's own array, so any change made through it also
 * changes the record.
 */
namespace com.torvinex.wolf.config
{
	public class ReflectDmgEffect
	{
		protected GameConfig root;
		public ReflectDmgEffectTO reflectDmgEffectTO;
		
		protected ReflectDmgEffect(GameConfig root, ReflectDmgEffectTO reflectDmgEffectTO)
		{
			this.root = root;
			this.reflectDmgEffectTO = reflectDmgEffectTO;
		}
		
		public float percentage { get { return reflectDmgEffectTO.percentage; } }
		public string[] damageTypes { get { return reflectDmgEffectTO.damageTypes; } }
		public float maxDistance { get { return reflectDmgEffectTO.maxDistance; } }
		
		public static ReflectDmgEffect CreateStub(GameConfig root, ReflectDmgEffectTO reflectDmgEffectTO)
		{
			return new ReflectDmgEffect(root, reflectDmgEffectTO);
		}
		
		public void Populate(ReflectDmgEffectTO reflectDmgEffectTO)
		{
			this.reflectDmgEffectTO = reflectDmgEffectTO;
		}
	}
}
