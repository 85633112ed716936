/*
 * Requirement subtype naming one alliance project. The project id is read from the nested
 * AllianceProjectRequirementTO and resolved through root.GetAllianceProjectById.
 */
namespace com.torvinex.wolf.config
{
	public class AllianceProjectRequirement : RequirementTemplate {

		public AllianceProjectRequirementTO allianceProjectRequirementTO;

		protected AllianceProjectRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}

		public AllianceProjectTemplate project
		{
			get
			{
				// Looked up on every access rather than stored; only a null id gives null.
				return allianceProjectRequirementTO.project == null ? null : root.GetAllianceProjectById(allianceProjectRequirementTO.project);
			}
		}

		public static AllianceProjectRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new AllianceProjectRequirement(root, _base);
		}
	
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			// Set after the base fields, and only when the nested payload exists.
			if(_base != null && _base.AllianceProjectRequirement != null) Populate(_base.AllianceProjectRequirement);
		}

		public void Populate(AllianceProjectRequirementTO allianceProjectRequirementTO)
		{
			this.allianceProjectRequirementTO = allianceProjectRequirementTO;

		}

	}

}
