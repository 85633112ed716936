/*
 * RequirementTemplate subtype that groups other requirements under a RequirementOperator, with a
 * fail text. Its requirements array holds RequirementTemplate objects looked up by id through the
 * root during Populate.
 */
using System;

namespace com.torvinex.wolf.config
{
	public class RequirementCombinator : RequirementTemplate
	{
		public RequirementCombinatorTO requirementCombinatorTO;
		public RequirementTemplate[] requirements;
		
		protected RequirementCombinator(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}
		
		public RequirementOperator Operator { get { return requirementCombinatorTO.Operator; } }
		public string failText { get { return requirementCombinatorTO.failText; } }
		
		public static new RequirementCombinator CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new RequirementCombinator(root, _base);
		}
		
		/// <summary>
		/// Always builds a RequirementCombinator, even when the record has no RequirementCombinator
		/// sub-record. In that case only the base fields are filled.
		/// </summary>
		public static new RequirementCombinator CreateAndPopulate(GameConfig root, RequirementTemplateTO _base)
		{
			var requirementCombinator = new RequirementCombinator(root, _base);
			requirementCombinator.Populate(_base);
			return requirementCombinator;
		}
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.RequirementCombinator != null) Populate(_base.RequirementCombinator);
		}
		
		public void Populate(RequirementCombinatorTO requirementCombinatorTO)
		{
			this.requirementCombinatorTO = requirementCombinatorTO;
			
			// Populate Array requirements
			var requirementsTO = requirementCombinatorTO.requirements;
			if (requirementsTO != null)
			{
				var requirementsLen = requirementsTO.Length;
				this.requirements = new RequirementTemplate[requirementsLen];
				for (int requirementsIdx = 0; requirementsIdx < requirementsLen; requirementsIdx++)
				{
					// Whatever GetRequirementById returns at this moment is stored, and later
					// changes in the root are not picked up. The listed order is kept, so two ids
					// give a two-entry array in the same order.
					requirements[requirementsIdx] = root.GetRequirementById(requirementsTO[requirementsIdx]);
				}
			}
		}
	}
}
