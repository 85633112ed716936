/*
 * Extends RequirementTemplate with a tutorial group number taken from a sub-message of the base
 * requirement message. The Populate override first fills the base fields. Then, when the
 * sub-message exists, it stores that sub-message through the typed Populate overload.
 */
using ProtoBuf;


namespace com.torvinex.wolf.config
{
    public class TutorialGroupRequirement : com.torvinex.wolf.config.RequirementTemplate
    {

        public new com.torvinex.wolf.config.TutorialGroupRequirementTO tutorialGroupRequirementTO;


        /// <summary>
        /// The typed message is not set here, so tutorialGroup can only be read after Populate has
        /// found a sub-message.
        /// </summary>
        protected TutorialGroupRequirement(GameConfig root, com.torvinex.wolf.config.RequirementTemplateTO _base) : base(root, _base)
        {        }

        public int tutorialGroup
        {
            get { return tutorialGroupRequirementTO.tutorialGroup; }
        }


        public static com.torvinex.wolf.config.TutorialGroupRequirement CreateStub(GameConfig root, com.torvinex.wolf.config.RequirementTemplateTO _base)
        {
            return new com.torvinex.wolf.config.TutorialGroupRequirement(root, _base);
        }

        public override void Populate(com.torvinex.wolf.config.RequirementTemplateTO _base)
        {
            base.Populate(_base);
            if (_base != null && _base.TutorialGroupRequirement != null) Populate(_base.TutorialGroupRequirement);

        }

        public void Populate(com.torvinex.wolf.config.TutorialGroupRequirementTO tutorialGroupRequirementTO)
        {
            this.tutorialGroupRequirementTO = tutorialGroupRequirementTO;

        }

    }
}
