using System;
using System.Text.RegularExpressions;
using com.torvinex.wolf.config;
using System.Reflection;


internal class GlobalPredicate : BasePredicate
{
	public readonly GlobalRequirement template;
	public GlobalPredicate(GlobalRequirement requirement) : base(requirement)
	{
		this.template = requirement;
	}

    /// <summary>
    /// Looks the name up first as a public field of Globals, then as a public property; a name that
    /// is neither fails the check.
    /// </summary>
    public override bool Evaluate(RequirementContext context)
    {
        Type t = typeof(Globals);
        object global = null;
        FieldInfo fi = t.GetField(this.template.globalName);
        if (fi != null)
        {
            // field exists, get it
            global = fi.GetValue(Config.Shared.globals);
        }
        else 
        {
            // check for property and get that
            PropertyInfo pi = t.GetProperty(this.template.globalName);
            if (pi != null)
            {
                global = pi.GetValue(Config.Shared.globals, null);
            }
            else
            {
                // is not a field or property so bail
                return false;
            }

        }

        // An unset global passes only when no value is required, so a missing setting can satisfy
        // an empty requirement.
        if (global == null)
        {
            // value is not set, so if we have no required value then predicate success
            return string.IsNullOrEmpty(this.template.requiredValue);
        }

        // Comparison ignores case and surrounding whitespace on both sides, so "Foo " matches
        // "foo".
        string globalLower = global.ToString().Trim().ToLower();
        string requiredLower = (this.template.requiredValue ?? string.Empty).Trim().ToLower();

        // In tag mode the global is treated as a whitespace-separated word list, and the required
        // value must equal one whole word. "a bc" contains "bc" but not "b".
        if (this.template.containsAsTag)
        {
            // check for the string by splitting by whitespace
            return Array.IndexOf(Regex.Split(globalLower, @"\s+"), requiredLower) != -1;
        }
        else 
        {
            // check for exact match
            return globalLower == requiredLower;
        }
    }
}
