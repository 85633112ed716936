/*
 * QuestTemplate subtype tied to one requirement id from the RequirementQuest sub-record. The
 * requirement property resolves that id through the root on each read, and Populate fills the
 * shared quest data before storing the sub-record.
 */
namespace com.torvinex.wolf.config
{
	public class RequirementQuest : QuestTemplate
	{
		public RequirementQuestTO requirementQuestTO;
		
		protected RequirementQuest(GameConfig root, QuestTemplateTO _base) : base(root, _base)
		{
		}
		
		public RequirementTemplate requirement { get { return requirementQuestTO.requirement == null ? null : root.GetRequirementById(requirementQuestTO.requirement); } }
		
		public static new RequirementQuest CreateStub(GameConfig root, QuestTemplateTO _base)
		{
			return new RequirementQuest(root, _base);
		}
		
		public override void Populate(QuestTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.RequirementQuest != null) Populate(_base.RequirementQuest);
		}
		
		public void Populate(RequirementQuestTO requirementQuestTO)
		{
			this.requirementQuestTO = requirementQuestTO;
		}
	}
}
