/*
 * Wraps a ValueModifierPerkTO and exposes its modifier kind and numeric value unchanged. Both
 * properties read through the held transfer object on each access, so after Populate replaces it
 * they return the new values.
 */
namespace com.torvinex.wolf.config
{
	public class ValueModifierPerk
	{
		protected GameConfig root;
		public ValueModifierPerkTO valueModifierPerkTO;
		
		protected ValueModifierPerk( GameConfig root, ValueModifierPerkTO valueModifierPerkTO )
		{
			this.root = root;
			this.valueModifierPerkTO = valueModifierPerkTO;
		}
		
		public PerkModifierType perkType
		{
			get { return valueModifierPerkTO.perkType; }
		}

		public float value
		{
			get { return valueModifierPerkTO.value; }
		}

		public static ValueModifierPerk CreateStub( GameConfig root, ValueModifierPerkTO valueModifierPerkTO )
		{
			return new ValueModifierPerk( root, valueModifierPerkTO );
		}
		
		public void Populate( ValueModifierPerkTO valueModifierPerkTO )
		{
			this.valueModifierPerkTO = valueModifierPerkTO;
		}
	}
	
}
