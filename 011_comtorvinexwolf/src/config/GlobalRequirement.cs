/*
 * A requirement template holding a global name, a required value and a containsAsTag flag, all
 * read straight from its TO. CreateStub makes it empty, and Populate attaches the TO, which every
 * getter needs.
 */
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config
{
	public class GlobalRequirement : RequirementTemplate
	{
		public GlobalRequirementTO globalRequirementTO;
		
		protected GlobalRequirement (GameConfig _root, RequirementTemplateTO _base) : base(_root, _base) {}
		
		public string globalName
		{
		    get { return globalRequirementTO.globalName; }
		}
		public string requiredValue
		{
		    get { return globalRequirementTO.requiredValue; }
		}
		public bool containsAsTag
		{
		    get { return globalRequirementTO.containsAsTag; }
		}
		
		public static GlobalRequirement CreateStub (GameConfig _root, RequirementTemplateTO _base)
		{
			return new GlobalRequirement (_root, _base);
		}
		
		public override void Populate (RequirementTemplateTO _base)
		{
		    base.Populate (_base);
		    // Base fields come first; the TO is replaced only when the wrapper carries a
		    // global-requirement part.
		    if (_base != null && _base.GlobalRequirement != null) Populate (_base.GlobalRequirement);
		}
		public void Populate (GlobalRequirementTO globalRequirementTO)
		{
			this.globalRequirementTO = globalRequirementTO;
		}
	}
}
