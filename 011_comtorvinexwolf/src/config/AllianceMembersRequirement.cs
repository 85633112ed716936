/*
 * Requirement subtype holding an IntRange of member counts, built from the nested
 * AllianceMembersRequirementTO after base.Populate runs.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceMembersRequirement : RequirementTemplate {

		public AllianceMembersRequirementTO allianceMembersRequirementTO;

		private IntRange _membersRange = null;

		protected AllianceMembersRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public IntRange membersRange
		{
			get
			{
				return _membersRange;
			}
		}

		public static AllianceMembersRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new AllianceMembersRequirement(root, _base);
		}
	
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.AllianceMembersRequirement != null) Populate(_base.AllianceMembersRequirement);
		}

		public void Populate(AllianceMembersRequirementTO allianceMembersRequirementTO)
		{
			this.allianceMembersRequirementTO = allianceMembersRequirementTO;

			// The range is made as a stub, then populated from the same TO in a separate step.
			if(allianceMembersRequirementTO.membersRange != null) _membersRange = IntRange.CreateStub(root, allianceMembersRequirementTO.membersRange);

			// If the TO carries no range, _membersRange keeps its earlier value or stays null.
			if(_membersRange != null) _membersRange.Populate(allianceMembersRequirementTO.membersRange);

		}

	}

}
