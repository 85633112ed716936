using System;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The members of one alliance: the list the server sent (GetAllianceMembersCommand), kept up to
/// date by membership notifications and commands. Count is the server's member count until the
/// list itself has been loaded.
/// </summary>
public class AllianceMembers : AllianceComponent
{
    /// <summary>
    /// Online statuses older than this are reloaded by the callers.
    /// </summary>
    private const double ONLINE_STATUS_MAX_AGE_SECONDS = 60;

    private readonly List<AllianceMember> members = new List<AllianceMember>();
    private int count;
    private DateTime loadedTime = DateTime.MinValue;
    private DateTime onlineStatusTime = DateTime.MinValue;

    public event Action Changed;

    public AllianceMembers(Alliance alliance) :
        base(alliance)
    {
    }

    public bool Loaded { get; private set; }

    public List<AllianceMember> AllMembers { get { return members; } }
    public new List<AllianceMember> Members { get { return members; } }

    public int Count
    {
        get { return Loaded ? members.Count : count; }
        set { count = value; }
    }

    public AllianceMember Find(string clide)
    {
        return members.Find(m => m.Clide == clide);
    }

    public List<AllianceMember> FindByRole(AllianceRole role)
    {
        return members.FindAll(m => m.Role == role);
    }

    public int GetRoleCount(AllianceRole role)
    {
        return FindByRole(role).Count;
    }

    /// <summary>
    /// The role's own limit plus what the alliance's perks of the role's modifier type add.
    /// </summary>
    public uint GetMaxRoleCount(AllianceRole role)
    {
        return Alliance.Perks.GetAddedValue(role.perkModifierType, role.maxLimit);
    }

    public uint GetMaxMemberCount()
    {
        return Alliance.Perks.GetAddedValue(PerkModifierType.AllianceMemberCapAdd, Config.Shared.globals.allianceMaxMembers);
    }

    /// <summary>
    /// True when the member could not take the role because it already holds as many members as
    /// it may; the default role holds the whole member cap.
    /// </summary>
    public bool IsRoleFullForMember(AllianceMember member, AllianceRole role)
    {
        if (member.Role == role)
        {
            return false;
        }
        uint max = role == AllianceUtils.GetDefaultRole() ? GetMaxMemberCount() : GetMaxRoleCount(role);
        return GetRoleCount(role) >= max;
    }

    /// <summary>
    /// Adds the profile's player with the role (or gives the role to the member already listed)
    /// and makes it the profile's membership.
    /// </summary>
    public AllianceMember Add(PlayerProfile profile, AllianceRole role)
    {
        AllianceMember member = Find(profile.Clide);
        if (member == null)
        {
            member = new AllianceMember(Alliance);
            member.Clide = profile.Clide;
            members.Add(member);
        }
        member.Name = profile.Name;
        member.Flag = profile.Info.Flag;
        member.Honor = profile.Resources.Get(ResourceType.Honour);
        member.Role = role;

        profile.AllianceMembership = member;
        member.OnChanged();
        OnChanged();
        return member;
    }

    public void Remove(AllianceMember member)
    {
        members.Remove(member);
        member.WasRemoved = true;
        member.OnChanged();
        OnChanged();
    }

    /// <summary>
    /// Applies a membership change: a join adds the player, a role change sets the new role, a
    /// leave or kick removes the player. Other statuses change no member.
    /// </summary>
    public void Update(AllianceMembershipRequestTO membership)
    {
        // A change that names another alliance is not about these members.
        if (!string.IsNullOrEmpty(membership.allianceId) && membership.allianceId != Alliance.Id)
        {
            return;
        }
        AllianceMember member = Find(membership.clide);
        switch (membership.status)
        {
            case AllianceMembershipRequestTO.AllianceMembershipStatus.Joined:
                if (member == null)
                {
                    member = new AllianceMember(Alliance);
                    member.Clide = membership.clide;
                    member.Name = membership.playerName;
                    member.Flag = membership.playerFlag;
                    members.Add(member);
                }
                member.Role = AllianceUtils.GetRole(membership.role);
                member.OnChanged();
                OnChanged();
                break;
            case AllianceMembershipRequestTO.AllianceMembershipStatus.RoleChanged:
                if (member != null)
                {
                    member.Role = AllianceUtils.GetRole(membership.role);
                    member.OnChanged();
                    OnChanged();
                }
                break;
            case AllianceMembershipRequestTO.AllianceMembershipStatus.Left:
            case AllianceMembershipRequestTO.AllianceMembershipStatus.Kicked:
                if (member != null)
                {
                    Remove(member);
                }
                break;
        }
    }

    /// <summary>
    /// Replaces the list with the server's. Members already known keep their objects (the player's
    /// own membership among them); members no longer sent are removed.
    /// </summary>
    public void PopulateFromTO(AllianceMemberTO[] tos)
    {
        List<AllianceMember> gone = new List<AllianceMember>(members);
        foreach (AllianceMemberTO to in tos)
        {
            AllianceMember member = Find(to.clide);
            if (member == null)
            {
                member = new AllianceMember(Alliance);
                members.Add(member);
            }
            else
            {
                gone.Remove(member);
            }
            member.PopulateFromTO(to);
        }
        foreach (AllianceMember member in gone)
        {
            members.Remove(member);
            member.WasRemoved = true;
            member.OnChanged();
        }

        Loaded = true;
        loadedTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
        members.ForEach(m => m.OnChanged());
        OnChanged();
    }

    public void PopulateOnlineStatus(PlayerOnlineTO[] statuses)
    {
        foreach (PlayerOnlineTO status in statuses)
        {
            AllianceMember member = Find(status.clide);
            if (member != null && status.timestamp > 0)
            {
                member.LastActivity = DateUtils.UnixTimeStampToDateTime(status.timestamp);
                member.OnChanged();
            }
        }
        onlineStatusTime = Wolf.BasicServerTime.Instance.GetCurrentTime();
        OnChanged();
    }

    /// <summary>
    /// Asks the server for the members. A list loaded no more than maxAgeSeconds ago is used as it
    /// is; -1 takes any loaded list (the player's own alliance is kept current by notifications).
    /// </summary>
    public void Load(Action onLoaded, Action onOffline, int maxAgeSeconds = -1)
    {
        if (Loaded && (maxAgeSeconds < 0 || (Wolf.BasicServerTime.Instance.GetCurrentTime() - loadedTime).TotalSeconds <= maxAgeSeconds))
        {
            if (onLoaded != null)
            {
                onLoaded();
            }
            return;
        }

        comms.GetAllianceMembersCommand.Request(Alliance, resp =>
        {
            // A reply without the members leaves the list unloaded, as if offline.
            Action done = Loaded ? onLoaded : onOffline;
            if (done != null)
            {
                done();
            }
        }, onOffline);
    }

    public void LoadOnlineStatus(Action onLoaded = null, Action onOffline = null)
    {
        comms.GetOnlineStatusCommand.Request(Alliance, resp =>
        {
            if (onLoaded != null)
            {
                onLoaded();
            }
        }, onOffline);
    }

    public bool HasRecentOnlineStatus()
    {
        return (Wolf.BasicServerTime.Instance.GetCurrentTime() - onlineStatusTime).TotalSeconds <= ONLINE_STATUS_MAX_AGE_SECONDS;
    }

    private void OnChanged()
    {
        if (Changed != null)
        {
            Changed();
        }
    }
}
