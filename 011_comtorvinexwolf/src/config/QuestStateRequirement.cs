/*
 * RequirementTemplate subtype chosen when the base record carries a QuestStateRequirement
 * sub-record. Populate fills the shared base fields and then stores that sub-record. No property
 * exposes its quest or state, so callers read them from questStateRequirementTO.
 */
namespace com.torvinex.wolf.config
{
	public class QuestStateRequirement : RequirementTemplate
	{
		public QuestStateRequirementTO questStateRequirementTO;
		
		protected QuestStateRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}
		
		public static new QuestStateRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new QuestStateRequirement(root, _base);
		}
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.QuestStateRequirement != null) Populate(_base.QuestStateRequirement);
		}
		
		public void Populate(QuestStateRequirementTO questStateRequirementTO)
		{
			this.questStateRequirementTO = questStateRequirementTO;
		}
	}
}
