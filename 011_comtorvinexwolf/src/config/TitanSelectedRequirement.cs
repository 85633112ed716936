/*
 * Requirement naming a single titan, taken from RequirementTemplateTO.TitanSelectedRequirement.
 * The overriding Populate runs the base population first and then stores the sub-message when it
 * is present. titan looks that titan up through root each time it is read, so the result follows
 * whatever root returns for the id at that moment.
 */
namespace com.torvinex.wolf.config
{
    public class TitanSelectedRequirement : RequirementTemplate
    {
        public TitanSelectedRequirementTO titanSelectedRequirementTO;

        protected TitanSelectedRequirement(GameConfig root, RequirementTemplateTO _base)
            : base(root, _base)
        {
        }

        public TitanTemplate titan
        { get { return titanSelectedRequirementTO.titan == null ? null : root.GetTitanById(titanSelectedRequirementTO.titan); } }

        public static TitanSelectedRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
        { return new TitanSelectedRequirement(root, _base); }

        public override void Populate(RequirementTemplateTO _base)
        {
            base.Populate(_base);

            if (_base != null && _base.TitanSelectedRequirement != null) Populate(_base.TitanSelectedRequirement);
        }

        public void Populate(TitanSelectedRequirementTO titanSelectedRequirementTO)
        {
            this.titanSelectedRequirementTO = titanSelectedRequirementTO;
        }
    }
}
