/*
 * Static helpers that resolve alliance roles from shared config, fall back to the configured
 * default role when a role or id is missing, and build lowercase "alliance-role-…" translation
 * keys for role names and descriptions. The string and AllianceRole overloads go through the same
 * key builders, so both forms give the same text for one role. Role rank is compared by how many
 * roles each role can change. Separate helpers decide whether alliances are unlocked and pick an
 * alliance's flag background colour.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public static class AllianceUtils
{
    public static AllianceRole GetRole(string roleId)
	{
	    // An unknown or missing id yields the default role instead of null.
	    return Config.Shared.GetAllianceRoleConfigById(roleId) ?? GetDefaultRole();
	}

	public static string GetRoleId(AllianceRole role)
	{
	    // A null role maps to the default role's id; null comes back only when no default role is
	    // configured either.
	    if (role == null)
	    {
	        role = GetDefaultRole();
	    }
	    return role != null ? role.id : null;
	}

	public static AllianceRole GetDefaultRole()
	{
	    return Config.Shared.globals.allianceDefaultRole;
	}

	public static AllianceRole GetCreatorRole()
	{
	    return Config.Shared.globals.allianceCreatorRole;
	}

	public static List<PerkTemplate> GetPerksUnlocked(UserProfile profile, AllianceRole previousRole)
	{
	    return null;
	}

	public static bool ShouldShowRole(AllianceRole role, Alliance alliance)
	{
	    // With no alliance every role is shown; otherwise only roles the membership allows at
	    // least one of, plus the default role (compared with ==).
	    return alliance == null || alliance.Members.GetMaxRoleCount(role) > 0 || GetDefaultRole() == role;
	}

	public static AllianceRole[] GetChangableRolesBy(AllianceRole roleConfig)
	{
	    return roleConfig != null ? roleConfig.changeRoles : new AllianceRole[0];
	}

	public static string GetLocalisedRolePlural(string role)
	{
	    if (string.IsNullOrEmpty(role))
	    {
	        role = GetDefaultRole().id;
	    }
	    return Lang.Tran("alliance-role-" + role.ToLower(), role.ToString());
	}

	private static string GetRoleSingularTranId(string role, bool female)
	{
	    return "alliance-role-" + role.ToLower() + "-singular" + (female ? "-female" : string.Empty);
	}

	private static string GetRoleDescTranId(string roleId, bool female)
	{
	    return "alliance-role-" + roleId.ToLower() + "-desc" + (female ? "-female" : string.Empty);
	}

	public static bool IsFemale(this WarPlayerProgressTO to)
	{
	    return to != null && ConfigUtils.IsFemale(to.flag, to.clide);
	}

	public static string GetLocalisedRoleSingular(string role, bool female)
	{
	    if (string.IsNullOrEmpty(role))
	    {
	        role = GetDefaultRole().id;
	    }
	    return Lang.Tran(GetRoleSingularTranId(role, female), role);
	}

	public static string GetLocalisedFromNumber(this AllianceRole role, uint count)
	{
	    // Only a count of exactly 1 uses the singular, non-female form; 0 and anything above 1 use
	    // the plural.
	    return count == 1 ? GetLocalisedRoleSingular(role, false) : GetLocalisedRolePlural(role);
	}

	public static string GetNameIdSingular(this AllianceRole role, bool female = false)
	{
	    return GetRoleSingularTranId(role.id, female);
	}

	public static string GetNameIdPlural(this AllianceRole role)
	{
	    return "alliance-role-" + role.id.ToLower();
	}

	public static string GetDescId(this AllianceRole role, bool female)
	{
	    return GetRoleDescTranId(role.id, female);
	}

	public static string GetLocalisedRolePlural(this AllianceRole role)
	{
	    return GetLocalisedRolePlural(GetRoleId(role));
	}

	public static string GetLocalisedRoleSingular(this AllianceRole role, bool female)
	{
	    return GetLocalisedRoleSingular(GetRoleId(role), female);
	}

	public static string GetLocalisedRoleDesc(this AllianceRole role, bool female)
	{
	    var roleId = role.id;
        return Lang.Tran(GetRoleDescTranId(roleId, female), null);
	}

	public static int GetRoleLevelDifference(string from, string to)
	{
	    return GetRoleLevelDifference(Config.Shared.GetAllianceRoleConfigById(from), Config.Shared.GetAllianceRoleConfigById(to));
	}

	public static int GetRoleLevelDifference(AllianceRole from, AllianceRole to)
	{
	    // Rank is inferred from how many roles each side can change, and a null or unknown role
	    // counts as zero. Example: from can change 1 role and to can change 3, so the result is 1,
	    // a step up; swapped, the result is -1.
	    var fromCount = GetChangableRolesBy(from);
	    var toCount = GetChangableRolesBy(to);

	    if (fromCount.Length > toCount.Length)
	    {
	        return -1;
	    }

	    if (fromCount.Length < toCount.Length)
	    {
	        return 1;
	    }

	    return 0;
	}

	public static bool AreAlliancesUnlocked()
	{
	    return Requirements.Eval(Config.Shared.uiConfig.allianceButtonRequirement);
	}

	public static Color GetBackgroundColour(Alliance alliance)
	{
	    if (alliance == null)
	    {
	        return Color.clear;
	    }

	    // Looks up the flag colour by the background id of the alliance's flag and converts its
	    // hex string to a Unity colour.
	    var flagColour = Config.Shared.GetFlagColourById(alliance.Info.Flag.background_id);
	    return UnityStringUtils.GetColorFromHexString(flagColour.colour);
	}
}
