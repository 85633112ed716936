using com.torvinex.wolf.config;
using System.Collections.Generic;

public class TimedThemeRunningPredicate : BasePredicate
{
    public readonly TimedThemeRunningRequirement template;

    public TimedThemeRunningPredicate(TimedThemeRunningRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    /// <summary>
    /// This passes only if themes are on, the template lists at least one type, and any one listed
    /// type is active.
    /// </summary>
    public override bool Evaluate(RequirementContext context)
    {
        if (!DeviceSettings.ThemesEnabled)
        {
            return false;
        }

        List<TimedThemeType> activeThemeTypes = TimedThemeUtils.GetActiveThemeTypes();

        // An empty or missing list of types never matches, rather than matching everything.
        if (template.themeTypes == null || template.themeTypes.Length == 0)
        {
            return false; // Return false when the requirement has no theme types
        }

        foreach (TimedThemeType requiredType in template.themeTypes)
        {
            // If any of the required types match the active theme types, return
            // true, otherwise return false.
            if (activeThemeTypes.Contains(requiredType)) return true;
        }

        return false;
    }
}
