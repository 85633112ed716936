/*
 * Requirement template whose element part comes from
 * RequirementTemplateTO.TitanElementRequirement. The overriding Populate fills the base
 * requirement and then stores that sub-message, which elementType reads from. When the sub-message
 * is null, the stored message is left as it was.
 */
namespace com.torvinex.wolf.config
{
	public class TitanElementRequirement : RequirementTemplate
	{
		public TitanElementRequirementTO titanElementRequirementTO;

		protected TitanElementRequirement(GameConfig root, RequirementTemplateTO _base)
			: base(root, _base)
		{
		}

		public TitanElementType elementType
		{ get { return titanElementRequirementTO.elementType; } }

		public static TitanElementRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{ return new TitanElementRequirement(root, _base); }

		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);

			if (_base != null && _base.TitanElementRequirement != null) Populate(_base.TitanElementRequirement);
		}

		public void Populate(TitanElementRequirementTO titanElementRequirementTO)
		{
			this.titanElementRequirementTO = titanElementRequirementTO;
		}
	}
}
