/*
 * Requirement on titans whose data sits in RequirementTemplateTO.TitanRequirement. Populate fills
 * the base requirement and then stores that sub-message. minLevel and minTitanCount read straight
 * from it, and titan resolves its id through root on each access, skipping the lookup only when
 * the id is null.
 */
namespace com.torvinex.wolf.config
{
	public class TitanRequirement : RequirementTemplate
	{
		public TitanRequirementTO titanRequirementTO;

		protected TitanRequirement(GameConfig root, RequirementTemplateTO _base)
			: base(root, _base)
		{
		}

		public uint minLevel
		{ get { return titanRequirementTO.minLevel; } }

		public uint minTitanCount
		{ get { return titanRequirementTO.minTitanCount; } }

		public TitanTemplate titan
		{ get { return titanRequirementTO.titan == null ? null : root.GetTitanById(titanRequirementTO.titan); } }

		public static TitanRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{ return new TitanRequirement(root, _base); }

		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);

			if (_base != null && _base.TitanRequirement != null) Populate(_base.TitanRequirement);
		}

		public void Populate(TitanRequirementTO titanRequirementTO)
		{
			this.titanRequirementTO = titanRequirementTO;
		}
	}
}
