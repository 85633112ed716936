/*
 * Requirement variant read from the SquadSelectedRequirement sub-message of a
 * RequirementTemplateTO. Populate builds two IntRange objects, for the number of squads and the
 * squad size, and caches them, while troopType is resolved through root on each read. The base
 * requirement is populated first, then this sub-message if present.
 */
namespace com.torvinex.wolf.config
{
		public class SquadSelectedRequirement :RequirementTemplate
		{
	
		public SquadSelectedRequirementTO squadSelectedRequirementTO;
		private		IntRange _numberOfSquads;
		private		IntRange _squadSize;
		protected	SquadSelectedRequirement (GameConfig root,RequirementTemplateTO _base) : base (root,_base)
		{
		}
		public bool requireAllSquadsFilled
		{
			get
			{
				return squadSelectedRequirementTO.requireAllSquadsFilled;
			}
		}
		public IntRange numberOfSquads
		{
			get
			{
				return _numberOfSquads;
			}
		}
		public UpgradePath troopType
		{
			get
			{
				return squadSelectedRequirementTO.troopType == null ? null : root.GetUpgradePathById (squadSelectedRequirementTO.troopType);
			}
		}
		public IntRange squadSize
		{
			get
			{
				return _squadSize;
			}
		}
		public static SquadSelectedRequirement CreateStub (GameConfig root,RequirementTemplateTO _base)
		{
			return  new SquadSelectedRequirement (root,_base);
		}
		public override void Populate (RequirementTemplateTO _base)
		{
			base.Populate (_base);
			if (_base != null && _base.SquadSelectedRequirement != null) this.Populate (_base.SquadSelectedRequirement);
		}
		public void Populate (SquadSelectedRequirementTO squadSelectedRequirementTO)
		{
			this.squadSelectedRequirementTO = squadSelectedRequirementTO;
			// Both stubs are created before either is populated, so by the time numberOfSquads is
			// filled, squadSize already exists.
			if (squadSelectedRequirementTO.numberOfSquads != null) this._numberOfSquads = IntRange.CreateStub (root,squadSelectedRequirementTO.numberOfSquads);
			if (squadSelectedRequirementTO.squadSize != null) this._squadSize = IntRange.CreateStub (root,squadSelectedRequirementTO.squadSize);
			// A missing range leaves its field untouched: null on a fresh object, otherwise the
			// earlier range.
			if (_numberOfSquads != null) _numberOfSquads.Populate (squadSelectedRequirementTO.numberOfSquads);
			if (_squadSize != null) _squadSize.Populate (squadSelectedRequirementTO.squadSize);
		}
	}
}
