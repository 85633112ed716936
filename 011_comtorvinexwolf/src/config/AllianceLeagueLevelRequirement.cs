/*
 * Requirement subtype that holds an IntRange of league levels. The range is built from the nested
 * AllianceLeagueLevelRequirementTO inside the RequirementTemplateTO, after base.Populate has set
 * the shared fields.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceLeagueLevelRequirement : RequirementTemplate {

		public AllianceLeagueLevelRequirementTO allianceLeagueLevelRequirementTO;

		private IntRange _levelRange = null;

		protected AllianceLeagueLevelRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public IntRange levelRange
		{
			get
			{
				return _levelRange;
			}
		}

		public static AllianceLeagueLevelRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new AllianceLeagueLevelRequirement(root, _base);
		}
	
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.AllianceLeagueLevelRequirement != null) Populate(_base.AllianceLeagueLevelRequirement);
		}

		public void Populate(AllianceLeagueLevelRequirementTO allianceLeagueLevelRequirementTO)
		{
			this.allianceLeagueLevelRequirementTO = allianceLeagueLevelRequirementTO;

			// The range is built in two steps: a stub from the TO, then Populate on it, as
			// AbilityTemplate does for its nested objects.
			if(allianceLeagueLevelRequirementTO.levelRange != null) _levelRange = IntRange.CreateStub(root, allianceLeagueLevelRequirementTO.levelRange);

			// With no range in the TO, _levelRange keeps any earlier value or stays null.
			if(_levelRange != null) _levelRange.Populate(allianceLeagueLevelRequirementTO.levelRange);

		}

	}

}
