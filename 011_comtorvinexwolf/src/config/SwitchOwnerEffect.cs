/*
 * Wraps a SwitchOwnerEffectTO that declares no fields, so the effect carries no data beyond its
 * type; Populate only replaces the stored TO and reads nothing from it.
 */
namespace com.torvinex.wolf.config
{
		public class SwitchOwnerEffect
		{
	
        protected GameConfig root;
        public SwitchOwnerEffectTO switchOwnerEffectTO;
		protected	SwitchOwnerEffect (GameConfig root,SwitchOwnerEffectTO switchOwnerEffectTO)
		{
			this.root = root;
			this.switchOwnerEffectTO = switchOwnerEffectTO;
		}
		public static SwitchOwnerEffect CreateStub (GameConfig root,SwitchOwnerEffectTO switchOwnerEffectTO)
		{
			return  new SwitchOwnerEffect (root,switchOwnerEffectTO);
		}
		public void Populate (SwitchOwnerEffectTO switchOwnerEffectTO)
		{
			this.switchOwnerEffectTO = switchOwnerEffectTO;
		}
	}
}
