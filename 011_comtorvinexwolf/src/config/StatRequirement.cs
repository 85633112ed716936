/*
 * Requirement variant filled from the StatRequirement sub-message; it exposes an unsigned value as
 * stored and resolves stat through root into a PlayerStat on each read.
 */
namespace com.torvinex.wolf.config
{
		public class StatRequirement :RequirementTemplate
		{
	
		public StatRequirementTO statRequirementTO;
		protected	StatRequirement (GameConfig root,RequirementTemplateTO _base) : base (root,_base)
		{
		}
		public uint value
		{
			get
			{
				return statRequirementTO.value;
			}
		}
		public PlayerStat stat
		{
			get
			{
				return statRequirementTO.stat == null ? null : root.GetPlayerStatById (statRequirementTO.stat);
			}
		}
		public static StatRequirement CreateStub (GameConfig root,RequirementTemplateTO _base)
		{
			return  new StatRequirement (root,_base);
		}
		public override void Populate (RequirementTemplateTO _base)
		{
			base.Populate (_base);
			// The base requirement is populated first; the typed TO is set only when this
			// sub-message is present.
			if (_base != null && _base.StatRequirement != null) this.Populate (_base.StatRequirement);
		}
		public void Populate (StatRequirementTO statRequirementTO)
		{
			this.statRequirementTO = statRequirementTO;
		}
	}
}
