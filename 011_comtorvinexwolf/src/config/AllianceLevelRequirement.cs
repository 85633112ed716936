/*
 * Requirement subtype exposing a minimum alliance level, read from the nested
 * AllianceLevelRequirementTO that Populate stores.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceLevelRequirement : RequirementTemplate {

		public AllianceLevelRequirementTO allianceLevelRequirementTO;

		protected AllianceLevelRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public int minAllianceLevel
		{
			get
			{
				return allianceLevelRequirementTO.minAllianceLevel;
			}
		}

		public static AllianceLevelRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new AllianceLevelRequirement(root, _base);
		}
	
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			// Applied after the base fields. If the nested TO is absent, minAllianceLevel would
			// read through a null reference.
			if(_base != null && _base.AllianceLevelRequirement != null) Populate(_base.AllianceLevelRequirement);
		}

		public void Populate(AllianceLevelRequirementTO allianceLevelRequirementTO)
		{
			this.allianceLevelRequirementTO = allianceLevelRequirementTO;

		}

	}

}
