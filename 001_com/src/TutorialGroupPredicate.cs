/*
 * Passes when the context profile is a UserProfile whose tutorial group equals the template's. Any
 * other profile type fails.
 */
using com.torvinex.wolf.config;

public class TutorialGroupPredicate : BasePredicate
{
    public readonly TutorialGroupRequirement template;

    public TutorialGroupPredicate(TutorialGroupRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }


    public override bool Evaluate(RequirementContext context)
    {
        UserProfile profile = context.Profile as UserProfile;
        return profile != null && profile.Info.TutorialGroup == template.tutorialGroup;
    }

}
