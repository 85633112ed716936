/*
 * RequirementTemplate subtype whose three flags come from the ProfileRequirement part of the base
 * record. Its properties read profileRequirementTO directly, so they throw a
 * NullReferenceException until Populate has stored one.
 */
namespace com.torvinex.wolf.config
{
	public class ProfileRequirement : RequirementTemplate
	{
		public ProfileRequirementTO profileRequirementTO;
		
		protected ProfileRequirement(GameConfig root, RequirementTemplateTO _base) : base(root, _base)
		{
		}
		
		public BooleanOrDontCare hasName { get { return profileRequirementTO.hasName; } }
		public BooleanOrDontCare hasFlag { get { return profileRequirementTO.hasFlag; } }
		public BooleanOrDontCare hasAlliance { get { return profileRequirementTO.hasAlliance; } }
		
		public static new ProfileRequirement CreateStub(GameConfig root, RequirementTemplateTO _base)
		{
			return new ProfileRequirement(root, _base);
		}
		
		public override void Populate(RequirementTemplateTO _base)
		{
			base.Populate(_base);
			// Runs after the base Populate so the shared fields are set first. A missing
			// sub-record leaves profileRequirementTO unchanged.
			if (_base != null && _base.ProfileRequirement != null) Populate(_base.ProfileRequirement);
		}
		
		public void Populate(ProfileRequirementTO profileRequirementTO)
		{
			this.profileRequirementTO = profileRequirementTO;
		}
	}
}
