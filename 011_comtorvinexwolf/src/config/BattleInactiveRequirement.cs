/*
 * Requirement template variant that keeps a BattleInactiveRequirementTO. It is built as a stub
 * from the base template data and then filled by Populate, which runs the base population first
 * and stores the nested object only when it is present.
 */
namespace com.torvinex.wolf.config
{
	public class BattleInactiveRequirement : RequirementTemplate
	{
		public BattleInactiveRequirementTO battleInactiveRequirementTO;


		protected BattleInactiveRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public static BattleInactiveRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new BattleInactiveRequirement(root, _base);
		}

		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if(_base != null && _base.BattleInactiveRequirement != null) Populate(_base.BattleInactiveRequirement);
		}
		public void Populate(BattleInactiveRequirementTO battleInactiveRequirementTO)
		{
			this.battleInactiveRequirementTO = battleInactiveRequirementTO;
		}

	}
}
