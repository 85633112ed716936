/*
 * Pairs a PreferenceEffectTO with the shared GameConfig root; preferences hands back the message's
 * own array, not a copy, so changes to its elements show through the message too.
 */
namespace com.torvinex.wolf.config
{
	public class PreferenceEffect
	{
		protected GameConfig root;
		
		public PreferenceEffectTO preferenceEffectTO;
		
		protected PreferenceEffect(GameConfig root, PreferenceEffectTO preferenceEffectTO)
		{
			this.root = root;
			this.preferenceEffectTO = preferenceEffectTO;
		}
		
		public string[] preferences {
			get { return preferenceEffectTO.preferences; }
		}
		
		
		public static PreferenceEffect CreateStub(GameConfig root, PreferenceEffectTO preferenceEffectTO)
		{ return new PreferenceEffect (root, preferenceEffectTO); }
		
		public void Populate(PreferenceEffectTO preferenceEffectTO)
		{
			this.preferenceEffectTO = preferenceEffectTO;
		}
	}
}
