/*
 * Requirement variant pairing a perk modifier type with a FloatRange, both taken from the
 * PerkModifierRequirement sub-message of a RequirementTemplateTO. Populate(RequirementTemplateTO)
 * fills the base template first and then the sub-message.
 */
namespace com.torvinex.wolf.config
{
	public class PerkModifierRequirement : RequirementTemplate
	{
		
		public PerkModifierRequirementTO perkModifierRequirementTO;
		
		private FloatRange _valueRange;
		
		protected PerkModifierRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}
		
		public PerkModifierType perkModifier {
			get { return perkModifierRequirementTO.perkModifier; }
		}
		
		/* Inclusive range of the value of the modifier
		Min 0
		Max 0
		*/		
		public FloatRange valueRange {
			get { return _valueRange; }
		}
		
		public static PerkModifierRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{ return new PerkModifierRequirement (root, _base); }
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.PerkModifierRequirement != null)
				Populate(_base.PerkModifierRequirement);
		}
		
		public void Populate(PerkModifierRequirementTO perkModifierRequirementTO)
		{
			this.perkModifierRequirementTO = perkModifierRequirementTO;
			// The range message is wrapped as a stub and then filled; valueRange stays null on a
			// fresh object when the message carries no range.
			if (perkModifierRequirementTO.valueRange != null)
				_valueRange = FloatRange.CreateStub(root,
				                                    perkModifierRequirementTO.valueRange);
			
			if (_valueRange != null)
				_valueRange.Populate(perkModifierRequirementTO.valueRange);
		}
	}
}
