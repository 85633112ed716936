/*
 * Passes when the session profile owns at least one titan of the template's element. It also
 * builds a localized message that names that element.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;

public class TitanElementPredicate : BasePredicate
{
    public readonly TitanElementRequirement template;

    public TitanElementPredicate(TitanElementRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        return Session.Instance.Profile.Titans.GetNumTitans(template.elementType) > 0;
    }

    public override string GetShortMessage(RequirementContext context)
    {
        string message = "daily-campaign-need-titan-element";
        Dictionary<string, string> dict = new Dictionary<string, string>();
        // The element enum's name is translated and substituted for the "element" placeholder in
        // the message.
        dict.Add("element", Lang.Tran(template.elementType.ToString()));

        return Lang.Tran(message, dict);
    }
}
