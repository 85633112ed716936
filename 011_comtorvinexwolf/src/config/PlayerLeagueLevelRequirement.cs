/*
 * Requirement variant holding an IntRange for the player's level, built from the
 * PlayerLeagueLevelRequirement sub-message of a RequirementTemplateTO after the base template has
 * been filled.
 */
namespace com.torvinex.wolf.config
{
	public class PlayerLeagueLevelRequirement : RequirementTemplate
	{
		
		public PlayerLeagueLevelRequirementTO playerLeagueLevelRequirementTO;
		
		private IntRange _levelRange;
		
		protected PlayerLeagueLevelRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}
		
		/* Inclusive range of the value of the player's level
		*/		
		public IntRange levelRange {
			get { return _levelRange; }
		}
		
		public static PlayerLeagueLevelRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{ return new PlayerLeagueLevelRequirement (root, _base); }
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			if (_base != null && _base.PlayerLeagueLevelRequirement != null)
				Populate(_base.PlayerLeagueLevelRequirement);
		}
		
		public void Populate(PlayerLeagueLevelRequirementTO playerLeagueLevelRequirementTO)
		{
			this.playerLeagueLevelRequirementTO = playerLeagueLevelRequirementTO;
			// The range is first created as a stub and then populated from the same message;
			// levelRange stays null on a fresh object when the message has no range.
			if (playerLeagueLevelRequirementTO.levelRange != null)
				_levelRange = IntRange.CreateStub(root,
				                                  playerLeagueLevelRequirementTO.levelRange);
			
			if (_levelRange != null)
				_levelRange.Populate(playerLeagueLevelRequirementTO.levelRange);
		}
	}
}
