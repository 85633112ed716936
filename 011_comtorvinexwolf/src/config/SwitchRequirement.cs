/*
 * Requirement variant filled from the SwitchRequirement sub-message of a RequirementTemplateTO,
 * exposing its boolean value. The base requirement populates first, and reading value throws if
 * the sub-message was absent, since the TO then stays null.
 */
namespace com.torvinex.wolf.config
{
		public class SwitchRequirement :RequirementTemplate
		{
	
		public SwitchRequirementTO switchRequirementTO;
		protected	SwitchRequirement (GameConfig root,RequirementTemplateTO _base) : base (root,_base)
		{
		}
		public bool value
		{
			get
			{
				return switchRequirementTO.value;
			}
		}
		public static SwitchRequirement CreateStub (GameConfig root,RequirementTemplateTO _base)
		{
			return  new SwitchRequirement (root,_base);
		}
		public override void Populate (RequirementTemplateTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.SwitchRequirement != null) this.Populate (_base.SwitchRequirement);
		}
		public void Populate (SwitchRequirementTO switchRequirementTO)
		{
			this.switchRequirementTO = switchRequirementTO;
		}
	}
}
