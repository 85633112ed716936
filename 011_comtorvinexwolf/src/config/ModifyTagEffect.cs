/*
 * Pairs a ModifyTagEffectTO with the shared GameConfig root and exposes its tag list; CreateStub
 * and Populate both just store the message, so Populate swaps in a new one.
 */
namespace com.torvinex.wolf.config
{
	public class ModifyTagEffect
	{
		protected GameConfig root;
		
		public ModifyTagEffectTO modifyTagEffectTO;
		
		protected ModifyTagEffect(GameConfig root, ModifyTagEffectTO modifyTagEffectTO)
		{
			this.root = root;
			this.modifyTagEffectTO = modifyTagEffectTO;
		}
		
		public string[] addTags {
			get { return modifyTagEffectTO.addTags; }
		}
		
		public static ModifyTagEffect CreateStub(GameConfig root, ModifyTagEffectTO modifyTagEffectTO)
		{ return new ModifyTagEffect (root, modifyTagEffectTO); }
		
		public void Populate(ModifyTagEffectTO modifyTagEffectTO)
		{
			this.modifyTagEffectTO = modifyTagEffectTO;
		}
	}
}
