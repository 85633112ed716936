/*
 * Requirement subtype that wraps a RequirementTemplateTO and, once populated, also keeps its
 * BattleBoostRequirement sub-message.
 */
using ProtoBuf;

/// <summary> Provides fast read access to all attributes.</summary>
namespace com.torvinex.wolf.config
{   
	public class BattleBoostRequirement : RequirementTemplate
	{
		
		public BattleBoostRequirementTO battleBoostRequirementTO;

		protected BattleBoostRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
			
		}

		public static BattleBoostRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new BattleBoostRequirement(root, _base);
		}

		/// <summary>
		/// This override stores the sub-message. After CreateStub alone, battleBoostRequirementTO
		/// stays null, and a transfer object without that sub-message leaves the field unchanged.
		/// </summary>
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.BattleBoostRequirement != null)
				Populate(_base.BattleBoostRequirement);
		}

		public void Populate(BattleBoostRequirementTO battleBoostRequirementTO)
		{
			this.battleBoostRequirementTO = battleBoostRequirementTO;
		}
	}
}
