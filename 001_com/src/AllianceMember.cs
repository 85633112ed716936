using System;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// One member of an alliance, as the server sent it (AllianceMemberTO) or as a command or
/// notification added it. Changed is raised by OnChanged, by the owner after an edit.
/// </summary>
public class AllianceMember : AllianceComponent
{
    private readonly StatsByTime statsByTime = new StatsByTime();

    public event Action<AllianceMember> Changed;

    public AllianceMember(Alliance alliance) :
        base(alliance)
    {
    }

    public string Clide { get; set; }
    public string Name { get; set; }
    public AllianceRole Role { get; set; }
    public int Honor { get; set; }
    public PersonalFlag Flag { get; set; }
    /// <summary>
    /// Last time the server saw this player online; DateTime.MinValue until a status arrives.
    /// </summary>
    public DateTime LastActivity { get; set; }
    /// <summary>
    /// Set once the member has been taken out of the alliance's member list.
    /// </summary>
    public bool WasRemoved { get; set; }

    public bool IsFemale { get { return ConfigUtils.IsFemale(Flag, Clide); } }

    public void PopulateFromTO(AllianceMemberTO to)
    {
        Clide = to.clide;
        Name = to.name;
        Role = AllianceUtils.GetRole(to.role);
        Honor = to.honor;
        Flag = to.flag;
        statsByTime.statsByTime.Clear();
        if (to.statsByTime != null)
        {
            statsByTime.PopulateFromTO(to.statsByTime);
        }
    }

    /// <summary>
    /// Sum of the stat over the last sumAcrossDays days.
    /// </summary>
    public int GetStat(string statName, int sumAcrossDays = 7)
    {
        return statsByTime.GetStat(statName, sumAcrossDays);
    }

    public void IncrementStat(string statName, int amount)
    {
        statsByTime.IncrementStat(statName, amount);
    }

    /// <summary>
    /// A member may kick or re-role another member whose role is among the roles its own role
    /// may change; never itself.
    /// </summary>
    public bool CanKickOrChangeRole(AllianceMember other)
    {
        return other != null && other != this && CanKickOrChangeRole(other.Role);
    }

    public bool CanKickOrChangeRole(AllianceRole role)
    {
        return role != null && Array.IndexOf(AllianceUtils.GetChangableRolesBy(Role), role) >= 0;
    }

    public AllianceRole[] GetChangableRolesToMember(AllianceMember other)
    {
        return CanKickOrChangeRole(other) ? AllianceUtils.GetChangableRolesBy(Role) : new AllianceRole[0];
    }

    /// <summary>
    /// The member's name preceded by its role, e.g. "Lord Ape".
    /// </summary>
    public string GetTitledName()
    {
        return AllianceUtils.GetLocalisedRoleSingular(Role, IsFemale) + " " + Name;
    }

    public PlayerTO ToPlayerTO()
    {
        return new PlayerTO()
        {
            profile = new ProfileTO()
            {
                clide = Clide,
                name = Name,
                flag = Flag,
                allianceRole = AllianceUtils.GetRoleId(Role)
            },
            alliance = Alliance.PopulateToTO()
        };
    }

    public void OnChanged()
    {
        if (Changed != null)
        {
            Changed(this);
        }
    }
}
