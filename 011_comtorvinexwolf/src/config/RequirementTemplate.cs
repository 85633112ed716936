/*
 * Base class for every requirement kind, and the factory that builds them. A RequirementTemplateTO
 * has one slot per kind; GetFactory walks those slots in a fixed order and hands the record to the
 * CreateStub of the first non-null kind, falling back to a plain RequirementTemplate. CreateStub
 * only constructs, while CreateAndPopulate also calls Populate. Subclasses override Populate to
 * fill the shared base fields before their own sub-record.
 */
namespace com.torvinex.wolf.config
{
	public class RequirementTemplate
	{
		/// <summary>
		/// Shared GameConfig that subclasses use to resolve ids into objects.
		/// </summary>
		protected GameConfig root;
		public RequirementTemplateTO requirementTemplateTO;
		
		protected RequirementTemplate(GameConfig root, RequirementTemplateTO requirementTemplateTO)
		{
			this.root = root;
			this.requirementTemplateTO = requirementTemplateTO;
		}
		
		/// <summary>
		/// Reads the wrapped record directly, so it throws a NullReferenceException when the record
		/// is null.
		/// </summary>
		public string id { get { return requirementTemplateTO.id; } }
		
		public static RequirementTemplate CreateStub(GameConfig root, RequirementTemplateTO requirementTemplateTO)
		{
			// A null record gives null and no object is built. Objects returned from here hold
			// only the base record until Populate is called, so subtype properties are not yet
			// usable.
			RequirementTemplate factory = null;
			
			if (requirementTemplateTO != null)
			{
				factory = GetFactory(root, requirementTemplateTO);
				
				if (factory == null)
				{
					factory = new RequirementTemplate(root, requirementTemplateTO);
				}
			}
			
			return factory;
		}
		
		/// <summary>
		/// Same selection as CreateStub, followed by Populate, so virtual dispatch runs the chosen
		/// subclass's override and stores its sub-record in one step. For a record whose only set
		/// slot is ProfileRequirement, GetFactory reaches that branch, and Populate then sets
		/// requirementTemplateTO and profileRequirementTO to the record and its sub-record.
		/// </summary>
		public static RequirementTemplate CreateAndPopulate(GameConfig root, RequirementTemplateTO requirementTemplateTO)
		{
			RequirementTemplate factory = null;
			
			if (requirementTemplateTO != null)
			{
				factory = GetFactory(root, requirementTemplateTO);
				
				if (factory == null)
				{
					factory = new RequirementTemplate(root, requirementTemplateTO);
				}
				
				if (factory != null)
				{
					factory.Populate(requirementTemplateTO);
				}
			}
			
			return factory;
		}
		
		private static RequirementTemplate GetFactory(GameConfig root, RequirementTemplateTO requirementTemplateTO)
		{
			// The first match wins when more than one slot is set, so a record with both
			// ProfileRequirement and RequirementCombinator set becomes a ProfileRequirement. Any
			// new kind needs a branch here that reads a matching slot on the record.
			if (requirementTemplateTO.AllianceLeagueLevelRequirement != null) 
			{
				return AllianceLeagueLevelRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.AllianceLevelRequirement != null) 
			{
				return AllianceLevelRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.AllianceMembersRequirement != null) 
			{
				return AllianceMembersRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.AllianceProjectRequirement != null) 
			{
				return AllianceProjectRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.AllianceRoleRequirement != null) 
			{
				return AllianceRoleRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.BattleBoostRequirement != null) 
			{
				return BattleBoostRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.BattleInactiveRequirement != null) 
			{
				return BattleInactiveRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.BuildingRequirement != null) 
			{
				return BuildingRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.CastleLevelRequirement != null) 
			{
				return CastleLevelRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.ContestRequirement != null) 
			{
				return ContestRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.ContextRequirement != null) 
			{
				return ContextRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.DateTimeRequirement != null) 
			{
				return DateTimeRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.DevicePlatformRequirement != null) 
			{
				return DevicePlatformRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.FreeBuilderRequirement != null) 
			{
				return FreeBuilderRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.GlobalRequirement != null) 
			{
				return GlobalRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.ManaRequirement != null) 
			{
				return ManaRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.MaterialRequirement != null) 
			{
				return MaterialRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.PerkModifierRequirement != null) 
			{
				return PerkModifierRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.PlayerLeagueLevelRequirement != null) 
			{
				return PlayerLeagueLevelRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.ProfileRequirement != null) 
			{
				return ProfileRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.QuestStateRequirement != null) 
			{
				return QuestStateRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.ResourceRequirement != null) 
			{
				return ResourceRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.SquadSelectedRequirement != null) 
			{
				return SquadSelectedRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.StatByTimeRequirement != null) 
			{
				return StatByTimeRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.StatRequirement != null) 
			{
				return StatRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.SwitchRequirement != null) 
			{
				return SwitchRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.TitanElementRequirement != null) 
			{
				return TitanElementRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.TitanRequirement != null) 
			{
				return TitanRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.TitanSelectedRequirement != null) 
			{
				return TitanSelectedRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.TutorialGroupRequirement != null) 
			{
				return TutorialGroupRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.WorldVariableRequirement != null) 
			{
				return WorldVariableRequirement.CreateStub(root, requirementTemplateTO);
			}
			else if (requirementTemplateTO.RequirementCombinator != null) 
			{
				return RequirementCombinator.CreateStub(root, requirementTemplateTO);
			}
			// No slot is set, so the caller falls back to a plain RequirementTemplate.
			return null;
		}
		
		/// <summary>
		/// Stores only the base record. Subclass overrides call this first, then read their own
		/// sub-record from the same argument. Passing null is accepted here, but it leaves id
		/// unreadable.
		/// </summary>
		public virtual void Populate(RequirementTemplateTO requirementTemplateTO)
		{
			this.requirementTemplateTO = requirementTemplateTO;
		}
	}
}
